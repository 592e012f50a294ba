namespace Shop.UI.shopAdmin
{
    public partial class createAllHtml
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton lbtnCreate;
    }
}
