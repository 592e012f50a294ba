/*
 * Handles the browser return from a payment gateway that posts a Base64 XML result together with
 * an MD5 hash. It decodes the XML and finds the stored pay notice by pMerchantOrderNum, along with
 * that notice's payment settings. If the notice is not yet marked successful, it checks that the
 * MD5 of the XML text plus the merchant key matches the posted hash. A verified result code of Y
 * runs updateAlipayDB. In one transaction, that either records the order's receipt, pay status,
 * pay log and order log, or credits the member's balance, and then updates the notice. The user is
 * then redirected to the payment message page with a result text.
 */
using System;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Net.Security;
using Shop.BLL;
using Shop.Model;
using Common.Utility;
namespace Shop.UI.payReturn
{
    public partial class ISPay_Return : System.Web.UI.Page
    {


        //环迅：支付平台跳转 
        private decimal dePrice;
        PayNotify payNotifyObj = new PayNotify();
        Payment payObj = new Payment() ;
        protected void Page_Load(object sender, EventArgs e)
        {

            string strpICPayRes = Request["pICPayRes"];
            string strpICPayResHashValue = Request["pICPayResHashValue"];
  
            // Invalid Base64 throws here, before any redirect.
            byte[] bytes = Convert.FromBase64String(strpICPayRes);


            strpICPayRes = System.Text.Encoding.UTF8.GetString(bytes);


            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external entities or DTDs named in the
            // posted XML.
            doc.XmlResolver = null;
            doc.LoadXml(strpICPayRes);

            // This expects a pMerchantOrderNum element; without one, Item(0) is null and reading
            // InnerText throws.
            string strpMerchantOrderNum = doc.DocumentElement.GetElementsByTagName("pMerchantOrderNum").Item(0).InnerText;

            payNotifyObj = commonFunction.getPayNotify(strpMerchantOrderNum);
            payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");


            // A notice whose IsSuccess is already true skips both verification and the database
            // update, and just reports that the order is paid.
            bool issuccess = payNotifyObj.IsSuccess;
            string result = string.Empty;
            //返回未处理的数据
            if (!issuccess)
            {
                //获取商户安全密匙
                string strprivateKey = payObj.PrivateKey;

                // The hash covers the decoded XML text, not its Base64 form, followed directly by
                // the key. The helper returns upper-case hex, so it is lowercased before the exact
                // comparison with pICPayResHashValue.
                string strpICPayResHashEncryptValue = FormsAuthentication.HashPasswordForStoringInConfigFile(strpICPayRes + strprivateKey, "MD5").ToLower();


                if (strpICPayResHashEncryptValue == strpICPayResHashValue)
                {
                    //签名通过
                    string strpResultCode = doc.DocumentElement.GetElementsByTagName("pResultCode").Item(0).InnerText;
                    string strpOrderAmount = doc.DocumentElement.GetElementsByTagName("pOrderAmount").Item(0).InnerText;
                    // The amount is kept in a field because updateAlipayDB reads it for the
                    // receipt, the pay log and the balance credit.
                    dePrice = strpOrderAmount.ToDecimal();

                    string strpBankMessage = doc.DocumentElement.GetElementsByTagName("pBankMessage").Item(0).InnerText;

                    // If the code is Y but the update fails, result stays empty and the redirect
                    // carries an empty msg.
                    if (strpResultCode == "Y")
                    {
                        //处理系统（重要）
                        if (updateAlipayDB(8))
                        {
                            result = Server.UrlEncode("Success");
                        }

                    }
                    else
                    {
                        // The bank message arrives URL-encoded, so it is decoded first and then
                        // encoded again together with the prefix for the query string.
                        result = Server.UrlEncode("Fail:" + HttpUtility.UrlDecode(strpBankMessage));
                    }
                }
                else
                {
                    // On a hash mismatch result stays empty, so the redirect below still runs,
                    // with an empty msg.
                    Response.Write("sign fail");
                }
            }
            else
            {
                result = "your order is paid.";
            }

            string url = string.Empty;
            url = Application["siteUrl"] + "/payMessage.aspx?msg=" + result;
            Response.Redirect(url);

        }

        /// <summary>
        /// Returns true only if every step reaches Commit; any exception rolls back the transaction
        /// and returns false. All writes use the same tran, so they are kept or undone together. In
        /// both branches the pay notice is updated last, just before the commit.
        /// </summary>
        public bool updateAlipayDB(int iNewStatus)
        {
            bool success = false;
            TransactionManager tran = new TransactionManager();

            try
            {
                tran.BeginTransaction();

                if (payNotifyObj.IsOrder)
                {
                    //更改订单的支付状态
                    string updatePayStatus = "update shop_order set payStatus=" + iNewStatus + " where orderID='" + payNotifyObj.OrderID + "'";

                    //创建收款单
                    ReceiptBill rb = new ReceiptBill();
                    ReceiptBillBLL rbbll = new ReceiptBillBLL();
                    PayLogBLL plbll = new PayLogBLL();
                    PayLog plobj = new PayLog();
                    OrderLogBLL bll = new OrderLogBLL();
                    OrderLog model = new OrderLog();

                    rb.OrderID = payNotifyObj.OrderID;
                    rb.ReceiptAmount = dePrice;
                    rb.PaymentType = payObj.PaymentName;
                    rb.RecieptType = "";
                    rb.Remark = "环迅收款";
                    rb.Receipter = payNotifyObj.MemberID;
                    rb.ReceiptDate = System.DateTime.Now;
                    rb.BookDate = System.DateTime.Now;
                    // The receipt number is "sk" followed by 17 digits of the current time, down
                    // to fractions of a second.
                    rb.ReceiptBillID = "sk" + System.DateTime.Now.ToString("yyMMddHHmmssfffff");
                    rb.Handler = payNotifyObj.MemberID;
                    rb.InvoiceTitle = "";
                    rb.IsComplete = false;
                    rb.IsTrash = false;
                    rb.Poundage = 0;
                    rb.ReceiptAccount = "";
                    rb.TxID = payNotifyObj.TransID;

                    plobj.PayDate = System.DateTime.Now;//付款日期
                    plobj.ReceiptSum = dePrice; //收款总额
                    plobj.RefundSum = 0;//退款金额
                    plobj.Remark = "收款(" + payNotifyObj.MemberID + "," + dePrice + "),订单(" + payNotifyObj.OrderID + "),操作人员(系统)";

                    //增加订单日志
                    model.OrderID = payNotifyObj.OrderID;
                    model.LogDate = DateTime.Now;
                    model.Handler = payNotifyObj.MemberID;
                    model.LogContent = "收款，收款单号：" + rb.ReceiptBillID;

                    //插入收款单
                    rbbll.Insert(tran, rb);

                    //更新订单的支付状态
                    rbbll.ExecuteNonQuery(tran, updatePayStatus);
                    //更改订单支付日志

                    plbll.Insert(tran, plobj);
                    //增加订单日志
                    bll.Insert(tran, model);
                }
                else
                {
                    //充值余额到会员账户
                    dePrice = dePrice / ((decimal)(1 + payObj.PayFee / 100));
                    // Just before this call, the amount is divided by the same 1 + PayFee / 100
                    // factor that the payment page multiplies in, so the fee is removed before the
                    // balance is credited.
                    commonFunction.updateBalance(tran, payNotifyObj.MemberID, dePrice, payNotifyObj.OrderID, "环迅充值");
                }
                //删除订单通知对象
                commonFunction.updatePayNotify(tran, payNotifyObj.TransID);

                tran.Commit();

                success = true;
            }
            catch
            {
                tran.Rollback();
                success = false;
            }

            return success;
        }


    }
}
