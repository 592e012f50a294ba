namespace Shop.UI.shopAdmin
{
    public partial class receiptTrash
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.LinkButton lbtnClear;

        protected global::System.Web.UI.WebControls.LinkButton lbtnDelete;

        protected global::System.Web.UI.WebControls.LinkButton lbtnRefresh;

        protected global::System.Web.UI.WebControls.Repeater repReceiptBill;

        protected global::Wuqi.Webdiyer.AspNetPager netPager;
    }
}
