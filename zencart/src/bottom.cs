/*
 * Renders the site footer as a single div. Its inner markup is the siteFooter value read from the
 * site base info table.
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
using Shop.Model;

namespace zencart
{
    class bottom:Control 
    {
        private string strID=System.String.Empty;
        public bottom()
        {
            this.strID = "";
            
        }
        public bottom(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// 重新绘制bottom
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.SiteBaseInfoBLL bllSiteBaseInfo = new Shop.BLL.SiteBaseInfoBLL();
            DataTable dtInfo = new DataTable();
            dtInfo = bllSiteBaseInfo.GetDataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<div id=\"footer\">");
            // The footer text is written only when the table holds exactly one row. With zero rows
            // or several rows, the footer div is emitted empty.
            if (dtInfo.Rows.Count == 1)
            {
                // The trimmed siteFooter value is appended without encoding, so any markup stored
                // in it reaches the page as markup.
                sb.Append(dtInfo.Rows[0]["siteFooter"].ToString().Trim());
            }
            sb.Append("</div>");
            writer.Write(sb.ToString());
        }
    }
}
