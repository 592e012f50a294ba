namespace Shop.UI
{
    public partial class cart
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Repeater repCart;

        protected global::System.Web.UI.WebControls.Label lblTotal;

        protected global::System.Web.UI.WebControls.ImageButton ibtnBacktoshopping;

        protected global::System.Web.UI.WebControls.ImageButton ibtn_paypal;

        protected global::System.Web.UI.WebControls.ImageButton ibtnNext;
    }
}
