using System;
using System.Text;
using System.Web;

namespace com.ralvatec.bank
{
    public abstract class FormatQueryString
    {/// <summary>
        /// 从Url字符串中取出指定参数的值
        /// </summary>
        /// <param name="strParaName">参数名</param>
        /// <param name="strUrl">Url字符串</param> 
        /// <param name="strSplitChar">分隔符</param>
        /// <returns>如果有此参数则返回其值，否则返回为""</returns>
        public static string GetQueryString(string strParaName, string strUrl, char strSplitChar)
        {
            string strReturn = "";
            foreach (string child in strUrl.Split(strSplitChar))
            {
                // The parameter name must match exactly; a leading '?' is ignored.
                if (child.Split('=')[0].TrimStart('?') == strParaName)
                {
                    // Everything after the first '=' is the value, including any further '='.
                    string[] pair = child.Split(new char[] { '=' }, 2);
                    if (pair.Length > 1)
                    {
                        // Values are decoded as GB2312, not UTF-8.
                        strReturn = HttpUtility.UrlDecode(pair[1], Encoding.GetEncoding("gb2312"));
                        break;
                    }
                }
            }
            return strReturn;

        }
        public static string GetQueryString(string strParaName, string strUrl)
        {
            return GetQueryString(strParaName, strUrl, '&');
        }
        public static string GetQueryString(string strParaName)
        {
            // Request.Url.Query keeps its leading '?'.
            return GetQueryString(strParaName, HttpContext.Current.Request.Url.Query, '&');
        }

    }//end of class
};//end of namespace
