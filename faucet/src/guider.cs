/*
 * Renders the help-link block at the page bottom. Top-level help articles that are not in the
 * trash become headed columns, and each column lists that article's untrashed children. A child
 * without a linkURL points at ./helpers/<helperID>.htm, otherwise at its own linkURL; both open in
 * a new window.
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
    /// guider 的摘要说明
    /// </summary>
    internal class guider : Control
    {
        string strID = string.Empty;
        public guider()
        {
            strID = "";
        }
        public guider(string _id)
        {
            strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder strBhtml = new StringBuilder();

            Shop.BLL.HelperArticleBLL help = new Shop.BLL.HelperArticleBLL();
            DataTable dtHelp1 = new DataTable();
            DataTable dtHelp2 = new DataTable();

            string strWhere = string.Empty;
            string strSort = string.Empty;

            // Top-level articles are those whose parentID is the text '0' and whose isTrash is 0,
            // in ascending orderIndex.
            strWhere = " parentID='0' and isTrash=0 ";
            strSort = " orderIndex asc";
            dtHelp1 = help.GetDataTable(strWhere, strSort);

            strBhtml.Append("<div id=\"bottom\">");

            foreach (DataRow drHelp1 in dtHelp1.Rows)
            {
                strBhtml.Append(" <div class=\"bottomItem\">");

                strBhtml.Append("<h3>"+drHelp1["helperTitle"].ToString().Trim()+"</h3>");

                // One query runs per top-level article; e.g. helperID 3 gives parentID='3' and
                // isTrash=0, sorted the same way as the top level.
                strWhere = " parentID='" + drHelp1["helperID"].ToString().Trim() +"' and isTrash=0 ";
                dtHelp2.Clear();
                dtHelp2 = help.GetDataTable(strWhere , strSort);


                // Each column always gets a ul, even when the article has no children, in which
                // case the list is empty.
                strBhtml.Append(" <ul>");
                foreach (DataRow drHel2 in dtHelp2.Rows)
                {
                    // The test is made on the trimmed linkURL, so a value of only spaces also
                    // falls back to the static page; e.g. helperID 8 with a blank link gives
                    // ./helpers/8.htm.
                    if (drHel2["linkURL"].ToString().Trim()=="" )
                    {
                        strBhtml.Append("<li><a href=\"./helpers/"+drHel2["helperID"].ToString().Trim() +".htm\" target='_blank'>"+drHel2["helperTitle"].ToString().Trim()+ "</a></li>");
                    }
                    else
                    {
                        strBhtml.Append("<li><a href=\"" + drHel2["linkURL"].ToString().Trim() + "\" target='_blank'>" + drHel2["helperTitle"].ToString().Trim() + "</a></li>");
                    }
                  
                }
                strBhtml.Append("</ul>");

                strBhtml.Append("</div>");
            }


            strBhtml.Append("</div>");
            dtHelp1.Dispose();
            dtHelp2.Dispose();
            writer.Write(strBhtml.ToString());
        }

    }
}
