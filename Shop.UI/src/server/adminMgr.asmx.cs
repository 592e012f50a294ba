/*
 * Exposes one SOAP web method, CheckAdmin, which reports whether a user name and password pair
 * passes CheckUser.IsPermissions.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Common.Utility;

namespace Shop.UI.server
{
    /// <summary>
    /// adminMgr 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class adminMgr : System.Web.Services.WebService
    {
        #region 检查管理员
        /// <summary>
        /// 检查用户名及密码是否正确
        /// </summary>
        [WebMethod]
        public string CheckAdmin(string UserName, string PassWord)
        {
            // Answers with a string: "ok", or "access denied" when the check fails.
            string ret = "ok";

            if (!CheckUser.IsPermissions(UserName, PassWord))
            {
                ret = "access denied";
            }

            return ret;
        }
        #endregion

    }
}
