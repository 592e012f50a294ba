using System;
using System.Data.SqlClient;
using System.Web;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// Page base of the administration pages. It requires a signed-in admin (Session["adminID"]),
    /// checks the page's adminPowerID (set by the page after base.OnPreInit) against the powers of
    /// the admin's role, writes the admin log, and keeps a message across the redirect that
    /// follows writeMessage until showMessageBox shows it.
    /// </summary>
    public class adminPageBase : System.Web.UI.Page
    {
        private const string MESSAGE_KEY = "adminMessage";
        private string strAdminPowerID = string.Empty;

        /// <summary>
        /// Power the page needs (p1 ... p9); empty means any signed-in admin.
        /// </summary>
        public string adminPowerID
        {
            get { return strAdminPowerID; }
            set { strAdminPowerID = value; }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            if (Session["adminID"] == null || Session["adminID"].ToString() == "")
            {
                Response.Redirect("~/shopAdmin/index.aspx");
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // The pages set adminPowerID after base.OnPreInit, so the power is checked here.
            if (!adminPowerID.IsNullOrEmpty() && !hasPower(Session["adminID"].ToString(), adminPowerID))
            {
                Response.Redirect("~/NoAccess.htm");
            }
            base.OnInit(e);
        }

        private bool hasPower(string strAdminID, string strPowerID)
        {
            Admin admin = new Admin();
            new AdminBLL().Find(admin, "adminID=@adminID", new SqlParameter("@adminID", strAdminID));
            if (admin.RoleID.IsNullOrEmpty())
            {
                return false;
            }
            return new RoleAndPowerViewBLL().IsExist("roleID=@roleID and powerID=@powerID",
                new SqlParameter("@roleID", admin.RoleID), new SqlParameter("@powerID", strPowerID));
        }

        /// <summary>
        /// Writes one row of the admin log (shop_adminLog).
        /// </summary>
        protected void writeLog(string strContent)
        {
            writeLog(Session["adminID"].ToString(), strContent);
        }

        /// <summary>
        /// Writes one row of the admin log for the admin, from the current request's address; the
        /// sign-in page uses it before its admin is in the Session.
        /// </summary>
        internal static void writeLog(string strAdminID, string strContent)
        {
            HttpRequest request = HttpContext.Current.Request;
            AdminLog log = new AdminLog();
            log.AdminID = strAdminID;
            log.SingInIp = request.UserHostAddress;
            log.IpLocation = new IPCategoryBLL().GetIPLocation(request.UserHostAddress);
            log.LogContent = strContent;
            log.LogDate = DateTime.Now;
            new AdminLogBLL().Insert(log);
        }

        /// <summary>
        /// Keeps the message for the next showMessageBox, which comes after the redirect.
        /// </summary>
        protected void writeMessage(string strMessage)
        {
            Session[MESSAGE_KEY] = strMessage;
        }

        /// <summary>
        /// Shows the kept message once, as an alert.
        /// </summary>
        protected void showMessageBox()
        {
            object objMessage = Session[MESSAGE_KEY];
            if (objMessage == null)
            {
                return;
            }
            Session.Remove(MESSAGE_KEY);
            ClientScript.RegisterStartupScript(typeof(adminPageBase), "messageBox",
                "alert('" + HttpUtility.JavaScriptStringEncode(objMessage.ToString()) + "');", true);
        }
    }
}
