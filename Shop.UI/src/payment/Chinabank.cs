/*
 * Turns the order summary that checkout leaves in session into a form that posts a payment request
 * to the bank gateway and submits itself. Page_Load reads the summary, the order view and the
 * payment method, removes the summary so a reload finds none and goes to the member center, then
 * calls createPayment. createPayment builds the gateway order number and the amount with fee, and
 * signs them with MD5. It records the pending payment with writePayNotify and writes the form only
 * if that succeeds.
 */
using System;
using System.Collections;
using System.Text;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.payment
{
    public class chinabank : memberBasePage
    {
        protected HtmlForm form1;

        private decimal dAmount;
        private string strPaymentID = string.Empty;
        private string strOrderID = string.Empty;
        private bool isOrder = true;
        private string strMemberID = string.Empty;
        /// <summary>
        /// Session entry holding grossAmount (decimal), paymentID, orderID and isOrder (bool), read
        /// once and removed in Page_Load.
        /// </summary>
        private Hashtable orderMessage;
        private Shop.Model.Payment payObj = new Shop.Model.Payment();
        private OrderPayDelViewBLL orderBLL = new OrderPayDelViewBLL();
        private OrderPayDelView orderObj = new OrderPayDelView();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing memberID makes ToString throw, and the catch below sends the user to
                // the member center, as it does for a failed cast or lookup.
                strMemberID = Session["memberID"].ToString().Trim();
                if (Session["orderMessage"] == null)
                {
                    Response.Redirect("~/memberCenter.aspx");
                }
                orderMessage = (Hashtable)Session["orderMessage"];
                // Unboxing cast: the stored value must be a boxed decimal; an int or double there
                // throws InvalidCastException.
                dAmount = (decimal)orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();
                orderBLL.Find(orderObj, "orderID='" + strOrderID + "'");
                isOrder = (bool)orderMessage["isOrder"];
                payObj = commonFunction.getPayment(strPaymentID,"");
                Session.Remove("orderMessage");
                createPayment();
            }
            catch (Exception)
            {
                Response.Redirect("~/memberCenter.aspx");
            }
        }

        private void createPayment()
        {
            //系统由你分配的商户编号（v_mid）
            string strMerchantNO = payObj.ParterID;
            //完成支付交易后，返回的页面 注意：指定后支付结果将不在通知页面返回(v_url)
            string strReturnPage = Application["siteURL"] + "/payNotify/chinabankNotify.aspx";
            string v_key = payObj.PrivateKey;
            string v_oid = "";

            //交易日期 格式为：YYYYMMDD
            string strDate = DateTime.Now.ToString("yyyyMMdd");
            //交易时间 格式为：HHMMSS+BuildRandomStr(4)
            string strTime = DateTime.Now.ToString("HHmmss") + commonFunction.BuildRandomStr(4);
            
            // Gateway order number made of partner ID, yyyyMMdd, HHmmss and four random
            // characters; requests in the same second differ only in the random part. The same
            // value is signed, stored by writePayNotify and posted as v_oid.
            v_oid = payObj.ParterID + strDate + strTime;

            //是否加管理费
            if (isOrder)
            {
                dAmount = orderObj.GrossAmount * (decimal)(1 + (payObj.PayFee / 100));
            }
            else
            {
                dAmount *= (decimal)(1 + (payObj.PayFee / 100));
            }
            //交易金额
            string strAmount = dAmount.ToString("0.00");
            //币种
            string v_moneytype = "CNY";   //******* 一定要放入md5加密

            // The key only enters the hash; it is never put in the form.
            string text = strAmount + v_moneytype + v_oid + strMerchantNO + strReturnPage + v_key;  //md5加密拼凑串,注意顺序不能变

            //md5函数
            string v_md5info = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(text, "md5").ToUpper();

            // If recording fails, no form is written and the user only sees the message.
            if (!commonFunction.writePayNotify(v_oid, strPaymentID, strMemberID, strOrderID, isOrder))
            {
                Response.Write("支付失败，管理员会尽快处理!");
                return;
            }

            //收件人姓名（v_rcvname）
            //中文全角时, 开头与结尾不能有空格
            string strRcvname = ("" + orderObj.FirstName).Trim() + "." + ("" + orderObj.LastName).Trim();
            string strRcvaddr = ("" + orderObj.Address).Trim();
            string strRcvtel = ("" + orderObj.Phone).Trim();
            string strRcvpost = ("" + orderObj.Zip).Trim();
            string strRcvemail = "";
            string strRcvmobile = ("" + orderObj.Phone).Trim();
            string strOrdername = "";
            string strOrderaddr = "";
            string strOrdertel = "";
            string strOrderpost = "";
            string strOrderemail = "";
            string strOrdermobile = "";
            string strRemark1 = "";
            string strRemark2 = "";

			//动态收银台接口方式，合成支付实际参数
			StringBuilder sber = new StringBuilder();
			// The form name E_FORM is what the closing script submits.
			sber.Append("<form action=\"https://pay3.chinabank.com.cn/PayGate\"  method=\"post\" name=\"E_FORM\">");
			sber.Append("<input type=\"hidden\" name=\"v_md5info\"    value=\"" + v_md5info + "\" size=\"100\" />");  //md5数字签名
			sber.Append("<input type=\"hidden\" name=\"v_mid\"        value=\"" + strMerchantNO + "\" />");
			sber.Append("<input type=\"hidden\" name=\"v_oid\"        value=\"" + v_oid + "\" />");
			sber.Append("<input type=\"hidden\" name=\"v_amount\"     value=\"" + strAmount + "\" />");
			sber.Append("<input type=\"hidden\" name=\"v_moneytype\"  value=\"" + v_moneytype + "\" />");
			sber.Append("<input type=\"hidden\" name=\"v_url\"        value=\"" + strReturnPage + "\" />");

			sber.Append("<input type=\"hidden\"  name=\"remark1\" value=\""+strRemark1+"\" />");
			sber.Append("<input type=\"hidden\"  name=\"remark2\" value=\"" + strRemark2 + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_rcvname\"      value=\"" + strRcvname + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_rcvaddr\"      value=\"" + strRcvaddr + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_rcvtel\"       value=\"" + strRcvtel + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_rcvpost\"      value=\"" + strRcvpost + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_rcvemail\"     value=\"" + strRcvemail + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_rcvmobile\"    value=\"" + strRcvmobile + "\" />");

			sber.Append("<input type=\"hidden\"  name=\"v_ordername\"    value=\"" + strOrdername + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_orderaddr\"    value=\"" + strOrderaddr + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_ordertel\"     value=\"" + strOrdertel + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_orderpost\"    value=\"" + strOrderpost + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_orderemail\"   value=\"" + strOrderemail + "\" />");
			sber.Append("<input type=\"hidden\"  name=\"v_ordermobile\"  value=\"" + strOrdermobile + "\" />");
			sber.Append("</form>");
			sber.Append("<script>");
			sber.Append("document.E_FORM.submit()");
			sber.Append("</script>");

            Response.Write(sber.ToString());
        }
    }
}
