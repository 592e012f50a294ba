/*
 * Hides the MiddleName module on the regist page for one template by setting isDisplay to 0 in
 * shop_webLayout, answering the caller with the text ok or on.
 */
using System;
using System.Web;
using System.Web.Services;
using Shop.BLL;

namespace Shop.UI.shopAdmin.Handler
{
    /// <summary>
    /// closeMiddleName 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class closeMiddleName1 : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // for a signed-in admin only, as the pages that call it
            if (context.Session["adminID"] == null)
            {
                // Returning here writes nothing, so the caller gets an empty body instead of ok or
                // on.
                return;
            }
            try
            {
                WebLayoutBLL bll = new WebLayoutBLL();
                // A missing template parameter becomes an empty string, so only rows with an empty
                // templateName would match.
                string template = context.Request["template"] ?? "";
                string sql = "update shop_webLayout set isDisplay=0 where templateName=@templateName and moduleName='MiddleName' and webName='regist'";
                bll.ExecuteNonQuery(sql, new System.Data.SqlClient.SqlParameter("@templateName", template));

                context.Response.Write("ok");
            }
            catch (Exception)
            {
                // Any exception is swallowed and reported only as this text.
                context.Response.Write("on");
            }
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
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
