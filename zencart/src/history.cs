/*
 * Renders the Recent History sidebar box without reading any server data. It writes an empty
 * historyUL list, a Clear span that calls clearHistoryPic(), and an inline call to
 * getHistoryProductPic(). Any items that appear in the list come from client-side script.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Shop.Model;
using System.Data.SqlClient;
using Shop.BLL;
using System.Text;
namespace zencart
{
    public class history:Control
    {
        private string strID = System.String.Empty;
        public history()
        {
            this.strID = "";
        }
        public history(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();          
            
            sb.Append("<div class=\"leftBoxContainer\">");
            sb.Append("<div class=\"sidebox-header-left\">");
            sb.Append("<h3 class=\"leftBoxHeading\" id=\"wpcatsHeading\">Recent History</h3></div>");
            sb.Append("<div class=\"sideBoxContent\">");
            // The list is written empty, and historyUL is the id that client-side script can
            // target.
            sb.Append("<ul class=\"History_list\" id=\"historyUL\">");
            sb.Append(" </ul>");
            sb.Append("<div style='height:20px; line-height:20px; margin:0px 10px;'>");
            // The span takes a pointer cursor and runs clearHistoryPic() on click. No server
            // request is made from here.
            sb.Append("<span style=\"cursor:pointer;\" onclick=\"clearHistoryPic();\">Clear</span>");
            sb.Append("</div>");            
            sb.Append("</div>");
            sb.Append("</div>");
            // The call is written after the box markup, so historyUL already exists when the
            // script runs.
            sb.Append("<script type=\"text/javascript\">getHistoryProductPic();</script>");
            writer.Write(sb.ToString());
        }
        
    }
}
