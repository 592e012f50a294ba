/*
 * Computes the MD5 signature for a gateway request: the name=value pairs are sorted with
 * AliPayDB.BubbleSort, joined with &, followed directly by the merchant key with no separator, and
 * hashed in the given charset.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using Shop.Model;
using System.Web.Configuration;


namespace Shop.UI.payment
{
    //AliPay类
    public class AliPayIn
    {
        public static string CreatUrl(string[] para, string _input_charset, string sign_type, string key)
        {
            int i;

            string[] Sortedpara = AliPayDB.BubbleSort(para);
            System.Text.StringBuilder prestr = new System.Text.StringBuilder();
            for (i = 0; i < Sortedpara.Length; i++)    //连接newArray的字符串
            {
                // No & follows the last pair, so e.g. sorted pairs "a=1" and "b=2" with key K hash
                // the text "a=1&b=2K".
                if (i == Sortedpara.Length - 1)
                {
                    prestr.Append(Sortedpara[i]);

                }
                else
                {
                    prestr.Append(Sortedpara[i] + "&");
                }
            }

            prestr.Append(key);

            string sign = AliPayDB.GetMD5(prestr.ToString(), _input_charset);
            return sign;
        }


    }
}
