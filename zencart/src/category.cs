/*
 * Renders the Categories sidebar as a two-level tree. Top-level categories (parentID '0',
 * isDisplay=1) each become a bold dt link. Each one is followed by dd links to its displayed child
 * categories, and every link points to gallery.aspx with c=1-<categoryID>. Children are fetched
 * with one query per top-level row, so N parents cost N+1 queries, and deeper levels are never
 * shown. Both levels are sorted by orderIndex ascending.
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
    public class category:Control 
    {
        private string strID=System.String.Empty;//模块的唯一标识
        public category()
        {
            this.strID = "";
        }
        public category(string _id)
        {
            this.strID =_id;
        }
        /// <summary>
        /// 重新绘制category
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.ProductCateBLL bllCateGory = new Shop.BLL.ProductCateBLL();
            DataTable dtCategory = new DataTable();
            DataTable dtCategoryPage = new DataTable();
            string strWhere = System.String.Empty;
            string strOrderBy = System.String.Empty; ;
            string strCategoryID =System.String.Empty;
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The same strOrderBy is reused for the child queries below. strWhere is overwritten
            // for each parent.
            strWhere = " parentID='0' and isDisplay=1 ";
            strOrderBy = " orderIndex asc ";
            sb.Append("<div class=\"leftBoxContainer\">");
            sb.Append("<div class=\"sidebox-header-left main-sidebox-header-left\">");
            sb.Append("<h3 class=\"leftBoxHeading main-sidebox-header-right\" id=\"wpcatsHeading\">Categories</h3></div>");
            sb.Append("<div class=\"sideBoxContent\">");
            dtCategory = bllCateGory.GetDataTable(strWhere, strOrderBy);
            foreach (System.Data.DataRow drCategory in dtCategory.Rows)
            {
                sb.Append("<dl class=\"catalog\" >");
                // The category name serves as both the link title and the link text. For example,
                // categoryID 12 yields gallery.aspx?c=1-12.
                sb.Append("<dt><strong><a href=\"gallery.aspx?c=1-" + drCategory["categoryID"].ToString().Trim() + "\" title=\"" + drCategory["categoryName"].ToString().Trim() + "\">" + drCategory["categoryName"].ToString().Trim() + "</a></strong></dt>");
 
                strCategoryID = drCategory["categoryID"].ToString().Trim();
                // Single quotes in the parent ID are doubled before it goes inside the quoted SQL
                // literal, so ab'c becomes 'ab''c'.
                strWhere = " parentID='" + strCategoryID.Replace("'", "''") + "' and isDisplay=1 ";
                // The previous parent's child rows are cleared before the next query result
                // replaces the table reference.
                dtCategoryPage.Clear();
                dtCategoryPage = bllCateGory.GetDataTable(strWhere, strOrderBy);
                foreach (System.Data.DataRow drCategoryPage in dtCategoryPage.Rows)
                {
                    sb.Append("<dd><a href=\"gallery.aspx?c=1-" + drCategoryPage["categoryID"].ToString().Trim() + "\" title=\"" + drCategoryPage["categoryName"].ToString().Trim() + "\">" + drCategoryPage["categoryName"].ToString().Trim() + "</a></dd>");
                }

                sb.Append("</dl>");
            }
            sb.Append("</div>");
            sb.Append("</div>");
            // Both tables are disposed before the markup is written. At this point dtCategoryPage
            // holds the last parent's child result.
            dtCategory.Dispose();
            dtCategoryPage.Dispose();
            writer.Write(sb.ToString());
        }
    }
}
