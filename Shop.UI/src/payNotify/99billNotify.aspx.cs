/*
 * Handles a payment gateway's server-to-server notification for an order or a balance top-up.
 * Page_Load loads the stored notify record and payment settings for the posted orderId, rebuilds
 * the signed string from the posted fields plus the merchant key through appendParam, hashes it
 * and compares the hash with signMsg. Only a matching signature with payResult "10" on a record
 * not yet marked successful leads to updateAlipayDB, which writes receipt, log and status rows in
 * one transaction. The fields dePrice, payNotifyObj and payObj are set by Page_Load and read by
 * updateAlipayDB, so that method depends on Page_Load having run first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common.Utility;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.payNotify
{
    /// <summary>
    /// 99bill回写地址
    /// </summary>
    public class bill99Notify : System.Web.UI.Page
    {
        /// <summary>
        /// Starts as the posted orderAmount. updateAlipayDB divides it in place, so after that call
        /// it holds the recorded amount, not the posted one.
        /// </summary>
        private decimal dePrice;
        Shop.Model.PayNotify payNotifyObj = new Shop.Model.PayNotify();//回写参数Obj
        Shop.Model.Payment payObj = new Shop.Model.Payment();

        protected void Page_Load(object sender, EventArgs e)
        {
            int msgResult = 0;
            // Gets "success", "false" or "error" appended below, one suffix per request.
            string redictUrl = Application["siteURL"] + "/payReturn/bill99Return.aspx?msg=";
            // Each Request[...] read below calls ToString on the looked-up value. A field missing
            // from the query string, form, cookies and server variables throws
            // NullReferenceException, so every listed field must be present.
            string orderId = Request["orderId"].ToString().Trim();
            payNotifyObj = commonFunction.getPayNotify(orderId);
            bool isSuccess = payNotifyObj.IsSuccess;
            #region 获取Md5加密需要的通用参数
            payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");
            string merchantAcctId = payObj.ParterID;
            // ParterID is the merchant account in the signed string and PrivateKey is the trailing
            // key parameter; values that differ from those used to sign fail verification.
            string key = payObj.PrivateKey;

            string version = Request["version"].ToString().Trim();
            string language = Request["language"].ToString().Trim();
            string signType = Request["signType"].ToString().Trim();
            string payType = Request["payType"].ToString().Trim();
            string bankId = Request["bankId"].ToString().Trim();
            string orderTime = Request["orderTime"].ToString().Trim();
            string orderAmount = Request["orderAmount"].ToString().Trim();
            dePrice = orderAmount.ToDecimal();
            string dealId = Request["dealId"].ToString().Trim();
            string bankDealId = Request["bankDealId"].ToString().Trim();
            string dealTime = Request["dealTime"].ToString().Trim();
            string payAmount = Request["payAmount"].ToString().Trim();
            string fee = Request["fee"].ToString().Trim();
            string ext1 = Request["ext1"].ToString().Trim();
            string ext2 = Request["ext2"].ToString().Trim();
            string payResult = Request["payResult"].ToString().Trim();
            string errCode = Request["errCode"].ToString().Trim();

            string signMsg = Request["signMsg"].ToString().Trim();

            // The pairs are appended in a fixed order that the hash depends on, with key last, and
            // empty values are left out. For example, merchantAcctId "A1", version "v2" and an
            // empty language give "merchantAcctId=A1&version=v2" so far.
            string merchantSignMsgVal = "";
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "merchantAcctId", merchantAcctId);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "version", version);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "language", language);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "signType", signType);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "payType", payType);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "bankId", bankId);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "orderId", orderId);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "orderTime", orderTime);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "orderAmount", orderAmount);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "dealId", dealId);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "bankDealId", bankDealId);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "dealTime", dealTime);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "payAmount", payAmount);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "fee", fee);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "ext1", ext1);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "ext2", ext2);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "payResult", payResult);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "errCode", errCode);
            merchantSignMsgVal = appendParam(merchantSignMsgVal, "key", key);
            #endregion
            string merchantSignMsg = AliPayDB.GetMD5(merchantSignMsgVal, "utf-8");
            //如果验证成功
            if (signMsg.ToUpper() == merchantSignMsg.ToUpper())
            {

                // Only result code "10" leads to an update; every other code, and a failed update,
                // reply with msgResult 0 and "false".
                switch (payResult)
                {
                    case "10":
                        // A record already marked successful skips the update but still reports
                        // success, so a repeated notification is acknowledged without recording
                        // the payment twice.
                        if (!isSuccess)//判断是否未处理
                        {
                            if (updateAlipayDB(6))//Update更新
                            {
                                msgResult = 1;
                                redictUrl += "success";
                            }
                            else
                            {
                                msgResult = 0;
                                redictUrl += "false";
                            }
                        }
                        else
                        {
                            msgResult = 1;
                            redictUrl += "success";
                        }
                        break;
                    default:
                        msgResult = 0;
                        redictUrl += "false";
                        break;
                }

            }
            else
            {
                msgResult = 0;
                redictUrl += "error";
            }
            // For a successful notification the body is "<result>1</result><redirecturl>" followed
            // by siteURL, "/payReturn/bill99Return.aspx?msg=success" and "</redirecturl>".
            Response.Write("<result>" + msgResult + "</result><redirecturl>" + redictUrl + "</redirecturl>");
        }
        /// <summary>
        /// 连接多个Url
        /// </summary>
        /// <param name="returnStr"></param>
        /// <param name="paramId"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        private string appendParam(string returnStr, string paramId, string paramValue)
        {
            // Skips a pair whose value is the empty string, and prefixes "&" only when something
            // has already been accumulated, so the result never starts with "&". A null value is
            // not equal to "" and is appended as "id=" with nothing after it.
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
        /// 更新数据库
        /// </summary>
        /// <param name="iNewStatus"></param>
        /// <returns></returns>
        public bool updateAlipayDB(int iNewStatus)
        {
            // tm is passed to each insert and update that must succeed or fail together. Any
            // exception rolls them all back and returns false, which Page_Load reports as "false".
            TransactionManager tm = new TransactionManager();//事务
            Shop.BLL.ReceiptBillBLL receiptBLL = new Shop.BLL.ReceiptBillBLL();
            try
            {
                tm.BeginTransaction();
                if (payNotifyObj.IsOrder)//订单交易
                {
                    ReceiptBill receiptObj = new ReceiptBill();
                    PayLogBLL payLogBLL = new PayLogBLL();
                    PayLog PayLogObj = new PayLog();
                    OrderLogBLL orderLogBLL = new OrderLogBLL();
                    OrderLog orderLogObj = new OrderLog();

                    // The posted amount is divided by 100 before recording; for example, an
                    // orderAmount of "12345" is recorded as 123.45.
                    dePrice = dePrice / 100;
                    #region 插入销售单
                    receiptObj.OrderID = payNotifyObj.OrderID;
                    receiptObj.ReceiptAmount = dePrice;
                    receiptObj.PaymentType = payObj.PaymentName;
                    receiptObj.RecieptType = "";//收款类型
                    receiptObj.Remark = "快钱收款";
                    receiptObj.Receipter = payNotifyObj.MemberID;
                    receiptObj.ReceiptDate = System.DateTime.Now;
                    receiptObj.BookDate = System.DateTime.Now;
                    // The receipt ID is "sk" plus the current time down to five fractional-second
                    // digits. orderLogObj's content below quotes it, so it must be set first.
                    receiptObj.ReceiptBillID = "sk" + System.DateTime.Now.ToString("yyMMddHHmmssfffff");
                    receiptObj.Handler = payNotifyObj.MemberID;//操作人
                    receiptObj.InvoiceTitle = "";
                    receiptObj.IsComplete = false;
                    receiptObj.IsTrash = false;
                    receiptObj.Poundage = 0;
                    receiptObj.ReceiptAccount = "";
                    receiptObj.TxID = payNotifyObj.TransID;

                    #endregion
                    #region 插入交易记录
                    PayLogObj.PayDate = System.DateTime.Now;
                    PayLogObj.ReceiptSum = dePrice;
                    PayLogObj.RefundSum = 0;
                    PayLogObj.Remark = "收款(" + payNotifyObj.MemberID + "," + dePrice + "),订单(" + payNotifyObj.OrderID + "),操作人员(系统)";

                    orderLogObj.OrderID = payNotifyObj.OrderID;
                    orderLogObj.LogDate = System.DateTime.Now;
                    orderLogObj.Handler = payNotifyObj.MemberID;
                    orderLogObj.LogContent = "收款，收款单号：" + receiptObj.ReceiptBillID;//日志内容

                    #endregion
                    receiptBLL.Insert(tm, receiptObj);
                    payLogBLL.Insert(tm, PayLogObj);
                    orderLogBLL.Insert(tm, orderLogObj);
                    // setPayStatus and updatePayNotify run inside the same transaction as the
                    // three inserts above.
                    commonFunction.setPayStatus(tm, payNotifyObj.OrderID, iNewStatus);//更新订单支付状态
                    commonFunction.updatePayNotify(tm, payNotifyObj.TransID);
                    bool isUpdateStatus = true;
                    string orderId = Server.UrlEncode(payNotifyObj.OrderID);
                    string paymentId = payNotifyObj.PaymentID;
                    decimal price = dePrice;
                    // updatePayStatus receives no tm, so its work is not part of what Rollback
                    // undoes. It runs after the transactional writes but before Commit.
                    commonFunction.updatePayStatus(orderId, paymentId, price, 8, isUpdateStatus);
                }
                else //充值
                {
                    // For a top-up the fee is taken out first: the amount is divided by 1 plus
                    // PayFee/100, evaluated on PayFee's own type, and then by 100. Where that
                    // factor is 1.02, a posted 10200 becomes 10000 and then 100.
                    dePrice = dePrice / (decimal)(double)(1 + (payObj.PayFee / 100));
                    dePrice = dePrice / 100;
                    // The member's balance is changed through tm, inside the transaction.
                    commonFunction.updateBalance(tm, payNotifyObj.MemberID, dePrice, payNotifyObj.OrderID, "快钱充值");

                    commonFunction.updatePayNotify(tm, payNotifyObj.TransID);

                    //添加预收款单及收款单
                    string addOrderId = Server.UrlEncode(payNotifyObj.OrderID);
                    int addBillType = 0;//接受类型1.款到发货  0.先发货后付款
                    string addBillId = "";
                    string addMemberId = Server.UrlEncode(payNotifyObj.MemberID);
                    int addRecType = 2; //单据类型 0.定金　1.尾款  2.在线充值
                    string addPaymentId = Server.UrlEncode(payObj.PaymentID);
                    decimal addReceiptAmount = dePrice;
                    string addRemark = Server.UrlEncode("99快钱充值，充值金额：" + addReceiptAmount.ToString("0.00"));
                    bool addIsPreReceipt = true;

                    // Like updatePayStatus above, addPreRecPayBill receives no tm, so Rollback
                    // does not undo it. Its string arguments are URL-encoded before the call.
                    commonFunction.addPreRecPayBill(addOrderId, addBillType, addBillId, addMemberId, addRecType,
                        addPaymentId, addReceiptAmount, addRemark, addIsPreReceipt);
                }

                tm.Commit();
                return true;
            }
            catch
            {
                // Rollback runs for a failure in any transactional step, including the inserts,
                // the status and balance updates and Commit itself.
                tm.Rollback();
                return false;
            }
        }
    }
}
