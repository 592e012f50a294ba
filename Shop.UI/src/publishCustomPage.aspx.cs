/*
 * Shows a custom content page chosen by the id query value. Page_Load calls initPage only on the
 * first request, not on postbacks. initPage loads the non-sample record, fills the title, the
 * keyword and description meta tags and the two literals, and sets htmlFileName for the
 * htmBasePage base class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
namespace Shop.UI
{
    public partial class publishCustomPage :htmBasePage  
    {
        #region 页面初始化
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
            }
        }

        private void initPage()
        {
            CustomPageBLL customPageBLL = new CustomPageBLL();
            CustomPage customPageObj = new CustomPage();
            string strid = string.Empty;
            string strWhere = string.Empty;
            // Without an id the page with ID "download" is used; quotes are doubled for the SQL
            // literal, and only records with isSample=0 match.
            strid = Request.QueryString["id"] ?? "download";
            strWhere = "pageID='" + strid.Replace("'", "''") + "' and isSample=0";
            customPageBLL.Find(customPageObj, strWhere);
            // The title reads as the record's WebTitle, a hyphen, then the siteName application
            // value.
            Title = customPageObj.WebTitle + "-" + Application["siteName"];
            //写META
            HtmlMeta htmlMetaKey = new HtmlMeta();
            HtmlMeta htmlMetaDes = new HtmlMeta();
            htmlMetaKey.Name = "Keywords";
            htmlMetaKey.Content = customPageObj.WebKeyWord;
            htmlMetaDes.Name = "description";
            htmlMetaDes.Content = customPageObj.WebDescript;
            Header.Controls.Add(htmlMetaKey);
            Header.Controls.Add(htmlMetaDes);

            litTitle.Text = customPageObj.PageName;
            // PageContent goes into the Literal as markup.
            litContent.Text = customPageObj.PageContent;
            // The file name comes from the record's PageID, e.g. "~/download.htm" for the default
            // page.
            htmlFileName = "~/" + customPageObj.PageID + ".htm";
        }
        #endregion
    }
}
