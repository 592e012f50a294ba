namespace Shop.UI.shopAdmin
{
    public partial class blogTagUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbTagName;

        protected global::System.Web.UI.WebControls.Label lblTagName;

        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;
    }
}
