namespace Shop.UI
{
    public partial class sysmessage
    {
        protected global::System.Web.UI.WebControls.Literal litTip;
    }
}
