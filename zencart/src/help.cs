/*
 * Renders the Help Center sidebar as a flat list of help articles matching parentID<>'0', sorted
 * by orderIndex ascending. Each entry links to ./helpers/<helperID>.htm in a new window.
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
    class help:Control
    {
        private string strID=System.String.Empty;//模块的唯一标识
        public help()
        {
            this.strID = "";
        }
        public help(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// 重新绘制help
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            Shop.BLL.HelperArticleBLL bllHelper = new Shop.BLL.HelperArticleBLL();
            DataTable dtHelper = new DataTable();
            DataTable dtHelperPage = new DataTable();
            string strWhere = System.String.Empty;
            string strOrderBy = System.String.Empty;
            // Only articles with a parent are selected, and top-level headings are left out.
            // Unlike the guider footer, this filter does not check isTrash, and each link ignores
            // linkURL.
            strWhere = " parentID<>'0'";
            strOrderBy = " orderIndex asc";
            dtHelper = bllHelper.GetDataTable(strWhere,strOrderBy);
            sb.Append("<div class=\"leftBoxContainer\">");
            sb.Append("<div class=\"sidebox-header-left main-sidebox-header-left\">");
            sb.Append("<h3 class=\"leftBoxHeading main-sidebox-header-right\" id=\"wpcatsHeading\">Help Center</h3></div>");
            sb.Append("<div class=\"sideBoxContent\">");
            sb.Append(" <dl>");
            foreach (System.Data.DataRow drHelper in dtHelper.Rows)
            {
                // Every entry uses the static page path. For example, helperID 8 gives
                // ./helpers/8.htm.
                sb.Append(" <dd><a href=\"./helpers/"+drHelper["helperID"].ToString().Trim()+".htm\" target='_blank'>" + drHelper["helperTitle"].ToString().Trim() + "</a></dd>");
            }            
            sb.Append("</dl>");
            sb.Append("</div>");
            sb.Append("</div>");
            // Only dtHelper is filled here. Both tables are disposed before the markup is written.
            dtHelper.Dispose();
            dtHelperPage.Dispose();
            writer.Write(sb.ToString());
        }
    }
}
