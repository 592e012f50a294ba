namespace Shop.UI
{
    public partial class album
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image pic_img;
    }
}
