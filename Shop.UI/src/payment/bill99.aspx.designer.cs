namespace Shop.UI.payment
{
    public partial class bill99
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
