namespace Shop.UI.shopMember {
    
    
    public partial class memberOos {
        
        /// <summary>
        /// form1 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Literal1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal Literal1;
        
        /// <summary>
        /// Literal2 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal Literal2;
        
        /// <summary>
        /// Literal3 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal Literal3;
        
        /// <summary>
        /// Literal4 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal Literal4;
        
        /// <summary>
        /// Literal5 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal Literal5;
        
        /// <summary>
        /// Literal6 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal Literal6;
        
        /// <summary>
        /// repProduct 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater repProduct;
        
        /// <summary>
        /// litTip 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal litTip;
        
        /// <summary>
        /// netPager 控件。
        /// </summary>
        protected global::Wuqi.Webdiyer.AspNetPager netPager;
    }
}
