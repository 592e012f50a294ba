/*
 * Lists the signed-in member's shipping bills ten per page, newest bookDate first. It reads the
 * page number from the query string, gets one page and the total count from the view BLL, and
 * gives the pager the page size and total.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Wuqi.Webdiyer;

namespace Shop.UI.shopMember
{
    public partial class memberTrafficBill : memberBasePage
    {
        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            initPage();
        }
        #endregion

        #region initPage() 初始化页面其它控件
        private void initPage()
        {
            int intSize = 10;
            int intPage = 1;
            int intRecord = 0;
            string strSort = string.Empty;
            string strField = string.Empty;
            string strWhere = string.Empty;
            DataTable dtblPage = new DataTable();
            ShippingBillViewBLL shipBLL = new ShippingBillViewBLL();
            // Quotes in the session ID are doubled for the SQL literal.
            strField = Session["memberID"].ToString().Replace("'", "''");
            strWhere = "memberID='" + strField + "'";
            strSort = "bookDate desc";
            // With no page parameter, page 1 is shown.
            intPage = (Request.QueryString["page"] ?? "1").ToInt();            
            // intRecord is returned through out as the total row count, which the pager needs to
            // work out how many pages there are.
            dtblPage = shipBLL.GetPageDataTable(strWhere, intSize, intPage, out intRecord, strSort);

            this.repShipping.DataSource = dtblPage;
            this.repShipping.DataBind();
            netPager.PageSize = intSize;
            netPager.RecordCount = intRecord;
        }
        #endregion
    }
}
