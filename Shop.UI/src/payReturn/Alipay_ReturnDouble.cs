/*
 * Handles the gateway's return request. It finds the stored payment notice by out_trade_no and
 * then its payment method, and asks the gateway to confirm notify_id. It then recomputes the MD5
 * signature over the query string. Only when both checks pass does it write "success" and redirect
 * to the payment message page; otherwise "fail" is written.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.payReturn
{
    public class Alipay_ReturnDouble : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Shop.Model.Payment payObj = new Shop.Model.Payment();
            PayNotify payNtf = new PayNotify();
            string strPayNtfID = Request["out_trade_no"];
            payNtf = commonFunction.getPayNotify(strPayNtfID);
            payObj = commonFunction.getPayment(payNtf.PaymentID, "");
            string veryfy_url = "https://www.alipay.com/cooperate/gateway.do?";
            string strKEY = payObj.PrivateKey;//安全检验码
            string strInputCharset = "utf-8";//平台页面编码集
            string strPartner = payObj.ParterID;//合作身份ID

            veryfy_url = veryfy_url + "service=notify_verify&partner=" + strPartner + "&notify_id=" + Request.QueryString["notify_id"];
            string responseTxt = AliPayDB.Get_Http(veryfy_url, 120000);
            int i;

            NameValueCollection coll;
            coll = Request.QueryString;
            string[] requestarr;
            requestarr = coll.AllKeys;
            // Keys follow the order BubbleSort returns. Empty values, sign and sign_type are left
            // out, pairs are joined with &, and the key is appended with no separator. The & is
            // dropped only after the key in the last sorted position, so for keys ending a=1, b=2,
            // sign the text is a=1&b=2& followed by the key.
            string[] Sortedstr = AliPayDB.BubbleSort(requestarr);
            StringBuilder prestr = new StringBuilder();
            for (i = 0; i < Sortedstr.Length; i++)
            {
                if (Request.QueryString[Sortedstr[i]] != "" && Sortedstr[i] != "sign" && Sortedstr[i] != "sign_type")
                {
                    if (i == Sortedstr.Length - 1)
                    {
                        prestr.Append(Sortedstr[i] + "=" + Request.QueryString[Sortedstr[i]]);
                    }
                    else
                    {
                        prestr.Append(Sortedstr[i] + "=" + Request.QueryString[Sortedstr[i]] + "&");
                    }
                }
            }
            prestr.Append(strKEY);
            string mysign = AliPayDB.GetMD5(prestr.ToString(), strInputCharset);
            string sign = Request.QueryString["sign"];
            // mysign and sign are compared with ordinal, case-sensitive equality, and the
            // verification reply must be exactly "true".
            if (mysign == sign && responseTxt == "true")
            {
                try
                {
                    Response.Write("success");
                    string strMessageUrl = string.Empty;
                    strMessageUrl = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("支付成功，为了你的账户安全，我们会尽快核对！");
                    Response.Redirect(strMessageUrl);
                }
                catch
                {
                    Response.Write("fail");
                }
            }
            else
            {
                Response.Write("fail");
            }
        }
    }
}
