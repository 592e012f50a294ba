/*
 * Renders the sidebar category menu as one HTML string. It reads the displayed top-level product
 * categories, then runs a second query for each one to get its displayed children, so a menu with
 * N top-level categories costs N+1 queries. Each parent becomes a dt heading and its children
 * become dd entries inside one dl per parent, all in orderIndex order. The markup is built in a
 * StringBuilder and written once at the end of Render.
 */
using System.Data;
using System.Web;
using System.Web.UI;
using System.Text;
using System.Web.SessionState;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Security;
using Shop.BLL;
namespace glass
{
    public class category : Control
    {
        string strID = string.Empty;
        public category()
        {
            strID = "";
        }
        public category(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            ProductCateBLL bllProductCate = new ProductCateBLL();
            DataTable dtCategory = new DataTable();
            DataTable dtCategoryChild = new DataTable();

            string strWhere = string.Empty;
            string strOrderby = string.Empty;

            string productCateChild = string.Empty;
            string strURLCheck = string.Empty;

            StringBuilder sbText = new StringBuilder();
            // Top-level rows are those whose parentID is the string '0'. A hidden parent
            // (isDisplay not 1) hides its whole subtree, because children are only queried for
            // parents that were listed.
            strWhere = " parentID='0' and isDisplay=1 ";
            strOrderby = " orderIndex asc ";

            sbText.Append("<div class=\"catalog\">");
            sbText.Append("<h3><span>Categories</span></h3>");
            sbText.Append(" <div class=\"main\">");
            dtCategory = bllProductCate.GetDataTable(strWhere, strOrderby);
            foreach (DataRow dr in dtCategory.Rows)
            {
                sbText.Append("<dl >");
                // Both levels link to gallery.aspx with c=1- followed by the trimmed categoryID.
                // For example, category 12 links to gallery.aspx?c=1-12, and its name is used for
                // both the title and the link text.
                sbText.Append("<dt><strong><a href=\"gallery.aspx?c=1-" + dr["categoryID"].ToString().Trim() + "\" title=\"" + dr["categoryName"].ToString().Trim() + "\">" + dr["categoryName"].ToString().Trim() + "</a></strong></dt>");

                productCateChild = dr["categoryID"].ToString().Trim();
                // The same strOrderby is reused, so children are also sorted by orderIndex. A
                // parent with no visible children still gets a dl holding only its dt.
                strWhere = " parentID='" + productCateChild + "' and isDisplay=1 ";

                dtCategoryChild.Clear();

                dtCategoryChild = bllProductCate.GetDataTable(strWhere, strOrderby);
                foreach (DataRow dr2 in dtCategoryChild.Rows)
                {
                    sbText.Append("<dd><a href=\"gallery.aspx?c=1-" + dr2["categoryID"].ToString().Trim() + "\" title=\"" + dr2["categoryName"].ToString().Trim() + "\">" + dr2["categoryName"].ToString().Trim() + "</a></dd>");
                    
                }

                sbText.Append("</dl>");

            }
            sbText.Append(" </div><!--end main-->");
            sbText.Append("<div class=\"sid_botom\"></div>");
            sbText.Append("</div><!---end catalog-->");

            dtCategory.Dispose();
            dtCategoryChild.Dispose();
            writer.Write(sbText.ToString());
        }
    }
}
