namespace Shop.UI.shopAdmin
{
    public partial class printOrder
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HiddenCreator;
        protected global::System.Web.UI.WebControls.CheckBox chkIsPrintAdd;
        protected global::System.Web.UI.WebControls.CheckBox chkIsPrintPic;
        protected global::System.Web.UI.WebControls.CheckBox chkIsPrintTable;
        protected global::System.Web.UI.WebControls.CheckBox chkIsPrintShop;
        protected global::System.Web.UI.WebControls.CheckBox chkLogo;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgLogo;
        protected global::System.Web.UI.WebControls.Label WebsiteName;
        protected global::System.Web.UI.WebControls.Label ShopTel;
        protected global::System.Web.UI.WebControls.Label ShopMobil;
        protected global::System.Web.UI.WebControls.Label ShopEmail;
        protected global::System.Web.UI.WebControls.Label SiteURL;
        protected global::System.Web.UI.WebControls.Label OrderID;
        protected global::System.Web.UI.WebControls.Label OrderDate;
        protected global::System.Web.UI.WebControls.Label DeliveryName;
        protected global::System.Web.UI.WebControls.Label Receiptor1;
        protected global::System.Web.UI.WebControls.Label ReceiptorMobi;
        protected global::System.Web.UI.WebControls.Label ReceiptorAdd;
        protected global::System.Web.UI.WebControls.Label ReceiptorZip;
        protected global::System.Web.UI.WebControls.Repeater repProList;
        protected global::System.Web.UI.WebControls.Label ProductsSum;
        protected global::System.Web.UI.WebControls.Label Carriage;
        protected global::System.Web.UI.WebControls.Label InsuranceFee;
        protected global::System.Web.UI.WebControls.Label HandlingCharge;
        protected global::System.Web.UI.WebControls.Label DiscountSum;
        protected global::System.Web.UI.WebControls.Label OrderSum;
        protected global::System.Web.UI.WebControls.Label Receiptor;
        protected global::System.Web.UI.WebControls.Label ReceiptorTell;
        protected global::System.Web.UI.WebControls.Label Remark;
    }
}
