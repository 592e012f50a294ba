/*
 * Lets a member top up an account balance. The page lists the payment methods whose interfaceMode
 * is not deposit, offlinePay or payPal. Paying with a positive amount looks up the chosen payment
 * and stores a Hashtable with the amount, the payment and a generated order ID in
 * Session["orderMessage"]. It then sends the parent window to the page under ../payment/ that is
 * named after that payment's interface mode.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.shopMember
{
    public partial class memberDeposit : Shop.UI.memberBasePage
    {
        protected void Page_Load(object sender,EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();

                // The language script is "chs" when the culture string starts with "中文" and "en"
                // otherwise.
                string languageIsoCode = Page.Culture.StartsWith("中文") ? "chs" : "en";
                litLanguage.Text = "<script src=\"../js/lang/" + languageIsoCode + ".js\" type=\"text/javascript\"></script>";

            }
        }

        /// <summary>
        /// 初始支持模式
        /// </summary>
        private void initPage()
        {
            PaymentBLL paymentBLL = new PaymentBLL();
            DataTable dtPayment = new DataTable();
            dtPayment = paymentBLL.GetDataTable("interfaceMode<>'deposit' and interfaceMode<>'offlinePay' and interfaceMode<>'payPal'");
            rbtnList.DataSource = dtPayment;
            rbtnList.DataTextField = "paymentName";
            rbtnList.DataValueField = "paymentID";
            rbtnList.DataBind();
            if (dtPayment.Rows.Count>0)
            {
                rbtnList.SelectedIndex = 0;
            }
            else
            {
                // With no payment methods the button is disabled, and the tooltip gives the
                // reason.
                btnPay.Enabled = false;
                btnPay.ToolTip = "缺少支付方式";
            }
        }

        /// <summary>
        /// 提交充值
        /// </summary>
        protected void btnPay_Click(object sender,EventArgs e)
        {
            PaymentBLL paymentBLL = new PaymentBLL();
            Payment payment = new Payment();

            decimal depositSum = tbAccount.Text.ToDecimal();
            // Amounts of zero or below return silently, without storing anything in session.
            if (depositSum <= 0)
            {
                return;
            }
            string paymentID = rbtnList.SelectedValue;
            paymentBLL.Find(payment,"paymentID='" + paymentID.Replace("'","''") + "'");

            Hashtable ht = new Hashtable();
            ht["grossAmount"] = depositSum;
            ht["paymentID"] = paymentID;
            ht["paymentName"] = payment.PaymentName;
            //标识充值
            ht["isOrder"] = false;
            // Time of day plus four digits, e.g. "143005" + "0057" gives "1430050057".
            ht["orderID"] = DateTime.Now.ToString("HHmmss") + BuildRandomStr(4);
            Session["orderMessage"] = ht;
            string url = string.Empty;
            url = "../payment/" + payment.InterfaceMode + ".aspx";
            // The script navigates the parent window, so the payment page replaces the enclosing
            // page rather than this frame.
            Response.Write("<script>window.parent.location='" + url + "';</script>");

        }

        #region 生成指定长度的随机数
        /// <summary>
        /// 生成指定长度的随机数
        /// </summary>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public string BuildRandomStr(int length)
        {
            // Random.Next returns a non-negative int; its digits are cut to the first length
            // characters or left-padded with zeros, e.g. with length 4, 123456789 gives "1234" and
            // 57 gives "0057".
            Random Rand = new Random();
            int num = Rand.Next();
            string str = num.ToString();
            if (str.Length>length)
            {
                str = str.Substring(0,length);
            }
            else if (str.Length<length)
            {
                for (int i = length - str.Length;i > 0;i--)
                {
                    str = str.Insert(0,"0");
                }
            }
            return str;
        }
        #endregion
    }
}
