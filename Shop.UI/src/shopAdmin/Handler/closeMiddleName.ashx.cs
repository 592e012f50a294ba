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
    public class closeMiddleName1 : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            try
            {
                WebLayoutBLL bll = new WebLayoutBLL();
                // A missing template parameter becomes an empty name, so only rows with an empty
                // templateName are updated.
                string template = context.Request["template"] ?? "";
                // Hides only the MiddleName module of the regist page for that template.
                string sql = "update shop_webLayout set isDisplay=0 where templateName=@templateName and moduleName='MiddleName' and webName='regist'";
                bll.ExecuteNonQuery(sql, new System.Data.SqlClient.SqlParameter("@templateName", template));

                context.Response.Write("ok");
            }
            catch (Exception)
            {
                // Any exception is swallowed and answered with "on".
                context.Response.Write("on");
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
