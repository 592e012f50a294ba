namespace Shop.UI.shopAdmin
{
    public partial class refundInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal litRefundBillID;
        protected global::System.Web.UI.WebControls.Label lblRefundSum;
        protected global::System.Web.UI.WebControls.Label lblRefundType;
        protected global::System.Web.UI.WebControls.Label lblRefunder;
        protected global::System.Web.UI.WebControls.Label lblRefundDate;
        protected global::System.Web.UI.WebControls.Label lblRemark;
    }
}
