/*
 * Renders the home-page banner. It reads the banner rows stored for the glass template in
 * orderIndex order and emits each one as an image wrapped in its link. These sit inside the tabs,
 * ibanner and ibanner_pic divs, followed by a script tag for ./js/flash.js.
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
    class flash : Control
    {
        string strID = string.Empty;
        public flash()
        {
            strID = "";
        }
        public flash(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            WebLayoutBLL bllWebLayout = new WebLayoutBLL();
            FlashBLL bllFlash = new FlashBLL();
            string strWhere = string.Empty;
            string strOrderby = string.Empty;
            strOrderby = " orderIndex asc ";
            DataTable dtFlash = new DataTable();
            StringBuilder sbText = new StringBuilder();


            sbText.Append("<div class=\"tabs\">");
            sbText.Append("<div id=\"ibanner\">");
            sbText.Append("<div id=\"ibanner_pic\">");
            // Only rows whose templateName is 'glass' are shown, so banners stored for other
            // templates never appear in this output.
            strWhere = "templateName='glass'";
            dtFlash = bllFlash.GetDataTable(strWhere, strOrderby);
            foreach (DataRow dr in dtFlash.Rows)
            {
                // The alt text is always empty. imgURL and linkURL are trimmed and otherwise
                // written as stored.
                sbText.Append("<a href=\"" + dr["linkURL"].ToString().Trim() + "\"><img src=\"" + dr["imgURL"].ToString().Trim() + "\" alt=\"\" /></a>");
            }
            sbText.Append("</div>");
            sbText.Append("</div>");
            sbText.Append("</div> ");

            // The script tag comes after the banner markup, so the ibanner elements are already
            // parsed when the browser runs the script.
            sbText.Append("<script src=\"./js/flash.js\" type=\"text/javascript\"></script>");
            


            writer.Write(sbText.ToString());
        }
    }
}
