namespace Shop.UI.shopAdmin
{
    public partial class editFlash
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater repFlash;
        protected global::System.Web.UI.WebControls.FileUpload fileImg;
        protected global::System.Web.UI.WebControls.Label lblFileImg;
        protected global::System.Web.UI.WebControls.TextBox tbLinkURL;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
        protected global::System.Web.UI.WebControls.LinkButton lbtnRefres;
    }
}
