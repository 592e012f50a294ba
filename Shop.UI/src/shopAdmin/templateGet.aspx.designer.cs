namespace Shop.UI.shopAdmin
{
    public partial class templateGet
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.DropDownList ddlFile;

        protected global::System.Web.UI.WebControls.Label lblFile;

        protected global::System.Web.UI.WebControls.LinkButton linbFile;
    }
}
