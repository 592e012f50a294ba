/*
 * Lists the stylesheet files of one site template for editing. On every request the template name
 * comes from "tpl", and the back link is set from "rtn" when that value passes the local path
 * check. A seven-row table of file name, type, description and path is built in memory and bound
 * to the repeater. Only the first row depends on the template, through its AppTheme folder; the
 * other six use fixed paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Shop.BLL;
using Shop.Model;
using Common.Utility;


namespace Shop.UI.shopAdmin
{
    public partial class editCss : adminPageBase
    {
        /// <summary>
        /// Template name from the query; when it is empty, initPage returns without binding any
        /// rows.
        /// </summary>
        private string strTemplate = string.Empty;
        public int trNum = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            strTemplate = Request.QueryString["tpl"] ?? "";
            // The back link uses the rtn query value when it is a local path and falls back to the template list.
            string rtn = Request.QueryString["rtn"];
            hlrtn.NavigateUrl = (rtn != null && IsLocalUrl(rtn)) ? rtn : "webTemplateList.aspx";
            initPage();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }
        #region 私有方法
        /// <summary>
        /// Accepts a URL only when it cannot name another host or scheme. It rejects empty strings,
        /// a leading whitespace character, "//" at the start, and any control character or
        /// backslash. A colon is accepted only after the first '/', '?' or '#'.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (url.Length == 0 || char.IsWhiteSpace(url[0]) || url.StartsWith("//"))
            {
                return false;
            }
            foreach (char c in url)
            {
                if (c < ' ' || c == '\\')
                {
                    return false;
                }
            }
            int end = url.IndexOfAny(new char[] { '/', '?', '#' });
            int colon = url.IndexOf(':');
            return colon < 0 || (end >= 0 && colon > end);
        }
        private void initPage()
        {
            SiteTemplatesBLL bll = new SiteTemplatesBLL();
            SiteTemplates template = new SiteTemplates();
            // The lookup runs before the empty-name check below, so an empty name still reaches
            // Find.
            bll.Find(template, "templateName='" + strTemplate.Replace("'", "''") + "'");
            if (strTemplate == "")
            {
                return;
            }
            DataTable dt = new DataTable();
            DataColumn dc0 = new DataColumn("fileName", typeof(string));
            DataColumn dc1 = new DataColumn("fileType", typeof(string));
            DataColumn dc2 = new DataColumn("fileExplain", typeof(string));
            DataColumn dc3 = new DataColumn("filePath", typeof(string));
            dt.Columns.AddRange(new DataColumn[] { dc0, dc1, dc2, dc3 });
            

            DataRow dr = dt.NewRow();
            dr["fileName"] = "common";
            dr["fileType"] = "css";
            dr["fileExplain"] = "模板样式文件";
            // The common stylesheet lives under the template's own theme folder, e.g. AppTheme
            // "blue" gives "App_Themes/blue/css/common.css".
            dr["filePath"] = "App_Themes/"+template.AppTheme+"/css/common.css";
            dt.Rows.Add(dr);


            // The remaining rows use fixed shared paths that are the same for every template.
            dr = dt.NewRow();
            dr["fileName"] = "memberCenter.css";
            dr["fileType"] = "css";
            dr["fileExplain"] = "会员中心样式文件";
            dr["filePath"] = "css/memberCenter.css";
            dt.Rows.Add(dr);


            dr = dt.NewRow();
            dr["fileName"] = "gallery.css";
            dr["fileType"] = "css";
            dr["fileExplain"] = "商品列表样式文件";
            dr["filePath"] = "css/gallery.css";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["fileName"] = "products.css";
            dr["fileType"] = "css";
            dr["fileExplain"] = "商品详情样式文件";
            dr["filePath"] = "css/products.css";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["fileName"] = "pageDIV.css";
            dr["fileType"] = "css";
            dr["fileExplain"] = "分页按钮样式文件";
            dr["filePath"] = "css/pageDIV.css";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["fileName"] = "cart.css";
            dr["fileType"] = "css";
            dr["fileExplain"] = "购物信息样式文件";
            dr["filePath"] = "css/cart.css";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["fileName"] = "sorterTable.css";
            dr["fileType"] = "css";
            dr["fileExplain"] = "可以排序表格样式文件";
            dr["filePath"] = "css/sorterTable.css";
            dt.Rows.Add(dr);

            // The table is rebuilt and rebound on every request, postbacks included.
            repCss.DataSource = dt;
            repCss.DataBind();
        }
        #endregion
    }
}
