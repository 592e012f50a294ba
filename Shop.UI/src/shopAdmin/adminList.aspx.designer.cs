namespace Shop.UI.shopAdmin
{
    public partial class adminList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList ddlKind;
        protected global::System.Web.UI.WebControls.TextBox tbKey;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSearch;
        protected global::System.Web.UI.WebControls.Repeater repAdminList;
        protected global::Wuqi.Webdiyer.AspNetPager netPager;
    }
}
