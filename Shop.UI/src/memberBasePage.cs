using System;
using System.Web;

namespace Shop.UI
{
    /// <summary>
    /// Page base for a signed-in member: with no Session["memberID"] the visitor goes to
    /// checkMember.aspx, which sends him to the sign-in page and back to this page (rtn).
    /// </summary>
    public class memberBasePage : basePage
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            if (Session["memberID"] == null || Session["memberID"].ToString() == "")
            {
                Response.Redirect("~/checkMember.aspx?rtn=" + HttpUtility.UrlEncode(Request.RawUrl));
            }
        }
    }
}
