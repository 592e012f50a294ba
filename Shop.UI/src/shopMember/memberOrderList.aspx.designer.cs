namespace Shop.UI.shopMember
{
    public partial class memberOrderList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Literal Literal2;
        protected global::System.Web.UI.WebControls.Literal Literal3;
        protected global::System.Web.UI.WebControls.Literal Literal4;
        protected global::System.Web.UI.WebControls.Literal Literal5;
        protected global::System.Web.UI.WebControls.Literal Literal6;
        protected global::System.Web.UI.WebControls.Repeater repOrder;
        protected global::System.Web.UI.WebControls.Literal litTip;
        protected global::Wuqi.Webdiyer.AspNetPager netPager;
    }
}
