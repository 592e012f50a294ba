/*
 * Renders a "Store News" sidebar of checked site notices, highest orderIndex first. The layout
 * settings come from the WebLayout record that webLayoutBLL.Find loads for the control's id.
 * DisplayCount limits how many rows the query returns. DisplayCol chooses between a scrolling
 * marquee and a static list. Both forms number the items from 1 and link each one to
 * notices/<GUIDCode>.htm in a new window.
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
    /// notice 的摘要说明
    /// </summary>
    internal class notice : Control
    {
        string strID = string.Empty;
        public notice()
        {
            strID = "";
        }
        public notice(string _id)
        {
            strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            string strWhere = "";
            Shop.BLL.SiteNoticeBLL siteNoticeBLL = new Shop.BLL.SiteNoticeBLL();
            Shop.BLL.WebLayoutBLL webLayoutBLL = new Shop.BLL.WebLayoutBLL();
            Shop.Model.WebLayout ent = new Shop.Model.WebLayout();


            // Find fills ent in place, and DisplayCount and DisplayCol below are read from it. The
            // condition appends the control's id unquoted.
            webLayoutBLL.Find(ent, "GUIDCode=" + strID);

            string col = string.Empty ;
            string cou = string.Empty ;
            DataTable dtNotices = new DataTable();
            StringBuilder strBhtml = new StringBuilder();


            string title;
            title = "Store News";

            // With a DisplayCount of 5 the query becomes "select top 5 * …", so at most five
            // notices are returned. A count of zero or less drops the top clause and lists every
            // checked notice.
            if (ent.DisplayCount > 0)
            {
                strWhere = " select top  " + ent.DisplayCount + " * from shop_siteNotice where isChecked=1 order by orderIndex desc ";
            }
            else
            {
                strWhere = " select  * from shop_siteNotice where isChecked=1 order by orderIndex desc ";
            }


            dtNotices = siteNoticeBLL.FillDataTable(strWhere);

            strBhtml.Append("<div  class=\"sideColumn2\">");
            strBhtml.Append("<h3>" + title + "</h3>");

            // One counter serves both branches. It starts at 0 and is incremented before each item
            // is written, so the first item shows as "1.".
            int strIndex = 0;

            // Only a DisplayCol of exactly 1 gives the scrolling form. Any other value writes the
            // same items as a static list.
            if (ent.DisplayCol == 1)
            {
                // The list scrolls upward 2 pixels per step inside a 100px-high box. It stops
                // while the mouse is over it and starts again when the mouse leaves.
                strBhtml.Append("<marquee onmouseover=\"this.stop()\" onmouseout=\"this.start()\" scrollAmount=\"2\" direction=\"up\" style=\"height:100px;\" >");
                strBhtml.Append("<ul class=\"news_list\">");
                foreach (DataRow drNotice in dtNotices.Rows)
                {
                    strIndex = strIndex + 1;
                    // GUIDCode names a static page under notices/, relative to the current page.
                    // Both the GUIDCode and the title are trimmed before they are written.
                    strBhtml.Append("<li>" + strIndex.ToString() + ".<a href=\"notices/" + drNotice["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + drNotice["noticeTitle"].ToString().Trim() + "</a></li> ");
                }
                strBhtml.Append(" </ul>");
                strBhtml.Append("</marquee>");
            }
            else
            {
                strBhtml.Append("<ul class=\"news_list\">");
                foreach (DataRow drNotice in dtNotices.Rows)
                {
                    strIndex = strIndex + 1;
                    strBhtml.Append("<li>" + strIndex.ToString() + ".<a href=\"notices/" + drNotice["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + drNotice["noticeTitle"].ToString().Trim() + "</a></li> ");
                }
                strBhtml.Append(" </ul>");
            }

            strBhtml.Append("</div> ");

            writer.Write(strBhtml.ToString());
        }
    }
}
