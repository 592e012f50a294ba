/*
 * Computes an uppercase hexadecimal MD5 digest of a string, encoding it with the named charset and
 * falling back to GB2312 when that encoding fails.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Web;

namespace Shop.UI.tenpayLib
{
    /// <summary>
    /// MD5加密工具包
    /// </summary>
    internal class MD5Util
    {      

        public MD5Util()
	    {
	    }
        /// <summary>
        /// 获取大写的MD5签名结果
        /// </summary>
        /// <param name="encypStr"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static string GetMD5(string encypStr, string charset)
        {
            string retStr;
            //创建md5对象
            MD5CryptoServiceProvider m5 = new MD5CryptoServiceProvider();

            byte[] inputBye;
            byte[] outputBye;

            //使用指定编码方式把字符串转化为字节数组，失败时使用GB2312．
            try
            {
                inputBye = Encoding.GetEncoding(charset).GetBytes(encypStr);
            }
            catch (Exception)
            {
                // Any exception from the named encoding, such as an unknown charset name, leads to
                // this fallback.
                inputBye = Encoding.GetEncoding("GB2312").GetBytes(encypStr);
            }
            outputBye = m5.ComputeHash(inputBye);

            // BitConverter yields dash-separated pairs like 0A-1B; removing the dashes and
            // uppercasing gives 32 hex characters for the 16-byte hash.
            retStr = System.BitConverter.ToString(outputBye);
            retStr = retStr.Replace("-", "").ToUpper();

            return retStr;
        }        
    }
}
