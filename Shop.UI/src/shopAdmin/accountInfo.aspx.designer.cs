namespace Shop.UI.shopAdmin
{
    public partial class accountInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal litAccountBalance;
        protected global::System.Web.UI.WebControls.TextBox tbAccountBalanceAdd;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox tbAccountRemark;
        protected global::System.Web.UI.WebControls.LinkButton linkBtnAccount;
        protected global::System.Web.UI.WebControls.Repeater repAccount;
        protected global::Wuqi.Webdiyer.AspNetPager netPager;
        protected global::System.Web.UI.WebControls.Literal litTotalRecord;
        protected global::System.Web.UI.WebControls.Literal litRecharge;
        protected global::System.Web.UI.WebControls.Literal litConsume;
        protected global::System.Web.UI.WebControls.Literal litBalance;
        protected global::System.Web.UI.WebControls.Literal litScript;
    }
}
