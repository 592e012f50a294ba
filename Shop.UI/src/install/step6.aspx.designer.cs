namespace Shop.UI.install
{
    public partial class step6
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Button btnSkip;

        protected global::System.Web.UI.WebControls.Button btnNext;
    }
}
