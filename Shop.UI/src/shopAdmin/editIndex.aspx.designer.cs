namespace Shop.UI.shopAdmin
{
    public partial class editIndex
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
        protected global::System.Web.UI.WebControls.LinkButton ltnPublish;
        protected global::System.Web.UI.WebControls.Label lblScript;
        protected global::System.Web.UI.WebControls.HiddenField hiddModuleOrder;
        protected global::System.Web.UI.WebControls.PlaceHolder phHeader;
        protected global::System.Web.UI.WebControls.Repeater repLeft;
        protected global::System.Web.UI.WebControls.Repeater repRight;
        protected global::System.Web.UI.WebControls.Repeater repFooter;
        protected global::System.Web.UI.WebControls.PlaceHolder phFooter;
    }
}
