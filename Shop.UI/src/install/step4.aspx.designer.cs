namespace Shop.UI.install
{
    public partial class step4
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblCount;

        protected global::System.Web.UI.WebControls.TextBox tbContent;

        protected global::System.Web.UI.WebControls.Button btnNext;
    }
}
