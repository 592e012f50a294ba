namespace Shop.UI.shopAdmin
{
    public partial class expressBillContent
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton linBtnSaveDiv;
        protected global::System.Web.UI.HtmlControls.HtmlSelect ddlFontSize;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkFontWeight;
        protected global::System.Web.UI.WebControls.Literal litDiv;
        protected global::System.Web.UI.WebControls.TextBox tbName;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox tbContent;
        protected global::System.Web.UI.WebControls.Label lblContent;
        protected global::System.Web.UI.WebControls.LinkButton linBtnAddDiv;
        protected global::System.Web.UI.WebControls.HiddenField hidDivs;
        protected global::System.Web.UI.WebControls.HiddenField hidDivStyle;
        protected global::System.Web.UI.WebControls.HiddenField hidId;
        protected global::System.Web.UI.WebControls.HiddenField hidName;
        protected global::System.Web.UI.WebControls.HiddenField hidContent;
    }
}
