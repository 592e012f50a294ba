namespace Shop.UI.shopMember
{
    public partial class memberSendToMagager
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Literal Literal1;

        protected global::System.Web.UI.WebControls.Literal litScript;

        protected global::System.Web.UI.WebControls.Literal Literal2;

        protected global::System.Web.UI.WebControls.TextBox tbReceiver;

        protected global::System.Web.UI.WebControls.Literal Literal3;

        protected global::System.Web.UI.WebControls.TextBox tbTitle;

        protected global::System.Web.UI.WebControls.HiddenField hiddenID;

        protected global::System.Web.UI.WebControls.Literal Literal4;

        protected global::System.Web.UI.WebControls.TextBox tbContent;

        protected global::System.Web.UI.WebControls.LinkButton lbtnSend;

        protected global::System.Web.UI.WebControls.LinkButton lbtnDraft;
    }
}
