/*
 * Edits the title and rich-text content of one layout module, chosen by the numeric GUIDCode in
 * the id query string. Saving updates the row, sets a session flag and redirects to the same URL.
 * On that next load, Page_Load removes the flag and writes a script that reloads the parent
 * window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;


namespace Shop.UI.shopAdmin
{
    public partial class editCusModule : adminPageBase
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // The flag is removed as soon as it is seen, so the parent reload happens only once
            // per save.
            if (Session["saveInfo"] != null)
            {
                Session.Remove("saveInfo");
                Response.Write("<script>window.parent.location.reload();</script>");
            }

            if (!IsPostBack)
            {
                initPage();
            }

            fckContent.DisableNativeSpellChecker = false;
            fckContent.ScaytAutoStartup = false;

            fckContent.Skin = "kama";
            //加载文件上传
            if (Session["adminID"] != null)
            {
                CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
                _FileBrowser.BasePath = "../dsfinder/";
                _FileBrowser.SetupCKEditor(fckContent);
            }
        }

        /// <summary>
        /// 权限控制关键词
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            adminPowerID = "p5";
        }

        private void initPage()
        {

            WebLayoutBLL wBLL = new WebLayoutBLL();
            WebLayout wl = new WebLayout();
            string guidCode = string.Empty;
            guidCode = Request.QueryString["id"] ?? "";
            if (guidCode.IsNullOrEmpty())
            {
                return;
            }
            // The id is concatenated unquoted into the filter, so it must be all digits; anything
            // else leaves the form empty.
            if (!guidCode.All(char.IsDigit))
            {
                return;
            }
            wBLL.Find(wl, "GUIDCode=" + guidCode);
            // When the found row has an empty title, the form is left blank.
            if (wl.ModuleTitle.IsNullOrEmpty())
                return;
            tbTitle.Text = wl.ModuleTitle.Trim();
            fckContent.Text = wl.ModuleContent.Trim();
        }

        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            WebLayoutBLL wBLL = new WebLayoutBLL();
            WebLayout wl = new WebLayout();
            string guidCode = string.Empty;
            guidCode = Request.QueryString["id"] ?? "";
            if (!guidCode.All(char.IsDigit))
            {
                return;
            }
            wBLL.Find(wl, "GUIDCode=" + guidCode);
            wl.ModuleContent = fckContent.Text.Trim();
            wl.ModuleTitle = tbTitle.Text.Trim();
            // Page_Load reads this flag after the redirect below.
            Session["saveInfo"] = "保存成功";
            wBLL.Update(wl);
            Response.Redirect(Request.RawUrl);
        }
    }
}
