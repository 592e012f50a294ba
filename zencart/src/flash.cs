/*
 * Renders the banner slideshow. Each flash row whose templateName is 'zencart', in ascending
 * orderIndex, becomes a linked image inside nested tabs, ibanner and ibanner_pic divs. A script
 * tag that loads ./js/flash.js follows the markup.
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
using System.Data.SqlClient;
using Shop.BLL;
using Shop.Model;

namespace zencart
{
    class flash:Control 
    {
        private string strID=System.String.Empty;//模块的唯一标识
        public flash()
        {
            this.strID = "";
        }
        public flash(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.WebLayoutBLL bllLayout = new WebLayoutBLL();
            Shop.BLL.FlashBLL bllFlash = new FlashBLL();
            string strWhere =string.Empty;
            string strOrderBy = " orderIndex asc ";
            DataTable dtFlashPage = new DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<div class=\"tabs\">");
            sb.Append("<div id=\"ibanner\">");
            sb.Append("<div id=\"ibanner_pic\">");
            // Banner rows are selected by this fixed template name, not by the module id.
            strWhere = "templateName='zencart'";
            dtFlashPage = bllFlash.GetDataTable(strWhere, strOrderBy);
            foreach (System.Data.DataRow drFlashPage in dtFlashPage.Rows)
            {
                // Each row yields an anchor wrapping an image with an empty alt text. The trimmed
                // linkURL and imgURL are inserted as they are.
                sb.Append("<a href=\"" + drFlashPage["linkURL"].ToString().Trim() + "\"><img src=\"" + drFlashPage["imgURL"].ToString().Trim() + "\" alt=\"\" /></a>");
            }
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</div> ");
            // The script tag comes after the banner markup, so the image elements are already in
            // the document when the script loads.
            sb.Append("<script src=\"./js/flash.js\" type=\"text/javascript\"></script>");
            writer.Write(sb.ToString());
        }
    }
}
