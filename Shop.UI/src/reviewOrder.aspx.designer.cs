namespace Shop.UI
{
    public partial class reviewOrder
    {
        protected global::System.Web.UI.WebControls.Label lblFirstName;

        protected global::System.Web.UI.WebControls.Label lblMiddleName;

        protected global::System.Web.UI.WebControls.Label lblLastName;

        protected global::System.Web.UI.WebControls.Label lblEMail;

        protected global::System.Web.UI.WebControls.Label lblAddress;

        protected global::System.Web.UI.WebControls.Label lblCity;

        protected global::System.Web.UI.WebControls.Label lblState;

        protected global::System.Web.UI.WebControls.Label lblCountry;

        protected global::System.Web.UI.WebControls.Label lblZip;

        protected global::System.Web.UI.WebControls.Label lblPhone;

        protected global::System.Web.UI.WebControls.Repeater repDeliver;

        protected global::System.Web.UI.WebControls.Label lblDeliveryID;

        protected global::System.Web.UI.WebControls.Repeater repProduct;

        protected global::System.Web.UI.WebControls.Label lblTotal;

        protected global::System.Web.UI.WebControls.Label lblPostage;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCoupon;

        protected global::System.Web.UI.WebControls.Label lblCoupon;

        protected global::System.Web.UI.WebControls.Label lblAmount;

        protected global::System.Web.UI.WebControls.ImageButton ibtnNext;

        protected global::System.Web.UI.WebControls.HiddenField hidValue;

        protected global::System.Web.UI.WebControls.HiddenField hidCountry;

        protected global::System.Web.UI.WebControls.HiddenField hiddenPayID;
    }
}
