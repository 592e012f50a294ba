/*
 * Renders the site footer. It reads the site base-info table and writes the trimmed siteFooter
 * value inside a div with id footer, as HTML markup.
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
    /// bottom 的摘要说明
    /// </summary>
    internal class bottom : Control
    {
        string strID = string.Empty;
        public bottom()
        {
            strID = "";
        }
        public bottom(string _id)
        {
            strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.SiteBaseInfoBLL SiteBaseInfoBLL = new Shop.BLL.SiteBaseInfoBLL();
            DataTable SiteBaseInfo = new DataTable();
            SiteBaseInfo = SiteBaseInfoBLL.GetDataTable();
            StringBuilder strBhtml = new StringBuilder();
            strBhtml.Append("<div id=\"footer\">");
            // The footer text is written only when the table holds exactly one row. With no rows
            // or several rows the footer div is written empty.
            if (SiteBaseInfo.Rows.Count == 1)
            {
                strBhtml.Append(SiteBaseInfo.Rows[0]["siteFooter"].ToString().Trim());
            }
            strBhtml.Append("</div>");

            writer.Write(strBhtml.ToString());
        }
    }
}
