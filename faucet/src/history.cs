/*
 * Renders a "Recent History" sidebar box that the browser fills in. The server writes only an
 * empty list with the id historyUL, a "Clear" link that calls clearHistoryPic(), and an inline
 * call to getHistoryProductPic(). The constructor argument is stored but does not change the
 * output.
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
    public class history : Control
    {
        string strID = string.Empty;

        public history()
        {
            strID = "";
        }
        public history(string _id)
        {
            strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder strBhtml = new StringBuilder();

            strBhtml.Append(" <div class=\"sideColumn2\">");
            strBhtml.Append("<h3> Recent History</h3>");
            // No items are written here. The list stays empty until the page script fills it in
            // through the historyUL id.
            strBhtml.Append("<ul class=\"History_list\" id=\"historyUL\">");
            
            strBhtml.Append(" </ul>");
            strBhtml.Append("<div style='height:20px; line-height:20px; margin:0px 10px;'>");
            strBhtml.Append("<span style=\"cursor:pointer;\" onclick=\"clearHistoryPic();\">Clear</span>");
            strBhtml.Append("</div>");

            strBhtml.Append("</div>");
            // The browser runs this inline call as it parses it. It must therefore come after the
            // list, and getHistoryProductPic must already be defined earlier in the page.
            strBhtml.Append("<script type=\"text/javascript\">getHistoryProductPic();</script>");
            writer.Write(strBhtml.ToString());
        }
    }
}
