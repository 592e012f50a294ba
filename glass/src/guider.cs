/*
 * Renders the site footer as groups of help links. It reads top-level help articles that are not
 * in the trash, then queries the non-trashed children of each one. The result is one bottomItem
 * div per parent, holding an h3 title and a ul of links. Both queries sort by orderIndex
 * ascending.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Text;
using System.Web.SessionState;
using Shop.BLL;
namespace glass
{
    class guider : Control
    {
        string strID = string.Empty;
        public guider()
        {
            strID = "";
        }
        public guider(string _id)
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

            // A parentID of the string '0' marks a group heading. Headings are shown as plain h3
            // text, not as links.
            strWhere = " parentID='0' and isTrash=0 ";
            strOrder = " orderIndex asc";
            dtHelperArticle = bllHelperArticle.GetDataTable(strWhere, strOrder);

            sbText.Append("<div id=\"bottom\">");
            foreach (DataRow dr1 in dtHelperArticle.Rows)
            {
                sbText.Append(" <div class=\"bottomItem\">");

                sbText.Append("<h3>" + dr1["helperTitle"].ToString().Trim() + "</h3>");


                // Children are found by placing the parent's helperID in the parentID filter,
                // which runs one query per heading.
                strWhere = " parentID='" + dr1["helperID"].ToString().Trim() + "' and isTrash=0 ";

                dtHelperArticleChild.Clear();
                dtHelperArticleChild = bllHelperArticle.GetDataTable(strWhere, strOrder);
                sbText.Append(" <ul>");
                foreach (DataRow dr2 in dtHelperArticleChild.Rows)
                {
                    // An empty linkURL means the article uses its generated page: helperID 5 links
                    // to ./helpers/5.htm. Otherwise the stored linkURL is used. Both kinds of link
                    // open in a new window.
                    if (dr2["linkURL"].ToString().Trim() == "")
                    {
                        sbText.Append("<li><a href=\"./helpers/" + dr2["helperID"].ToString().Trim() + ".htm\" target='_blank'>" + dr2["helperTitle"].ToString().Trim() + "</a></li>");
                    }
                    else
                    {
                        sbText.Append("<li><a href=\"" + dr2["linkURL"].ToString().Trim() + "\" target='_blank'>" + dr2["helperTitle"].ToString().Trim() + "</a></li>");
                    }

                }
                // A heading with no children still gets an empty ul.
                sbText.Append("</ul>");
                sbText.Append("</div>");



            }
            sbText.Append("</div>");






            dtHelperArticle.Dispose();
            dtHelperArticleChild.Dispose();
            writer.Write(sbText.ToString());
        }
    }
}
