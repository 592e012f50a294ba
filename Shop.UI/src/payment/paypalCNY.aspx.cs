/*
 * Sends a member's payment to PayPal in CNY by writing an auto-submitting form in place of the
 * page. Page_Load pulls the gross amount, payment ID, order ID and order/top-up flag from the
 * orderMessage hashtable in session and loads the matching Payment row, whose PayAccount fills the
 * business field. Render then writes only what createPayment returns, and createPayment also
 * inserts a PayNotify row. A timestamp ID ties the two: it is posted as invoice and stored as
 * TransID, next to the member ID that is posted as custom.
 */
using System;

using System.Text;
using Common.Utility;
using Shop.BLL;
using Shop.Model;
using System.Collections;

namespace Shop.UI.payment
{
    public partial class paypalCNY : memberBasePage
    {
        string strPaymentID = string.Empty;
        string strOrderID = string.Empty;
        bool isOrder = true;//订单或充值

        private PaymentBLL payBLL = new PaymentBLL();
        private Payment payObj = new Payment();

        private decimal dAmount;
        Hashtable orderMessage;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (Session["orderMessage"] == null)
                {
                    Response.Redirect("~/memberCenter.aspx");
                }
                orderMessage = (Hashtable)Session["orderMessage"];
                // The hashtable must hold a boxed decimal, a boxed bool and non-null IDs; a
                // missing key or a wrong type throws, and the catch writes a plain error and ends
                // the response.
                dAmount = (decimal)this.orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();
                isOrder = (bool)orderMessage["isOrder"];


                // Fills payObj from the payment row whose ID matches; its PayAccount becomes the
                // PayPal business account below.
                this.payBLL.Find(payObj, "paymentID='" + strPaymentID + "'");
            }
            catch (Exception)
            {
                Response.Write("sorry ,system error,please try again later.");
                Response.End();
            }
        }
        /// <summary>
        /// Replaces normal page rendering, so nothing from the page template reaches the browser;
        /// each render also records a new PayNotify row through createPayment.
        /// </summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            string strContent = string.Empty;
            strContent = createPayment();

            writer.Write(strContent);
        }

        private string createPayment()
        {
            string strCurrencyType = string.Empty;
            string strCallBackURL = string.Empty;
            string strNotifyURL = string.Empty;
            string strCancelURL = string.Empty;
            string strCustom = string.Empty;

            strCurrencyType = "CNY";
            strCallBackURL = Application["siteURL"] + "/paySuccess.aspx";
            strNotifyURL = Application["siteURL"] + "/payNotify/payPalCNYNotify.aspx";
            strCancelURL = Application["siteURL"] + "/goPayment.aspx";
            strCustom = Session["MemberID"].ToString();
            // Seventeen digits: two-digit year, month, day, hour, minute and second, then five
            // fractional-second digits; used as both invoice and TransID.
            string strTransID = DateTime.Now.ToString("yyMMddHHmmssfffff");

            StringBuilder sbPayment = new StringBuilder();

            sbPayment.Append("<div><img src=\"images/loading.gif\" alt=\"处理中...\" />处理中...</div>");
           
            sbPayment.Append("<form id='form1' action=\"https://www.paypal.com/cn/cgi-bin/webscr\" method=\"post\">");

            sbPayment.Append("<input type=\"hidden\" name=\"cmd\" value=\"_xclick\">");

            
            sbPayment.Append("<input type=\"hidden\" name=\"business\" value=\"" + payObj.PayAccount + "\">");

            sbPayment.Append("<input type=\"hidden\" name=\"return\" value=\"" + strCallBackURL + "\">");
            sbPayment.Append("<input type=\"hidden\" name=\"notify_url\" value=\"" + strNotifyURL + "\">");

            sbPayment.Append("<input type=\"hidden\" name=\"item_name\" value=\"" + Application["siteName"] + "的订单\">");
            // Formatted with two decimals, so 12.5 is sent as 12.50.
            sbPayment.Append("<input type=\"hidden\" name=\"amount\" value=\"" + dAmount.ToString("0.00") + "\">");
            sbPayment.Append("<input type=\"hidden\" name=\"charset\" value=\"utf-8\">");

           

            sbPayment.Append("<input type=\"hidden\" name=\"custom\" value=\"" + strCustom + "\" />");
            sbPayment.Append("<input type=\"hidden\" name=\"invoice\" value=\"" + strTransID + "\" />");

            sbPayment.Append("<input type=\"hidden\" name=\"cancel_return\" value=\"" + strCancelURL + "\">");
            sbPayment.Append("<input type=\"hidden\" name=\"no_note\" value=\"0\">");
            sbPayment.Append("<input type=\"hidden\" name=\"currency_code\" value=\"" + strCurrencyType + "\">");

            sbPayment.Append("</form> ");
            // Submits the form as soon as the browser parses it, so the member goes straight to
            // PayPal and sees only the loading notice.
            sbPayment.Append("<script>form1.submit();</script>");


            // Records the pending transaction with member, order, payment and order/top-up flag
            // before the HTML is returned, under the same TransID that is posted as invoice.
            PayNotifyBLL payNotifyBLL = new PayNotifyBLL();
            PayNotify payNotifyObj = new PayNotify();
            payNotifyObj.MemberID = strCustom;
            payNotifyObj.OrderID = strOrderID;
            payNotifyObj.IsOrder = isOrder;
            payNotifyObj.TransDate = DateTime.Now;
            payNotifyObj.TransID = strTransID;
            payNotifyObj.PaymentID = strPaymentID;
            payNotifyObj.DealFunction = "";

            payNotifyBLL.Insert(payNotifyObj);
            return sbPayment.ToString();

        }
    }
}
