/*
 * Handles a PayPal payment notification posted to this page. VerifyIPN posts the received form
 * back to PayPal and carries on only on a "VERIFIED" reply. writeLogAccount then loads the stored
 * notify and payment records for the invoice and skips records already marked successful. For the
 * rest, it runs updateAlipayDB, which books either an order receipt or an account top-up in one
 * transaction and marks the notify record done. Finally it redirects to a message page that
 * reports the outcome.
 */
using System;
using System.Web;
using System.Net;
using System.IO;
using System.Text;
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.payNotify
{
    public partial class payPalNotify : System.Web.UI.Page
    {
        /// <summary>
        /// These three fields are filled by writeLogAccount and read by updateAlipayDB, so
        /// updateAlipayDB depends on running after them.
        /// </summary>
        private PayNotify payNotifyObj = new PayNotify();
        private Payment payObj = new Payment();
        decimal dePrice = 0;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (VerifyIPN())
            {
                writeLogAccount();
            }
        }
        private void writeLogAccount()
        {
            // The "invoice" field holds the key of the stored notify record; if the field is
            // absent, ToString throws on null.
            string order_id = Request.Form["invoice"].ToString();                             //订单号
            payNotifyObj = commonFunction.getPayNotify(order_id);
            payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");

            string Trans_id = Request.Form["txn_id"];    //paypal内部交易ID
            dePrice = Request.Form["mc_gross"].ToDecimal();    //支付金额
            // A record already marked successful is not booked again, so a repeated notification
            // for the same invoice only gets the "you have paid" message.
            bool isFinish = payNotifyObj.IsSuccess;
            string url = string.Empty;
            if (isFinish == false)
            {
                if (updateAlipayDB(6))
                {
                    url = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("pay success");
                }
                else
                {
                    url = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("pay failure");
                }
            }
            else
            {
                url = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("you have paid,no more again");
            }
            // The redirect ends the response, so nothing after it on this page runs.
            Response.Redirect(url);
        }
        private bool VerifyIPN()
        {
            // The posted fields are re-serialized as a URL-encoded string, and the validation
            // command is appended to send back to PayPal.
            string strRequest = Request.Form.ToString();
            string strResponse, strLive;

            strLive = "https://www.paypal.com/cgi-bin/webscr";

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(strLive);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            strRequest = strRequest + "&cmd=_notify-validate";
            // The content is written as ASCII, so the character count equals the byte count sent.
            req.ContentLength = strRequest.Length;
            //Send the request to PayPal and get the response
            StreamWriter streamOut = new StreamWriter(req.GetRequestStream(), System.Text.Encoding.ASCII);
            streamOut.Write(strRequest);
            streamOut.Close();
            StreamReader streamIn = new StreamReader(req.GetResponse().GetResponseStream());
            strResponse = streamIn.ReadToEnd();
            streamIn.Close();

            // Only the exact reply "VERIFIED" passes. Any other reply returns false, and Page_Load
            // then records nothing.
            return (strResponse == "VERIFIED");
        }

        /// <summary>
        /// For an order, it inserts a receipt bill, a pay log and an order log, then sets the
        /// order's pay status to iNewStatus. Otherwise it credits the member's balance and adds a
        /// prepayment bill. Both paths then update the notify record and commit. Any exception
        /// rolls the transaction back and returns false.
        /// </summary>
        public bool updateAlipayDB(int iNewStatus)
        {
            bool isSuccess = false;
            Common.Utility.TransactionManager tm = new Common.Utility.TransactionManager();
            try
            {
                tm.BeginTransaction();
                if (payNotifyObj.IsOrder)
                {
                    #region 订单收款
                    Shop.Model.ReceiptBill billObj = new ReceiptBill();
                    Shop.BLL.ReceiptBillBLL billBll = new ReceiptBillBLL();
                    Shop.Model.PayLog payLogObj = new PayLog();
                    Shop.BLL.PayLogBLL payBll = new PayLogBLL();
                    Shop.Model.OrderLog orderObj = new OrderLog();
                    Shop.BLL.OrderLogBLL orderBll = new OrderLogBLL();
                    billObj.OrderID = payNotifyObj.OrderID;
                    billObj.ReceiptAmount = dePrice;
                    billObj.PaymentType = payObj.PaymentName;
                    string strAlipayUser = Request["buyer_id"];
                    billObj.Remark = "Paypal收款,买家帐户：" + strAlipayUser;
                    billObj.Receipter = payNotifyObj.MemberID;
                    billObj.ReceiptDate = System.DateTime.Now;
                    billObj.BookDate = System.DateTime.Now;
                    // The ID is "sk" followed by 17 digits: two each for year, month, day, hour,
                    // minute and second, plus five for fractions of a second.
                    billObj.ReceiptBillID = "sk" + System.DateTime.Now.ToString("yyMMddHHmmssfffff");
                    billObj.Handler = payNotifyObj.MemberID;
                    billObj.InvoiceTitle = "";
                    billObj.IsComplete = false;
                    billObj.IsTrash = false;
                    billObj.Poundage = 0;
                    billObj.ReceiptAccount = "";
                    billObj.TxID = payNotifyObj.TransID;

                    payLogObj.PayDate = System.DateTime.Now;
                    payLogObj.ReceiptSum = dePrice;
                    payLogObj.RefundSum = 0;
                    payLogObj.Remark = "收款(" + payNotifyObj.MemberID + "," + dePrice + "),订单(" + payNotifyObj.OrderID + "),操作人员(系统)";

                    orderObj.OrderID = payNotifyObj.OrderID;
                    orderObj.LogDate = System.DateTime.Now;
                    orderObj.Handler = payNotifyObj.MemberID;
                    orderObj.LogContent = "收款，收款单号：" + billObj.ReceiptBillID;

                    // These three inserts and the status change are given tm, so they commit or
                    // roll back together.
                    billBll.Insert(tm, billObj);
                    payBll.Insert(tm, payLogObj);
                    orderBll.Insert(tm, orderObj);

                    commonFunction.setPayStatus(tm, payNotifyObj.OrderID, iNewStatus);

                    bool isFinished = true;
                    string orderID = Server.UrlEncode(payNotifyObj.OrderID);//订单号
                    string payNotifyId = payNotifyObj.PaymentID;//在线支付代码
                    decimal payPrice = dePrice;//支付金额
                    // Unlike the calls above, this call is not given tm. The order ID passed to it
                    // is URL-encoded first.
                    commonFunction.updatePayStatus(orderID, payNotifyId, payPrice, 8, isFinished);
                    #endregion
                }
                else
                {
                    #region 账户充值

                    //更新账户余额
                    commonFunction.updateBalance(tm, payNotifyObj.MemberID, dePrice, payNotifyObj.OrderID, "Paypal充值，" + dePrice.ToString("0.00") + "美元");

                    string orderID = Server.UrlEncode(payNotifyObj.OrderID);
                    string preRecID = "";
                    int displayOrder = 0;
                    string userID = Server.UrlEncode(payNotifyObj.MemberID);
                    int isDeposit = 2;
                    string paymentID = Server.UrlEncode(payObj.PaymentID);
                    decimal preReceiveSum = dePrice;
                    string description = Server.UrlEncode("Paypal充值，充值金额：" + preReceiveSum.ToString("0.00"));
                    bool isBook = true;

                    // The values passed here are URL-encoded first, and this call is not given tm.
                    commonFunction.addPreRecPayBill(orderID, displayOrder, preRecID, userID, isDeposit, paymentID, preReceiveSum, description, isBook);
                    #endregion
                }
                //更新支付记录表
                commonFunction.updatePayNotify(tm, payNotifyObj.TransID);
                tm.Commit();
                isSuccess = true;
            }
            catch
            {
                tm.Rollback();
                isSuccess = false;
            }
            return isSuccess;
        }
    }
}
