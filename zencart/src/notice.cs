/*
 * Renders the Store News sidebar from checked site notices (isChecked=1), sorted by orderIndex
 * descending. Each notice is a numbered link to notices/<GUIDCode>.htm. The layout row found by
 * the control id supplies two settings: DisplayCount limits how many notices are shown, and
 * DisplayCol 1 makes the list scroll.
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
using System.Data.SqlClient;
using Shop.BLL;
using Shop.Model;

namespace zencart
{
    class notice:Control 
    {
        private string strID=System.String.Empty;//模块的唯一标识
        public notice()
        {
            this.strID = "";
        }
        public notice(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// 重新绘制notice
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string strWhere = "";
            Shop.BLL.SiteNoticeBLL bllNotice = new Shop.BLL.SiteNoticeBLL();
            Shop.BLL.WebLayoutBLL bllLayout = new Shop.BLL.WebLayoutBLL();
            Shop.Model.WebLayout mLayout=new Shop.Model.WebLayout();
            // Find fills mLayout from the layout row whose GUIDCode matches the control id. The id
            // goes into the filter unquoted.
            bllLayout.Find(mLayout, "GUIDCode=" + strID);
            string strOrderBy = string.Empty;
            string strSql = string.Empty;
            DataTable dtNotice = new DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string strTitle = string.Empty;
            strTitle = "Store News";
            // A DisplayCount above zero limits the rows with SELECT TOP. For example, 5 gives
            // select top 5. Zero or a negative value lists all checked notices.
            if (mLayout.DisplayCount > 0)
            {
                strSql = " select top  " + mLayout.DisplayCount + " * from shop_siteNotice where isChecked=1 order by orderIndex desc ";
            }
            else
            {
                strSql = " select  * from shop_siteNotice where isChecked=1 order by orderIndex desc ";
            }
            
            // The complete SQL text built above is passed to FillDataTable.
            dtNotice = bllNotice.FillDataTable(strSql);
            sb.Append("<div class=\"leftBoxContainer\">");
            sb.Append("<div class=\"sidebox-header-left main-sidebox-header-left\">");
            sb.Append("<h3 class=\"leftBoxHeading main-sidebox-header-right\" id=\"wpcatsHeading\">" + strTitle + "</h3></div>");
            sb.Append("<div class=\"sideBoxContent\">");
            int iCount = 0;
            // DisplayCol 1 wraps the list in an upward-scrolling marquee 100px high that stops on
            // mouseover. Any other value produces a static list with the same items.
            if (mLayout.DisplayCol == 1)
            {
                sb.Append("<marquee onmouseover=\"this.stop()\" onmouseout=\"this.start()\" scrollAmount=\"2\" direction=\"up\" style=\"height:100px;\" >");
                sb.Append("<ul class=\"news_list\">");
                foreach (System.Data.DataRow drNotice in dtNotice.Rows)
                {
                    // iCount numbers the entries from 1, so the third notice is prefixed with 3.
                    iCount = iCount + 1;
                    sb.Append("<li>" + iCount.ToString() + ".<a href=\"notices/" + drNotice["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + drNotice["noticeTitle"].ToString().Trim() + "</a></li> ");
                }
                sb.Append(" </ul>");
                sb.Append("</marquee>");
            }
            else
            {
                sb.Append("<ul class=\"news_list\">");
                foreach (System.Data.DataRow drNotice in dtNotice.Rows)
                {
                    iCount = iCount + 1;
                    sb.Append("<li>" + iCount.ToString() + ".<a href=\"notices/" + drNotice["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + drNotice["noticeTitle"].ToString().Trim() + "</a></li> ");
                }
                sb.Append(" </ul>");
            }
           sb.Append("</div> ");
           sb.Append("</div> ");
           writer.Write(sb.ToString());
        }
    }
}
