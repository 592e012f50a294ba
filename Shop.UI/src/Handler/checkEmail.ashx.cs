/*
 * HTTP handler that reads the email request value and, if it passes IsEmail, asks MemberBLL
 * whether any member row already holds that address. It writes a message when a match exists and
 * "0" when none does. A missing or malformed address gets an empty response.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Runtime.Serialization.Json;
using Shop.Model;
using System.Data.SqlClient;
using Shop.BLL;

namespace Shop.UI.Handler
{
    /// <summary>
    /// 检查邮件是否被重复注册
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

    public class checkEmail : System.Web.IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            string strMemberEmail = context.Request["email"] ?? "";
            if (strMemberEmail.IsEmail() && !strMemberEmail.IsNullOrEmpty())
            {
                //查询Email是否重复
                MemberBLL memBll = new MemberBLL();
                // The address is bound through the @memberEmail SqlParameter rather than being
                // concatenated into the condition text.
                string strCon = "memberEmail=@memberEmail";
                SqlParameter spmemberName = new SqlParameter("@memberEmail", strMemberEmail);
                if (memBll.IsExist(strCon, spmemberName))
                {
                    context.Response.Write("* Email has been used");
                    return;
                }
                else context.Response.Write("0");
            }
        }

        public bool IsReusable
        {
            get
            {
                // Returning false tells ASP.NET not to reuse this handler instance for another
                // request.
                return false;
            }
        }
    }
}
