namespace Shop.UI
{
    public partial class publishCustomPage
    {
        protected global::System.Web.UI.WebControls.Literal litTitle;

        protected global::System.Web.UI.WebControls.Literal litContent;
    }
}
