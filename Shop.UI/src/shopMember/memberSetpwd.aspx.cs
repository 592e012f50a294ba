/*
 * Lets a signed-in member change their password. The save handler loads the member by the session
 * memberID, then checks the current password, the new password's length and its confirmation
 * before saving. Each outcome is stored in session under updatePwd, and the page redirects to
 * itself. The next load that is not a postback shows that message once and removes it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.shopMember
{
    public partial class memberSetpwd : memberBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal litScript;
        protected System.Web.UI.WebControls.Literal Literal2;
        protected System.Web.UI.WebControls.TextBox tbMemberPwd;
        protected System.Web.UI.WebControls.Literal Literal3;
        protected System.Web.UI.WebControls.TextBox tbMemberNewPwd;
        protected System.Web.UI.WebControls.Literal Literal4;
        protected System.Web.UI.WebControls.TextBox tbMemberNewPwd2;
        protected System.Web.UI.WebControls.LinkButton lbtnSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a fresh load after the redirect shows the message; a postback leaves any stored
            // message in session.
            if (!IsPostBack&&Session["updatePwd"]!=null)
            {
                string tips = Session["updatePwd"].ToString();
                Session.Remove("updatePwd");
                litScript.Text = "<div style='background-color:#FFD0FF; padding:5px;'>" + tips + "</div>";
            }
        }

        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            string strMemberID = string.Empty;
            string strMemberPwd = string.Empty;
            string strMemberNewPwd = string.Empty;
            string strMemberNewPwd2 = string.Empty;
            string strMemberEmail = string.Empty;
            Shop.BLL.MemberBLL memberBll = new Shop.BLL.MemberBLL();
            Shop.Model.Member memberObj = new Shop.Model.Member();

            strMemberPwd = tbMemberPwd.Text.Trim();
            strMemberNewPwd = tbMemberNewPwd.Text.Trim();
            strMemberNewPwd2 = tbMemberNewPwd2.Text.Trim();

            strMemberID = Session["memberID"].ToString();

            string strWhereStr = "memberID='" + strMemberID + "'";
            memberBll.Find(memberObj, strWhereStr);
            // Both sides are compared after Trim, so leading or trailing spaces in the stored or
            // typed password are ignored.
            if (memberObj.MemberPwd.Trim() != strMemberPwd)
            {
                Session["updatePwd"] = "Original Password is incorrect.";
                // Redirect ends the request, so each later check runs only when the ones before it
                // pass.
                Response.Redirect(Request.RawUrl);
            }
            // The single | evaluates both sides but gives the same result here as ||. Lengths 6 to
            // 20 pass, so a length of 5 or 21 fails.
            if (strMemberNewPwd.Length < 6 | strMemberNewPwd.Length > 20)
            {
                Session["updatePwd"] = "The Password  must contain 6-20 characters";
                Response.Redirect(Request.RawUrl);

            }
            if (strMemberNewPwd != strMemberNewPwd2)
            {
                Session["updatePwd"] = "The Password Confirmation must match your Password.";
                Response.Redirect(Request.RawUrl);

            }
            // Only MemberPwd changes on the loaded object, and Update writes that object back.
            memberObj.MemberPwd = strMemberNewPwd;

            memberBll.Update(memberObj);
            Session["updatePwd"] = "Success";
            Response.Redirect(Request.RawUrl);

        }
    }
}
