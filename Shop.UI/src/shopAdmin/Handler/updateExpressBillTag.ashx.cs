/*
 * Hides an express bill position by setting isShow to 0 for the GUIDCode taken from the tagid
 * request value, then writes "1".
 */
using System;
using System.Web;
using System.Web.Services;

using Common.Utility;


namespace Shop.UI.shopAdmin.Handler
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class updateExpressBillTag : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // for a signed-in admin only, as the pages that call it
            if (context.Session["adminID"] == null)
            {
                return;
            }
            if (context.Request["tagid"] != null)
            {
                // The trimmed tagid goes through Extensions.ToInt before being appended to the
                // SQL.
                string strSql = "update shop_expressBillPosition set isShow=0 where GUIDCode=" + Extensions.ToInt(context.Request["tagid"].Trim());

 

     

                new Shop.BLL.ExpressBillPositionBLL().ExecuteNonQuery(strSql);
                // A request without tagid gets an empty response instead.
                context.Response.Write("1");
            }
        }
    
 
        public bool IsReusable
        {
            get {
                // False makes ASP.NET build a new handler instance for each request.
                return false;
            }
        }
    }
}
