/*
 * Returns the text of one site message to the signed-in member and, when asked, marks it read. It
 * reads `id` and `status` from the request and parses `id` as a long. It then runs a select
 * limited to messages where the session's `memberID` is sender or receiver, optionally runs the
 * read-mark update, and commits both together. Any exception rolls back, and the response is
 * whatever content was read, or the empty string.
 */
using System;
using System.Web;
using Shop.BLL;
using Common.Utility;
using System.Data.SqlClient;
namespace Shop.UI.Handler
{
    public class memberInbox : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            string strStatus = context.Request.Params["status"].ToString().Trim();
            string strID = context.Request.Params["id"].ToString().Trim();
            string strContent = string.Empty;
            SiteMessageBLL bll = new SiteMessageBLL();

            long lngID;
            // A non-numeric id ends the request with an empty response and no database work.
            if (!long.TryParse(strID, out lngID))
            {
                context.Response.Write(strContent);
                return;
            }

            // only a message that the signed-in member sent or received
            string strSql = " select messageContent from shop_siteMessage where GUIDCode=" + lngID + " and (sender=@memberID or receiver=@memberID)";
            TransactionManager tran = new TransactionManager();
            tran.BeginTransaction();
            try
            {
                // With no memberID in the session the parameter is sent as SQL NULL, and a
                // standard NULL comparison never matches, so the select finds no row.
                strContent = bll.ExecuteScalar(tran, strSql, new SqlParameter("@memberID", context.Session["memberID"] ?? DBNull.Value)).ToString();
                //标记为已读
                if (strStatus == "1")
                {
                    // Status "1" sets messageStatus to 2 in the same transaction, so the read and
                    // the mark commit or roll back together.
                    bll.ExecuteNonQuery(tran, "update shop_siteMessage set messageStatus=2 where GUIDCode=" + lngID);
                }
                tran.Commit();
            }
            catch (Exception)
            {
                // If the failure happens after the select, strContent already holds the text, so
                // the message is still written even though the mark was undone.
                tran.Rollback();
            }
            context.Response.Write(strContent);
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
