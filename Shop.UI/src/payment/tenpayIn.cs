/*
 * Sends a signed-in member on to the payment gateway for an order or a balance amount. Page_Load
 * reads the member ID and the orderMessage table from session, then loads the order view and the
 * payment settings. Render then builds the signed request, writes a script that moves the browser
 * to it, and removes orderMessage from session. createPayment first stores a pay notice under a
 * new transaction ID, which the notify and return pages later look up, and stops with a message if
 * that fails. The amount sent is the order total or the session amount raised by the payment's fee
 * rate, in cents.
 */
using System;
using System.Text;
using System.Collections;
using Shop.Model;
using Shop.BLL;
using Common.Utility;
namespace Shop.UI.payment
{
    public partial class tenpayIn : memberBasePage
    {
        Payment payObj = new Payment();
        string strMemberID = string.Empty;
        OrderPayDelViewBLL orderBLL = new OrderPayDelViewBLL();
        OrderPayDelView orderObj = new OrderPayDelView();
        /// <summary>
        /// Starts as the session grossAmount; createPayment replaces it with the fee-inclusive
        /// amount.
        /// </summary>
        decimal dAmount;
        Hashtable orderMessage;
        string strPaymentID = string.Empty;
        string strOrderID = string.Empty;
        /// <summary>
        /// When false, the session grossAmount is charged instead of the order's GrossAmount.
        /// </summary>
        bool isOrder = true;

        //主要用途是：接收订单资料并设定支付参数,根据需求对外部系统传过来的参数进行处理,使用本线路调用该类的方向所需设定的外部参数至少有两个"Notify_url"、"Return_url"、"order_no、amount"       


        protected void Page_Load(object sender, EventArgs e)
        {
            //使用线路的方法如下：
            //1.[强制]服务器端程序收到外部请求以后,判断用户是否登入。
            //2.[强制]创建一个订单对象并给其属性赋值。此步骤根据各系统使用状况应该做在客户浏览器或服务器端，本系统展示案例选择使用服务器端创建订单对象并赋值
            //3.[强制]设置后台处理时的控制按钮。此步骤过于系统,本系统案例做的不算很好,这里取巧了，因为是系统应用案例
            //4.[必须]用户确认进入支付平台界面,支付平台界面要写一个转向线路层的转向程序，它的作用是把订单的全部信息传给线路类，再根据支付平台的特点创建出提交所用的Form表单
            //5.[强制性但可以自己写]客户确认用户按钮之后转向线路类的转向程序去执行它的自动跳转函数，该函数作用是把按要求生成的提交内容传送给支付平台的URL

            try
            {
                // A missing memberID in session throws inside the try, so the user gets the error
                // text and the response ends before Render.
                strMemberID = Session["memberID"].ToString().Trim();

                ////如果是提交产品,传递的参数是如下
                if (Session["orderMessage"] == null)
                {
                    Response.Redirect("~/memberCenter.aspx");
                }
                orderMessage = (Hashtable)Session["orderMessage"];
                // The unboxing casts need grossAmount to be a decimal and isOrder a bool; any
                // other type throws and reaches the catch.
                dAmount = (decimal)orderMessage["grossAmount"];
                strPaymentID = orderMessage["paymentID"].ToString().Trim();
                strOrderID = orderMessage["orderID"].ToString().Trim();

                orderBLL.Find(orderObj, "orderID='" + strOrderID + "'");

                isOrder = (bool)orderMessage["isOrder"];
                PaymentBLL bll = new PaymentBLL();
                bll.Find(payObj, "paymentID='" + strPaymentID + "'");

            }
            catch (Exception)
            {
                Response.Write("sorry ,system error,please try again later.");
                Response.End();
            }


        }

        /// <summary>
        /// Render runs after Page_Load, so the fields it sets are ready here. The page's own markup
        /// is never rendered; only the string from createPayment is written.
        /// </summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {

            string strForm = string.Empty;
            strForm = createPayment();
            //执行完成后，清除函数
            Session.Remove("orderMessage");
            writer.Write(strForm);
        }

        /// <summary>
        /// 创建支付
        /// </summary>
        /// <returns></returns>
        private string createPayment()
        {


            string bargainor_id = string.Empty;
            string key = string.Empty;
            bargainor_id = payObj.ParterID.Trim();
            key = payObj.PrivateKey;

            System.DateTime today = System.DateTime.Now;
            string partner_date = today.ToString("yyyyMMdd");
            string partner_serial = System.DateTime.Now.ToString("HHmmss") + commonFunction.BuildRandomStr(4) ;
            string sp_billno = orderMessage["orderID"].ToString();
            //交易号由(8位商户号+8位日期+10位以上自定义订单号)
            string transaction_id = bargainor_id + partner_date + partner_serial;
            string return_url = string.Empty;
            return_url = Application["siteUrl"] + "/payNotify/tenpayNotifyIn.aspx";
            // 交易金额
            string total_fee = string.Empty;

            //订单异步通知
            if (!commonFunction.writePayNotify(transaction_id, strPaymentID, strMemberID, strOrderID, isOrder))
            {
                // If the pay notice cannot be stored, the gateway is never called, because the
                // later pages find the payment settings only through that notice.
                return "支付失败，管理员会尽快处理!";
            }
            //创建PayRequestHandler实例
            tenpayLib.PayRequestHandler reqHandler = new tenpayLib.PayRequestHandler(this.Context);
            //设置密钥

            reqHandler.setKey(key);

            //初始化，触发一个页面事件
            reqHandler.init();

            if (isOrder)
            {
                // The fee is added on top through the factor 1 + PayFee / 100, which is worked out
                // in PayFee's own type before the cast to decimal.
                dAmount = orderObj.GrossAmount * (decimal)(1 + payObj.PayFee / 100);
            }
            else
            {
                dAmount = dAmount * (decimal)(1 + payObj.PayFee / 100);
            }

            // The total is in cents, rounded to a whole number by the "0" format; for example,
            // 12.3456 becomes 1234.56 and prints as 1235.
            total_fee = (dAmount * 100).ToString("0");
            //设置支付参数
            reqHandler.setParameter("bargainor_id", bargainor_id);
            //商户订单号
            reqHandler.setParameter("sp_billno", sp_billno);
            //财付通交易单号
            reqHandler.setParameter("transaction_id", transaction_id);
            //结果回调URL
            reqHandler.setParameter("return_url", return_url);
            //描述
            reqHandler.setParameter("desc", "订单号：" + transaction_id);

            //设置金额,以分为单位
            reqHandler.setParameter("total_fee", total_fee);
            //获取请求的URL
            String requestUrl = reqHandler.getRequestURL();

            StringBuilder sHtml = new StringBuilder();

            //生成自动跳转的脚本
            sHtml.Append("<script>");
            sHtml.Append("window.location.href='" + requestUrl + "'");
            sHtml.Append("</script>");

            // This script is the whole response body, so the browser moves on as soon as it runs.
            return sHtml.ToString();
        }


    }
}
