/*
 * Talks to an SMS gateway over HTTP GET. Both static methods load the stored SMS account through
 * SmsSetBLL, build a query-string URL from the account and request values, and return the
 * gateway's reply body as a string. Errors are not thrown: a missing account or any exception
 * becomes the returned string itself, so callers cannot tell error text from a gateway reply by
 * type.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Net;
using System.IO;
using Common.Utility;

namespace Shop.UI
{
    public class smsPost
    {
        public smsPost()
        {
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="text"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static string SendMsg(string phone, string text, string charset)
        {
            string userID = string.Empty;
            string password = string.Empty;
            string SaleServiceTel = string.Empty;
            string message = string.Empty;

            Shop.Model.SmsSet model = new Shop.Model.SmsSet();
            Shop.BLL.SmsSetBLL bll = new Shop.BLL.SmsSetBLL();
            // Find fills the passed model in place, and the always-true "1=1" condition puts no
            // filter on the lookup.
            bll.Find(model, "1=1");
            // Both user ID and password must be set before any request is built; otherwise a fixed
            // message is returned instead of gateway output.
            if (model.SMSUserID.IsNullOrEmpty() || model.SMSPwd.IsNullOrEmpty())
            {
                return "用户名和密码不能为空";
            }
            else
            {
                userID = model.SMSUserID.Trim();
                password = model.SMSPwd.Trim();
            }
            try
            {
                // These values are URL-encoded so characters such as & or spaces cannot break the
                // query string; this relies on HttpContext.Current, so the call only works inside
                // a web request.
                password = HttpContext.Current.Server.UrlEncode(password);
                phone = HttpContext.Current.Server.UrlEncode(phone);
                message = HttpContext.Current.Server.UrlEncode(text + SaleServiceTel);
                string posturl = "http://sms.example/send/index.aspx?userid=" + userID + "&password=" + password + "&phonenumber=" + phone + "&text=" + message + "&charset=" + charset;
                HttpWebRequest RequestFromMobile = (HttpWebRequest)WebRequest.Create(posturl);
                RequestFromMobile.Method = "GET";
                HttpWebResponse ResponseFromMobile = (HttpWebResponse)RequestFromMobile.GetResponse();
                Stream stream = ResponseFromMobile.GetResponseStream();
                // The reply is decoded with the same charset the caller sent to the gateway; an
                // unknown charset name makes GetEncoding throw, and that exception's message is
                // what gets returned.
                StreamReader fs1 = new StreamReader(stream, System.Text.Encoding.GetEncoding(charset));
                string lstrResult = fs1.ReadToEnd();
                ResponseFromMobile.Close();
                return lstrResult;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }
        /// <summary>
        /// 获取余额
        /// </summary>
        /// <returns></returns>
        public static string getBalance()
        {
            string result = string.Empty;
            string userid = string.Empty;
            string password = string.Empty;
            string SaleServiceTel = string.Empty;
            string mixMessage = string.Empty;

            Shop.Model.SmsSet model = new Shop.Model.SmsSet();
            Shop.BLL.SmsSetBLL bll = new Shop.BLL.SmsSetBLL();
            bll.Find(model, "1=1");
            if (model.SMSUserID.IsNullOrEmpty() || model.SMSPwd.IsNullOrEmpty())
            {
                // With no account settings, the balance is reported as a zero amount rather than
                // as an error.
                result = "￥0.00";
            }
            else
            {
                try
                {
                    #region 退户密码
                    userid = model.SMSUserID.Trim();
                    password = model.SMSPwd.Trim();
                    // Unlike SendMsg, the balance query passes the password through
                    // MyEncrypt.RSAEncryptEncodeUTF before URL-encoding it.
                    password = HttpContext.Current.Server.UrlEncode(MyEncrypt.RSAEncryptEncodeUTF(password));
                    #endregion

                    string posturl = "http://sms.example/get/index.aspx?userid=" + userid + "&password=" + password;
                    HttpWebRequest RequestFromMobile = (HttpWebRequest)WebRequest.Create(posturl);

                    RequestFromMobile.Method = "GET";

                    HttpWebResponse ResponseFromMobile = (HttpWebResponse)RequestFromMobile.GetResponse();
                    Stream stream = ResponseFromMobile.GetResponseStream();
                    // The balance reply is always read as UTF-8, since this request sends no
                    // charset.
                    StreamReader fs1 = new StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8"));
                    string lstrResult = fs1.ReadToEnd();
                    ResponseFromMobile.Close();
                    result = lstrResult;
                }
                catch (Exception ex)
                {
                    // A failed request returns the exception message in place of a balance.
                    result = ex.Message;
                }
            }

            return result;
        }
    }
}
