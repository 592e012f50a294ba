namespace Shop.UI.shopAdmin
{
    public partial class dbBackup
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbFileName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox tbPwd;
        protected global::System.Web.UI.WebControls.TextBox tbPwd2;
        protected global::System.Web.UI.WebControls.LinkButton lbtnBackUp;
        protected global::System.Web.UI.WebControls.Literal litScript;
    }
}
