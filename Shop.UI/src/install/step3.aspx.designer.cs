namespace Shop.UI.install
{
    public partial class step3
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblMeg;

        protected global::System.Web.UI.WebControls.TextBox tbServer;

        protected global::System.Web.UI.WebControls.Label lblServer;

        protected global::System.Web.UI.WebControls.DropDownList ddlDbType;

        protected global::System.Web.UI.WebControls.Label lblDbType;

        protected global::System.Web.UI.WebControls.TextBox tbSa;

        protected global::System.Web.UI.WebControls.Label lblSa;

        protected global::System.Web.UI.WebControls.TextBox tbPwd;

        protected global::System.Web.UI.WebControls.Label lblPwd;

        protected global::System.Web.UI.WebControls.TextBox tbDBName;

        protected global::System.Web.UI.WebControls.Label lblDBName;

        protected global::System.Web.UI.WebControls.CheckBox chkCreate;

        protected global::System.Web.UI.WebControls.TextBox tbDBUser;

        protected global::System.Web.UI.WebControls.Label lblDBUser;

        protected global::System.Web.UI.WebControls.TextBox tbDBPwd;

        protected global::System.Web.UI.WebControls.Label lblDBPwd;

        protected global::System.Web.UI.WebControls.TextBox tbDBPwdTow;

        protected global::System.Web.UI.WebControls.Label lblDBPwdTow;

        protected global::System.Web.UI.WebControls.Button btCreate;
    }
}
