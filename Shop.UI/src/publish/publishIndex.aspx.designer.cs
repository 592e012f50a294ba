namespace Shop.UI.publish
{
    public partial class publishIndex
    {
        protected global::System.Web.UI.WebControls.PlaceHolder phlLeft;
        protected global::System.Web.UI.WebControls.PlaceHolder phRight;
    }
}
