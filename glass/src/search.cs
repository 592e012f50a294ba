/*
 * Renders the sidebar search box as static markup with no server-side data: a keyword field and a
 * Search button whose actions belong to the browser functions searchItem and deliverSearch.
 */
using System.Data.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Web.SessionState;
using Shop.BLL;
namespace glass
{
    class search:Control
    {
        string strID = string.Empty;
        public search()
        {
            strID = "";
        }
        public search(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            string strText = string.Empty;
            
            strText += "<div class=\"search\">";
            strText += "<h3><span>&nbsp;</span></h3>  ";

            strText += "<div class=\"main\">";
            // The field starts with "Enter your keywords" as its value. Focus clears it only while
            // it still equals that text, and blur restores it when the field is left empty.
            // keydown passes each key event to searchItem, and input stops at 50 characters.
            strText += "<input type=\"text\" class=\"input\" id=\"keyWord\" name=\"keywords\" value=\"Enter your keywords\" onkeydown=\"searchItem(event)\" onfocus=\"if(this.value=='Enter your keywords') this.value='';\" onblur=\"if(this.value=='') this.value='Enter your keywords';\" maxlength=\"50\" />";
            // Clicking the button calls deliverSearch(), which takes over from the field's keydown
            // handler for mouse users.
            strText += "<input type=\"button\" value=\"Search\" class=\"btn\"  onclick=\"deliverSearch();\" name=\"search\"/>";

            strText += " </div>";
            strText += "<div class=\"sid_botom\"></div>";
            strText += "</div>";
            writer.Write(strText);
        }

    }
}
