using System;
using System.Web;

namespace Shop.Tools
{
    /// <summary>
    /// Values of the current request (query string, form, cookies, server variables).
    /// </summary>
    public class RequestTool
    {
        /// <summary>
        /// The value, or "" when the request has none.
        /// </summary>
        public static string RequestString(string name)
        {
            return HttpContext.Current.Request[name] ?? "";
        }

        /// <summary>
        /// The value HTML-encoded, or "".
        /// </summary>
        public static string RequestSafeString(string name)
        {
            return HttpUtility.HtmlEncode(RequestString(name));
        }

        /// <summary>
        /// The value as an int, or defaultValue when it is missing or not a number.
        /// </summary>
        public static int RequestInt(string name, int defaultValue)
        {
            int i;
            return int.TryParse(RequestString(name), out i) ? i : defaultValue;
        }
    }
}
