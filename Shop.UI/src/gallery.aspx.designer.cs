namespace Shop.UI
{
    public partial class gallery
    {
        protected global::System.Web.UI.WebControls.PlaceHolder phlLeft;
        protected global::System.Web.UI.WebControls.Literal litCrumb;
        protected global::System.Web.UI.WebControls.DropDownList ddlOrder;
        protected global::System.Web.UI.WebControls.Repeater repGrid;
        protected global::System.Web.UI.WebControls.Literal litNull;
        protected global::Wuqi.Webdiyer.AspNetPager netPager;
    }
}
