namespace Shop.UI.shopAdmin
{
    public partial class blogTagList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater repTag;
    }
}
