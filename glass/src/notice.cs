/*
 * Renders the Store News sidebar box from checked site notices, highest orderIndex first. Its
 * settings come from the layout module whose GUIDCode matches the constructor id: DisplayCount
 * limits how many notices are read, and DisplayCol chooses between an upward-scrolling marquee and
 * a static list. Each notice is numbered from 1 and links to its generated page under notices/.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
using Shop.BLL;
namespace glass
{
    class notice : Control
    {
        string strID = string.Empty;
        public notice()
        {
            strID = "";
        }
        public notice(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            string strNumberOrder = "";
            SiteNoticeBLL bllSiteNotice = new SiteNoticeBLL();

            WebLayoutBLL bllWebLayout = new WebLayoutBLL();
            Shop.Model.WebLayout mWebLayout = new Shop.Model.WebLayout();
            // Find fills mWebLayout in place from the layout row, so DisplayCount and DisplayCol
            // are read only after this call.
            bllWebLayout.Find(mWebLayout, "GUIDCode=" + strID);

            string strWhere = string.Empty;
            string strOrderby = string.Empty;
            DataTable dtNotice = new DataTable();
            StringBuilder sbText = new StringBuilder();
            string strTitle = string.Empty;
            strTitle = "Store News";

            // A positive DisplayCount becomes a TOP clause; for example, 3 gives "select top 3 *
            // from shop_siteNotice ...". Zero or a negative value reads every checked notice.
            if (mWebLayout.DisplayCount > 0)
            {
                strNumberOrder = " select top  " + mWebLayout.DisplayCount + " * from shop_siteNotice where isChecked=1 order by orderIndex desc ";
            }
            else
            {
                strNumberOrder = " select  * from shop_siteNotice where isChecked=1 order by orderIndex desc ";
            }

            // The whole statement is passed to FillDataTable, which lets the TOP limit sit in the
            // select list itself.
            dtNotice = bllSiteNotice.FillDataTable(strNumberOrder);

            sbText.Append("<div class=\"column210\">");
            sbText.Append("<h3><span>" + strTitle + "</span></h3>");
            sbText.Append("<div class=\"main\"> ");

            // One counter serves whichever branch runs, so items read 1., 2., 3. in query order.
            int orderNumber = 0;
            //滚动或平推
            if (mWebLayout.DisplayCol == 1)
            {
                // The marquee moves up by a scroll amount of 2 inside a 100px-high box and stops
                // while the pointer is over it.
                sbText.Append("<marquee onmouseover=\"this.stop()\" onmouseout=\"this.start()\" scrollAmount=\"2\" direction=\"up\" style=\"height:100px;\" >");
                sbText.Append("<ul class=\"news_list\">");
                foreach (DataRow dr in dtNotice.Rows)
                {
                    orderNumber = orderNumber + 1;
                    sbText.Append("<li>" + orderNumber + ".<a href=\"notices/" + dr["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + dr["noticeTitle"].ToString().Trim() + "</a></li> ");
                }
                sbText.Append(" </ul>");
                sbText.Append("</marquee>");
            }
            else
            {
                // Any DisplayCol other than 1 gives the same numbered list without scrolling.
                sbText.Append("<ul class=\"news_list\">");
                foreach (DataRow dr in dtNotice.Rows)
                {
                    orderNumber = orderNumber+1;
                    sbText.Append("<li>" + orderNumber + ".<a href=\"notices/" + dr["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + dr["noticeTitle"].ToString().Trim() + "</a></li> ");
                }
                sbText.Append(" </ul>");
            }

            sbText.Append("</div> ");
            sbText.Append("<div class=\"sid_botom\"></div>");
            sbText.Append("</div> ");
           

            writer.Write(sbText.ToString());
        }
    }
}
