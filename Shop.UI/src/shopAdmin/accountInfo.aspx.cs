/*
 * Shows one member's prepaid account and lets an administrator add to it or deduct from it. On
 * first load the member id from the "id" query value drives three reads: the balance (total
 * recharge minus total consume), a paged list of account rows for the repeater and pager, and the
 * totals row from the account view. The click handler reads the same balance and writes one
 * account row plus one payment log row in a single transaction. It then writes a log line and a
 * message, and redirects to the same URL so the page is rebuilt by initPage.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Wuqi.Webdiyer;

using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class accountInfo : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Tags the page with power id "p4"; it is assigned after the base pre-init step has
            // run.
            adminPowerID = "p4";
        }

        #region 私有方法
        private void initPage()
        {
            //获取传递参数
            string strMemberID = string.Empty;
            strMemberID = Request.QueryString["id"] ?? "";
            // Single quotes are doubled because the id is placed inside quoted SQL literals below.
            string strSafeMemberID = strMemberID.Replace("'", "''");

            //获取会员预存款
            string strSql = "SELECT (isnull(sum(recharge),0)-isnull(sum(consume),0))  as balance FROM shop_account WHERE memberID = '" + strSafeMemberID + "'";
            string strVal = string.Empty;
            AccountBLL bll = new AccountBLL();
            // isnull makes the SQL return 0 when the member has no rows; the "0" fallback covers a
            // null scalar result.
            decimal balance = Convert.ToDecimal(bll.ExecuteScalar(strSql) ?? "0");
            // No group separator, at least one integer digit and always two decimals, e.g. 1234.5
            // shows as "1234.50" and 0 as "0.00".
            strVal = balance.ToString("###0.#0");
            litAccountBalance.Text = strVal;

            //分页参数
            //附加条件
            string strWhere = "memberID ='" + strSafeMemberID + "'";
            //排序条件
            string strOrder = " occurTime desc ";
            //分页总记录
            int TotalRecord;
            //pagesize
            int pageSize = 0;
            //page
            int page = 1;


            try
            {
                // A missing pagesize gives 10, while a value that fails to parse lands in the
                // catch and gives 30.
                pageSize = int.Parse(Request.QueryString["pagesize"] ?? "10");
            }
            catch
            {
                pageSize = 30;
            }
            try
            {
                // A missing or unparsable page number falls back to the first page.
                page = int.Parse(Request.QueryString["page"] ?? "1");
            }
            catch
            {
                page = 1;
            }
            // Returns only the requested page of this member's rows, newest first, and sets
            // TotalRecord to the full match count.
            DataTable dTable = bll.GetPageDataTable(strWhere, pageSize, page, out TotalRecord, strOrder);

            repAccount.DataSource = dTable;
            repAccount.DataBind();

            //分页初始化
            netPager.RecordCount = TotalRecord;
            // The pager works out its page links from the record count and the same page size used
            // for the query.
            netPager.PageSize = pageSize;


            litTotalRecord.Text = TotalRecord.ToString("0");

            //填充会员费用统计
            Account_viewBLL bll1 = new Account_viewBLL();
            Account_view account_view = new Account_view();
            bll1.Find(account_view, "memberID='" + strSafeMemberID + "'");
            // "C" formats each total as currency in the current culture.
            litRecharge.Text = account_view.Recharge.ToString("C");
            litConsume.Text = account_view.Consume.ToString("C");
            litBalance.Text = account_view.Balance.ToString("C");
        }
        #endregion

        #region 变更预存款
        /// <summary>
        /// The sign of the entered amount chooses the kind of change. A positive amount is a
        /// recharge or receipt, and zero or a negative amount is a consume or refund of its
        /// absolute value.
        /// </summary>
        protected void linkBtnAccount_Click(object sender, EventArgs e)
        {
            //获取传递参数
            string strMemberID =Request.QueryString["id"] ?? "";
            decimal balanceAdd = tbAccountBalanceAdd.Text.ToDecimal();

            AccountBLL accountBll = new AccountBLL();
            PayLogBLL paylogBll = new PayLogBLL();
            PayLog payLog=new PayLog();
            payLog.PayDate = DateTime.Now;
            //获取会员预存款
            string strSql = "SELECT (isnull(sum(recharge),0)-isnull(sum(consume),0))  as balance FROM shop_account WHERE memberID = '" + strMemberID.Replace("'", "''") + "'";
            // The current balance is read first so the new row can store the running balance after
            // this change.
            decimal balance = Convert.ToDecimal(accountBll.ExecuteScalar(strSql));
            //预存款变更历史信息
            Account accountModel = new Account();
            accountModel.MemberID=strMemberID;
            accountModel.OccurTime=DateTime.Now;
            accountModel.OrderID="";
            // Requires an admin id in the session; without one this line throws before anything is
            // written.
            accountModel.Handler = Session["adminID"].ToString().Trim();
            if (balanceAdd > 0)
            {
                accountModel.Recharge = balanceAdd;
                // Worked example: balance 100, amount 50 gives Recharge 50, Balance 150,
                // ReceiptSum 50.
                accountModel.Balance = balanceAdd+balance;
                accountModel.Consume = 0;

                payLog.ReceiptSum = balanceAdd;
                payLog.RefundSum = 0;
                payLog.Remark = "后台充值,操作人员(" + Session["adminID"].ToString() + ")";

            }
            else
            {
                accountModel.Recharge=0;
                accountModel.Balance = balanceAdd+balance;
                // Worked example: balance 100, amount -30 gives Consume 30, Balance 70, RefundSum
                // 30.
                accountModel.Consume = -balanceAdd;

                payLog.ReceiptSum = 0;
                payLog.RefundSum = -balanceAdd;
                payLog.Remark = "后台退款,操作人员(" + Session["adminID"].ToString() + ")";
            }
            accountModel.Remark = tbAccountRemark.Text; ;
            
            int intResult = 0;
            TransactionManager tm = new TransactionManager();
            try
            {
                // Both inserts share one transaction, so an exception in either rolls both back.
                tm.BeginTransaction();
                intResult = accountBll.Insert(tm,accountModel);
                paylogBll.Insert(tm, payLog);
                tm.Commit();
            }
            catch
            {
                tm.Rollback();
                // Forces the failure branch below whenever the transaction did not commit.
                intResult = 0;
            }
            
            // Success is judged by the account insert's return value; the payment log insert's
            // result is not checked.
            if (intResult > 0)
            {
                writeLog("修改会员:" + strMemberID + "的预存款："+balanceAdd.ToString("C") + ";成功。");
                writeMessage("修改会员预存款成功！");
            }
            else
            {
                writeLog("修改会员:" + strMemberID + "的预存款：" + balanceAdd.ToString("C") + ";失败。");
                writeMessage("修改会员预存款失败！");
            }
            // Redirecting to the raw URL reloads the page with a GET, so initPage runs again and
            // shows the new balance.
            Response.Redirect(Request.RawUrl);
        }
        #endregion
    }
}
