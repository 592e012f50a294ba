namespace Shop.UI.shopAdmin
{
    public partial class blogUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList ddlCateID;
        protected global::System.Web.UI.WebControls.Label lblCateID;
        protected global::System.Web.UI.WebControls.Repeater repTag;
        protected global::System.Web.UI.WebControls.TextBox tbWebTitle;
        protected global::System.Web.UI.WebControls.Label lblWebTitle;
        protected global::System.Web.UI.WebControls.TextBox tbWebKeyWord;
        protected global::System.Web.UI.WebControls.Label lblWebKeyWord;
        protected global::System.Web.UI.WebControls.TextBox tbWebDescript;
        protected global::System.Web.UI.WebControls.Label lblWebDescript;
        protected global::System.Web.UI.WebControls.TextBox tbBlogTitle;
        protected global::System.Web.UI.WebControls.Label lblBlogTitle;
        protected global::System.Web.UI.WebControls.TextBox tbBlogBrief;
        protected global::System.Web.UI.WebControls.Label lblBlogBrief;
        protected global::System.Web.UI.WebControls.TextBox tbViewTimes;
        protected global::System.Web.UI.WebControls.Label lblViewTimes;
        protected global::System.Web.UI.WebControls.TextBox tbSourceFrom;
        protected global::CKEditor.NET.CKEditorControl fckBlogContent;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;
    }
}
