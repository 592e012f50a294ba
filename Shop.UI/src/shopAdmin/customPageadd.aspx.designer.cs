namespace Shop.UI.shopAdmin
{
    public partial class customPageAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbPageID;
        protected global::System.Web.UI.WebControls.Label lblPageID;
        protected global::System.Web.UI.WebControls.TextBox tbPageName;
        protected global::System.Web.UI.WebControls.Label lblPageName;
        protected global::System.Web.UI.WebControls.DropDownList ddlPageKind;
        protected global::System.Web.UI.WebControls.Label lblPageKind;
        protected global::System.Web.UI.WebControls.TextBox tbWebTitle;
        protected global::System.Web.UI.WebControls.Label lblWebTitle;
        protected global::System.Web.UI.WebControls.TextBox tbWebKeyWord;
        protected global::System.Web.UI.WebControls.Label lblWebKeyWord;
        protected global::System.Web.UI.WebControls.TextBox tbWebDescript;
        protected global::System.Web.UI.WebControls.Label lblWebDescript;
        protected global::CKEditor.NET.CKEditorControl fckPageContent;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
    }
}
