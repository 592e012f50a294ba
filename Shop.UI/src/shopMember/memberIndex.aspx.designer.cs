namespace Shop.UI.shopMember
{
    public partial class memberIndex
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.PlaceHolder phInfoNote;
        protected global::System.Web.UI.WebControls.Literal Literal3;
        protected global::System.Web.UI.WebControls.Label lblNonPayCount;
        protected global::System.Web.UI.WebControls.Literal Literal4;
        protected global::System.Web.UI.WebControls.Literal litView;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Literal Literal5;
        protected global::System.Web.UI.WebControls.Literal Literal6;
        protected global::System.Web.UI.WebControls.Label lblInteg;
        protected global::System.Web.UI.WebControls.Literal Literal7;
        protected global::System.Web.UI.WebControls.Literal Literal8;
        protected global::System.Web.UI.WebControls.Literal Literal9;
        protected global::System.Web.UI.WebControls.Label lblDeposit;
        protected global::System.Web.UI.WebControls.Literal Literal10;
        protected global::System.Web.UI.WebControls.Literal Literal11;
        protected global::System.Web.UI.WebControls.Label lblCounter;
        protected global::System.Web.UI.WebControls.Literal Literal12;
        protected global::System.Web.UI.WebControls.Literal Literal13;
    }
}
