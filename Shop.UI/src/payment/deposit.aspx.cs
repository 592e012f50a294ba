/*
 * Pays the session's pending order from the member's prepaid balance. The amount is the order
 * total plus the payment fee; after a balance check, one database transaction debits the balance,
 * writes the receipt bill, pay log and order log, and marks the order paid. After the commit it
 * calls updatePayStatus, and every outcome's message goes to payMessage.aspx.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using Common.Utility;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.payment
{
    /// <summary>
    /// 预存款支付: pays the order in the session from the member's account balance (the payment
    /// mode shopAdmin/payments/deposit.aspx adds, InterfaceMode "deposit"; memberDeposit does not
    /// offer it for top-ups). The order is booked as the gateway notifications book a payment:
    /// receipt, pay log, order log and pay status, with the amount taken from the balance.
    /// </summary>
    public class deposit : memberBasePage
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["orderMessage"] == null)
            {
                // Response.Redirect(string) ends the response, so the code below never runs
                // without an order in the session.
                Response.Redirect("~/memberCenter.aspx");
            }
            Hashtable orderMessage = (Hashtable)Session["orderMessage"];
            string strMemberID = Session["memberID"].ToString().Trim();
            string strOrderID = orderMessage["orderID"].ToString().Trim();
            Payment payObj = commonFunction.getPayment(orderMessage["paymentID"].ToString().Trim(), "");
            OrderPayDelView orderObj = new OrderPayDelView();
            new OrderPayDelViewBLL().Find(orderObj, "orderID=@orderID", new SqlParameter("@orderID", strOrderID));
            // Adds the payment mode's fee percent to the order total; a PayFee of 0 charges
            // exactly GrossAmount.
            decimal dAmount = orderObj.GrossAmount * (decimal)(1 + (payObj.PayFee / 100));

            Account_view accountObj = new Account_view();
            new Account_viewBLL().Find(accountObj, "memberID=@memberID", new SqlParameter("@memberID", strMemberID));

            string strMsg;
            if (accountObj.Balance < dAmount)
            {
                strMsg = "余额不足，请先充值";
            }
            else if (bookPayment(strMemberID, strOrderID, dAmount, payObj))
            {
                // orderMessage is removed only on success, so a short balance or a failed booking
                // leaves the order in the session for another attempt.
                Session.Remove("orderMessage");
                strMsg = "支付成功";
            }
            else
            {
                strMsg = "支付失败，管理员会尽快处理!";
            }
            // The message is URL-encoded because it carries Chinese text in the query string.
            Response.Redirect("~/payMessage.aspx?msg=" + Server.UrlEncode(strMsg));
        }

        private bool bookPayment(string strMemberID, string strOrderID, decimal dAmount, Payment payObj)
        {
            ReceiptBill receiptBillModel = new ReceiptBill();
            receiptBillModel.OrderID = strOrderID;
            receiptBillModel.ReceiptAmount = dAmount;
            receiptBillModel.PaymentType = payObj.PaymentName;
            receiptBillModel.RecieptType = "";
            receiptBillModel.Remark = "预存款支付";
            receiptBillModel.Receipter = strMemberID;
            receiptBillModel.ReceiptDate = DateTime.Now;
            receiptBillModel.BookDate = DateTime.Now;
            // "sk" followed by a 17-digit timestamp: two digits each for year, month, day, hour,
            // minute and second, then five fraction-of-second digits.
            receiptBillModel.ReceiptBillID = "sk" + DateTime.Now.ToString("yyMMddHHmmssfffff");
            receiptBillModel.Handler = strMemberID;
            receiptBillModel.InvoiceTitle = "";
            receiptBillModel.IsComplete = false;
            receiptBillModel.IsTrash = false;
            receiptBillModel.Poundage = 0;
            receiptBillModel.ReceiptAccount = "";
            receiptBillModel.TxID = "";

            PayLog payLogModel = new PayLog();
            payLogModel.PayDate = DateTime.Now;
            payLogModel.ReceiptSum = dAmount;
            payLogModel.RefundSum = 0;
            payLogModel.Remark = "收款(" + strMemberID + "," + dAmount + "),订单(" + strOrderID + "),操作人员(系统)";

            OrderLog orderLogModel = new OrderLog();
            orderLogModel.OrderID = strOrderID;
            orderLogModel.LogDate = DateTime.Now;
            orderLogModel.Handler = strMemberID;
            orderLogModel.LogContent = "收款，收款单号：" + receiptBillModel.ReceiptBillID;

            // The balance debit, the three inserts and the pay status share tran, so an exception
            // in any of them rolls all of them back and the page reports failure.
            TransactionManager tran = new TransactionManager();
            try
            {
                tran.BeginTransaction();
                commonFunction.updateBalance(tran, strMemberID, -dAmount, strOrderID, "预存款支付");
                new ReceiptBillBLL().Insert(tran, receiptBillModel);
                new PayLogBLL().Insert(tran, payLogModel);
                new OrderLogBLL().Insert(tran, orderLogModel);
                commonFunction.setPayStatus(tran, strOrderID, (int)payStatus.paid);
                tran.Commit();
                // Runs after Commit, outside the transaction; 8 is the payment-way value that
                // PayConstant.PayWay.bankCard holds and that the gateway callbacks pass.
                commonFunction.updatePayStatus(strOrderID, payObj.PaymentID, dAmount, 8, true);
                return true;
            }
            catch
            {
                tran.Rollback();
                return false;
            }
        }
    }
}
