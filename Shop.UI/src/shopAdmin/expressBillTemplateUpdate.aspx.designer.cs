namespace Shop.UI.shopAdmin
{
    public partial class expressBillTemplateUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbName;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox tbCss;
        protected global::System.Web.UI.WebControls.Label lblCss;
        protected global::System.Web.UI.WebControls.FileUpload fileUp;
        protected global::System.Web.UI.WebControls.Label lblFileUp;
        protected global::System.Web.UI.WebControls.CheckBox chkEnable;
        protected global::System.Web.UI.WebControls.LinkButton linBtnSave;
    }
}
