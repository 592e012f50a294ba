namespace Shop.UI.shopAdmin
{
    public partial class printExpress
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList ddlDiDian;
        protected global::System.Web.UI.WebControls.TextBox tbFirstName;
        protected global::System.Web.UI.WebControls.TextBox tbLastName;
        protected global::System.Web.UI.WebControls.TextBox tbAddress;
        protected global::System.Web.UI.WebControls.TextBox tbCity;
        protected global::System.Web.UI.WebControls.TextBox tbState;
        protected global::System.Web.UI.WebControls.TextBox tbZip;
        protected global::System.Web.UI.WebControls.DropDownList ddlCountry;
        protected global::System.Web.UI.WebControls.TextBox tbPhone;
        protected global::System.Web.UI.WebControls.TextBox tbRemark;
        protected global::System.Web.UI.WebControls.LinkButton linBtnSave;
        protected global::System.Web.UI.WebControls.Repeater repKdType;
        protected global::System.Web.UI.WebControls.LinkButton linBtnTtKd;
        protected global::System.Web.UI.WebControls.Label lblFirstName;
        protected global::System.Web.UI.WebControls.Label lblLastName;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::System.Web.UI.WebControls.Label lblCity;
        protected global::System.Web.UI.WebControls.Label lblState;
        protected global::System.Web.UI.WebControls.Label lblZip;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::System.Web.UI.WebControls.Label lblPhone;
        protected global::System.Web.UI.WebControls.Label lblDiDian;
        protected global::System.Web.UI.WebControls.Label lblName2;
        protected global::System.Web.UI.WebControls.Label lblDq;
        protected global::System.Web.UI.WebControls.Label lblDz;
        protected global::System.Web.UI.WebControls.Label lblDh;
        protected global::System.Web.UI.WebControls.Label lblSj;
        protected global::System.Web.UI.WebControls.Label lblYb;
    }
}
