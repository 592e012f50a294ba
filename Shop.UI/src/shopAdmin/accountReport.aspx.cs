/*
 * Admin report of account entries (recharge, consume, balance), filtered by the id, sdate and
 * edate query-string values and paged by page and pagesize. initPage builds the WHERE clause,
 * fetches one page through AccountBLL, binds repAccount and netPager, and sums the three money
 * columns of that page. Export re-runs initPage and exports the bound table, while search
 * redirects with the entered dates. OnPreInit sets adminPowerID to "p4" after the base class runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopAdmin
{
    public partial class accountReport : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
            }

        }

        #region 初始化控件
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p4";
        }
        #endregion

        #region 初始化界面
        private void initPage()
        {
            string strMemberID = string.Empty;
            string startDate = string.Empty;
            string endDate = string.Empty;

            strMemberID = Request.QueryString["id"] ?? "";
            startDate = Request.QueryString["sdate"] ?? "";
            endDate = Request.QueryString["edate"] ?? "";

            // Single quotes are doubled because the member ID is placed inside a quoted SQL
            // literal.
            string where = "memberID ='" + strMemberID.Replace("'", "''") + "'";

            string orderBy = " occurTime desc ";

            int pageSize = 0;
            int curIndex = 1;
            int totalCount;
            try
            {
                // A missing pagesize gives 10, while a value that is not a number gives 30.
                pageSize = int.Parse(Request.QueryString["pagesize"] ?? "10");
            }
            catch
            {
                pageSize = 30;
            }

            try
            {
                curIndex = int.Parse(Request.QueryString["page"] ?? "1");
            }
            catch
            {
                curIndex = 1;
            }

            // "1=1" lets the date conditions below append with " and" whether or not a member is
            // filtered.
            if (strMemberID == "")
            {
                where = "1=1";
            }
            DateTime dtStart;
            if (startDate != "" && DateTime.TryParse(startDate, out dtStart))
            {
                where = where + " and occurTime>='" + dtStart.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }

            DateTime dtEnd;
            // The end date's time is dropped and the bound is the next midnight, exclusive, so the
            // whole end day is included.
            if (endDate != "" && DateTime.TryParse(endDate, out dtEnd))
            {
                where = where + " and occurTime<'" + dtEnd.Date.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }

            AccountBLL bll = new AccountBLL();
        
            DataTable dt = bll.GetPageDataTable(where, pageSize, curIndex, out totalCount, orderBy);

            repAccount.DataSource = dt;
            repAccount.DataBind();

            // The pager needs the full match count from GetPageDataTable, not the page's row
            // count.
            netPager.RecordCount = totalCount;
            netPager.PageSize = pageSize;

            decimal totalRC = 0;
            decimal totalCP = 0;
            decimal totalBC=0;

            // The totals cover only the rows on the current page, not every matching record.
            foreach (DataRow dr in dt.Rows)
            {
                totalRC += (decimal)dr["recharge"];
                totalCP += (decimal)dr["consume"];
                totalBC += (decimal)dr["balance"];
            }

            litWebRecharge.Text = totalRC.ToString("C");
            litWebConsume.Text = totalCP.ToString("C");
            litWebBalance.Text = totalBC.ToString("C");
        }
        #endregion

        #region 导出
        protected void lbtnExport_Click(object sender, EventArgs e)
        {
            //导出本页显示的收支记录
            initPage();
            // initPage rereads the query string, so the export holds the same page. Headers and
            // column names pair up by position.
            new OutputToExecl().ExportToTable(this.Page, (DataTable)repAccount.DataSource, "时间|会员名|充值|消费|余额|订单号|经手人|备注".Split('|'),
                "occurTime|memberID|recharge|consume|balance|orderID|handler|remark".Split('|'), "预存款报表");
        }
        #endregion

        #region 查询
        protected void lbtnSearch_Click(object sender, EventArgs e)
        {
            // Only the dates are carried over, so id, page and pagesize drop out and the result
            // covers all members from the first page of 10.
            Response.Redirect("accountReport.aspx?sdate=" + tbStartDate.Text.Trim() + "&edate=" + tbEndDate.Text.Trim());
        }
        #endregion
    }
}
