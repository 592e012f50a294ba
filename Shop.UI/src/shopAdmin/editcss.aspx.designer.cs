namespace Shop.UI.shopAdmin
{
    public partial class editCss
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HyperLink hlrtn;
        protected global::System.Web.UI.WebControls.Repeater repCss;
    }
}
