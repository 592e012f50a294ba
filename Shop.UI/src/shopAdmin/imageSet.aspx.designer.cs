namespace Shop.UI.shopAdmin
{
    public partial class imageSet
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal litScript;
        protected global::System.Web.UI.WebControls.TextBox tbsWidth;
        protected global::System.Web.UI.WebControls.TextBox tbsHeight;
        protected global::System.Web.UI.WebControls.FileUpload sDefaultUp;
        protected global::System.Web.UI.WebControls.TextBox tbmWidth;
        protected global::System.Web.UI.WebControls.TextBox tbmHeight;
        protected global::System.Web.UI.WebControls.FileUpload mDefaultUp;
        protected global::System.Web.UI.WebControls.TextBox tbbWidth;
        protected global::System.Web.UI.WebControls.TextBox tbbHeight;
        protected global::System.Web.UI.WebControls.FileUpload bDefaultUp;
        protected global::System.Web.UI.WebControls.RadioButton rbtn0;
        protected global::System.Web.UI.WebControls.RadioButton rbtn1;
        protected global::System.Web.UI.WebControls.RadioButton rbtn2;
        protected global::System.Web.UI.WebControls.TextBox tbWatermarkText;
        protected global::System.Web.UI.WebControls.DropDownList ddlFontFamily;
        protected global::System.Web.UI.WebControls.DropDownList ddlFontSize;
        protected global::System.Web.UI.WebControls.TextBox inputcolor;
        protected global::System.Web.UI.WebControls.FileUpload markFileUpload;
        protected global::System.Web.UI.WebControls.TextBox tbTransparence;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
        protected global::System.Web.UI.WebControls.Literal litMsg;
    }
}
