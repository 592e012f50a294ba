namespace Shop.UI.shopAdmin
{
    public partial class roleUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbRoleName;
        protected global::System.Web.UI.WebControls.Label lblRoleName;
        protected global::System.Web.UI.WebControls.TextBox tbRemark;
        protected global::System.Web.UI.WebControls.Label lblRemark;
        protected global::System.Web.UI.WebControls.Repeater repPower;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;
    }
}
