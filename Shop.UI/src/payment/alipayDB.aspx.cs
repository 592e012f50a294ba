/*
 * Turns a pending order or account top-up held in session into a self-submitting form that posts a
 * signed guaranteed-trade request to the payment gateway. Page_Load reads the member ID and the
 * orderMessage hashtable, then loads the order and the payment settings. It removes the session
 * entry and calls createPayment. createPayment adds the payment fee percentage, builds a trade
 * number and records it through writePayNotify. It then gets the signature from AliPayDB.CreatUrl
 * and writes hidden fields plus a script that submits them. Any exception in Page_Load produces a
 * generic error text.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using Common.Utility;
using Shop.BLL;
using Shop.Model;
///支付宝数字支付
namespace Shop.UI.payment
{
    public partial class alipayDB : memberBasePage
    {
        /// <summary>
        /// These fields are filled from session in Page_Load and read by createPayment. Each
        /// request gets a new page instance, so they never carry over between requests.
        /// </summary>
        string strPaymentID      = string.Empty;
        string strOrderID  = string.Empty;
        decimal dAmount          = 0;
        bool isOrder = true;

        string strMemberID = string.Empty;

        Payment payObj         = new Payment();
        OrderPayDelViewBLL orderBLL = new OrderPayDelViewBLL();
        OrderPayDelView orderObj = new OrderPayDelView();



        /// <summary>
        /// Holds the keys grossAmount (decimal), paymentID, orderID and isOrder (bool), read by
        /// Page_Load.
        /// </summary>
        Hashtable orderMessage;
        protected void Page_Load(object sender, EventArgs e)
        {

            try
            {
             
                // A missing memberID throws here and ends in the catch below, which writes the
                // error text.
                strMemberID = Session["memberID"].ToString().Trim();
                if (Session["orderMessage"] == null)
                {
                    // Without a pending payment the user is sent to the member center.
                    this.Response.Redirect("~/memberCenter.aspx");
                }
                orderMessage = (Hashtable)Session["orderMessage"];
                // The unboxing cast requires a boxed decimal. Any other numeric type stored under
                // this key throws.
                dAmount = (decimal)orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();
                orderBLL.Find(orderObj,"orderID='"+strOrderID+"'");
                isOrder = (bool)orderMessage["isOrder"];
                payObj = commonFunction.getPayment(strPaymentID, "");


                // The entry is removed before the form is built, so reloading the page finds
                // nothing and redirects.
                Session.Remove("orderMessage");

                createPayment();
            }
            catch (Exception)
            {
                Response.Write("sorry ,system error,please try again later.");
            }
        }
        /// <summary>
        /// 构建url
        /// </summary>
        private void createPayment()
        {
            string GATEWAY_NEW = "https://www.alipay.com/cooperate/gateway.do?";  //防钓鱼地址加上？
            string service = "create_partner_trade_by_buyer";    // 担保交易接口名         
            string email = payObj.PayAccount;       // 卖家帐
            string sign_type = "MD5";                    // 加密方式
            string key = payObj.PrivateKey;           // key
            string partner = payObj.ParterID;          // 合作伙伴     
            string _input_charset = "utf-8";       // utf8编码方式
            string show_url = Application["siteURL"]+ "/memberCenter.aspx";          // 商品展示地址
            string out_trade_no = string.Empty;  //商品唯一订单号
            string subject = string.Empty;  // 商品名称
            string body = string.Empty;  //商品描述
            string quantity = "1"; //数量       
            string logistics_type = "POST"; //物流方式      POST/EXPRESS/EMS
            string logistics_fee = "0";  // 物流费用
            string logistics_payment = "BUYER_PAY";  //付款方式  SELLER_PAY/BUYER_PAY
            //乱数产生器
            string strDateTime = System.DateTime.Now.ToString("yyyyMMdd");
            // The trade number is the partner ID followed by eight date digits, six time digits
            // and four random characters.
            string strRndNum = System.DateTime.Now.ToString("HHmmss") + commonFunction.BuildRandomStr(4);
            out_trade_no = payObj.ParterID + strDateTime + strRndNum;
          
            string notify_url = Application["siteURL"]+"/payNotify/Alipay_NotifyDB.aspx";      // 接收地址        
            string return_url = Application["siteURL"]+"/payReturn/Alipay_ReturnDB.aspx";      // 返回地址

            if (isOrder)
            {
                // For orders the amount comes from the stored order, not the session value, and
                // PayFee is a percentage. For example a gross of 200 with PayFee 2 gives 200 ×
                // 1.02 = 204.00.
                dAmount = orderObj.GrossAmount * (decimal)(1d + payObj.PayFee / 100d);
                subject = "订单号：" + out_trade_no;
                body = "订单号：" + strOrderID;
            }
            else
            {
                // Top-ups scale the session amount the same way, e.g. 50 with PayFee 3 gives
                // 51.50.
                dAmount *= (decimal)(1d + payObj.PayFee / 100d);
                subject = "账户充值-" + strMemberID;// 商品名称
                body = "账户充值-" + strMemberID + "：" + strOrderID;  //商品描述
            }

            ///计算完所有的值后需写入PaymentNotify表
            if (!commonFunction.writePayNotify(out_trade_no, strPaymentID, strMemberID, strOrderID, isOrder))
            {
                // If the notify record cannot be written, no form is emitted and only this message
                // is shown.
                Response.Write("支付失败，管理员会尽快处理!");
                return;
            }

            //构造form表单Post数据
            string sign = AliPayDB.CreatUrl(
                // 网关接口
                GATEWAY_NEW,
                // 服务接口名称
                service,
                // 合作伙伴
                partner,
                // 加密方式
                sign_type,
                // 商品唯一订单号
                out_trade_no,
                // 商品名称
                subject,
                // 商品描述
                body,
                // 商品价格
                dAmount.ToString("0.00"),
                // 商品展示地址
                show_url,
                // 卖家帐号
                email,
                // 密钥
                key,
                // 返回页面
                return_url,
                // 字符集
                _input_charset,
                //通知地址
                notify_url,
                //物流方式
                logistics_type,
                //物流费用
                logistics_fee,
                //付款方式
                logistics_payment,
                // 购买数量
                quantity);

            // 提供一个form表单
            Response.Write("<form name='alipaysubmit' method='post' action='https://www.alipay.com/cooperate/gateway.do?_input_charset=utf-8'>");
            Response.Write("<input type='hidden' name='service' value=" +service + ">");
            Response.Write("<input type='hidden' name='partner' value=" + partner + ">");
            Response.Write("<input type='hidden' name='sign_type' value=" + sign_type + ">");          
            Response.Write("<input type='hidden' name='out_trade_no' value=" + out_trade_no + ">");
            Response.Write("<input type='hidden' name='subject' value=" + subject + ">");
            Response.Write("<input type='hidden' name='body' value=" + body + ">");
            // The posted price uses the same "0.00" format as the value passed to CreatUrl, which
            // signs it.
            Response.Write("<input type='hidden' name='price' value=" + dAmount.ToString("0.00") + ">");
            Response.Write("<input type='hidden' name='show_url' value=" + show_url + ">");
            Response.Write("<input type='hidden' name='seller_email' value=" + email + ">");
            Response.Write("<input type='hidden' name='return_url' value=" + return_url + ">");
            Response.Write("<input type='hidden' name='notify_url' value=" + notify_url + ">");
            Response.Write("<input type='hidden' name='logistics_type' value=" + logistics_type + ">");
            Response.Write("<input type='hidden' name='logistics_fee' value=" + logistics_fee + ">");
            Response.Write("<input type='hidden' name='logistics_payment' value=" + logistics_payment + ">");
            Response.Write("<input type='hidden' name='payment_type' value=1>");
            Response.Write("<input type='hidden' name='quantity' value=" + quantity + ">");
            // The signature returned by CreatUrl is posted with the other fields.
            Response.Write("<input type='hidden' name='sign' value=" + sign + ">");
           
            Response.Write("</form>");


            // 3. 自动提交表单
            Response.Write("<script>");
            // Submits the form as soon as the browser runs the script, so the user goes straight
            // to the gateway.
            Response.Write("document.alipaysubmit.submit()");
            Response.Write("</script>");


        }
    }
}
