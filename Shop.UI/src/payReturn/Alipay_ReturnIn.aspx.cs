/*
 * Handles the buyer's browser return from Alipay and decides whether to show the payment-success
 * message. The trade number in out_trade_no finds the stored notification, and that row's
 * PaymentID gives the partner ID and private key. The page asks the gateway to confirm notify_id
 * and rebuilds an MD5 signature from the query string. Only when the gateway answers "true" and
 * the signature matches is the buyer redirected; otherwise "fail" is written.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections.Specialized;
using System.Text;//StringBuilder类的命名空间
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.payReturn
{
	public class Alipay_ReturnIn : System.Web.UI.Page
	{
		protected HtmlForm form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Payment paymentModel ;
			paymentModel = new Payment();

			PayNotify payNotifyModel;
			payNotifyModel = new PayNotify();
			string tradeNo = Request["out_trade_no"];
			// Throws if the trade number has no stored notification, because PaymentID is read
			// from the result on the next line.
			payNotifyModel = commonFunction.getPayNotify(tradeNo);
			paymentModel = commonFunction.getPayment(payNotifyModel.PaymentID, "");
			//支付宝通知验证接口
			string strNotifyValidtionUrl = "https://www.alipay.com/cooperate/gateway.do?service=notify_verify";

			string strPrivateKey = paymentModel.PrivateKey;
			string strParterID = paymentModel.ParterID;

			string charset = "utf-8";

			// notify_id is copied unchanged from the query string, and the gateway's reply is
			// compared with the literal "true" further down.
			strNotifyValidtionUrl = strNotifyValidtionUrl + "&partner=" + strParterID + "&notify_id=" + Request.QueryString["notify_id"];
			//获取返回字符串
			string strResponseTxt = AliPayDB.Get_Http(strNotifyValidtionUrl,120000);
			//获取参数数组
			int i;
			System.Collections.Specialized.NameValueCollection sArray;
			sArray = Request.QueryString;
			string[] tmpSortMethod = sArray.AllKeys;
			//升序排列
			string[] sortedSignKeyArray = AliPayDB.BubbleSort(tmpSortMethod);
			StringBuilder prestr = new StringBuilder();
			for(i = 0; i < sortedSignKeyArray.Length; i++)
			{
				// Empty values and the sign and sign_type keys are left out of the signed text.
				// For example, a=1&b=&c=2&sign=x gives "a=1&c=2".
				if(Request.QueryString[sortedSignKeyArray[i]] != "" && sortedSignKeyArray[i] != "sign" && sortedSignKeyArray[i] != "sign_type")
				{
					if(i == sortedSignKeyArray.Length-1)
					{
						prestr.Append(sortedSignKeyArray[i]+"="+Request.QueryString[sortedSignKeyArray[i]]);
					}
					else
					{
						prestr.Append(sortedSignKeyArray[i]+"="+Request.QueryString[sortedSignKeyArray[i]]+"&");
					}
				}
			}
			// The private key is appended directly after the last pair, with no separator, before
			// hashing.
			prestr.Append(strPrivateKey);

			//---------------------制作加密签名开始--------------
			string mysign = AliPayDB.GetMD5(prestr.ToString(), charset);
			//---------------------制作加密签名结束---------------
			string ResponseSignString=Request.QueryString["sign"];

			// Both checks must pass. A correct signature with a gateway reply other than "true"
			// still ends in "fail".
			if(mysign==ResponseSignString && strResponseTxt == "true")
			{
				Response.Write("付款成功");
				string returnUrl = string.Empty;
				returnUrl = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("支付成功，请稍等候（具体时间取决与网络及银行审核信息时间）");
				Response.Redirect(returnUrl);
			}
			else
			{
				Response.Write("fail");
			}
		}
	}
}
