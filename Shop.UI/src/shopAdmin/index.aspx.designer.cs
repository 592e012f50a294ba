namespace Shop.UI.shopAdmin
{
    public partial class index
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Panel pnlSignIn;

        protected global::System.Web.UI.WebControls.TextBox tbAdminID;

        protected global::System.Web.UI.WebControls.TextBox tbAdminPwd;

        protected global::System.Web.UI.WebControls.Button btnSignIn;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Panel pnlMenu;

        protected global::System.Web.UI.WebControls.Label lblAdminName;

        protected global::System.Web.UI.WebControls.Repeater repPower;
    }
}
