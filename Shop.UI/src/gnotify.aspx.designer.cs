namespace Shop.UI
{
    public partial class gnotify
    {
        protected global::System.Web.UI.WebControls.Literal litTip;
    }
}
