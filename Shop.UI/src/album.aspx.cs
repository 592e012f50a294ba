/*
 * Shows the image named by the trimmed src query value (empty when absent); a browser onerror
 * handler swaps in images/nopic.jpg when that image fails to load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI
{
    public partial class album : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            String picPath = (Request.QueryString["src"] ?? "").Trim();

            pic_img.ImageUrl = picPath;

            pic_img.Attributes.Add("onerror", "this.src='images/nopic.jpg';");
        }
    }
}
