/*
 * Processes the payment gateway's notification for an order payment or an account top-up.
 * Page_Load reads the posted fields and uses the order ID to load the stored notify record, then
 * that record's payment method. It rebuilds an upper-case MD5 over order ID, status, amount,
 * currency and the method's private key and compares the result with v_md5str. When they match and
 * the status is "20" on a record not yet marked successful, updateAlipayDB applies the payment in
 * one transaction and the page writes "ok". A mismatch or any exception writes "error" instead.
 * Page_Load sets the fields payNotifyObj, payObj and dePrice, and updateAlipayDB reads them, so it
 * can only run after that setup.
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
using System.Security.Cryptography.X509Certificates;

namespace Shop.UI.payNotify
{
    public class chinabankNotify : System.Web.UI.Page
    {
        /// <summary>
        /// Posted amount parsed from v_amount; in the top-up branch updateAlipayDB overwrites it
        /// with the amount net of the method's fee before crediting it.
        /// </summary>
        private decimal dePrice;
        /// <summary>
        /// Replaced in Page_Load by the record found for the order ID; updateAlipayDB reads its
        /// IsOrder flag, member, order, transaction and payment IDs.
        /// </summary>
        PayNotify payNotifyObj = new PayNotify();
        /// <summary>
        /// Replaced in Page_Load by the payment method of the notify record; supplies the signing
        /// key, the payment name and the fee percentage.
        /// </summary>
        Payment payObj = new Payment();

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 验证返回信息

            string verifyResult = string.Empty;

            string strOrderID, strPayStatus, strPayAmount, strMoneytype, strKey, strV_md5str;
            // True when the stored record is already marked successful, so a repeated notification
            // for the same order does not apply the payment a second time.
            bool strPayStatusOld;
            // Any exception thrown in the lookups, the amount conversion or the hashing lands in
            // the catch below, which writes "error" and skips the redirect.
            try
            {
                strOrderID = Request["v_oid"];          //商家订单
                strPayStatus = Request["v_pstatus"];    //支付结果
                string strPayInfo = Request["v_pstring"];
                string paymentType = Request["v_pmode"];    //支付方式
                strV_md5str = Request["v_md5str"];      //验证值
                strPayAmount = Request["v_amount"];     //如果按人民币支付，则为金额单位为元，如果按美元支付，则为金额以厘为单位
                // Parsed before verification, but the signature below uses the raw posted string,
                // so the hash covers exactly the text that was sent.
                dePrice = (strPayAmount).ToDecimal();
                strMoneytype = Request["v_moneytype"];  //币种
                string remark1 = Request["remark1"];
                string remark2 = Request["remark2"];

                // The order ID keys both lookups: the notify record yields the payment ID, which
                // selects the payment method and its private key.
                payNotifyObj = commonFunction.getPayNotify(strOrderID);
                payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");

                strKey = payObj.PrivateKey; //验证密钥
                // Fields are joined in this fixed order with no separators, e.g. order "A1",
                // status "20", amount "10.00", currency "CNY" and key K give "A12010.00CNYK".
                string signInfo = strOrderID + strPayStatus + strPayAmount + strMoneytype + strKey;
                strPayStatusOld = payNotifyObj.IsSuccess;


                // Hex MD5 digest upper-cased so it can be compared with the posted value by exact,
                // case-sensitive string equality.
                signInfo = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(signInfo, "md5").ToUpper();
                if (signInfo == strV_md5str)
                {
                    // Only status "20" on a record not yet successful changes data; a valid
                    // signature with any other status, or a repeat of a processed notification,
                    // writes nothing here and falls through to the redirect.
                    if (strPayStatus.Equals("20") && strPayStatusOld == false)
                    {
                        // 6 is the payStatus written to the order row in the order branch of
                        // updateAlipayDB.
                        if (updateAlipayDB(6))
                        {
                            verifyResult = "ok";
                            Response.Write(verifyResult);
                        }
                        else
                        {
                            verifyResult = "error";
                            Response.Write(verifyResult);
                            return;
                        }
                    }
                }
                else
                {
                    verifyResult = "error";
                    Response.Write(verifyResult);
                    return;
                }
            }
            catch
            {
                verifyResult = "error";
                Response.Write(verifyResult);
                return;
            }

            string returnUrl = string.Empty;
            // Reached only after a signature match, whether or not the payment was applied; sends
            // the caller to the site's message page with a URL-encoded text.
            returnUrl = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("支付成功，为了你的账户安全，我们会尽快核对！");
            Response.Redirect(returnUrl);

            #endregion
        }

        #region updateAlipayDB 网银在线返回后数据库操作,返回false代表失败,返回true代表成功
        /// <summary>
        /// Applies a verified payment inside one transaction. For an order it inserts a receipt
        /// bill, updates the receiver fields and payStatus, and adds a pay log and an order log.
        /// For a top-up it credits the member balance and adds a prepayment bill. Both branches
        /// update the notify record before commit. Any exception rolls back and returns false,
        /// which Page_Load turns into "error".
        /// </summary>
        public bool updateAlipayDB(int iNewStatus)
        {
            bool returnFlag = false;
            TransactionManager tran = new TransactionManager();

            try
            {
                #region 事务操作
                tran.BeginTransaction();
                // IsOrder picks the branch: true for an order payment, false for an account
                // top-up.
                if (payNotifyObj.IsOrder)
                {
                    //收货地址
                    string strReceiptor = Request.Form["v_rcvname"];
                    string strReceiptorAdd = Request.Form["v_rcvaddr"];
                    string strReceiptorZip = Request.Form["v_rcvpost"];
                    string strReceiptorTell = Request.Form["v_rcvtel"];
                    string strReceiptorMobi = Request.Form["v_rcvmobile"];
                    // Receiver fields come from the posted form and pass through escapeSql, which
                    // doubles single quotes so each value stays inside its quoted literal.
                    string sql = "update shop_order set receiptor='" + escapeSql(strReceiptor)
                                        + "',receiptorAdd='" + escapeSql(strReceiptorAdd)
                                        + "',receiptorZip='" + escapeSql(strReceiptorZip)
                                        + "',receiptorTell='" + escapeSql(strReceiptorTell)
                                        + "',receiptorMobi='" + escapeSql(strReceiptorMobi)
                                        + "',payStatus=" + iNewStatus
                                        + " where orderID='" + escapeSql(payNotifyObj.OrderID) + "'";

                    //订单操作
                    ReceiptBill receiptBillModel = new ReceiptBill();
                    ReceiptBillBLL receiptBillBLL = new ReceiptBillBLL();
                    PayLogBLL payLogBLL = new PayLogBLL();
                    PayLog payLogModel = new PayLog();
                    OrderLogBLL orderLogBLL = new OrderLogBLL();
                    OrderLog orderLogModel = new OrderLog();

                    receiptBillModel.OrderID = payNotifyObj.OrderID;
                    receiptBillModel.ReceiptAmount = dePrice;
                    receiptBillModel.PaymentType = payObj.PaymentName;
                    receiptBillModel.RecieptType = "";
                    string strBuyer = Request["buyer_id"];
                    receiptBillModel.Remark = "网银在线收款,买家帐户：" + strBuyer;
                    receiptBillModel.Receipter = payNotifyObj.MemberID;
                    receiptBillModel.ReceiptDate = DateTime.Now;
                    receiptBillModel.BookDate = DateTime.Now;
                    // Format yyMMddHHmmssfffff gives 17 digits, so the bill ID is "sk" followed by
                    // 17 digits, 19 characters in all.
                    receiptBillModel.ReceiptBillID = "sk" + DateTime.Now.ToString("yyMMddHHmmssfffff");
                    receiptBillModel.Handler = payNotifyObj.MemberID;
                    receiptBillModel.InvoiceTitle = "";
                    receiptBillModel.IsComplete = false;
                    receiptBillModel.IsTrash = false;
                    receiptBillModel.Poundage = 0;
                    receiptBillModel.ReceiptAccount = "";
                    receiptBillModel.TxID = payNotifyObj.TransID;

                    payLogModel.PayDate = DateTime.Now;
                    payLogModel.ReceiptSum = dePrice;
                    payLogModel.RefundSum = 0;
                    payLogModel.Remark = "收款(" + payNotifyObj.MemberID + "," + dePrice + "),订单(" + payNotifyObj.OrderID + "),操作人员(系统)";
                    orderLogModel.OrderID = payNotifyObj.OrderID;
                    orderLogModel.LogDate = DateTime.Now;
                    orderLogModel.Handler = payNotifyObj.MemberID;
                    orderLogModel.LogContent = "收款，收款单号：" + receiptBillModel.ReceiptBillID;

                    // These four writes share tran, so they commit or roll back together with the
                    // notify-record update below.
                    receiptBillBLL.Insert(tran, receiptBillModel);
                    receiptBillBLL.ExecuteNonQuery(tran, sql);
                    payLogBLL.Insert(tran, payLogModel);
                    orderLogBLL.Insert(tran, orderLogModel);
                    bool showMessage = true;
                    string orderID = Server.UrlEncode(payNotifyObj.OrderID);
                    string paymentID = payNotifyObj.PaymentID;
                    decimal payForm = dePrice;
                    // Called without tran, with status 8, separate from the payStatus 6 written by
                    // the statement above.
                    commonFunction.updatePayStatus(orderID, paymentID, payForm, 8, showMessage);
                }
                else
                {
                    //返回的是总支付金额
                    dePrice = dePrice / Convert.ToDecimal(1 + payObj.PayFee / 100d);
                    // Credits the net amount to the member inside the same transaction.
                    commonFunction.updateBalance(tran, payNotifyObj.MemberID, dePrice, payNotifyObj.OrderID, "网银在线充值");

                    string orderID = Server.UrlEncode(payNotifyObj.OrderID);
                    int preRecPayType = 0;     //预收付款单类型 0 预收单 1 预付单
                    string supID = "";         //供应商ID
                    string memberID = Server.UrlEncode(payNotifyObj.MemberID);        //会员ID
                    int payStatus = 2;          //付款状态 2 付讫 1 未付
                    string paymentID = Server.UrlEncode(payObj.PaymentID);     //付款方式
                    decimal payForm = dePrice;     //已付金额
                    string remark = Server.UrlEncode("网银在线充值，充值金额：" + payForm.ToString("0.00"));
                    bool showMessage = true;
                    // The prepayment bill records the same net amount as paid (status 2) under the
                    // top-up's order ID.
                    commonFunction.addPreRecPayBill(orderID, preRecPayType, supID, memberID, payStatus, paymentID, payForm, remark, showMessage);
                }
                // Updates the notify record for this transaction ID inside tran, before the
                // commit.
                commonFunction.updatePayNotify(tran, payNotifyObj.TransID);
                tran.Commit();
                #endregion
                returnFlag = true;
            }
            catch
            {
                // Undoes every write made through tran in either branch.
                tran.Rollback();
                returnFlag = false;
            }
            return returnFlag;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, which then concatenates as an empty string.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
