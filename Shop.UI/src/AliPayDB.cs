using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Shop.UI
{
    /// <summary>
    /// Alipay / 99bill helpers: parameter sorting, MD5 signing, the notify check over HTTP and the
    /// signature of the Alipay guarantee-trade form (payment/alipayDB).
    /// </summary>
    public class AliPayDB
    {
        /// <summary>
        /// Sorts the strings in ordinal (ASCII) order, as the gateways sign them.
        /// </summary>
        public static string[] BubbleSort(string[] r)
        {
            string[] sorted = (string[])r.Clone();
            for (int i = 0; i < sorted.Length - 1; i++)
            {
                for (int j = 0; j < sorted.Length - 1 - i; j++)
                {
                    if (string.CompareOrdinal(sorted[j], sorted[j + 1]) > 0)
                    {
                        string temp = sorted[j];
                        sorted[j] = sorted[j + 1];
                        sorted[j + 1] = temp;
                    }
                }
            }
            return sorted;
        }

        /// <summary>
        /// Lower-case hex MD5 of the text in the given charset.
        /// </summary>
        public static string GetMD5(string s, string _input_charset)
        {
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                byte[] t = md5.ComputeHash(Encoding.GetEncoding(_input_charset).GetBytes(s));
                StringBuilder sb = new StringBuilder(32);
                for (int i = 0; i < t.Length; i++)
                {
                    sb.Append(t[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// GETs the URL and returns the body; on failure the error text.
        /// </summary>
        public static string Get_Http(string a_strUrl, int timeout)
        {
            try
            {
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(a_strUrl);
                myReq.Timeout = timeout;
                using (HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse())
                using (StreamReader sr = new StreamReader(HttpWResp.GetResponseStream(), Encoding.Default))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception exp)
            {
                return "错误：" + exp.Message;
            }
        }

        /// <summary>
        /// Signature of the guarantee-trade form that payment/alipayDB posts: the MD5 of its
        /// parameters (all but sign and sign_type, with payment_type=1 the form also posts),
        /// sorted and joined as name=value&amp;..., followed by the key.
        /// </summary>
        public static string CreatUrl(string gateway, string service, string partner, string sign_type,
            string out_trade_no, string subject, string body, string price, string show_url,
            string seller_email, string key, string return_url, string _input_charset, string notify_url,
            string logistics_type, string logistics_fee, string logistics_payment, string quantity)
        {
            string[] para = {
                "service=" + service,
                "partner=" + partner,
                "subject=" + subject,
                "body=" + body,
                "out_trade_no=" + out_trade_no,
                "price=" + price,
                "show_url=" + show_url,
                "quantity=" + quantity,
                "payment_type=1",
                "seller_email=" + seller_email,
                "notify_url=" + notify_url,
                "_input_charset=" + _input_charset,
                "return_url=" + return_url,
                "logistics_type=" + logistics_type,
                "logistics_fee=" + logistics_fee,
                "logistics_payment=" + logistics_payment
            };
            string[] sorted = BubbleSort(para);
            return GetMD5(string.Join("&", sorted) + key, _input_charset);
        }
    }
}
