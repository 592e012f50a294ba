/*
 * Shows an admin page of member prepaid accounts, twenty per page, with an optional member-id
 * filter and two sets of totals. On the first request Page_Load fills the grid and the current
 * page's subtotals through initPage, then the totals for all accounts through initTotalInfo.
 * Search redirects back with the key in the query string, so filtering and paging always come from
 * the URL. Export reruns initPage to rebuild the current page's table and hands it to the
 * spreadsheet exporter.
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
using Shop.Model;
using Common.Utility;
using System.Data.OleDb;

namespace Shop.UI.shopAdmin
{
    public class accountList : adminPageBase
    {
        protected HtmlForm form1;
        protected TextBox tbKey;
        protected LinkButton lbtnSearch;
        protected LinkButton lbtnExport;
        protected Repeater repAccount;
        protected Literal litWebRecharge;
        protected Literal litWebConsume;
        protected Literal litWebBalance;
        protected Wuqi.Webdiyer.AspNetPager netPager;
        protected Literal litDate;
        protected Literal litRechange;
        protected Literal litConsume;
        protected Literal litBalance;
        public int trNum = 0;
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p4";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
                initTotalInfo();
            }
        }

        private void initPage()
        {
            Account_viewBLL accountBLL=new Account_viewBLL();
            DataTable dtAccount=new DataTable();
            string strWhere = string.Empty;
            string strKey=string.Empty;
            int rowCount = 20;
            // A page value that converts to 0 is treated as the first page.
            int curPage = Extensions.ToInt(Request.QueryString["page"]);
            int totalCount = 0;

            if (curPage == 0)
            {
                curPage = 1;
            }

            strKey = (Request.QueryString["key"] ?? "").Trim();
            if (strKey != "")
            {
                // Single quotes are doubled so the key stays inside the LIKE literal; matching is
                // on any substring of memberID.
                strWhere = "memberID like '%" + strKey.Replace("'", "''") + "%'";
            }
            tbKey.Text = strKey;
            dtAccount = accountBLL.GetPageDataTable(strWhere, rowCount, curPage, out totalCount, "memberID asc");
            
            repAccount.DataSource = dtAccount;
            repAccount.DataBind();

            netPager.RecordCount = totalCount;
            netPager.PageSize = rowCount;

            decimal web_recharge = 0;
            decimal web_consume = 0;
            decimal web_balance = 0;    

            // These sums cover only the rows of the current page, unlike the all-account totals
            // from initTotalInfo.
            foreach (DataRow dr in dtAccount.Rows)
            {
                web_recharge += (decimal)dr["recharge"];
                web_consume += (decimal)dr["consume"];
                web_balance += (decimal)dr["balance"];
            }

            litWebRecharge.Text = web_recharge.ToString("C");
            litWebConsume.Text = web_consume.ToString("C");
            litWebBalance.Text = web_balance.ToString("C");    
        }
        private void initTotalInfo()
        {
            litDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // ISNULL turns an empty view into zeros, so the decimal casts below always find a
            // value; balance is total recharge minus total consume.
            string strSql = "SELECT ISNULL(SUM(recharge), 0) AS recharge, ISNULL(SUM(consume), 0) AS consume, ISNULL(SUM(recharge), 0) - ISNULL(SUM(consume), 0) AS balance";
            strSql += " FROM account_view";
            DataTable dtAct = new DataTable();
            Account_viewBLL accountBLL = new Account_viewBLL();
            dtAct = accountBLL.FillDataTable(strSql);

            for (int i = 0; i < 1; i++)
            {
                litRechange.Text = ((decimal)dtAct.Rows[0][0]).ToString("C");
                litConsume.Text = ((decimal)dtAct.Rows[0][1]).ToString("C");
                litBalance.Text = ((decimal)dtAct.Rows[0][2]).ToString("C");
            }
        }

        protected void lbtnSearch_Click(object sender, EventArgs e)
        {
            // No page parameter is added, so a new search starts on page 1.
            string url = "accountList.aspx?key=" + tbKey.Text.Trim();
            Response.Redirect(url);
        }

        protected void lbtnExport_Click(object sender, EventArgs e)
        {
            //导出本页显示的账户
            initPage();
            // The repeater's DataSource does not survive a postback, so initPage must run first to
            // refill it; header labels pair with column names by position.
            new OutputToExecl().ExportToTable(this.Page, (DataTable)repAccount.DataSource, "会员名|充值|消费|余额".Split('|'),
                "memberID|recharge|consume|balance".Split('|'), "预存款账户");
        }
    }
}
