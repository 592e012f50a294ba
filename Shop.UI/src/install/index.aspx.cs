/*
 * First install page; it does nothing on load, and its Next button sends the browser on to
 * step2.aspx.
 */
using System;
using System.Web.UI;

namespace Shop.UI.install
{
    public partial class index : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnNext_Click(object sender, EventArgs e)
        {
            Response.Redirect("step2.aspx");
        }
    }
}
