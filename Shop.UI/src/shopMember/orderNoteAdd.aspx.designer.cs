namespace Shop.UI.shopMember
{
    public partial class orderNoteAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblTip;
        protected global::System.Web.UI.WebControls.TextBox tbNoteTitle;
        protected global::System.Web.UI.WebControls.Literal Literal2;
        protected global::System.Web.UI.WebControls.TextBox tbNoteContent;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSendNote;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRtn;
        protected global::System.Web.UI.WebControls.Literal Literal3;
    }
}
