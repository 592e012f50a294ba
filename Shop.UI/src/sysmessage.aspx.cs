/*
 * Shows an error message chosen by the id query value: "6" gives the order-creation text, and any
 * other value, including none, gives the generic one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Shop.UI
{
    public partial class sysmessage : basePage
    {
        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            string strID = Request.QueryString["id"] ?? "";
            switch (strID)
            {
                case "6":
                    this.litTip.Text = "Sorry,Create order failure,please try again later!";
                    break;
                default:
                    this.litTip.Text = "Sorry,System error,please try again later!";
                    break;
            }
        }
        #endregion
    }
}
