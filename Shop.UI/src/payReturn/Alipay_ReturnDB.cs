/*
 * Handles the gateway's asynchronous notice for a member top-up. It finds the stored pay notice by
 * out_trade_no and loads its payment settings for the partner ID and key. The message is then
 * checked two ways. The gateway must confirm the notify_id, and an MD5 of the sorted query
 * parameters plus the key must equal the posted sign value. Only when both agree does it write
 * "success" and redirect to the payment message page; otherwise it writes "fail". No database
 * record is changed here.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using Shop.BLL;
using Shop.Model;
namespace Shop.UI.payReturn
{
    public partial class Alipay_ReturnDB : System.Web.UI.Page
    {
        /**
    * 支付宝：【会员储值】服务器在收到支付宝返回消息之后会立即异步通知商户
    */ 
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        Payment payObj = new Payment();
        PayNotify payNotifyObj = new PayNotify();
        string strNotify_id = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {

            //获得订单通知ID
            strNotify_id = Request["out_trade_no"];
            //根据订单通知ID获取 对应对象
            payNotifyObj = commonFunction.getPayNotify(strNotify_id);
            //获取支付方式对象
            payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");

            //网关
            string strGateway = "https://www.alipay.com/cooperate/gateway.do?service=notify_verify";
            //密钥
            string strSecurity_code = payObj.PrivateKey;
            //商户PID
            string strPartner = payObj.ParterID;
            //字符集
            string charset = "utf-8";

            //验证消息真实性身份认证
            strGateway = strGateway + "&partner=" + strPartner + "&notify_id=" + Request.QueryString["notify_id"];
            // Asks the gateway whether this notify_id is genuine; the check below needs a reply of
            // exactly "true".
            string strResult = AliPayDB.Get_Http(strGateway, 120000);

            //将返回消息转换为字符串，并以"&出入"来分割
            NameValueCollection coll = Request.QueryString;
            String[] requestItem = coll.AllKeys;
            String[] sortedItem = AliPayDB.BubbleSort(requestItem);
            StringBuilder sbResult = new StringBuilder();
            // Builds key=value pairs in sorted key order, joined by &, leaving out empty values
            // and the sign and sign_type fields, since those are not part of what was signed.
            for (int i = 0; i < sortedItem.Length; i++)
            {
                if (Request.QueryString[sortedItem[i]] != "" && sortedItem[i] != "sign" && sortedItem[i] != "sign_type")
                {
                    if (i == sortedItem.Length - 1)
                    {
                        sbResult.Append(sortedItem[i] + "=" + Request.QueryString[sortedItem[i]]);
                    }
                    else
                    {
                        sbResult.Append(sortedItem[i] + "=" + Request.QueryString[sortedItem[i]] + "&");
                    }
                }
            }
            //生成签名结果
            sbResult.Append(strSecurity_code);

            // The key is appended right after the pairs with no separator, and the whole string is
            // hashed as UTF-8 so it can be compared with sign.
            string strResult1 = AliPayDB.GetMD5(sbResult.ToString(), charset);

            //活动这个URL，进行获取支付宝返回的签名结果
            string sign = Request.QueryString["sign"];

            // Both conditions are needed: a correct hash alone does not pass without the gateway's
            // confirmation, and the confirmation alone does not pass without a correct hash.
            if (strResult1 == sign && strResult == "true")
            {
                string url = string.Empty;
                url = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("支付成功，并非即时到帐。请稍等候（具体时间取决与网络及银行审核信息时间）");
                Response.Write("success");//这个地方必须要写成小写
                Response.Redirect(url);
            }
            else
            {
                Response.Write("fail");
            }
        }
    }
}
