/*
 * Receives the gateway's server-to-server notification for a card payment started by bill99SZX,
 * checks its MD5 signature and books a successful payment once. Page_Load loads the notify record
 * and payment configuration by orderId, rebuilds the signed string from the posted fields plus the
 * merchant key with appendParam, and compares digests. When they match, payResult is "10" and the
 * record is not yet successful, updateAlipayDB writes either order receipt and log records or a
 * balance top-up inside one transaction. The reply is a result and redirecturl text block that the
 * gateway reads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Common.Utility;

namespace Shop.UI.payNotify
{
    public partial class bill99SZXNotify : System.Web.UI.Page
    {

        /// <summary>
        /// Fields shared by Page_Load and updateAlipayDB: the notify record and payment
        /// configuration for this request, and the paid amount as posted in hundredths (bill99SZX
        /// sends amounts multiplied by 100).
        /// </summary>
        Shop.Model.PayNotify payNotifyObj = new Shop.Model.PayNotify();
        Shop.Model.Payment payObj = new Shop.Model.Payment();

        decimal dePrice;
        protected void Page_Load(object sender, EventArgs e)
        {
            int iFlag = 0;  //返回标志 0失败 1成功
            string strRedirURL = Application["siteURL"] + "/payReturn/bill99Return.aspx?msg=";//返回指定网页地址
            // orderId is the gateway order number generated in bill99SZX and recorded by
            // writePayNotify; every field read below must be present, because a missing one makes
            // ToString throw and the page ends without a reply.
            string orderId = Request["orderId"].ToString().Trim();
            payNotifyObj = commonFunction.getPayNotify(orderId);
            // IsSuccess is read before any update, so a repeated notification for a payment
            // already booked is answered as success without booking it again.
            bool bIsSuccess = payNotifyObj.IsSuccess;
            payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");

            string strMerchantAcctId = payObj.ParterID;//收款方账号
            string strKey = payObj.PrivateKey;


            string version = Request["version"].ToString().Trim();

            string language = Request["language"].ToString().Trim();
            string payType = Request["payType"].ToString().Trim();
            string cardNumber = Request["cardNumber"].ToString().Trim();
            string cardPwd = Request["cardPwd"].ToString().Trim();
            string orderAmount = Request["orderAmount"].ToString().Trim();
            // payAmount is read twice: parsed here as a decimal for booking and kept below as raw
            // text for the signature.
            dePrice = Request["payAmount"].ToString().Trim().ToDecimal();
            string dealId = Request["dealId"].ToString().Trim(); //快钱交易号
            string orderTime = Request["orderTime"].ToString().Trim();
            string ext1 = Request["ext1"].ToString().Trim();
            string ext2 = Request["ext2"].ToString().Trim();
            string payAmount = Request["payAmount"].ToString().Trim();
            string billOrderTime = Request["billOrderTime"].ToString().Trim();
            string payResult = Request["payResult"].ToString().Trim();
            string signType = Request["signType"].ToString().Trim();
            string signMsgFromNet = Request["signMsg"].ToString().Trim();
            string signMsgVal = "";

            // The signed string lists the fields in this fixed order as name=value joined by &,
            // leaves out empty values, and ends with the merchant key; the order must match the
            // gateway's, or every notification fails verification.
            signMsgVal = appendParam(signMsgVal, "merchantAcctId", strMerchantAcctId);
            signMsgVal = appendParam(signMsgVal, "version", version);
            signMsgVal = appendParam(signMsgVal, "language", language);
            signMsgVal = appendParam(signMsgVal, "payType", payType);
            signMsgVal = appendParam(signMsgVal, "cardNumber", cardNumber);
            signMsgVal = appendParam(signMsgVal, "cardPwd", cardPwd);
            signMsgVal = appendParam(signMsgVal, "orderId", orderId);
            signMsgVal = appendParam(signMsgVal, "orderAmount", orderAmount);
            signMsgVal = appendParam(signMsgVal, "dealId", dealId);
            signMsgVal = appendParam(signMsgVal, "orderTime", orderTime);
            signMsgVal = appendParam(signMsgVal, "ext1", ext1);
            signMsgVal = appendParam(signMsgVal, "ext2", ext2);
            signMsgVal = appendParam(signMsgVal, "payAmount", payAmount);
            signMsgVal = appendParam(signMsgVal, "billOrderTime", billOrderTime);
            signMsgVal = appendParam(signMsgVal, "payResult", payResult);
            signMsgVal = appendParam(signMsgVal, "signType", signType);
            signMsgVal = appendParam(signMsgVal, "key", strKey);




            // The digest is compared with signMsg after upper-casing both, and only a match can
            // lead to a database change.
            string strMd5 = AliPayDB.GetMD5(signMsgVal, "utf-8");

            //验证网关返回的消息真实性

            if (signMsgFromNet.ToUpper() == strMd5.ToUpper())
            {

                //商户订单处理

                switch (payResult)
                {
                    // Only payResult "10" counts as paid; every other value is answered with flag
                    // 0 and "false".
                    case "10":

                        //支付成功，商户根据自己业务处理订单
                        if (!bIsSuccess)
                        {

                            // A failed booking has already been rolled back inside updateAlipayDB
                            // and is answered with flag 0 and "false".
                            if (updateAlipayDB(6))
                            {
                                iFlag = 1;
                                strRedirURL = strRedirURL + "success";//返回指定页信息
                            }
                            else
                            {
                                iFlag = 0;
                                strRedirURL = strRedirURL + "false";//返回指定页信息
                            }


                        }
                        else
                        {

                            // An earlier notification already booked this payment, so nothing is
                            // written and success is reported again.
                            iFlag = 1;
                            strRedirURL = strRedirURL + "success";//返回指定页信息
                        }

                        break;

                    default:
                        //其他状态　商户按照同样的方式处理 
                        iFlag = 0;
                        strRedirURL = strRedirURL + "false";//返回指定页信息
                        break;
                }
            }
            else
            {
                //认证签名失败的错误，多半是由商户编码设置错误造成的。
                //请参考“人民币网关接口技术文档.chm”的5.4
                iFlag = 0;
                strRedirURL = strRedirURL + "error";//返回指定页信息
            }

            //---注意flag与redirecturl的下列规定值必须遵守，否则系统会认为通知失败，再次进行上送通知动作
            Response.Write("<result>" + iFlag + "</result><redirecturl>" + strRedirURL + "</redirecturl>");
        }

        /// <summary>
        /// Adds paramId=paramValue with a leading &amp; unless returnStr is still empty, and skips
        /// empty values entirely; e.g. ("a=1", "b", "") returns "a=1" and ("", "b", "2") returns
        /// "b=2".
        /// </summary>
        private string appendParam(string returnStr, string paramId, string paramValue)
        {
            if (returnStr != "")
            {

                if (paramValue != "")
                {
                    returnStr += "&" + paramId + "=" + paramValue;
                }
            }
            else
            {

                if (paramValue != "")
                {
                    returnStr = paramId + "=" + paramValue;
                }
            }

            return returnStr;
        }

        /// <summary>
        /// Books the verified payment in one TransactionManager transaction and returns true after
        /// a commit, or false after rolling back when any step throws. iNewStatus is passed to
        /// setPayStatus in the order branch only.
        /// </summary>
        public bool updateAlipayDB(int iNewStatus)
        {
            Common.Utility.TransactionManager tranManager = new Common.Utility.TransactionManager();
            try
            {
                Shop.BLL.ReceiptBillBLL receiptBLL = new Shop.BLL.ReceiptBillBLL();
                tranManager.BeginTransaction();
                if (payNotifyObj.IsOrder)
                {
                    //生成收款单
                    Shop.Model.ReceiptBill receiptObj = new Shop.Model.ReceiptBill();
                    Shop.BLL.PayLogBLL payLogBLL = new Shop.BLL.PayLogBLL();
                    Shop.Model.PayLog payLog = new Shop.Model.PayLog();
                    Shop.BLL.OrderLogBLL orderLogBLL = new Shop.BLL.OrderLogBLL();
                    Shop.Model.OrderLog orderLog = new Shop.Model.OrderLog();

                    // The posted amount is in hundredths, e.g. payAmount 12050 becomes 120.50;
                    // dePrice is a field, so it is divided exactly once per request here.
                    dePrice = dePrice / 100;
                    receiptObj.OrderID = payNotifyObj.OrderID;

                    receiptObj.ReceiptAmount = dePrice;

                    receiptObj.PaymentType = payObj.PaymentName;
                    receiptObj.RecieptType = "";

                    receiptObj.Remark = "快钱收款";
                    receiptObj.Receipter = payNotifyObj.MemberID;
                    receiptObj.ReceiptDate = System.DateTime.Now;
                    receiptObj.BookDate = System.DateTime.Now;
                    // The receipt number is "sk" followed by the current time as 17 digits, down
                    // to fractions of a second.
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
                    payLog.ReceiptSum = dePrice;
                    payLog.RefundSum = 0;
                    payLog.Remark = "收款(" + payNotifyObj.MemberID + "," + dePrice + "),订单(" + payNotifyObj.OrderID + "),操作人员(系统)";
                    //订单日志
                    orderLog.OrderID = payNotifyObj.OrderID;
                    orderLog.LogDate = System.DateTime.Now;
                    orderLog.Handler = payNotifyObj.MemberID;
                    // The order log names the receipt by the number built above, so that number
                    // must be set before this line.
                    orderLog.LogContent = "收款，收款单号：" + receiptObj.ReceiptBillID;



                    // The three inserts, the status change and the notify update all take
                    // tranManager, so they are committed or rolled back together.
                    receiptBLL.Insert(tranManager,receiptObj);
                    payLogBLL.Insert(tranManager,payLog);
                    orderLogBLL.Insert(tranManager,orderLog);
                    commonFunction.setPayStatus(tranManager, payNotifyObj.OrderID, iNewStatus);

                    commonFunction.updatePayNotify(tranManager, payNotifyObj.TransID); //更新

                    bool IsOrder = true; //真则订单，否则充值

                    string strOrderID = Server.UrlEncode(payNotifyObj.OrderID);
                    string strPaymentID = payNotifyObj.PaymentID;
                    decimal dAmount = dePrice;
                    commonFunction.updatePayStatus(strOrderID, strPaymentID, dAmount, 8, IsOrder);
                }
                else
                {

                    //退担保手续费
                    dePrice = dePrice / (decimal)(1 + (payObj.PayFee / 100));
                    // For a top-up the amount was multiplied by (1 + PayFee / 100) in bill99SZX,
                    // so the line above divides that factor out before the hundredths conversion
                    // here; only the net amount is credited.
                    dePrice = dePrice / 100;
                    //更新业务
                    commonFunction.updateBalance(tranManager, payNotifyObj.MemberID, dePrice, payNotifyObj.OrderID, "快钱充值");
                    commonFunction.updatePayNotify(tranManager, payNotifyObj.TransID);


                    string strOrderID = Server.UrlEncode(payNotifyObj.OrderID);
                    int iStatus = 0;
                    string sPaySerialNumber = "";
                    string sUserCode = Server.UrlEncode(payNotifyObj.MemberID);
                    int iPayee = 2;
                    string sPaymentCode = Server.UrlEncode(payObj.PaymentID);
                    decimal dPaySum = dePrice;
                    string strRemark = Server.UrlEncode("99快钱充值，充值金额：" + dPaySum.ToString("0.00"));
                    bool IsSaveCompanyJournal = true;
                    commonFunction.addPreRecPayBill(strOrderID, iStatus, sPaySerialNumber, sUserCode, iPayee, sPaymentCode, dPaySum, strRemark, IsSaveCompanyJournal);

                }
                // Reached only when every step above ran without throwing; returning true lets
                // Page_Load answer success.
                tranManager.Commit();
                return true;
            }
            catch
            {
                tranManager.Rollback();
                return false;
            }
        }


    }
}
