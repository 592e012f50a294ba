/*
 * Handles the gateway's payment notification, with PayResponseHandler reading the parameters and
 * checking the signature. It finds the notify record by transaction_id, stops with an empty
 * response if that record is already successful, loads the payment's key and verifies the
 * signature with it. For a paid result it books the payment in one transaction, either as an order
 * receipt with logs or as a balance top-up, and then shows a message page; every other outcome
 * writes a short failure text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Common.Utility;
using Shop.Model;

namespace Shop.UI.payNotify
{
    public partial class tenpayNotifyIn : System.Web.UI.Page
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            string sBuyerEmail = string.Empty;
            string strSql = string.Empty;
            Shop.UI.tenpayLib.PayResponseHandler resHandler = new Shop.UI.tenpayLib.PayResponseHandler(Context);
            string transID = resHandler.getParameter("transaction_id");
            sBuyerEmail = resHandler.getParameter("buyer_id");//买家帐号
            // Backslashes and single quotes are doubled before transID is placed inside the quoted
            // SQL literals below; a missing transaction_id becomes an empty string.
            string safeTransID = (transID ?? "").Replace("\\", "\\\\").Replace("'", "''");

            Shop.Model.PayNotify payNotifyObj = new PayNotify();
            Shop.BLL.PayNotifyBLL payNotifyBLL = new Shop.BLL.PayNotifyBLL();
            string strWhere = string.Empty;
            strWhere = "transID='" + safeTransID + "'";

            // Find fills payNotifyObj in place; the IsSuccess check after it turns a repeated
            // notification for a booked payment into an empty response.
            payNotifyBLL.Find(payNotifyObj, strWhere);

            if (payNotifyObj.IsSuccess) { return; }


            Shop.Model.Payment payObj = new Payment();
            Shop.BLL.PaymentBLL payBLL = new Shop.BLL.PaymentBLL();

            strWhere = "paymentID='" + payNotifyObj.PaymentID + "'";
            payBLL.Find(payObj, strWhere);

            // The merchant key of the payment recorded for this transaction is given to the
            // handler before the signature check below.
            string strKey = payObj.PrivateKey.Trim();
            resHandler.setKey(strKey);

            if (resHandler.isTenpaySign())
            {
                string total_fee = resHandler.getParameter("total_fee");

                decimal dPay_result = total_fee.ToDecimal();
                // total_fee arrives in hundredths, e.g. 12050 becomes 120.50.
                dPay_result = dPay_result / 100;
                string pay_result = resHandler.getParameter("pay_result");
                // Only pay_result "0" is handled as paid; any other value writes the failure text.
                if ("0".Equals(pay_result))
                {

                    //更新订单为已付款
                    Common.Utility.TransactionManager tranManager = new Common.Utility.TransactionManager();
                    try
                    {
                        tranManager.BeginTransaction();
                        if (payNotifyObj.IsOrder)
                        {

                            //生成收款单
                            Shop.Model.ReceiptBill receiptObj = new ReceiptBill();
                            Shop.BLL.ReceiptBillBLL receiptBLL = new Shop.BLL.ReceiptBillBLL();

                            Shop.Model.PayLog payLog = new PayLog();
                            Shop.BLL.PayLogBLL payLogBLL = new Shop.BLL.PayLogBLL();

                            Shop.BLL.OrderLogBLL orderLogBLL = new Shop.BLL.OrderLogBLL();
                            Shop.Model.OrderLog orderLog = new OrderLog();
                            receiptObj.OrderID = payNotifyObj.OrderID;

                            receiptObj.ReceiptAmount = dPay_result;

                            receiptObj.PaymentType = payObj.PaymentName;


                            receiptObj.Remark = "财付通收款,买家帐号:" + sBuyerEmail;
                            receiptObj.Receipter = payNotifyObj.MemberID;
                            receiptObj.ReceiptDate = System.DateTime.Now;
                            receiptObj.BookDate = System.DateTime.Now;
                            receiptObj.ReceiptBillID = "sk" + System.DateTime.Now.ToString("yyMMddHHmmssfffff");
                            receiptObj.Handler = payNotifyObj.MemberID;
                            receiptObj.InvoiceTitle = "";
                            receiptObj.IsComplete = false;
                            receiptObj.IsTrash = false;
                            receiptObj.Poundage = 0;
                            receiptObj.ReceiptAccount = "";
                            receiptObj.TxID = payNotifyObj.TransID;

                            //收款日志
                            payLog.PayDate = System.DateTime.Now;
                            payLog.ReceiptSum = dPay_result;
                            payLog.RefundSum = 0;
                            payLog.Remark = "收款(" + payNotifyObj.MemberID + "," + dPay_result + "),订单(" + payNotifyObj.OrderID + "),操作人员(系统)";
                            //订单日志
                            orderLog.OrderID = payNotifyObj.OrderID;
                            orderLog.LogDate = System.DateTime.Now;
                            orderLog.Handler = payNotifyObj.MemberID;
                            orderLog.LogContent = "收款，收款单号：" + receiptObj.ReceiptBillID;




                            receiptBLL.Insert(tranManager,receiptObj);
                            payLogBLL.Insert(tranManager,payLog);
                            orderLogBLL.Insert(tranManager,orderLog);
                            commonFunction.setPayStatus(tranManager, payNotifyObj.OrderID, 2);

                            // This conditional update acts as a guard: if another request has
                            // already set isSuccess, no row changes, and everything inserted above
                            // is rolled back, so a second concurrent notification books nothing.
                            strSql = "update shop_payNotify set isSuccess=1 where transID='" + safeTransID + "' and isSuccess=0";
                            if (payNotifyBLL.ExecuteNonQuery(tranManager,strSql) < 1) { tranManager.Rollback(); return; } //更新

                            bool IsOrder = true; //真则订单，否则充值

                            string strOrderID = Server.UrlEncode(payNotifyObj.OrderID);
                            string strPaymentID = payNotifyObj.PaymentID;
                            decimal dAmount = dPay_result;
                            commonFunction.updatePayStatus(strOrderID, strPaymentID, dAmount, 8, IsOrder);
                        }
                        else
                        {
                            //退担保手续费
                            dPay_result = total_fee.ToDecimal() / (decimal)(1 + (payObj.PayFee / 100));
                            // For a top-up the fee factor (1 + PayFee / 100) is divided out of the
                            // raw total_fee before the hundredths conversion, recomputing from the
                            // raw value instead of reusing the amount divided above.
                            dPay_result = dPay_result / 100;
                            // Here the balance is credited before the guard update runs, and a
                            // zero row count still rolls both back.
                            strSql = "update shop_payNotify set isSuccess=1 where transID='" + safeTransID + "' and isSuccess=0";
                            commonFunction.updateBalance(tranManager, payNotifyObj.MemberID, dPay_result, payNotifyObj.OrderID, "财付通充值");
                            if (payNotifyBLL.ExecuteNonQuery(tranManager,strSql) < 1) { tranManager.Rollback(); return; }

                            string strOrderID = Server.UrlEncode(payNotifyObj.OrderID);
                            int iStatus = 0;
                            string sPaySerialNumber = "";
                            string sUserCode = Server.UrlEncode(payNotifyObj.MemberID);
                            int iPayee = 2;
                            string sPaymentCode = Server.UrlEncode(payObj.PaymentID);
                            decimal dPaySum = dPay_result;
                            string strRemark = "财付通充值，充值金额：" + dPaySum.ToString("0.00");
                            bool IsSaveCompanyJournal = true;
                            commonFunction.addPreRecPayBill(strOrderID, iStatus, sPaySerialNumber, sUserCode, iPayee, sPaymentCode, dPaySum, strRemark, IsSaveCompanyJournal);

                        }
                        // The commit is reached only after the guard found exactly one unbooked
                        // record and no step threw.
                        tranManager.Commit();
                    }
                    catch
                    {
                        // Any exception undoes all booked changes, and the response is only the
                        // failure text.
                        tranManager.Rollback();
                        Response.Write("支付失败");
                        return;
                    }




                    string strTargetUrl = string.Empty;
                    strTargetUrl = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("支付成功，为了你的账户安全，我们会尽快核对！");
                    // Runs only after a successful commit, sending the payer to the message page.
                    resHandler.doShow(strTargetUrl);
                }
                else
                {
                    Response.Write("支付失败");

                }

            }
            else
            {
                Response.Write("认证签名失败");
            }
        }
    }
}
