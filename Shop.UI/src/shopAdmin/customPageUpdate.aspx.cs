/*
 * Admin editor for one custom page, identified by the id query parameter. First load runs initKind
 * and then initPage, which reads the page row and fills the form. The CKEditor box and, when an
 * admin is logged in, CKFinder are set up on every request. lbtnSave_Click validates the form and
 * writes it back with Update. It then regenerates the page's static HTML through createHTML,
 * passing a channel code chosen from the page kind. Success and failure both end in a redirect to
 * the same URL.
 */
using Shop.BLL;
using Shop.Model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shop.UI.shopAdmin
{
    public class customPageUpdate : adminPageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TextBox tbPageID;
        protected Label lblPageID;
        protected TextBox tbPageName;
        protected Label lblPageName;
        protected DropDownList ddlPageKind;
        protected Label lblPageKind;
        protected TextBox tbWebTitle;
        protected Label lblWebTitle;
        protected TextBox tbWebKeyWord;
        protected Label lblWebKeyWord;
        protected TextBox tbWebDescript;
        protected Label lblWebDescript;
        protected CKEditor.NET.CKEditorControl fckPageContent;
        protected LinkButton lbtnSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // initKind must run first, because setting SelectedValue in initPage to a value
                // missing from the list throws; the kinds must already be bound.
                initKind();
                initPage();
            }
            fckPageContent.DisableNativeSpellChecker = false;
            fckPageContent.ScaytAutoStartup = false;

            fckPageContent.Skin = "kama";

            if (Session["adminID"] != null)
            {
                CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
                _FileBrowser.BasePath = "../dsfinder/";
                _FileBrowser.SetupCKEditor(fckPageContent);
            }
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }
        private void initKind()
        {
            // The kind items come from the pageKinds enum, with key as the display text and value
            // as the item value.
            ddlPageKind.DataSource = EnumHelper.EnumToList(typeof(pageKinds));
            ddlPageKind.DataTextField = "key";
            ddlPageKind.DataValueField = "value";
            ddlPageKind.DataBind();
            // Inserted after DataBind so the placeholder stays at index 0 with value "0"; a page
            // with kind 0 selects it.
            ddlPageKind.Items.Insert(0, new ListItem("请求选择类别", "0"));
        }
        private void initPage()
        {
            string strPageID = string.Empty;
            string strWhere = string.Empty;
            CustomPageBLL pageBLL = new CustomPageBLL();
            CustomPage pageModel = new CustomPage();

            // A missing id becomes an empty string, and quotes are doubled before the ID goes into
            // the filter.
            strPageID = Request.QueryString["id"] ?? "";
            strWhere = "pageID='" + strPageID.Replace("'", "''") + "'";
            pageBLL.Find(pageModel, strWhere);

            string strPageName = string.Empty;
            int intPageKind = 0;
            string strWebTitle = string.Empty;
            string strWebKeyWord = string.Empty;
            string strWebDescript = string.Empty;
            string strPageContent = string.Empty;

            strPageName = pageModel.PageName.Trim();
            intPageKind = pageModel.PageKind;
            strWebTitle = pageModel.WebTitle.Trim();
            strWebKeyWord = pageModel.WebKeyWord.Trim();
            strWebDescript = pageModel.WebDescript.Trim();
            strPageContent = pageModel.PageContent.Trim();

            // The ID is echoed into a textbox so that lbtnSave_Click can read it back on postback.
            tbPageID.Text = strPageID;
            tbPageName.Text = strPageName;
            ddlPageKind.SelectedValue = intPageKind.ToString();
            tbWebTitle.Text = strWebTitle;
            tbWebKeyWord.Text = strWebKeyWord;
            tbWebDescript.Text = strWebDescript;
            fckPageContent.Text = strPageContent;
        }
        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            string strPageID = string.Empty;
            string strPageName = string.Empty;
            int intPageKind = 0;
            string strWebTitle = string.Empty;
            string strWebKeyWord = string.Empty;
            string strWebDescript = string.Empty;
            string strPageContent = string.Empty;
            if (!checkData())
            {
                return;
            }
            strPageID = tbPageID.Text.Trim();
            strPageName = tbPageName.Text.Trim();
            // Converts the selected kind to a number; the placeholder gives 0.
            intPageKind = ddlPageKind.SelectedValue.Trim().ToInt();
            strWebTitle = tbWebTitle.Text.Trim();
            strWebKeyWord = tbWebKeyWord.Text.Trim();
            strWebDescript = tbWebDescript.Text.Trim();
            strPageContent = fckPageContent.Text.Trim();

            CustomPage model = new CustomPage();
            model.PageID = strPageID;
            model.PageName = strPageName;
            model.PageKind = intPageKind;
            model.WebTitle = strWebTitle;
            model.WebKeyWord = strWebKeyWord;
            model.WebDescript = strWebDescript;
            model.PageContent = strPageContent;
            // Every save stores IsSample as false, whatever the row held before.
            model.IsSample = false;
            string strChannelCode = string.Empty;

            CustomPageBLL pageBLL = new CustomPageBLL();
            try
            {
                pageBLL.Update(model);
                writeMessage("更新成功");
                writeLog("更新自定义页面[" + strPageID + "]成功");
                // Only kind 1 maps to a channel code; any other kind passes an empty code to the
                // HTML generator.
                switch (intPageKind)
                {
                    case 1:
                        strChannelCode = "00002";
                        break;
                }
                // Generation runs after the update, inside the same try, using the saved page ID.
                createHTML.createCustomPageHTML(strPageID, strChannelCode);
            }
            catch
            {
                writeMessage("更新失败");
                writeLog("保存自定义页面[" + strPageID + "]失败");
            }
            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// Clears the four error labels, then applies length limits of 20 for the name, 200 for the
        /// title and keywords, and 300 for the description; every check runs, so all offending
        /// fields are flagged together.
        /// </summary>
        private bool checkData()
        {
            //数据重置
            lblPageName.Text = "";
            lblWebTitle.Text = "";
            lblWebKeyWord.Text = "";
            lblWebDescript.Text = "";

            //执行验证
            bool ret = true;
            string strPageName = tbPageName.Text.Trim();
            string strWebTitle = tbWebTitle.Text.Trim();
            string strWebKeyWord = tbWebKeyWord.Text.Trim();
            string strWebDescript = tbWebDescript.Text.Trim();
            if (strPageName.IsOverlength(20))
            {
                lblPageName.Text = "*超长了";
                ret = false;
            }
            if (strWebTitle.IsOverlength(200))
            {
                lblWebTitle.Text = "*超长了";
                ret = false;
            }
            if (strWebKeyWord.IsOverlength(200))
            {
                lblWebKeyWord.Text = "*超长了";
                ret = false;
            }
            if (strWebDescript.IsOverlength(300))
            {
                lblWebDescript.Text = "*超长了";
                ret = false;
            }
            return ret;
        }
    }
}
