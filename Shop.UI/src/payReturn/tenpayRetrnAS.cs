/*
 * Handles the browser return after a payment. It reads mch_vno, finds the stored pay notice and
 * its payment's key, and has the response handler verify the signature with that key. A verified
 * reply with retcode 0 and status 3 redirects to the payment message page; every other outcome
 * writes a short message instead. Nothing is written to the database here.
 */
using System;
using Shop.Model;
using Shop.BLL;
namespace Shop.UI.payReturn
{
    /// <summary>
    /// 财付通：页面回跳
    /// </summary>
    public partial class tenpayRetrnAS : System.Web.UI.Page
    {
        /**
        * 支付完成后，页面跳转的URL
        */
        private void Page_Load(object sender, EventArgs e)
        {
            Payment payObj = new Payment();
            PayNotify payNotifyObj = new PayNotify();
            //创建ResponseHandler实例
            tenpayLib.MediPayResponse resHandler = new tenpayLib.MediPayResponse(this.Context);
            //商户订单号
            string strOrderNotifyID = resHandler.getParameter("mch_vno");

            //根据订单通知ID获取 对应对象
            payNotifyObj = commonFunction.getPayNotify(strOrderNotifyID);
            //获取支付方式对象
            payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");
            //密钥
            string strKey = payObj.PrivateKey;
            // The key is set before isTenpaySign is called, and that call takes no other argument.
            resHandler.setKey(strKey);


            // An unsigned or mis-signed reply never reaches the retcode or status checks.
            if (resHandler.isTenpaySign())
            {
                //应答码
                string strResCode = resHandler.getParameter("retcode");
                //支付结果
                string strPayResult = resHandler.getParameter("status");
                //判断签名及结果

                if ("0".Equals(strResCode))
                {

                    //--------------------------
                    //判断支付状态,可按需要设置状态值
                    //0: 失败
                    //1：无效订单
                    //2：银行处理中（是否支付成功还不确定，显示银行给的支付详情或描述，有些渠道要过几天才变更支付状态）
                    //3: 支付成功
                    //4: 退款单生成
                    //5: 已退款
                    //9：退款中
                    //10：退款失败
                    //8：拒绝付款
                    //---------------
                    if (int.Parse(strPayResult) == 3)
                    {
                        Response.Write("支付成功");
                        string url = string.Empty;
                        url = Application["siteUrl"] + "/payMessage.aspx?msg=" + Server.UrlEncode("支付成功，并非即时到帐。请稍等候（具体时间取决与网络及银行审核信息时间）");
                        Response.Redirect(url);
                        return;

                    }
                    else
                    {
                        // Any status other than 3 lands here, for example 2 while the bank is
                        // still processing. A status that is not a number makes int.Parse throw
                        // instead.
                        string result = "异常错误";
                        Response.Write(result + "<br/>");
                    }
                }
                else
                {
                    Response.Write("支付失败");
                }

            }
            else
            {
                Response.Write("认证签名失败");
            }


        }

    }
}
