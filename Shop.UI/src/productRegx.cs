/*
 * Fetches a page over HTTP and returns its body, decoded with a charset the caller names, while
 * forwarding the current request's user agent. Of the public string properties, only strSiteName
 * is set here: it takes the URL's host, with the port when it is not the default.
 */
using System.Web;
using System.Net;
using System.IO;
using System.Text;

using Shop.BLL;
using Shop.Model;

namespace Shop.UI
{
    public class ProductRegx
    {
        public string strProductName { get; set; }
        public string strHolder { get; set; }
        public string strProductPrice { get; set; }
        public string strCarriage { get; set; }
        public string strSiteName { get; set; }

        //截取产品信息
        #region bindProducts(string url,string strCharset)
        public string bindProducts(string url, string strCharset)
        {
            string charset = strCharset;

            string strResult = string.Empty;
            string userAgent = HttpContext.Current.Request.UserAgent;
            HttpWebRequest request1 = (HttpWebRequest)HttpWebRequest.Create(url);
            request1.UserAgent = userAgent;
            strSiteName = request1.Address.Authority.ToString();
            // Any failure while requesting, reading or decoding, including an unknown charset
            // name, yields an empty string instead of an exception.
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)(request1.GetResponse()))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(stream, System.Text.Encoding.GetEncoding(charset)))
                        {

                            // Reads the whole response in one call with the chosen encoding; the
                            // using blocks close the reader, stream and response in turn.
                            strResult = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch
            {
                strResult = "";
            }
            return strResult;
        }
        #endregion
    }
}
