namespace Shop.UI.shopAdmin
{
    public partial class editCusModule
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbTitle;
        protected global::CKEditor.NET.CKEditorControl fckContent;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
    }
}
