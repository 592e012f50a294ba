/*
 * Renders the home banner. It loads the banner rows for template faucet in orderIndex order and
 * writes each one as a linked image inside the nested tabs, ibanner and ibanner_pic divs. It then
 * adds the js/flash.js script after that markup.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
namespace faucet
{
    /// <summary>
    /// flash 的摘要说明
    /// </summary>
    internal class flash : Control
    {
        string strID = string.Empty;
        public flash()
        {
            strID = "";
        }
        public flash(string _id)
        {
            strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.WebLayoutBLL webBLL = new Shop.BLL.WebLayoutBLL();
            Shop.BLL.FlashBLL flashBLL = new Shop.BLL.FlashBLL();

            string strWhere = string.Empty;
            string strSort = string.Empty;
            strSort = " orderIndex asc ";

            DataTable dtWebLayout = new DataTable();

            StringBuilder strBhtml = new StringBuilder();

            strBhtml.Append("<div class=\"tabs\">");
            strBhtml.Append("<div id=\"ibanner\">");
            strBhtml.Append("<div id=\"ibanner_pic\">");

            // The template name is fixed in the condition, so only banners stored under faucet are
            // returned.
            strWhere = "templateName='faucet'";
            // Despite its name, dtWebLayout here holds the banner rows that FlashBLL returns.
            dtWebLayout = flashBLL.GetDataTable(strWhere, strSort);

            foreach (DataRow drWeb in dtWebLayout.Rows)
            {
                // Each row yields one anchor: the trimmed linkURL becomes the href, the trimmed
                // imgURL the image source, and alt is left empty.
                strBhtml.Append("<a href=\"" + drWeb["linkURL"].ToString().Trim() + "\"><img src=\"" + drWeb["imgURL"].ToString().Trim() + "\" alt=\"\" /></a>");
            }

            strBhtml.Append("</div>");
            strBhtml.Append("</div>");
            strBhtml.Append("</div> ");
            // The script tag follows the closing divs, so the banner elements already exist in the
            // page when the browser runs it.
            strBhtml.Append("<script src=\"./js/flash.js\" type=\"text/javascript\"></script>");

            writer.Write(strBhtml.ToString());
        }
    }
}
