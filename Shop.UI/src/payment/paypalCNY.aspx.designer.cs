namespace Shop.UI.payment
{
    public partial class paypalCNY
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
