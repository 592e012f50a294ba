/*
 * Renders a Store News sidebar box listing every site notice, ordered by orderIndex descending,
 * with no row limit and no isChecked condition. Each title links to notices/ plus its GUIDCode and
 * .htm, and opens in a new window.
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
    class noticeList : Control
    {
        string strID = string.Empty;
        public noticeList()
        {
            strID = "";
        }
        public noticeList(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder sbText = new StringBuilder();
            SiteNoticeBLL bllSiteNotice = new SiteNoticeBLL();
            DataTable dtNotice = new DataTable();
            DataTable dtNoticeChild = new DataTable();
            string strWhere = string.Empty;
            string strOrder = string.Empty;
            // The condition 1=1 matches every row, so the whole notice table is read.
            strWhere = " 1=1";
            strOrder = " orderIndex desc";
            dtNotice = bllSiteNotice.GetDataTable(strWhere, strOrder);
            sbText.Append("<div class=\"column210\">");
            sbText.Append("<h3><span>Store News</span></h3>");
            sbText.Append("<div class=\"main\">");
            sbText.Append(" <dl>");
            foreach (DataRow dr in dtNotice.Rows)
            {
                // Titles are trimmed and otherwise written as stored, as the link text.
                sbText.Append(" <dd><a href=\"notices/" + dr["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + dr["noticeTitle"].ToString().Trim() + "</a></dd>");
            }
            sbText.Append("</dl>");
            sbText.Append("</div>");
            sbText.Append("<div class=\"sid_botom\"></div>");
            sbText.Append("</div>");
            dtNotice.Dispose();
            dtNoticeChild.Dispose();
            writer.Write(sbText.ToString());
        }
    }
}
