namespace Shop.UI.shopAdmin
{
    public partial class smsSet
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.TextBox tbSMSUserID;

        protected global::System.Web.UI.WebControls.Label lblSMSUserID;

        protected global::System.Web.UI.WebControls.TextBox tbSMSPwd;

        protected global::System.Web.UI.WebControls.Label lblSMSPwd;

        protected global::System.Web.UI.WebControls.TextBox tbManagerMobi;

        protected global::System.Web.UI.WebControls.Label lblManagerMobi;

        protected global::System.Web.UI.WebControls.CheckBox chbOrderNotify;

        protected global::System.Web.UI.WebControls.CheckBox chbMemberNotify;

        protected global::System.Web.UI.WebControls.CheckBox chbMessageNotify;

        protected global::System.Web.UI.WebControls.CheckBox chbPayNotify;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblBalance;

        protected global::System.Web.UI.WebControls.LinkButton lbtnRead;

        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;

        protected global::System.Web.UI.WebControls.Literal liteMsg;
    }
}
