namespace Shop.UI.shopAdmin
{
    public partial class deliveryList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Literal litScript;
        protected global::System.Web.UI.WebControls.Repeater repDelivery;
    }
}
