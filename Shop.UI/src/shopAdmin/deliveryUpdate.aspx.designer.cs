namespace Shop.UI.shopAdmin
{
    public partial class deliveryUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblDeliveryID;
        protected global::System.Web.UI.WebControls.DropDownList ddlExpress;
        protected global::System.Web.UI.WebControls.Label lblExpress;
        protected global::System.Web.UI.WebControls.TextBox tbDeliveryName;
        protected global::System.Web.UI.WebControls.Label lblDeliveryName;
        protected global::System.Web.UI.WebControls.RadioButton rbtnAllSame;
        protected global::System.Web.UI.WebControls.RadioButton rbtnAreaFee;
        protected global::System.Web.UI.WebControls.DropDownList ddlBaseWeight;
        protected global::System.Web.UI.WebControls.DropDownList ddlRelWeight;
        protected global::System.Web.UI.WebControls.CheckBox chkIsInsure;
        protected global::System.Web.UI.WebControls.TextBox tbInsureRate;
        protected global::System.Web.UI.WebControls.Label lblInsureRate;
        protected global::System.Web.UI.WebControls.TextBox tbDecMinInsureFee;
        protected global::System.Web.UI.WebControls.Label lblDecMinInsureFee;
        protected global::System.Web.UI.WebControls.TextBox tbDecBaseFee;
        protected global::System.Web.UI.WebControls.Label lblDecBaseFee;
        protected global::System.Web.UI.WebControls.TextBox tbDecRelFee;
        protected global::System.Web.UI.WebControls.Label lblDecRelFee;
        protected global::System.Web.UI.WebControls.CheckBox chkHdfk;
        protected global::System.Web.UI.WebControls.CheckBox chkDefault;
        protected global::System.Web.UI.WebControls.TextBox tbDefault1;
        protected global::System.Web.UI.WebControls.Label lblDefault1;
        protected global::System.Web.UI.WebControls.TextBox tbDefault2;
        protected global::System.Web.UI.WebControls.Label lblDefault2;
        protected global::System.Web.UI.WebControls.TextBox tbShippingRegion;
        protected global::System.Web.UI.WebControls.TextBox tb1;
        protected global::System.Web.UI.WebControls.TextBox tb2;
        protected global::System.Web.UI.WebControls.CheckBox chkHdfk1;
        protected global::System.Web.UI.WebControls.CheckBox chkIsDefault;
        protected global::CKEditor.NET.CKEditorControl fckDeliveryBrief;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
        protected global::System.Web.UI.WebControls.Repeater repProvince;
        protected global::System.Web.UI.WebControls.HiddenField hidDesignatedArea;
    }
}
