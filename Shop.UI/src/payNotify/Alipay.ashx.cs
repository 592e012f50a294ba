/*
 * Handles a posted Alipay payment notice and applies it once it passes two checks. Page_Load reads
 * the merchant order number and price, loads the stored pay notice and payment settings, and
 * strips the fee percentage from the price. If the notice is not yet marked successful, it asks
 * the gateway to confirm the notify_id and compares an MD5 over the sorted form fields plus the
 * private key with the posted sign. For the three accepted trade statuses, updateAlipay writes
 * either an order receipt or a balance top-up inside one transaction and replies "success", or
 * rolls back and replies "fail".
 */
using System;
using System.Web;
using Common.Utility;
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.payNotify
{
    public class Alipay_NotifyDouble: System.Web.UI.Page
    {
        /// <summary>
        /// Filled in Page_Load from out_trade_no and read again by updateAlipay, so Page_Load must
        /// run first.
        /// </summary>
        private Shop.Model.PayNotify payNotifyObj = new PayNotify();
        private Payment payObj = new Payment();

        //商户网站定单系统中的唯一定单号
        private string strOrderNO = string.Empty;
        /// <summary>
        /// Raw posted price, which still includes the payment fee.
        /// </summary>
        private string strPrice = "0";
        /// <summary>
        /// Net amount after the fee is removed, used for every receipt, log and balance entry.
        /// </summary>
        private decimal dePrice = 0;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            strOrderNO = Request.Form["out_trade_no"];
            strPrice = Request.Form["price"];

            payNotifyObj = commonFunction.getPayNotify(strOrderNO);
            payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");
            // PayFee is a percentage, so the price is divided by (1 + fee/100); for example, a
            // price of 101 with PayFee 1 gives 101 / 1.01 = 100.
            dePrice = strPrice.ToDecimal() / (decimal)((1 + (payObj.PayFee / 100d)));
            // Notices already marked successful are skipped and no reply text is written, so a
            // repeated notice is not applied twice.
            if (payNotifyObj.IsSuccess == false)
            {
                // The gateway must answer the notify_verify query with the literal text "true" for
                // the notice to count as genuine.
                string strNotify = "https://www.alipay.com/cooperate/gateway.do?";

                string partner = payObj.ParterID;
                string key = payObj.PrivateKey;

                //验证接口参数//对返回参数进行 参数名=参数值的格式排序，然后再最后加上公钥
                strNotify = strNotify + "service=notify_verify&partner=" + partner + "&notify_id=" + Request.Form["notify_id"];
                //获取是否为支付宝服务器发来的请求的验证结果
                string responseTxt = AliPayDB.Get_Http(strNotify, 120000);

                int i;
                System.Collections.Specialized.NameValueCollection coll;
                coll = Request.Form;
                String[] requestItem = coll.AllKeys;
                // The signature string is built in sorted key order, so the keys are sorted before
                // the loop.
                String[] arraySort = AliPayDB.BubbleSort(requestItem); //排序//
                //sign不参与签名算法运算
                string preSignStr = "";
                for (i = 0; i < arraySort.Length; i++)
                {
                    // Empty values and the sign and sign_type fields are left out of the signed
                    // string.
                    if (Request.Form[arraySort[i]] != "" && arraySort[i] != "sign" && arraySort[i] != "sign_type")
                    {
                        // Only the last array entry gets no trailing "&". For the fields a=1 and
                        // b=2 the string becomes "a=1&b=2".
                        if (i == arraySort.Length - 1)
                        {//拼接字符串
                            preSignStr += arraySort[i] + "=" + Request.Form[arraySort[i]];
                        }
                        else
                        {
                            preSignStr += arraySort[i] + "=" + Request.Form[arraySort[i]] + "&";
                        }
                    }

                }
                // The private key is appended straight after the last pair with no separator
                // before hashing.
                preSignStr += key;

                //获取验证消息摘要
                string mysign = AliPayDB.GetMD5(preSignStr, "utf-8");
                //接受支付宝返回的签名结果
                string sign = Request.Form["sign"];
                //判断签名结果和消息摘要是否一致
                if (mysign == sign && responseTxt == "true")
                {
                    // Only these three statuses credit the payment; any other verified status is
                    // answered with "fail".
                    if (Request.Form["trade_status"] == "WAIT_SELLER_SEND_GOODS" || Request.Form["trade_status"] == "TRADE_FINISHED" || Request.Form["trade_status"] == "TRADE_SUCCESS")
                    {
                        updateAlipay();
                    }
                    else
                    {
                        Response.Write("fail");
                    }
                }
            }
        }

        /// <summary>
        /// 更新支付宝支付状态
        /// </summary>
        private void updateAlipay()
        {
            // The same tm is passed to each insert and update below, so Commit or Rollback applies
            // to all of them together.
            Common.Utility.TransactionManager tm = new Common.Utility.TransactionManager();
            try
            {
                Shop.BLL.ReceiptBillBLL billBll = new ReceiptBillBLL();
                tm.BeginTransaction();

                // IsOrder selects between paying an order and topping up the member's account
                // balance.
                if (payNotifyObj.IsOrder)
                {
                    #region 订单支付
                    Shop.Model.ReceiptBill billObj = new ReceiptBill();
                    Shop.BLL.PayLogBLL payBll = new PayLogBLL();
                    Shop.Model.PayLog payLogObj = new PayLog();
                    Shop.BLL.OrderLogBLL orderBll = new OrderLogBLL();
                    Shop.Model.OrderLog orderObj = new OrderLog();

                    billObj.OrderID = payNotifyObj.OrderID;
                    billObj.ReceiptAmount = dePrice;
                    billObj.PaymentType = payObj.PaymentName;
                    string strAlipayUser = Request["buyer_id"];
                    billObj.Remark = "支付宝收款,买家帐户：" + strAlipayUser;
                    billObj.Receipter = payNotifyObj.MemberID;
                    billObj.ReceiptDate = System.DateTime.Now;
                    billObj.BookDate = System.DateTime.Now;
                    // The receipt ID is "sk" followed by the current time down to five digits of
                    // fractional seconds.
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
                    // The log entry quotes billObj.ReceiptBillID, so that ID has to be assigned
                    // before this line.
                    orderObj.LogContent = "收款，收款单号：" + billObj.ReceiptBillID;

                    billBll.Insert(tm, billObj);
                    payBll.Insert(tm, payLogObj);
                    orderBll.Insert(tm, orderObj);

                    commonFunction.setPayStatus(tm, payNotifyObj.OrderID, 2);
                    commonFunction.updatePayNotify(tm, strOrderNO);

                    bool isFinished = true;
                    string orderID = Server.UrlEncode(payNotifyObj.OrderID);//订单号
                    string payNotifyId = payNotifyObj.PaymentID;//支付单
                    decimal payPrice = dePrice;//支付金额
                    // updatePayStatus is called without tm, so the transaction does not cover it.
                    commonFunction.updatePayStatus(orderID, payNotifyId, payPrice, 8, isFinished);

                    #endregion
                }
                else
                {
                    #region 账户充值

                    //更新账户余额
                    commonFunction.updateBalance(tm, payNotifyObj.MemberID, dePrice, payNotifyObj.OrderID, "支付宝充值");

                    commonFunction.updatePayNotify(tm, strOrderNO);

                    string orderID = Server.UrlEncode(payNotifyObj.OrderID);
                    string preRecID = "";
                    int displayOrder = 0;
                    string userID = Server.UrlEncode(payNotifyObj.MemberID);
                    int isDeposit = 2;
                    string paymentID = Server.UrlEncode(payObj.PaymentID);
                    decimal preReceiveSum = dePrice;
                    string description = Server.UrlEncode("支付宝充值，充值金额：" + preReceiveSum.ToString("0.00"));
                    bool isBook = true;

                    // addPreRecPayBill is also called without tm and takes the URL-encoded values
                    // built above.
                    commonFunction.addPreRecPayBill(orderID, displayOrder, preRecID, userID, isDeposit, paymentID, preReceiveSum, description, isBook);
                    #endregion
                    
                }
                tm.Commit();
                Response.Write("success");
            }
            catch (Exception)
            {
                // Undoes every write made through tm and replies "fail" whatever exception was
                // thrown.
                tm.Rollback();
                Response.Write("fail");
            }
        }

    }
}
