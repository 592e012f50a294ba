/*
 * Starts a payment at the gateway for an order or account top-up that an earlier page placed in
 * the session as orderMessage. Page_Load reads and removes that message and loads the order and
 * payment configuration. doPayment then creates a unique trade number, records it with
 * writePayNotify, computes the amount including the payment fee, signs the parameters with
 * AliPayIn.CreatUrl and writes a hidden form that the browser submits to the gateway at once. Any
 * exception in Page_Load yields a plain error text.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shop.UI.payment
{
    public partial class alipayIn : memberBasePage
    {
        /// <summary>
        /// Fields filled by Page_Load and read by doPayment; isOrder tells an order payment (true)
        /// from a top-up.
        /// </summary>
        decimal dAmount;
        System.Collections.Hashtable orderMessage;

        string strPaymentID = string.Empty;
        string strOrderID = string.Empty;
        
        bool isOrder = true;

        Shop.Model.Payment payObj = new Shop.Model.Payment();
        string strMemberID = string.Empty;
        Shop.BLL.OrderPayDelViewBLL orderBLL = new Shop.BLL.OrderPayDelViewBLL();
        Shop.Model.OrderPayDelView orderObj = new Shop.Model.OrderPayDelView();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                strMemberID = Session["memberID"].ToString().Trim();

                // With no pending payment in the session the member is sent back to the member
                // center.
                if (Session["orderMessage"] == null) { Response.Redirect("~/memberCenter.aspx"); }

                orderMessage = (System.Collections.Hashtable)Session["orderMessage"];
                // orderMessage must hold grossAmount as a boxed decimal, paymentID, orderID and
                // isOrder as a boxed bool; a missing key or other type throws into the catch
                // below.
                dAmount = (decimal)orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();
               

                orderBLL.Find(orderObj, "orderID='" + strOrderID + "'");
                isOrder = (bool)orderMessage["isOrder"];

                payObj = commonFunction.getPayment(strPaymentID, "");

                // The message is removed before the form is written, so a reload of this page
                // cannot start a second payment for it and leads to the redirect instead.
                Session.Remove("orderMessage");

                doPayment();

            }
            catch (Exception) { Response.Write("sorry ,system error,please try again later."); }
        }
        private void doPayment()
        {
            string strService = "create_direct_pay_by_user";
            string strSeller_email = payObj.PayAccount.Trim();
            string strSign_type = "MD5";//固定
            string strPartner_key = payObj.PrivateKey.Trim();
            string strPartner = payObj.ParterID.Trim();
            string strInput_charset = "utf-8";//固定
            string strShow_url = Application["siteURL"] + "/memberCenter.aspx";
            string strOut_trade_date;//交易日期
            string strOut_trade_time;//交易时间
            string strOut_trade_no;//交易号
            string strSubject;
            string strBody;
            string strTotal_fee;
            string strReturn_url;
            string strNotify_url;
            string[] sPara;
            string strSign;
            //交易号：partner ID + YYYMMDD + 6位流水
            strOut_trade_date = DateTime.Now.ToString("yyyyMMdd");
            // The trade number is ParterID, eight date digits, six time digits and four characters
            // from BuildRandomStr, which makes numbers from the same second differ.
            strOut_trade_time = DateTime.Now.ToString("HHmmss") + commonFunction.BuildRandomStr(4);
            strOut_trade_no = payObj.ParterID + strOut_trade_date + strOut_trade_time;
            strSubject = string.Empty;
            strBody = string.Empty;

            //检查参数合法性

            if (!commonFunction.writePayNotify(strOut_trade_no, strPaymentID, strMemberID, strOrderID, isOrder))
            {
                // If the trade number cannot be recorded no form is written, so no payment starts
                // without a notify record.
                Response.Write("支付失败，管理员会尽快处理!");
                return;
            }
            strNotify_url = Application["siteURL"] + "/payNotify/Alipay_NotifyIn.aspx";
           
            strReturn_url = Application["siteURL"] + "/payReturn/Alipay_ReturnIn.aspx";
            if (isOrder)
            {

                // Orders charge the stored GrossAmount rather than the session amount, times the
                // fee factor; e.g. GrossAmount 100 with a factor of 1.02 gives total_fee 102.00.
                dAmount = orderObj.GrossAmount * (decimal)(1 + (payObj.PayFee / 100));
                strSubject = "订单号：" + strOut_trade_no;
                strBody = "订单号：" + strOrderID;
            }
            else
            {
                // Top-ups use the session amount with the same fee factor.
                dAmount = dAmount * (decimal)(1 + (payObj.PayFee / 100));
                strSubject = "账户充值-" + strMemberID;
                strBody = "账户充值-" + strMemberID + "：" + strOrderID;
            }

            // These twelve pairs are what gets signed, so the form below must post the same
            // values; _input_charset travels in the action URL instead of a hidden field.
            sPara = new string[12] { "service=" + strService,
                                     "partner=" + strPartner ,
                                     "seller_email="+strSeller_email,
                                     "out_trade_no="+strOut_trade_no,
                                      "subject="+strSubject,
                                      "body="+strBody,
                                      "total_fee="+dAmount.ToString("0.00"),
                                      "show_url="+strShow_url,
                                      "payment_type=1",
                                      "notify_url="+strNotify_url,
                                      "return_url="+strReturn_url,
                                      "_input_charset=" + strInput_charset};

            strSign = AliPayIn.CreatUrl(sPara, strInput_charset, strSign_type, strPartner_key);

            // The form is submitted by the script written after it, so the member is taken
            // straight to the gateway.
            Response.Write("<form name='alipaysubmit' method='post' action='https://www.alipay.com/cooperate/gateway.do?_input_charset=utf-8'>");
            Response.Write("<input type='hidden' name='service' value=" + strService + ">");
            Response.Write("<input type='hidden' name='partner' value=" + strPartner + ">");
            Response.Write("<input type='hidden' name='seller_email' value=" + strSeller_email + ">");
            Response.Write("<input type='hidden' name='out_trade_no' value=" + strOut_trade_no + ">");
            Response.Write("<input type='hidden' name='subject' value=" + strSubject + ">");
            Response.Write("<input type='hidden' name='body' value=" + strBody + ">");
            Response.Write("<input type='hidden' name='total_fee' value=" + dAmount.ToString("0.00") + ">");
            Response.Write("<input type='hidden' name='show_url' value=" + strShow_url + ">");
            Response.Write("<input type='hidden' name='return_url' value=" + strReturn_url + ">");
            Response.Write("<input type='hidden' name='notify_url' value=" + strNotify_url + ">");
            Response.Write("<input type='hidden' name='payment_type' value=1>");
            Response.Write("<input type='hidden' name='sign' value=" + strSign + ">");
            Response.Write("<input type='hidden' name='sign_type' value=" + strSign_type + ">");
            Response.Write("</form>");
            Response.Write("<script>");
            Response.Write("document.alipaysubmit.submit()");
            Response.Write("</script>");
        }


    }
}
