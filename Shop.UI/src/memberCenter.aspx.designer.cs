namespace Shop.UI
{
    public partial class memberCenter
    {
        protected global::System.Web.UI.WebControls.Literal Literal16;
        protected global::System.Web.UI.WebControls.Literal litName;
        protected global::System.Web.UI.WebControls.Literal litPoints;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Literal Literal3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl myCoupon;
        protected global::System.Web.UI.WebControls.Literal Literal12;
        protected global::System.Web.UI.WebControls.Literal Literal13;
        protected global::System.Web.UI.WebControls.Literal Literal14;
        protected global::System.Web.UI.WebControls.Label lblMsgCount;
        protected global::System.Web.UI.WebControls.Literal litSend;
        protected global::System.Web.UI.WebControls.Literal litInbox;
        protected global::System.Web.UI.WebControls.Literal litDraft;
        protected global::System.Web.UI.WebControls.Literal litSent;
        protected global::System.Web.UI.WebControls.Literal litToManager;
        protected global::System.Web.UI.WebControls.Literal litVoice;
    }
}
