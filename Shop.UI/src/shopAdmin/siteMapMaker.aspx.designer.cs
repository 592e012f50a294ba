namespace Shop.UI.shopAdmin
{
    public partial class siteMapMaker
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblTip;

        protected global::System.Web.UI.WebControls.LinkButton lbtnGoogle;

        protected global::System.Web.UI.WebControls.LinkButton lbtnBaidu;

        protected global::System.Web.UI.WebControls.LinkButton lbtnYahoo;

        protected global::System.Web.UI.WebControls.LinkButton lbtnLive;

        protected global::System.Web.UI.WebControls.LinkButton lbtnAsk;

        protected global::System.Web.UI.WebControls.LinkButton lbtnMSN;
    }
}
