/*
 * Lets an administrator create a custom page. The first load fills the kind list from the
 * pageKinds enum, with a placeholder at the top. Every load configures the CKEditor control and
 * attaches the file browser when an admin session exists. Saving validates the fields into error
 * labels, builds a CustomPage, inserts it and generates the page's HTML with a template chosen
 * from the kind. It then redirects back to the form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Shop.BLL;
using Shop.Model;
using Common.Utility;
using CKEditor.NET;
using CKFinder;

namespace Shop.UI.shopAdmin
{
    public partial class customPageAdd : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //获取自定义页面类型
                initKind();
            }
            //↓↓CKeditor_begin
            fckPageContent.DisableNativeSpellChecker = false;
            // The editor settings are applied on every request, postbacks included, not only on
            // the first load.
            fckPageContent.ScaytAutoStartup = false;
            fckPageContent.Skin = "kama";
            // The file browser is only attached when the session holds an admin id.
            if (Session["adminID"] != null)
            {
                FileBrowser fileBrowser = new FileBrowser();
                fileBrowser.BasePath = "../dsfinder/";
                fileBrowser.SetupCKEditor(fckPageContent);
            }
            //↑↑CKeditor_end
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }

        #region 私有方法
        /// <summary>
        /// 初始化页面类型
        /// </summary>
        private void initKind()
        {
            // Each enum entry is bound with its "key" as the shown text and its "value" as the
            // item value.
            ddlPageKind.DataSource = EnumHelper.EnumToList(typeof(pageKinds));
            ddlPageKind.DataTextField = "key";
            ddlPageKind.DataValueField = "value";
            ddlPageKind.DataBind();

            // The placeholder has value "0"; checkData does not look at the kind, so saving with
            // it selected stores PageKind 0.
            ddlPageKind.Items.Insert(0, new ListItem("请求选择类别", "0"));
        }
        #endregion
        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            string strPageID = string.Empty;
            string strPageName = string.Empty;
            int intPageKind = 0;
            string strWebTitle = string.Empty;
            string strWebKeyWords = string.Empty;
            string strWebDescript = string.Empty;
            string strPageContent = string.Empty;
            string templateKind = string.Empty;
            //验证
            if (!checkData())
            {
                // Returns with the error labels set by checkData still showing, and without a
                // redirect.
                return;
            }
            //取值
            strPageID = tbPageID.Text.Trim();
            strPageName = tbPageName.Text.Trim();
            // ToInt converts the selected item's value to the stored kind number.
            intPageKind = ddlPageKind.SelectedValue.Trim().ToInt();
            strWebTitle = tbWebTitle.Text.Trim();
            strWebKeyWords = tbWebKeyWord.Text.Trim();
            strWebDescript = tbWebDescript.Text.Trim();
            strPageContent = fckPageContent.Text.Trim();

            CustomPage cp = new CustomPage();
            cp.PageID = strPageID;
            cp.PageName = strPageName;
            cp.PageKind = intPageKind;
            cp.WebTitle = strWebTitle;
            cp.WebKeyWord = strWebKeyWords;
            cp.WebDescript = strWebDescript;
            cp.PageContent = strPageContent;
            // Pages created here are always saved as non-sample pages.
            cp.IsSample = false;


            //保存自定义页面
            CustomPageBLL bll = new CustomPageBLL();
            try
            {
                bll.Insert(cp);
                writeMessage("保存成功");
                writeLog("保存自定义页面[" + strPageID + "]成功");
                // Kind 1 maps to template "00002"; every other kind leaves templateKind empty when
                // the HTML is generated.
                switch (intPageKind)
                {
                    case 1:
                        templateKind = "00002";
                        break;
                }
                // This runs after the success message and log, so an exception here still reaches
                // the catch and adds the failure message and log.
                createHTML.createCustomPageHTML(strPageID, templateKind);
            }
            catch
            {
                writeMessage("保存失败");
                writeLog("保存自定义页面[" + strPageID + "]失败");
            }
            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// Clears all error labels first so that messages from an earlier attempt disappear. It
        /// then checks every field without stopping at the first error, so all problems show at
        /// once, and returns false if any check failed.
        /// </summary>
        private bool checkData()
        {
            lblPageID.Text = "";
            lblPageName.Text = "";
            lblWebTitle.Text = "";
            lblWebKeyWord.Text = "";
            lblWebDescript.Text = "";

            bool canSubmit = true;
            string strPageID = tbPageID.Text.Trim();
            string strPageName = tbPageName.Text.Trim();
            string strWebTitle = tbWebTitle.Text.Trim();
            string strWebKeyWord = tbWebKeyWord.Text.Trim();
            string strWebDescript = tbWebDescript.Text.Trim();

            if (strPageID.IsNullOrEmpty())
            {
                lblPageID.Text = "*不能空";
                canSubmit = false;
            }
            // An empty id cannot also be over length, so at most one of these two messages is set
            // on the id label.
            if (strPageID.IsOverlength(20))
            {
                lblPageID.Text = "*超长了";
                canSubmit = false;
            }

            // The page name may be empty; only its length, at most 20, is checked.
            if (strPageName.IsOverlength(20))
            {
                lblPageName.Text = "*超长了";
                canSubmit = false;
            }


            // Limits: title 200, keywords 200, description 300.
            if (strWebTitle.IsOverlength(200))
            {
                lblWebTitle.Text = "*超长了";
                canSubmit = false;
            }
            if (strWebKeyWord.IsOverlength(200))
            {
                lblWebKeyWord.Text = "*超长了";
                canSubmit = false;
            }
            if (strWebDescript.IsOverlength(300))
            {
                lblWebDescript.Text = "*超长了";
                canSubmit = false;
            }
            return canSubmit;
        }
    }
}
