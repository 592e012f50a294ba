namespace Shop.UI
{
    public partial class publishHelper
    {
        protected global::System.Web.UI.WebControls.PlaceHolder phlLeft;

        protected global::System.Web.UI.WebControls.Literal litContent;
    }
}
