/*
 * Renders the bottom help navigation. Top-level help articles (parentID '0', isTrash=0) each
 * become a bottomItem column headed by the article title. Under each heading is a list of links to
 * that article's non-trashed children. Children are loaded with one query per parent, and both
 * levels are sorted by orderIndex ascending.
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
    class guider:Control 
    {
        private string strID=System.String.Empty;//模块的唯一标识
        public guider()
        {
            this.strID = "";
        }
        public guider(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// 重新绘制guider
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            Shop.BLL.HelperArticleBLL bllHelper = new Shop.BLL.HelperArticleBLL();
            DataTable dtHelper = new DataTable();
            DataTable dtHelperPage = new DataTable();
            string strWhere = System.String.Empty;
            string strOrderBy = System.String.Empty;
            strWhere = " parentID='0' and isTrash=0";
            strOrderBy = " orderIndex asc";
            dtHelper = bllHelper.GetDataTable(strWhere, strOrderBy);
            sb.Append("<div id=\"bottom\">");
            foreach (DataRow drHelper in dtHelper.Rows)
            {
                sb.Append(" <div class=\"bottomItem\">");
                sb.Append("<h3>" + drHelper["helperTitle"].ToString().Trim() + "</h3>");
                // The parent helperID has single quotes doubled before it is placed inside the
                // quoted SQL literal.
                strWhere = " parentID='" + drHelper["helperID"].ToString().Trim().Replace("'", "''") + "' and isTrash=0";
                // The previous column's child rows are cleared before the next query result
                // replaces the table reference.
                dtHelperPage.Clear();
                dtHelperPage = bllHelper.GetDataTable(strWhere, strOrderBy);
                sb.Append(" <ul>");
                foreach(DataRow drHelperPage in dtHelperPage.Rows)
                {
                    // A child with an empty linkURL links to its static page. For example,
                    // helperID 5 gives ./helpers/5.htm. Otherwise the stored linkURL is used. Both
                    // kinds of link open in a new window.
                    if (drHelperPage["linkURL"].ToString().Trim() == "")
                    {
                        sb.Append("<li><a href=\"./helpers/" + drHelperPage["helperID"].ToString().Trim() + ".htm\" target='_blank'>" + drHelperPage["helperTitle"].ToString().Trim() + "</a></li>");
                    }
                    else
                    {
                        sb.Append("<li><a href=\"" + drHelperPage["linkURL"].ToString().Trim() + "\" target='_blank'>" + drHelperPage["helperTitle"].ToString().Trim() + "</a></li>");
                    }
                }
                sb.Append("</ul>");
                sb.Append("</div>");
            }
            sb.Append("</div>");
            // Both tables are disposed before the markup is written. At this point dtHelperPage
            // holds the last parent's child result.
            dtHelper.Dispose();
            dtHelperPage.Dispose();
            writer.Write(sb.ToString());
        }
    }
}
