namespace Shop.UI.shopAdmin
{
    public partial class adminAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox tbAdminID;
        protected global::System.Web.UI.WebControls.Label lblAdminID;
        protected global::System.Web.UI.WebControls.DropDownList ddlRole;
        protected global::System.Web.UI.WebControls.Label lblRole;
        protected global::System.Web.UI.WebControls.TextBox tbAdminPwd;
        protected global::System.Web.UI.WebControls.Label lblAdminPwd;
        protected global::System.Web.UI.WebControls.TextBox tbAdminPwd2;
        protected global::System.Web.UI.WebControls.Label lblAdminPwd2;
        protected global::System.Web.UI.WebControls.CheckBox chbAdminStatus;
        protected global::System.Web.UI.WebControls.TextBox tbAdminName;
        protected global::System.Web.UI.WebControls.Label lblAdminName;
        protected global::System.Web.UI.WebControls.CheckBox chkApiUser;
        protected global::System.Web.UI.WebControls.TextBox tbRemark;
        protected global::System.Web.UI.WebControls.Label lblRemark;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;
    }
}
