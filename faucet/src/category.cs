/*
 * Renders the category sidebar as a two-level list. Top-level categories become dt links, and each
 * one's displayed children become dd links beneath it; all of them point at gallery.aspx with
 * c=1-<categoryID>. It runs one query for the top level, then one more for each top-level
 * category.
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
using Shop.BLL;
using Shop.Model;

namespace faucet
{
    /// <summary>
    /// category 的摘要说明
    /// </summary>
    public class category : Control
    {
        string strID = string.Empty;

        public category()
        {
            strID = "";
        }
        public category(string _id)
        {
            strID = _id;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.ProductCateBLL cate = new Shop.BLL.ProductCateBLL();
            DataTable dt_cate = new DataTable();
            DataTable dt_cate2 = new DataTable();

            string strWhere = string.Empty;
            string strSort = string.Empty;
            string cateID = string.Empty;
            StringBuilder strBhtml = new StringBuilder();

            DataTable dtPM = new DataTable();

            // These where and sort strings are SQL fragments handed to GetDataTable. The top level
            // is the rows whose parentID is the quoted text '0' and whose isDisplay is 1, ordered
            // by orderIndex.
            strWhere = " parentID='0' and isDisplay=1 ";
            strSort = " orderIndex asc ";
            strBhtml.Append(" <div  class=\"sideColumn\">");
            strBhtml.Append("<h3>Categories</h3>");
            dt_cate = cate.GetDataTable(strWhere, strSort);

            foreach (DataRow drCate in dt_cate.Rows)
            {
                strBhtml.Append("<dl>");
                // The trimmed category name serves as both the title attribute and the link text;
                // e.g. ID 12 links to gallery.aspx?c=1-12.
                strBhtml.Append("<dt><a href=\"gallery.aspx?c=1-" + drCate["categoryID"].ToString().Trim() + "\" title=\"" + drCate["categoryName"].ToString().Trim() + "\">" + drCate["categoryName"].ToString().Trim() + "</a></dt>");
                cateID = drCate["categoryID"].ToString().Trim();
                // The condition is rebuilt for each parent with the same sort; e.g. category 12
                // queries parentID='12'. Only two levels are rendered, so grandchildren never
                // appear.
                strWhere = " parentID='" + cateID + "' and isDisplay=1 ";
                dt_cate2.Clear();
                dt_cate2 = cate.GetDataTable(strWhere, strSort);

                foreach (DataRow drCate2 in dt_cate2.Rows)
                {
                    strBhtml.Append("<dd><a href=\"gallery.aspx?c=1-" + drCate2["categoryID"].ToString().Trim() + "\" title=\"" + drCate2["categoryName"].ToString().Trim() + "\">" + drCate2["categoryName"].ToString().Trim() + "</a></dd>");
                }
                strBhtml.Append("</dl>");
            }
            strBhtml.Append("</div>");

            dt_cate.Dispose();
            dt_cate2.Dispose();
            writer.Write(strBhtml.ToString());
        }
    }
}
