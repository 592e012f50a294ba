/*
 * Sends the browser to the sign-in page by writing a script that sets the parent window's
 * location, so a page shown inside a frame moves the whole window rather than just the frame. When
 * rtn is present it is passed along as the return target, and any value containing "member" is
 * replaced by the member center page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace Shop.UI
{
    public partial class checkMember : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            string ss = Request.QueryString["rtn"] ?? "";
            if (ss == "")
                Response.Write("<script>" + " if(window.parent.location==self.location){" + " window.parent.location=\"signIn.aspx\";" + "}else{" + " window.parent.location=\"signIn.aspx\";" + "}" + "</script>");
            else
            {
                if (ss.Contains("member"))
                {
                    ss = "memberCenter.aspx";
                }
                // Encoding keeps characters such as & or = in the return target from splitting the
                // sign-in query string.
                ss = Server.UrlEncode(ss);
                Response.Write("<script>" + " if(window.parent.location==self.location){" + " window.parent.location=\"signIn.aspx?rtn=" + ss + "\";" + "}else{" + " window.parent.location=\"signIn.aspx?rtn=" + ss + "\";" + "}" + "</script>");
            }
        }
    }
}
