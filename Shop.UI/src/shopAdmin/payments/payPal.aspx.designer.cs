namespace Shop.UI.shopAdmin.payments
{
    public partial class payPal
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbPaymentID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox tbPaymentName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPaymaterName;
        protected global::System.Web.UI.WebControls.Label lblpayCurrency;
        protected global::System.Web.UI.WebControls.TextBox tbParterId;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox tbPrivateKey;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPrivateKey;
        protected global::System.Web.UI.WebControls.TextBox tbPrivateKey2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPrivateKey2;
        protected global::System.Web.UI.WebControls.TextBox tbPayFee;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revPayFee;
        protected global::System.Web.UI.WebControls.CheckBox chkDefault;
        protected global::CKEditor.NET.CKEditorControl fckBrief;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
    }
}
