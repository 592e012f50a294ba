/*
 * Renders the Recent History sidebar box without reading any data on the server. The list with id
 * historyUL is emitted empty. A call to getHistoryProductPic() follows the box, so the list
 * already exists in the page when that call runs.
 */
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Web.SessionState;
using Shop.Model;
using Shop.BLL;
namespace glass
{
    public class history : Control
    {

        string strID = string.Empty;
        public history()
        {
            strID = "";
        }
        public history(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div class=\"column210\">");
            sb.Append("<h3><span>Recent History</span></h3>");
            sb.Append("<div class=\"main\">");
            sb.Append("<ul class=\"History_list\" id=\"historyUL\">");
            
            sb.Append(" </ul>");
            sb.Append("<div style='height:20px; line-height:20px; margin:0px 10px;'>");
            // Clicking Clear calls clearHistoryPic() in the browser; the span has no server-side
            // handler.
            sb.Append("<span style=\"cursor:pointer;\" onclick=\"clearHistoryPic();\">Clear</span>");
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("<div class=\"sid_botom\"></div>");
            sb.Append("</div>");
            sb.Append("<script type=\"text/javascript\">getHistoryProductPic();</script>");

            writer.Write(sb.ToString());
        }
    }
}
