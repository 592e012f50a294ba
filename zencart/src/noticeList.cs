/*
 * Renders a Store News sidebar listing site notices sorted by orderIndex descending. Each is an
 * unnumbered link to notices/<GUIDCode>.htm that opens in a new window. Unlike the notice module,
 * it reads no layout settings, so there is no count limit and no scrolling.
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
    class noticeList:Control 
    {
        private string strID=System.String.Empty;//模块的唯一标识
        public noticeList()
        {
            this.strID = "";
        }
        public noticeList(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// 重新绘制noticeList
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            Shop.BLL.SiteNoticeBLL bllNotice = new Shop.BLL.SiteNoticeBLL();
            DataTable dtNotice = new DataTable();
            DataTable dtNoticePage = new DataTable();
            string strWhere = System.String.Empty;
            string strOrderBy = System.String.Empty;
            // The 1=1 condition places no restriction, so notices are listed whatever their
            // isChecked value.
            strWhere = " 1=1";
            strOrderBy = " orderIndex desc";
            dtNotice = bllNotice.GetDataTable(strWhere,strOrderBy);
            sb.Append("<div class=\"leftBoxContainer\">");
            sb.Append("<div class=\"sidebox-header-left main-sidebox-header-left\">");
            sb.Append("<h3 class=\"leftBoxHeading main-sidebox-header-right\" id=\"wpcatsHeading\">Store News</h3></div>");
            sb.Append("<div class=\"sideBoxContent\">");
            sb.Append(" <dl>");
            foreach (System.Data.DataRow drNotice in dtNotice.Rows)
            {
                // The link is built from the trimmed GUIDCode. For example, GUIDCode abc gives
                // notices/abc.htm.
                sb.Append(" <dd><a href=\"notices/"+drNotice["GUIDCode"].ToString().Trim()+".htm\" target='_blank' >" + drNotice["noticeTitle"].ToString().Trim() + "</a></dd>");
            }            
            sb.Append("</dl>");
            sb.Append("</div>");
            sb.Append("</div>");
            // Only dtNotice is filled here. Both tables are disposed before the markup is written.
            dtNotice.Dispose();
            dtNoticePage.Dispose();
            writer.Write(sb.ToString());
        }
    }
}
