/*
 * Builds a payment request for either an order or an account top-up and redirects the browser to
 * the URL produced by MediPayRequest. Page_Load takes the orderMessage hashtable from session and
 * removes it, so a later load without fresh session data is sent to memberCenter.aspx. It reads
 * the amount, payment ID, order ID and payment type from that hashtable. It then loads the Payment
 * settings that supply the merchant number and MD5 key, and generates a merchant order number.
 * That number is recorded with commonFunction.writePayNotify, together with payment, member, order
 * ID and type, before the gateway parameters are set. Any exception ends with a plain error
 * message written to the page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.Model;
using Shop.BLL;
using Shop.UI.tenpayLib;
using Common.Utility;

namespace Shop.UI.payment
{
    public partial class tenpayAS : memberBasePage
    {
        private decimal dAmount;

        private string strPaymentID = string.Empty;
        private string strOrderID = string.Empty;
        private bool isOrder = true;  //当前为订单支付
        private Payment payObj = new Payment();
        private string strMemberID = string.Empty;
        private System.Collections.Hashtable orderMessage;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Session["memberID"] must be set; if it is missing, ToString on null throws and
                // the catch block writes the error text.
                strMemberID = Session["memberID"].ToString().Trim();
                if (Session["orderMessage"] == null)
                    Response.Redirect("~/memberCenter.aspx");

                orderMessage = (System.Collections.Hashtable)Session["orderMessage"];
                Session.Remove("orderMessage");
                // The unboxing cast needs grossAmount stored as a decimal; any other numeric type
                // throws and lands in the catch block.
                dAmount = (decimal)orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();
                isOrder = (bool)orderMessage["isOrder"];
                payObj = commonFunction.getPayment(strPaymentID, "");
                string paraChiID = payObj.ParterID;      //商户号
                string paraSeller = payObj.ParterID;
                string paraSign = payObj.PrivateKey;     //md5 密钥

                string paraNumber;  //订单号
                string paraSubject; //备注信息；
                string paraMemo;
                DateTime time = DateTime.Now;
                string strDate = time.ToString("yyyyMMdd");//获取当前年月日
                string strTime = System.DateTime.Now.ToString("HHmmss") + commonFunction.BuildRandomStr(4);
                // The merchant order number is the partner ID, then yyyyMMdd, then HHmmss, then
                // four characters from BuildRandomStr.
                paraNumber = payObj.ParterID + strDate + strTime;
                paraSubject = string.Empty; //备注信息；
                paraMemo=string.Empty;
                // For an order, the subject is the generated number and the memo carries the shop
                // order ID. For a top-up, both subject and memo name the member ID.
                if (isOrder)
                {
                    paraSubject = paraNumber;
                    paraMemo = "订单号：" + strOrderID;
                }
                else
                {
                    paraSubject = "账户充值-" + strMemberID;
                    paraMemo = "账户充值-" + strMemberID + "：" + strOrderID;
                }

                string paraNotifyUrl = Application["siteURL"] + "/payNotify/tenpayNotifyAS.aspx";
                string paraRecerverUrl = Application["siteURL"] + "/payReturn/tenpayReturnAS.aspx";
                // The generated number is saved before any request is built. If saving fails, the
                // page returns with no output and no redirect.
                if (!commonFunction.writePayNotify(paraNumber, strPaymentID, strMemberID, strOrderID, isOrder))
                    return;  //保存发送url信息失败

                MediPayRequest reqHandler = new MediPayRequest(Context);
                //通讯Key 设置
                reqHandler.setKey(paraSign);

                //初始化(设置网关地址  + 设置参数数组为空)
                reqHandler.init();

                //支付参数设置（密文用到的参数必填， 可参照接口文档）
                reqHandler.setParameter("chnid", paraChiID);//商户号
                reqHandler.setParameter("seller", paraSeller);//商户号
                reqHandler.setParameter("mch_vno", paraNumber); //商户 订单号，用于后面的通知识别
                reqHandler.setParameter("mch_returl", paraNotifyUrl);
                reqHandler.setParameter("show_url", paraRecerverUrl);
                reqHandler.setParameter("mch_name", paraSubject);
                reqHandler.setParameter("mch_desc", paraMemo);
                // The fee percentage is added to the amount. With PayFee 1 and 200.00 due, PayFee
                // / 100 is 0.01, so the amount becomes 200.00 * 1.01 = 202.00.
                dAmount = dAmount * (decimal)(1 + payObj.PayFee / 100);
                // The price is sent as a whole number of hundredths, so 202.00 becomes "20200";
                // format "0" rounds away any smaller fraction.
                string paramoneyYuan = (dAmount * 100).ToString("0");
                reqHandler.setParameter("mch_price", paramoneyYuan); //100表示一块钱；
                reqHandler.setParameter("encode_type", "2");//MD5
                reqHandler.setParameter("transport_desc", "EMS快递");
                reqHandler.setParameter("transport_fee", "0");
                reqHandler.setParameter("need_buyerinfo", "1");
                reqHandler.setParameter("mch_type", "2");
                reqHandler.setParameter("attach", "");
                //请求的URL
                string reqUrl = reqHandler.getRequestURL();
                Response.Redirect(reqUrl);
            }
            catch (Exception)
            {
                Response.Write("sorry ,system error,please try again later.");
            }
        }
    }
}
