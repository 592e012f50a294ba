namespace Shop.UI.payment
{
    public partial class alipayDB
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
