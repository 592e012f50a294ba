namespace Shop.UI.shopAdmin
{
    public partial class accountReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbStartDate;

        protected global::System.Web.UI.WebControls.TextBox tbEndDate;

        protected global::System.Web.UI.WebControls.LinkButton lbtnSearch;

        protected global::System.Web.UI.WebControls.LinkButton lbtnExport;

        protected global::System.Web.UI.WebControls.Repeater repAccount;

        protected global::System.Web.UI.WebControls.Literal litWebRecharge;

        protected global::System.Web.UI.WebControls.Literal litWebConsume;

        protected global::System.Web.UI.WebControls.Literal litWebBalance;

        protected global::Wuqi.Webdiyer.AspNetPager netPager;
    }
}
