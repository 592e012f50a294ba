namespace Shop.UI.shopAdmin
{
    public partial class saleReportProducts
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbStarTime;
        protected global::System.Web.UI.WebControls.TextBox tbEndTime;
        protected global::System.Web.UI.WebControls.DropDownList ddlDisplayCount;
        protected global::System.Web.UI.WebControls.ImageButton imgBtnZhu;
        protected global::System.Web.UI.WebControls.ImageButton imgBtnZhe;
        protected global::System.Web.UI.WebControls.ImageButton imgBtnBing;
        protected global::System.Web.UI.WebControls.CheckBox chkShowLine;
        protected global::Dundas.Charting.WebControl.Chart ReportMonths;
    }
}
