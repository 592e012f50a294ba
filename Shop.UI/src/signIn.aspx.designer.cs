namespace Shop.UI
{
    public partial class signIn
    {
        protected global::System.Web.UI.WebControls.Literal litRegistBrief1;
        protected global::System.Web.UI.WebControls.Literal litRegistBrief2;
        protected global::System.Web.UI.WebControls.PlaceHolder phRegister;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl FirstName;
        protected global::System.Web.UI.WebControls.TextBox tbFirstName;
        protected global::System.Web.UI.WebControls.Label lblFirstName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MiddleName;
        protected global::System.Web.UI.WebControls.TextBox tbMiddleName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LastName;
        protected global::System.Web.UI.WebControls.TextBox tbLastName;
        protected global::System.Web.UI.WebControls.Label lblLastName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl EMail;
        protected global::System.Web.UI.WebControls.TextBox tbEmailAddress;
        protected global::System.Web.UI.WebControls.Label lblEmailAddress;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Password;
        protected global::System.Web.UI.WebControls.TextBox tbMemberPwd;
        protected global::System.Web.UI.WebControls.Label lblMemberPwd;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl RePassword;
        protected global::System.Web.UI.WebControls.TextBox tbMemberPwd2;
        protected global::System.Web.UI.WebControls.Label lblMemberPwd2;
        protected global::System.Web.UI.WebControls.Button btnReg;
        protected global::System.Web.UI.WebControls.Literal litSignInBrief;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl msg1;
        protected global::System.Web.UI.WebControls.TextBox tbMemberEmail;
        protected global::System.Web.UI.WebControls.Label lblMemberEmail;
        protected global::System.Web.UI.WebControls.TextBox tbMemberPwd1;
        protected global::System.Web.UI.WebControls.Label lblMemberPwd1;
        protected global::System.Web.UI.WebControls.Button btnLogIn;
        protected global::System.Web.UI.WebControls.TextBox tbFirstnameLost;
        protected global::System.Web.UI.WebControls.Label lblFirstnameLost;
        protected global::System.Web.UI.WebControls.TextBox tbLastnameLost;
        protected global::System.Web.UI.WebControls.Label lblLastnameLost;
        protected global::System.Web.UI.WebControls.TextBox tbEmailLost;
        protected global::System.Web.UI.WebControls.Label lblEmailLost;
        protected global::System.Web.UI.WebControls.Button btnRnp;
    }
}
