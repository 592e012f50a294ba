/*
 * Renders the Help Center sidebar box as one flat list linking to every help article whose
 * parentID is not '0', meaning all child articles across every group, ordered by orderIndex
 * ascending. Each link points to ./helpers/ plus the helperID and .htm, and opens in a new window.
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
    class help : Control
    {
        string strID = string.Empty;
        public help()
        {
            strID = "";
        }
        public help(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder sbText = new StringBuilder();
            HelperArticleBLL bllHelperArticle = new HelperArticleBLL();
            DataTable dtHelperArticleChild = new DataTable();
            DataTable dtHelperArticle = new DataTable();
            string strWhere = string.Empty;
            string strOrder = string.Empty;

            // Parents are not queried here, so articles are not grouped under their headings. Rows
            // from different groups interleave by orderIndex.
            strWhere = " parentID<>'0'";
            strOrder = " orderIndex asc";
            dtHelperArticleChild= bllHelperArticle.GetDataTable(strWhere, strOrder);


            sbText.Append("<div class=\"column210\">");
            sbText.Append("<h3><span>Help Center</span></h3>");
            sbText.Append("<div class=\"main\">");
            sbText.Append(" <dl>");
            foreach (DataRow dr2 in dtHelperArticleChild.Rows)
            {
                // linkURL is not consulted here, so every entry links to its generated page, e.g.
                // helperID 7 goes to ./helpers/7.htm.
                sbText.Append(" <dd><a href=\"./helpers/" + dr2["helperID"].ToString().Trim() + ".htm\" target='_blank'>" + dr2["helperTitle"].ToString().Trim() + "</a></dd>");
            }

            sbText.Append("</dl>");

            sbText.Append("</div>");
            sbText.Append("<div class=\"sid_botom\"></div>");
            sbText.Append("</div>");
            dtHelperArticle.Dispose();
            dtHelperArticleChild.Dispose();
            writer.Write(sbText.ToString());

        }
    }
}
