/*
 * Builds the page that starts a card payment for the order or account recharge described in the
 * session, and sends the shopper's browser on to the payment gateway. Page_Load reads the
 * session's order message and loads the matching order and payment-method records into fields.
 * Render then calls createPayment, which computes the fee-inclusive amount, registers a pay-notify
 * record, and emits a self-submitting HTML form carrying two Base64-encoded XML requests with MD5
 * check values. The session's order message is removed on every render, so it is used only once.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using System.Text;

namespace Shop.UI.payment
{
    public class IPSPay : memberBasePage
    {
        protected HtmlForm form1;
        /// <summary>
        /// Starts as the session's grossAmount; createPayment overwrites it with the fee-inclusive
        /// total that is sent to the gateway.
        /// </summary>
        private decimal dAmount;
        private Hashtable orderMessage;
        private string strPaymentID = string.Empty;
        private string strOrderID = string.Empty;
        private string strMemberID = string.Empty;
        /// <summary>
        /// True for an order payment and false for a recharge; createPayment uses it to choose the
        /// amount source and the product text.
        /// </summary>
        private bool isOrder = true;
        private Shop.BLL.PaymentBLL payBLL = new Shop.BLL.PaymentBLL();
        /// <summary>
        /// Filled by Page_Load from the payment-method record; createPayment reads the merchant
        /// code, MD5 key, currency and fee percentage from it.
        /// </summary>
        private Shop.Model.Payment payObj = new Shop.Model.Payment();
        private Shop.BLL.OrderPayDelViewBLL orderBLL = new Shop.BLL.OrderPayDelViewBLL();
        /// <summary>
        /// Filled by Page_Load from the order record; it supplies the order total and the shipping
        /// fields of the fraud-check request.
        /// </summary>
        private Shop.Model.OrderPayDelView orderObj = new Shop.Model.OrderPayDelView();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Without an order message there is nothing to pay, so the shopper is sent back to
                // the member centre.
                if (Session["orderMessage"] == null)
                {
                    Response.Redirect("~/memberCenter.aspx");
                }
                orderMessage = (Hashtable)Session["orderMessage"];
                dAmount = (decimal)orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();
                strMemberID = Session["memberID"].ToString();
                // Single quotes in the ID are doubled before it is embedded in the quoted filter
                // string.
                orderBLL.Find(orderObj, "orderID='" + strOrderID.Replace("'", "''") + "'");
                isOrder = (bool)orderMessage["isOrder"];
                payBLL.Find(payObj, "paymentID='" + strPaymentID.Replace("'", "''") + "'");
            }
            catch (Exception)
            {
                // Any missing session key or failed cast lands here, and ending the response stops
                // Render from running.
                Response.Write("sorry ,system error,please try again later.");
                Response.End();
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string strHtml = string.Empty;
            // createPayment returns an empty string only when the pay-notify record could not be
            // written.
            strHtml = createPayment();
            // Removing the message before output means a reload reaches Page_Load without it and
            // is redirected.
            Session.Remove("orderMessage");
            if (strHtml != "")
            {
                writer.Write(strHtml);
                return;
            }
            // Reached only when createPayment returned an empty string, so the shopper gets a
            // failure message instead of the gateway form.
            Response.Write("支付失败，管理员会尽快处理!");
        }


        private string createPayment()
        {
            string Version = "2.0.0";        //支付应用版本

            // 店铺号(商户号) 随机分配的15位数字，来源于环迅账号申请邮件附件xml或是环迅注册邮件。
            string MerchantCode = payObj.ParterID;
            // 密匙（manage） 自定义8位以上任意字符或数字
            string Md5key = payObj.PrivateKey;
            // 环迅网关地址
            string Surl = "";

            Surl = "https://pay.ips.com.cn/icpay/standard/payment.aspx";

            // 订单时间
            string MerchantTransactionTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            // 本次交易日期 
            string txr_date = DateTime.Now.ToString("yyyyMMdd");
            // 订单详情中的时间
            string curr = DateTime.Now.ToString("HHmmss") + commonFunction.BuildRandomStr(4);

            // The merchant order number joins the partner ID, the 8-digit date, the 6-digit time
            // and the BuildRandomStr(4) result, and it is also the key passed to writePayNotify.
            string pMerchantOrderNum = payObj.ParterID + txr_date + curr;
            // 显示语言：CN-简体中文、TW-繁体中文、EN-英文、JP-日语、KO-韩语
            string pLanguage = "EN";
            // 交易币种 RMB :人民币 DOLLAR:美元 
            string pOrderCurrency = payObj.PayCurrency;

            //顾客支付的金额
            string pOrderAmount = string.Empty;
            //显示金额=卖家设置的商品价格
            string pDisplayAmount = string.Empty;
            // 商品名称
            string pProductName = string.Empty;
            // 商品说明
            string pProductDescription = string.Empty;
            if (isOrder)
            {
                // For orders the total comes from the stored order record, not the session, plus
                // PayFee as a percentage: if 1 + PayFee / 100 is 1.05, a gross amount of 80
                // becomes 84.
                dAmount = orderObj.GrossAmount * (decimal)(1 + payObj.PayFee / 100);
                pProductName = "Order ID:" + pMerchantOrderNum;
                pProductDescription = "Order ID:" + strOrderID;
            }
            else
            {
                // For recharges there is no order total, so the session amount gets the same
                // percentage fee.
                dAmount = dAmount * (decimal)(1 + payObj.PayFee / 100);
                pProductName = "Recharge-" + strMemberID;
                pProductDescription = "Recharge-" + strMemberID + "：" + strOrderID;
            }
            // The amount is formatted with two decimals: 84 becomes "84.00" and 12.3456 becomes
            // "12.35"; the displayed amount is the same string.
            pOrderAmount = dAmount.ToString("0.00");
            pDisplayAmount = pOrderAmount;


            // 用户自定义内容  
            string pAttach = string.Empty;

            //前台跳转链接 
            string p_Url = Application["siteURL"] + "/payReturn/ISPay_Return.aspx";
            // The success return page is the only return URL given; the fail, error and
            // server-to-server URLs stay empty.
            string pSuccessReturnUrl = p_Url;

            // The pending payment is recorded under the merchant order number before the form is
            // built; if that fails, no form is produced.
            if (!commonFunction.writePayNotify(pMerchantOrderNum, strPaymentID, strMemberID, strOrderID, isOrder))
            {
                return "";
            }

            string pFailReturnUrl = string.Empty;

            // 支付错误返回URL 配置您的URL+请接收环迅通知的方法名.aspx          
            string pErrorReturnUrl = string.Empty;

            //支付结果后台通知地址接口(S2S)
            string pS2SReturnUrl = "";
            // Every value is wrapped in CDATA, so characters such as & or < in product names do
            // not break the XML.
            string sendXML = @"<?xml version=""1.0"" encoding=""UTF-8""?><IPSReqRoot><ICPay><Version><![CDATA[" + Version + @"]]></Version>"
                + @"<StandardPaymentReq><pMerchantOrderNum><![CDATA[" + pMerchantOrderNum + @"]]></pMerchantOrderNum>"
                + @"<pOrderAmount><![CDATA[" + pOrderAmount + @"]]></pOrderAmount>"
                + @"<pDisplayAmount><![CDATA[" + pDisplayAmount + @"]]></pDisplayAmount>"
                + @"<pMerchantTransactionTime><![CDATA[" + MerchantTransactionTime + @"]]></pMerchantTransactionTime>"
                + @"<pOrderCurrency><![CDATA[" + pOrderCurrency + @"]]></pOrderCurrency>"
                + @"<pLanguage><![CDATA[" + pLanguage + @"]]></pLanguage>"
                + @"<pSuccessReturnUrl><![CDATA[" + pSuccessReturnUrl + @"]]></pSuccessReturnUrl>"
                + @"<pFailReturnUrl><![CDATA[" + pFailReturnUrl + @"]]></pFailReturnUrl>"
                + @"<pErrorReturnUrl><![CDATA[" + pErrorReturnUrl + @"]]></pErrorReturnUrl>"
                + @"<pS2SReturnUrl><![CDATA[" + pS2SReturnUrl + @"]]></pS2SReturnUrl>"
                + @"<pResType><![CDATA[1]]></pResType>"
                + @"<pResHashArithmetic><![CDATA[12]]></pResHashArithmetic>"
                + @"<pProductName><![CDATA[" + pProductName + @"]]></pProductName>"
                + @"<pProductDescription><![CDATA[" + pProductDescription + @"]]></pProductDescription>"
                + @"<pAttach><![CDATA[" + pAttach + @"]]></pAttach>"
                + @"<pEnableFraudGuard><![CDATA[" + 1 + @"]]></pEnableFraudGuard>"
                + @"</StandardPaymentReq></ICPay></IPSReqRoot>";

            // 请求xml内容
            Byte[] sendXMLByte = System.Text.Encoding.UTF8.GetBytes(sendXML);
            // The request travels as Base64 of its UTF-8 bytes, while its check value is the
            // lower-case hex MD5 of the raw XML text with the merchant key appended.
            string _sendXMLEncode = Convert.ToBase64String(sendXMLByte);
            // 请求xml加校验
            string _sendXMLMd5 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sendXML + Md5key, "MD5").ToLower();

            string txt_pAFS_Req = "";
            string txt_pAFS_Req_Md5hash = "";

            string pAccID = "";				//账户号(风险管理产品使用)
            string pAccEMail = "";			//账户Email(风险管理产品使用)
            string pAccLoginIP = "";		//最后登陆IP(风险管理产品使用)
            string pAccRegisterIP = "";	//账户注册IP(风险管理产品使用)
            string pAccLoginDate = "";		//最后登陆日期(风险管理产品使用)
            string pAccRegisterDate = "";	//账户注册日期(风险管理产品使用)
            string pAccRegisterDevice = "";//账户注册设备(风险管理产品使用)
            string pAccLoginDevice = "";		//账户登陆设备(风险管理产品使用)

            string pProductType = "";		//商品类型(风险管理产品使用)
            string pProductData1 = "";		//商品详细信息(风险管理产品使用)
            string pProductData2 = "";		//商品详细信息(风险管理产品使用)
            string pProductData3 = "";		//商品详细信息(风险管理产品使用)
            string pProductData4 = "";		//商品详细信息(风险管理产品使用)
            string pProductData5 = "";		//商品详细信息(风险管理产品使用)
            string pProductData6 = "";		//商品详细信息(风险管理产品使用)
            Shop.BLL.SenderInfoBLL siBLL = new SenderInfoBLL();
            Shop.Model.SenderInfo siObj = new Shop.Model.SenderInfo();
            siBLL.Find(siObj, "isDefault=1");
            string strfirstname = orderObj.FirstName;     //名
            string strmiddlename = orderObj.MiddleName;   //中间名
            string strlastname = orderObj.LastName;       //姓
            string straddress = orderObj.Address;         //地址               
            string strcity = orderObj.City;               //城市
            string strstate = orderObj.State;             //地区
            string strcountry = orderObj.Country;       //国家
            string strzip = orderObj.Zip;                 //邮编 
            string stremail = orderObj.EMail;             //email
            string strphone = orderObj.Phone;             //phone 

            string sBillfirestname = string.Empty;
            string sBillmiddlename = string.Empty;
            string sBilllastname = string.Empty;
            string sBillAddress = string.Empty;
            string sBillcity = string.Empty;
            string sBillstate = string.Empty;
            string sBillcountry = string.Empty;
            string sBillzip = string.Empty;
            string sBillemail = string.Empty;
            string sBillphone = string.Empty;
            // Billing fields are copied from the shipping address only when the session flag is
            // true; otherwise the fraud-check request carries them empty.
            if (Session["copyShippingAddress"] != null && (bool)Session["copyShippingAddress"])
            {
                sBillfirestname = orderObj.FirstName;
                sBillmiddlename = orderObj.MiddleName;
                sBilllastname = orderObj.LastName;
                sBillAddress = orderObj.Address;
                sBillcity = orderObj.City;
                sBillstate = orderObj.State;
                sBillcountry = orderObj.Country;
                sBillzip = orderObj.Zip;
                sBillemail = orderObj.EMail;
                sBillphone = orderObj.Phone;
            }

            string pVersion = "1.0.0";
            string pItemType = "1";
            // The fraud-check request reuses pProductName and takes its shipping fields from the
            // order record; the account and product-detail fields are sent empty.
            txt_pAFS_Req = @"<?xml version=""1.0"" encoding=""UTF-8""?><IPSReqRoot><AFS><Version><![CDATA[" + pVersion + @"]]></Version>"
                + @"<cBasicParameters><pCheckRuleBaseID><![CDATA[" + pItemType + @"]]></pCheckRuleBaseID></cBasicParameters>"
                + @"<StandardPaymentReq><cBillParameters>"
                + @"<pBillFName><![CDATA[" + sBillfirestname + @"]]></pBillFName>"
                + @"<pBillMName><![CDATA[" + sBillmiddlename + @"]]></pBillMName>"
                + @"<pBillLName><![CDATA[" + sBilllastname + @"]]></pBillLName>"
                + @"<pBillStreet><![CDATA[" + sBillAddress + @"]]></pBillStreet>"
                + @"<pBillCity><![CDATA[" + sBillcity + @"]]></pBillCity>"
                + @"<pBillState><![CDATA[" + sBillstate + @"]]></pBillState>"
                + @"<pBillCountry><![CDATA[" + sBillcountry + @"]]></pBillCountry>"
                + @"<pBillZIP><![CDATA[" + sBillzip + @"]]></pBillZIP>"
                + @"<pBillEmail><![CDATA[" + sBillemail + @"]]></pBillEmail>"
                + @"<pBillPhone><![CDATA[" + sBillphone + @"]]></pBillPhone>"
                + @"</cBillParameters><cShipParameters>"
                + @"<pShipFName><![CDATA[" + strfirstname + @"]]></pShipFName>"
                + @"<pShipMName><![CDATA[" + strmiddlename + @"]]></pShipMName>"
                + @"<pShipLName><![CDATA[" + strlastname + @"]]></pShipLName>"
                + @"<pShipStreet><![CDATA[" + straddress + @"]]></pShipStreet>"
                + @"<pShipCity><![CDATA[" + strcity + @"]]></pShipCity>"
                + @"<pShipState><![CDATA[" + strstate + @"]]></pShipState>"
                + @"<pShipCountry><![CDATA[" + strcountry + @"]]></pShipCountry>"
                + @"<pShipZIP><![CDATA[" + strzip + @"]]></pShipZIP>"
                + @"<pShipEmail><![CDATA[" + stremail + @"]]></pShipEmail>"
                + @"<pShipPhone><![CDATA[" + strphone + @"]]></pShipPhone>"
                + @"</cShipParameters><cProductParameters>"
                + @"<pProductType><![CDATA[" + pProductType + @"]]></pProductType>"
                + @"<pProductName><![CDATA[" + pProductName + @"]]></pProductName>"
                + @"<pProductData1><![CDATA[" + pProductData1 + @"]]></pProductData1>"
                + @"<pProductData2><![CDATA[" + pProductData2 + @"]]></pProductData2>"
                + @"<pProductData3><![CDATA[" + pProductData3 + @"]]></pProductData3>"
                + @"<pProductData4><![CDATA[" + pProductData4 + @"]]></pProductData4>"
                + @"<pProductData5><![CDATA[" + pProductData5 + @"]]></pProductData5>"
                + @"<pProductData6><![CDATA[" + pProductData6 + @"]]></pProductData6>"
                + @"</cProductParameters><cAccountParameters>"
                + @"<pAccID><![CDATA[" + pAccID + @"]]></pAccID>"
                + @"<pAccEMail><![CDATA[" + pAccEMail + @"]]></pAccEMail>"
                + @"<pAccRegisterIP><![CDATA[" + pAccRegisterIP + @"]]></pAccRegisterIP>"
                + @"<pAccLoginIP><![CDATA[" + pAccLoginIP + @"]]></pAccLoginIP>"
                + @"<pAccRegisterDate><![CDATA[" + pAccRegisterDate + @"]]></pAccRegisterDate>"
                + @"<pAccLoginDate><![CDATA[" + pAccLoginDate + @"]]></pAccLoginDate>"
                + @"<pAccRegisterDevice><![CDATA[" + pAccRegisterDevice + @"]]></pAccRegisterDevice>"
                + @"<pAccLoginDevice><![CDATA[" + pAccLoginDevice + @"]]></pAccLoginDevice>"
                + @"</cAccountParameters></StandardPaymentReq></AFS></IPSReqRoot>";

            Byte[] sendXMLByte1 = System.Text.Encoding.UTF8.GetBytes(txt_pAFS_Req);
            // The hash must be taken before the next line replaces the variable with its Base64
            // form, because it covers the raw XML plus the key.
            txt_pAFS_Req_Md5hash = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txt_pAFS_Req + Md5key, "MD5").ToLower();
            txt_pAFS_Req = Convert.ToBase64String(sendXMLByte1);

            StringBuilder strHtml = new StringBuilder();

            // Every value goes into a hidden input of a form that posts to the gateway address.
            strHtml.Append(@"<form name=""sendOrder"" id=""sendOrder"" method=""post"" action=""" + Surl + @""">");
            strHtml.Append(@"<input type=""hidden"" name=""pMerchantCode"" value=""" + MerchantCode + @""">");
            strHtml.Append(@"<input type=""hidden"" name=""pICPayReq"" value=""" + _sendXMLEncode + @""">");
            strHtml.Append(@"<input type=""hidden"" name=""pICPayReqHashValue"" value=""" + _sendXMLMd5 + @""">");
            strHtml.Append(@"<input type=""hidden"" name=""pAFSReq"" value=""" + txt_pAFS_Req + @""">");
            strHtml.Append(@"<input type=""hidden"" name=""pAFSReqHashValue"" value=""" + txt_pAFS_Req_Md5hash + @""">");

            strHtml.Append(@"</form>");
            // The script submits the form 100 ms after the page loads, so the shopper moves to the
            // gateway without clicking.
            strHtml.Append(@"<script language=""javascript"">setTimeout(""document.getElementById('sendOrder').submit();"",100);</script>");
            return strHtml.ToString();
        }
    }
}
