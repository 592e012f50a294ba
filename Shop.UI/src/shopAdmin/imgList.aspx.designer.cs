namespace Shop.UI.shopAdmin
{
    public partial class imgList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HyperLink hlrtn;
        protected global::System.Web.UI.WebControls.Repeater repImgs;
    }
}
