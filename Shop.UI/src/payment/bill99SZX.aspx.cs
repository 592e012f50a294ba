/*
 * Starts a card payment at the gateway for an order or top-up held in the session as orderMessage.
 * Page_Load only loads the session data, order and payment configuration; Render then calls
 * createPayment, removes orderMessage and writes the returned form instead of the page's normal
 * output. createPayment makes a gateway order number, records it with writePayNotify, converts the
 * amount with fee to hundredths, URL-encodes the text fields and signs the fields in a fixed order
 * with appendParam and MD5. bill99SZXNotify later rebuilds a signature over the gateway's
 * notification with the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shop.UI.payment
{
   
    public partial class bill99SZX : memberBasePage
    {

        /// <summary>
        /// State set by Page_Load and read by createPayment; isOrder tells an order payment (true)
        /// from a top-up.
        /// </summary>
        decimal dAmount;
        System.Collections.Hashtable orderMessage;
        
        string strPaymentID = string.Empty;
        string strMemberID = string.Empty;
        string strOrderID = string.Empty;
        bool isOrder = true;//判断订单还是充值

        Shop.BLL.PaymentBLL payBLL = new Shop.BLL.PaymentBLL();
        Shop.Model.Payment payObj = new Shop.Model.Payment();
        Shop.BLL.OrderPayDelViewBLL orderBLL = new Shop.BLL.OrderPayDelViewBLL();
        Shop.Model.OrderPayDelView orderObj = new Shop.Model.OrderPayDelView();


        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // With no pending payment in the session the member is sent back to the member
                // center.
                if (Session["orderMessage"] == null) { Response.Redirect("~/memberCenter.aspx"); }

                orderMessage = (System.Collections.Hashtable)Session["orderMessage"];
                dAmount = (decimal)orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();
                strMemberID = Session["memberID"].ToString();
                orderBLL.Find(orderObj, "orderID='" + strOrderID + "'");
                isOrder = (bool)orderMessage["isOrder"];
                // Find fills payObj, whose ParterID, PrivateKey and PayFee createPayment reads.
                payBLL.Find(payObj, "paymentID='" + strPaymentID + "'");

            }
            catch (Exception) { Response.Write("sorry ,system error,please try again later."); Response.End(); }
        }

        /// <summary>
        /// Render is overridden so the response holds only the generated form, without calling
        /// base.Render; an empty result means writePayNotify failed, and a text message is written
        /// instead.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string strContent = string.Empty;
            strContent = createPayment();
            // orderMessage is removed after createPayment whatever its outcome, so the same
            // message cannot start a second payment.
            Session.Remove("orderMessage");
            if (strContent != "")
            {
                writer.Write(strContent);
                return;
            }

            Response.Write("支付失败，管理员会尽快处理!");

        }

        private string createPayment()
        {

            string strPartnerID = payObj.ParterID;
            string strKey = payObj.PrivateKey;

            //下面参数是固定不变
            string inputCharset = "1"; // 	 编码类型 1代表UTF-8; 2代表GBK; 3代表gb2312
            string bgUrl = Application["siteURL"] + "/payNotify/bill99SZXNotify.aspx";//	接受支付结果的后台地址
            string pageUrl = "";//接受支付结果的页面地址
            string version = "v2.0";//	 网关版本 固定值：v2.0
            string language = "1";// 网关页面显示语言种类 1代表中文显示
            string signType = "1";// 签名类型 固定值：1代表MD5签名
            string payerName = strMemberID;// 	[非空]		 支付人姓名 不能为空
            string payerContactType = "1";//	 支付人联系类型 1 代表Email
            string payerContact = "";//	 支付人联系方式 与payerContactType设置对应

            string orderId = string.Empty;//
            string orderAmount = string.Empty;

            string payType = "00";//00：组合支付（网关支持的所有支付方式）
            //01：储蓄卡网关支付。
            // 03：信用卡网关支付。

            string fullAmountFlag = "0";//设置是否全额支付 当payType为00组合支付时使用
            //fullAmountFlag=1：统一下单全额支付模式。即订单不可拆分，必须全额支付。
            //fullAmountFlag=0：统一下单部分支付模式。（当前快钱系统暂不支持）

            string orderTime = DateTime.Now.ToString("yyyyMMddHHmmss");// 商户发起交易时间 订单的提交时间，格式：yyyyMMddHHmmss

            string productName = string.Empty;//    商品名称(organize的namespace)	 订单对应的商品名称

            string productNum = "1";// 	商品数量	 订单对应的商品数量 固定值：1

            string productId = "";// 	 商品代码(merchant_id)	 订单对应的商品代码 固定值：空


            string productDesc = string.Empty;// 	 商品描述(merchant的display_name)	 订单对应的商品描述


            // 扩展字段1 在支付结束后原样返回给商户
            string ext1 = "扩展字段1";

            // 扩展字段2 在支付结束后原样返回给商户
            string ext2 = "扩展字段2";


            // The gateway order number is ParterID, fourteen date and time digits and four
            // characters from BuildRandomStr; bill99SZXNotify later finds the notify record by
            // this number.
            orderId = payObj.ParterID + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + commonFunction.BuildRandomStr(4);
            orderAmount = string.Empty;
            if (isOrder)
            {

                dAmount = orderObj.GrossAmount * (decimal)(1 + (payObj.PayFee / 100));
                // orderAmount is the fee-inclusive amount in hundredths, rounded to a whole number
                // by ToString("0"); e.g. GrossAmount 100 with a factor of 1.025 gives 102.5, sent
                // as 10250.
                orderAmount = (dAmount * 100).ToString("0");
                productName = "订单号：" + orderId;
                productDesc = "订单号：" + strOrderID;
            }
            else
            {
                // Top-ups use the session amount with the same fee factor.
                dAmount = dAmount * (decimal)(1 + (payObj.PayFee / 100));
                orderAmount = (dAmount * 100).ToString("0");
                productName = "账户充值-" + strMemberID;
                productDesc = "账户充值-" + strMemberID + "：" + strOrderID;
            }

            // 对支付人姓名进行URLEncode
            payerName = System.Web.HttpUtility.UrlEncode(payerName, System.Text.Encoding.GetEncoding("UTF-8")).ToUpper();

            //对商品名称进行URLEncode
            productName = System.Web.HttpUtility.UrlEncode(productName, System.Text.Encoding.GetEncoding("UTF-8")).ToUpper();

            // 对商品描述URLEncode
            productDesc = System.Web.HttpUtility.UrlEncode(productDesc, System.Text.Encoding.GetEncoding("UTF-8")).ToUpper();

            ext1 = System.Web.HttpUtility.UrlEncode(ext1, System.Text.Encoding.GetEncoding("UTF-8")).ToUpper();

            ext2 = System.Web.HttpUtility.UrlEncode(ext2, System.Text.Encoding.GetEncoding("UTF-8")).ToUpper();

            //检查参数合法性

            if (!commonFunction.writePayNotify(orderId, strPaymentID, strMemberID, strOrderID,isOrder)) { return ""; }

            //生成md5摘要
            string signMsgVal = "";
            // Empty values such as pageUrl, payerContact and productId are left out of the signed
            // string by appendParam, although the form still posts them empty.
            signMsgVal = appendParam(signMsgVal, "inputCharset", inputCharset);
            signMsgVal = appendParam(signMsgVal, "bgUrl", bgUrl);
            signMsgVal = appendParam(signMsgVal, "pageUrl", pageUrl);
            signMsgVal = appendParam(signMsgVal, "version", version);
            signMsgVal = appendParam(signMsgVal, "language", language);
            signMsgVal = appendParam(signMsgVal, "signType", signType);
            signMsgVal = appendParam(signMsgVal, "merchantAcctId", strPartnerID);
            signMsgVal = appendParam(signMsgVal, "payerName", payerName);
            signMsgVal = appendParam(signMsgVal, "payerContactType", payerContactType);
            signMsgVal = appendParam(signMsgVal, "payerContact", payerContact);
            signMsgVal = appendParam(signMsgVal, "orderId", orderId);
            signMsgVal = appendParam(signMsgVal, "orderAmount", orderAmount);
            signMsgVal = appendParam(signMsgVal, "payType", payType);
            signMsgVal = appendParam(signMsgVal, "fullAmountFlag", fullAmountFlag);
            signMsgVal = appendParam(signMsgVal, "orderTime", orderTime);
            signMsgVal = appendParam(signMsgVal, "productName", productName);
            signMsgVal = appendParam(signMsgVal, "productNum", productNum);
            signMsgVal = appendParam(signMsgVal, "productId", productId);
            signMsgVal = appendParam(signMsgVal, "productDesc", productDesc);
            signMsgVal = appendParam(signMsgVal, "ext1", ext1);
            signMsgVal = appendParam(signMsgVal, "ext2", ext2);

            // The key goes last as a key= pair and is never posted in the form, so the signed text
            // ends with ext2 and then the key.
            signMsgVal = appendParam(signMsgVal, "key", strKey);
            // The digest is upper-cased before it is posted as signMsg.
            string strMd5 = AliPayDB.GetMD5(signMsgVal, "utf-8").ToUpper();

            //生成表单
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Every hidden field must carry exactly the value that was signed above; the script at
            // the end submits the form as soon as the page loads.
            sb.Append("<form name=\"kqPay\" method=\"post\" action=\"https://www.99bill.com/szxgateway/recvMerchantInfoAction.htm\"/>");


            sb.Append("<input type=\"hidden\" id=\"inputCharset\" name=\"inputCharset\" value=\"" + inputCharset + "\"/>");
            sb.Append("inputCharset<input type=\"hidden\" id=\"bgUrl\" name=\"bgUrl\" value=\"" + bgUrl + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"pageUrl\" name=\"pageUrl\" value=\"" + pageUrl + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"version\" name=\"version\" value=\"" + version + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"language\" name=\"language\" value=\"" + language + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"signType\" name=\"signType\" value=\"" + signType + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"merchantAcctId\" name=\"merchantAcctId\" value=\"" + strPartnerID + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"payerName\" name=\"payerName\" value=\"" + payerName + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"payerContactType\" name=\"payerContactType\" value=\"" + payerContactType + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"payerContact\" name=\"payerContact\" value=\"" + payerContact + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"orderId\" name=\"orderId\" value=\"" + orderId + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"orderAmount\" name=\"orderAmount\" value=\"" + orderAmount + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"payType\" name=\"payType\" value=\"" + payType + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"fullAmountFlag\" name=\"fullAmountFlag\" value=\"" + fullAmountFlag + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"orderTime\" name=\"orderTime\" value=\"" + orderTime + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"productName\" name=\"productName\" value=\"" + productName + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"productNum\" name=\"productNum\" value=\"" + productNum + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"productId\" name=\"productId\" value=\"" + productId + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"productDesc\" name=\"productDesc\" value=\"" + productDesc + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"ext1\" name=\"ext1\" value=\"" + ext1 + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"ext2\" name=\"ext2\" value=\"" + ext2 + "\"/>");
            sb.Append("<input type=\"hidden\" id=\"signMsg\" name=\"signMsg\" value=\"" + strMd5 + "\"/>");
            sb.Append("</form>");
            sb.Append("<script>");
            sb.Append("document.kqPay.submit()");
            sb.Append("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Adds paramId=paramValue with a leading &amp; unless returnStr is still empty, and skips
        /// empty values; e.g. ("", "version", "v2.0") returns "version=v2.0", and an empty value
        /// leaves returnStr unchanged.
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
    }
}
