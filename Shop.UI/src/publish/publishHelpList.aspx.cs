/*
 * Code-behind for a page based on basePage; its Page_Load does nothing, so the page shows only its
 * markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace Shop.UI.publish
{
    public partial class publishHelpList : basePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
