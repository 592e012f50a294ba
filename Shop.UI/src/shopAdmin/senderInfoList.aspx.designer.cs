namespace Shop.UI.shopAdmin
{
    public partial class senderInfoList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.LinkButton lbtnDelete;

        protected global::System.Web.UI.WebControls.Repeater repSenderInfo;

        protected global::Wuqi.Webdiyer.AspNetPager netPager;
    }
}
