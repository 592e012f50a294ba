namespace Shop.UI.shopAdmin
{
    public partial class blogCateAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.DropDownList ddlParentID;

        protected global::System.Web.UI.WebControls.Label lblParentID;

        protected global::System.Web.UI.WebControls.TextBox tbCateName;

        protected global::System.Web.UI.WebControls.Label lblCateName;

        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;
    }
}
