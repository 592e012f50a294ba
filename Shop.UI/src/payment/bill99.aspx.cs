/*
 * Turns an order payment or an account recharge held in the session into a signed HTML form that
 * submits itself to an external payment gateway. Page_Load reads the session Hashtable (amount,
 * payment ID, order ID, isOrder) and loads the order and payment-method records into the fields.
 * Render then calls createPayment, which adds the payment fee, writes a pay-notify record, signs
 * the parameters with MD5 and returns the form with a script that submits it at once. The session
 * entry is removed after the form is built, and the page's own markup is never rendered.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.payment
{
    public partial class bill99 : memberBasePage
    {
        #region 变量
        private string strPaymentID = string.Empty;
        private string strOrderID = string.Empty;
        private string strMemberID = string.Empty;
        /// <summary>
        /// Starts as the session amount; createPayment overwrites it with the total including the
        /// fee.
        /// </summary>
        private decimal dAmount;
        /// <summary>
        /// Replaced in Page_Load by the session's isOrder flag: true pays an existing order, false
        /// is an account recharge.
        /// </summary>
        private bool isOrder = true;

        private Hashtable orderMessage;
        private PaymentBLL payBLL = new PaymentBLL();
        /// <summary>
        /// Filled by the Find call in Page_Load and read by createPayment for the gateway account,
        /// key, fee rate and pid.
        /// </summary>
        private Payment payObj = new Payment();
        private OrderPayDelViewBLL orderBLL = new OrderPayDelViewBLL();
        /// <summary>
        /// Filled by the Find call in Page_Load; createPayment reads its GrossAmount when paying an
        /// order.
        /// </summary>
        private OrderPayDelView orderObj = new OrderPayDelView();
        #endregion

        #region 页面初始化
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Without order data in the session there is nothing to pay, so the member is sent
                // back to the member center.
                if (Session["orderMessage"] == null)
                {
                    Response.Redirect("~/memberCenter.aspx");
                }
                orderMessage = (Hashtable)Session["orderMessage"];
                // The casts require the Hashtable to hold a decimal grossAmount and a bool
                // isOrder; a missing or mistyped entry, or a missing memberID, ends up in the
                // catch below.
                dAmount = (decimal)orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();
                strMemberID = Session["memberID"].ToString();

                // Single quotes are doubled because the ID is placed inside a quoted SQL string
                // literal.
                orderBLL.Find(orderObj, "orderID='" + strOrderID.Replace("'", "''") + "'");

                isOrder = (bool)orderMessage["isOrder"];
                payBLL.Find(payObj, "paymentID='" + strPaymentID.Replace("'", "''") + "'");
            }
            catch (Exception)
            {
                Response.Write("sorry ,system error,please try again later.");
                // Ending the response here stops Render from running with half-loaded fields.
                Response.End();
            }
        }

        /// <summary>
        /// Replaces the normal page output: base.Render is not called, so only the generated form
        /// or the failure text reaches the client.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string html = string.Empty;
            html = createPayment();
            // Removed whatever the outcome, so a repeat request for this page finds no order data
            // and is redirected in Page_Load instead of starting a second payment.
            Session.Remove("orderMessage");
            if (html != "")
            {
                writer.Write(html);
            }
            else
            {
                Response.Write("支付失败，管理员会尽快处理!");
               
            }
        }
        #endregion
        /// <summary>
        /// 生成支付表单
        /// </summary>
        /// <returns></returns>
        private string createPayment()
        {
            string sMerchantAcctId = payObj.ParterID; //人民币网关账号
            string key = payObj.PrivateKey;   //密钥
            string inputCharset = "1";        //字符集，1代表UTF-8
            string bgUrl = string.Empty;      //服务器接受支付结果的后台地址
            string orderAmount = string.Empty;//支付金额
            string productName = string.Empty;//商品名称
            string prdDesc = string.Empty;
            string ext1 = string.Empty;
            string ext2 = string.Empty;

            string date_str, time_str, orderId;
            date_str = DateTime.Now.ToString("yyyyMMdd");
            time_str = DateTime.Now.ToString("HHmmss") + commonFunction.BuildRandomStr(4);
            // The gateway order ID is ParterID, then 8 date digits, 6 time digits and 4 random
            // characters; this ID, not strOrderID, is what the notify record and the form carry.
            orderId = payObj.ParterID + date_str + time_str;
          
            if (isOrder)
            {
                // Orders are charged from the stored order total rather than the session amount;
                // the fee is a percentage, e.g. GrossAmount 100.00 with PayFee 2 gives 100.00 ×
                // 1.02 = 102.00, sent as "10200".
                dAmount = orderObj.GrossAmount * (decimal)(1 + payObj.PayFee / 100d);
                // Multiplying by 100 and formatting with "0" gives a whole number of fen with no
                // decimal separator.
                orderAmount = (dAmount * 100).ToString("0");
                productName = "订单号：" + orderId;
                prdDesc = "订单号：" + strOrderID;
            }
            else
            {
                // Recharges use the session amount instead, with the same fee factor, e.g. 50 at
                // PayFee 0 stays 50 and is sent as "5000".
                dAmount = dAmount * (decimal)(1 + payObj.PayFee / 100d); //充值金额
                orderAmount = (dAmount * 100).ToString("0");//支付各式是 单位为分 证如下
                productName = "账户充值-" + strMemberID;
                prdDesc = "账户充值-" + strMemberID + "：" + strOrderID;
            }
            bgUrl = Application["siteURL"] + "/payNotify/bill99Notify.aspx";
            //在支付之前在这里插入一个表，供支付通知页里对比
            //传过去的对帐号是ParterID年月日时分秒
            if (!commonFunction.writePayNotify(orderId, strPaymentID, strMemberID, strOrderID, isOrder))
            {
                //出现了异常，说明没插入到表中去
                return "";
            }
            string version = "v2.0";
            string language = "1";   //语言种类，1代表中文
            string signType = "1";    //加密方式，1代表md5
            string payerName = strMemberID;
            string payerContactType = "1"; //支付人联系方式类型 1
            string payerContact = "";      //支付人联系方式
            string orderTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            string productNum = "1";
            string productId = strOrderID;
            string payType = "00";
         
            string redoFlag = "0";
            // PayAccount fills the optional pid field; when it is empty, pid is left out of both
            // the signature and the form.
            string pid = payObj.PayAccount;
            //生成加密签名串请按照页面参数的顺序生成
            string signStr = string.Empty;
            // appendParam drops empty values, so payerContact, ext1 and ext2 never appear in
            // signStr even though the form still posts them as empty fields; the result has the
            // shape "inputCharset=1&bgUrl=...&version=v2.0&...&key=...".
            signStr = appendParam(signStr, "inputCharset", inputCharset);
            signStr = appendParam(signStr, "bgUrl", bgUrl);
            signStr = appendParam(signStr, "version", version);
            signStr = appendParam(signStr, "language", language);
            signStr = appendParam(signStr, "signType", signType);
            signStr = appendParam(signStr, "merchantAcctId", sMerchantAcctId);
            signStr = appendParam(signStr, "payerName", payerName);
            signStr = appendParam(signStr, "payerContactType", payerContactType);
            signStr = appendParam(signStr, "payerContact", payerContact);
            signStr = appendParam(signStr, "orderId", orderId);
            signStr = appendParam(signStr, "orderAmount", orderAmount);
            signStr = appendParam(signStr, "orderTime", orderTime);
            signStr = appendParam(signStr, "productName", productName);
            signStr = appendParam(signStr, "productNum", productNum);
            signStr = appendParam(signStr, "productId", productId);
            signStr = appendParam(signStr, "productDesc", prdDesc);
            signStr = appendParam(signStr, "ext1", ext1);
            signStr = appendParam(signStr, "ext2", ext2);
            signStr = appendParam(signStr, "payType", payType);
            signStr = appendParam(signStr, "redoFlag", redoFlag);
            signStr = appendParam(signStr, "pid", pid);
            // The private key is appended last and only to the signed string; it is never written
            // into the form.
            signStr = appendParam(signStr, "key", key);

            // signMsg is the uppercased MD5 of the whole string, computed by AliPayDB.GetMD5 over
            // its UTF-8 form; changing any signed value or the order of the pairs changes the
            // signature.
            string SignMsg = AliPayDB.GetMD5(signStr, "utf-8").ToUpper();

            //页面提交表单
            StringBuilder form = new StringBuilder();
            // The field values match the ones signed above; signMsg is the only posted field that
            // is not itself part of signStr.
            form.Append("<form name=\"kqPay\" method=\"post\" action=\"https://www.99bill.com/gateway/recvMerchantInfoAction.htm\"/>");
            form.Append("<input name=\"inputCharset\" type=\"hidden\" id=\"inputCharset\" value=\"" + inputCharset + "\" />");
            form.Append("<input name=\"bgUrl\" type=\"hidden\" id=\"bgUrl\" value=\"" + bgUrl + "\" />");
            form.Append("<input name=\"version\" type=\"hidden\" id=\"version\" value=\"" + version + "\" />");
            form.Append("<input name=\"language\" type=\"hidden\" id=\"language\" value=\"" + language + "\" />");
            form.Append("<input name=\"signType\" type=\"hidden\" id=\"signType\" value=\"" + signType + "\" />");
            form.Append("<input name=\"signMsg\" type=\"hidden\" id=\"signMsg\" value=\"" + SignMsg + "\" />");
            form.Append("<input name=\"merchantAcctId\" type=\"hidden\" id=\"merchantAcctId\" value=\"" + sMerchantAcctId + "\" />");
            form.Append("<input name=\"payerName\" type=\"hidden\" id=\"payerName\" value=\"" + payerName + "\" />");
            form.Append("<input name=\"payerContactType\" type=\"hidden\" id=\"payerContactType\" value=\"" + payerContactType + "\" />");
            form.Append("<input name=\"payerContact\" type=\"hidden\" id=\"payerContact\"  value=\"" + payerContact + "\" />");
            form.Append("<input name=\"orderId\" type=\"hidden\" id=\"orderId\" value=\"" + orderId + "\" />");
            form.Append("<input name=\"orderAmount\" type=\"hidden\" id=\"orderAmount\" value=\"" + orderAmount + "\" />");
            form.Append("<input name=\"orderTime\" type=\"hidden\" id=\"orderTime\" value=\"" + orderTime + "\" />");
            form.Append("<input name=\"productName\" type=\"hidden\" id=\"productName\" value=\"" + productName + "\" />");
            form.Append("<input name=\"productNum\" type=\"hidden\" id=\"productNum\" value=\"" + productNum + "\" />");
            form.Append("<input name=\"productId\" type=\"hidden\" id=\"productId\"  value=\"" + productId + "\" />");
            form.Append("<input name=\"productDesc\" type=\"hidden\" id=\"productDesc\" value=\"" + prdDesc + "\" />");
            form.Append("<input name=\"ext1\" type=\"hidden\" id=\"ext1\"  value=\"" + ext1 + "\" />");
            form.Append("<input name=\"ext2\" type=\"hidden\" id=\"ext2\"  value=\"" + ext2 + "\" />");
            form.Append("<input name=\"payType\" type=\"hidden\" id=\"payType\" value=\"" + payType + "\" />");

            form.Append("<input name=\"redoFlag\" type=\"hidden\" id=\"redoFlag\" value=\"" + redoFlag + "\" />");
            // Kept in step with the signature, which also skips pid when it is empty.
            if (!pid.IsNullOrEmpty())
            {
                form.Append("<input name=\"pid\" type=\"hidden\" id=\"pid\"  value=\"" + pid + "\" />");
            }
            form.Append("</form>");
            // The inline script submits the form as soon as the browser parses it, so the member
            // reaches the gateway without clicking anything.
            form.Append("<script>");
            form.Append("document.kqPay.submit()");
            form.Append("</script>");
            
            return form.ToString();
        }

        /**
         *功能：生成签名原串
         * 参数：returnStr:返回参数;paramId:参数名;paramValue:参数值
         * 返回:原串字符串
        */

        public string appendParam(string returnStr, string paramId, string paramValue)
        {
            // Builds the name=value&name=value string one pair at a time; an empty value leaves
            // returnStr unchanged, and only the first non-empty pair is added without a leading
            // '&'. E.g. ("", "a", "1") gives "a=1", and then ("a=1", "b", "") stays "a=1".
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
    }
}
