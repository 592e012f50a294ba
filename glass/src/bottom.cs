/*
 * Renders the site footer as a server control: each render loads the site settings table and
 * writes a footer div holding its siteFooter value.
 */
using System;
using System.Web.UI;
using Shop.BLL;
using System.Data;

namespace glass {
    class bottom: Control {
        #region 是否读取数据库

        string strID = string.Empty;
        /// <summary>
        /// 直接读取数据库
        /// </summary>
        public bottom() { strID = ""; }
        /// <summary>
        /// 传入ID值
        /// </summary>
        public bottom(string _id) { strID = _id; }
        #endregion
        protected override void Render(HtmlTextWriter writer) {
            SiteBaseInfoBLL basebll = new SiteBaseInfoBLL();
            DataTable dtable = new DataTable();
            dtable = basebll.GetDataTable();
            System.Text.StringBuilder sbuilder = new System.Text.StringBuilder();
            sbuilder.Append("<div id=\"footer\">");
            // Footer text is written only when the table has exactly one row; with zero or several
            // rows an empty footer div is still emitted.
            if (dtable.Rows.Count == 1) {
                // The trimmed value is written without HTML encoding, so stored markup renders as
                // is.
                sbuilder.Append(dtable.Rows[0]["siteFooter"].ToString().Trim());
            }
            sbuilder.Append("</div>");
            writer.Write(sbuilder.ToString());
        }
    }
}
