/*
 * Renders a "Store News" sidebar as a definition list, with one dd link per site notice to
 * notices/<GUIDCode>.htm in a new window. Unlike notice, it reads no layout record, does not
 * filter on isChecked and sets no row limit. It simply lists every notice, highest orderIndex
 * first.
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
    /// noticeList 的摘要说明
    /// </summary>
    internal class noticeList : Control
    {
        string strID = string.Empty; 
        public noticeList()
        {
            strID = "";
        }
        public noticeList(string _id)
        {
            strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder strBhtml = new StringBuilder();

            Shop.BLL.SiteNoticeBLL noticeBLL = new Shop.BLL.SiteNoticeBLL();
            DataTable dtNotice = new DataTable();
            DataTable dtWebLayout = new DataTable();

            string strWhere = string.Empty;
            string strSort = string.Empty;
            
            // The always-true condition "1=1" selects every row. strSort is passed to GetDataTable
            // as the order clause.
            strWhere = " 1=1";
            strSort = " orderIndex desc";

            dtNotice = noticeBLL.GetDataTable(strWhere, strSort);


            strBhtml.Append("<div class=\"sideColumn\">");
            strBhtml.Append("<h3 >Store News</h3>");
            strBhtml.Append(" <dl>");

            foreach (DataRow drNews in dtNotice.Rows)
            {
                strBhtml.Append(" <dd><a href=\"notices/" + drNews["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + drNews["noticeTitle"].ToString().Trim() + "</a></dd>");
            }
            strBhtml.Append("</dl>");
            strBhtml.Append("</div>");
            // All rows have been copied into the string builder by this point, so the table can be
            // disposed before anything is written.
            dtNotice.Dispose();

            dtWebLayout.Dispose();

            writer.Write(strBhtml.ToString());
        }
    }
}
