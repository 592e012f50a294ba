namespace Shop.UI.shopAdmin
{
    public partial class senderInfoAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbFromCity;
        protected global::System.Web.UI.WebControls.Label lblFromCity;
        protected global::System.Web.UI.WebControls.TextBox tbName;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox tbCompanyName;
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        protected global::ElreMex.provinceCity proCity;
        protected global::System.Web.UI.WebControls.Label lblCity;
        protected global::System.Web.UI.WebControls.TextBox tbZip;
        protected global::System.Web.UI.WebControls.Label lblZip;
        protected global::System.Web.UI.WebControls.TextBox tbMobi;
        protected global::System.Web.UI.WebControls.Label lblMobi;
        protected global::System.Web.UI.WebControls.TextBox tbTel;
        protected global::System.Web.UI.WebControls.Label lblTel;
        protected global::System.Web.UI.WebControls.TextBox tbAddress;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::System.Web.UI.WebControls.CheckBox chkIsDefault;
        protected global::System.Web.UI.WebControls.LinkButton linBtnSave;
    }
}
