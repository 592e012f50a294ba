namespace Shop.UI.payment
{
    public partial class alipayIn
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
