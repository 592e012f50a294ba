namespace Shop.UI.shopAdmin
{
    public partial class orderList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.DropDownList ddlKind;
        protected global::System.Web.UI.WebControls.TextBox tbKey;
        protected global::System.Web.UI.WebControls.TextBox tbDateStar;
        protected global::System.Web.UI.WebControls.TextBox tdDateEnd;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSearch;
        protected global::System.Web.UI.WebControls.LinkButton lbtnDel;
        protected global::System.Web.UI.WebControls.LinkButton lbtnExport;
        protected global::System.Web.UI.WebControls.LinkButton linkAdd;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Repeater repCol;
        protected global::System.Web.UI.WebControls.LinkButton linkAddItem;
        protected global::System.Web.UI.WebControls.Repeater repOrderTag;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSaveTag;
        protected global::System.Web.UI.WebControls.Repeater repItemTitle;
        protected global::System.Web.UI.WebControls.Repeater repProduct;
        protected global::System.Web.UI.WebControls.Literal litOrderTotal;
        protected global::System.Web.UI.WebControls.Literal litCarrTotal;
        protected global::Wuqi.Webdiyer.AspNetPager netPager;
        protected global::System.Web.UI.WebControls.TextBox tbNewTag;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divtags;
        protected global::System.Web.UI.WebControls.HiddenField hidDelTag;
        protected global::System.Web.UI.WebControls.Literal litScript;
    }
}
