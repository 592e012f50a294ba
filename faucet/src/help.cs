/*
 * Renders the Help Center sidebar as one flat list of every help article that has a parent, in
 * orderIndex order. Each entry links to ./helpers/<helperID>.htm in a new window.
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
    /// help 的摘要说明
    /// </summary>
    internal class help : Control
    {
        string strID = string.Empty;
        public help()
        {
            strID = "";
        }
        public help(string _id)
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

            // The only condition is on the parent, so rows are listed whatever their isTrash
            // value. Children of all parents appear in one orderIndex sequence rather than grouped
            // by parent.
            strWhere = " parentID<>'0'";
            strSort = " orderIndex asc";
            dtHelp1 = help.GetDataTable(strWhere, strSort);

            strBhtml.Append("<div class=\"sideColumn\">");
            strBhtml.Append("<h3>Help Center</h3>");

            strBhtml.Append(" <dl>");

            foreach (DataRow drHelp1 in dtHelp1.Rows)
            {
                // The link is always built from helperID, e.g. ./helpers/15.htm for ID 15,
                // whatever linkURL the article holds.
                strBhtml.Append(" <dd><a href=\"./helpers/" + drHelp1["helperID"].ToString().Trim() + ".htm\" target='_blank'>" + drHelp1["helperTitle"].ToString().Trim() + "</a></dd>");
            }

            strBhtml.Append("</dl>");


            strBhtml.Append("</div>");
            dtHelp1.Dispose();
            dtHelp2.Dispose();
            writer.Write(strBhtml.ToString());
        }

    }
}
