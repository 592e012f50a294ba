namespace Shop.UI.shopAdmin
{
    public partial class siteSubjectAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal litScript;
        protected global::System.Web.UI.WebControls.TextBox tbSiteSubjName;
        protected global::System.Web.UI.WebControls.Label lblSiteSubjName;
        protected global::System.Web.UI.WebControls.CheckBox chkPageTarget;
        protected global::System.Web.UI.WebControls.CheckBox chkIsDisplay;
        protected global::System.Web.UI.WebControls.Repeater repParent;
        protected global::System.Web.UI.WebControls.Repeater repBrand;
        protected global::System.Web.UI.WebControls.Repeater repTag;
        protected global::System.Web.UI.WebControls.CheckBox chkIsUrl;
        protected global::System.Web.UI.WebControls.TextBox tbURL;
        protected global::System.Web.UI.WebControls.TextBox tbSiteSubTitle;
        protected global::System.Web.UI.WebControls.Label lblSiteSubTitle;
        protected global::System.Web.UI.WebControls.TextBox tbSiteSubKey;
        protected global::System.Web.UI.WebControls.Label lblSiteSubKey;
        protected global::System.Web.UI.WebControls.TextBox tbSiteSubDescript;
        protected global::System.Web.UI.WebControls.Label lblSiteSubDescript;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
    }
}
