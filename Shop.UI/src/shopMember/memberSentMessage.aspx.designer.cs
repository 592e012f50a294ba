namespace Shop.UI.shopMember {
    
    
    public partial class memberSentMessage {
        
        /// <summary>
        /// form1 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Literal1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal Literal1;
        
        /// <summary>
        /// litScript 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal litScript;
        
        /// <summary>
        /// btnDelete 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnDelete;
        
        /// <summary>
        /// lblCount 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCount;
        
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
        /// repMsg 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater repMsg;
        
        /// <summary>
        /// btnDelete2 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnDelete2;
        
        /// <summary>
        /// lblCount1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCount1;
    }
}
