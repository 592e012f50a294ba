namespace Shop.UI.payment
{
    public partial class bill99SZX
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
