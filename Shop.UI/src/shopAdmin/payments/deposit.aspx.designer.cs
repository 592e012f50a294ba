namespace Shop.UI.shopAdmin.payments
{
    public partial class deposit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Literal litScript;

        protected global::System.Web.UI.WebControls.TextBox tbPaymentID;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.TextBox tbPaymentName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPayName;

        protected global::System.Web.UI.WebControls.Label lblpayCurrency;

        protected global::System.Web.UI.WebControls.TextBox tbPayFee;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revPayFee;

        protected global::System.Web.UI.WebControls.CheckBox chkDefault;

        protected global::CKEditor.NET.CKEditorControl fckBrief;

        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
    }
}
