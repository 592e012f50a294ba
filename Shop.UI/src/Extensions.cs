using System;
using System.Text.RegularExpressions;

namespace Shop
{
    /// <summary>
    /// String checks and conversions the pages call as extension methods (and as Extensions.X(s)).
    /// It sits in namespace Shop so every page under Shop.* finds it without a using, ahead of
    /// System.Xml.Linq.Extensions.
    /// </summary>
    public static class Extensions
    {
        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        /// <summary>
        /// True when the text is longer than iMaxLength characters.
        /// </summary>
        public static bool IsOverlength(this string s, int iMaxLength)
        {
            return s != null && s.Length > iMaxLength;
        }

        public static bool IsEmail(this string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, @"^[\w\-\.+]+@([\w\-]+\.)+[A-Za-z]{2,}$");
        }

        public static bool IsInt(this string s)
        {
            int i;
            return int.TryParse(s, out i);
        }

        /// <summary>
        /// A non-negative amount with at most two decimals.
        /// </summary>
        public static bool IsMoney(this string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, @"^\d+(\.\d{1,2})?$");
        }

        /// <summary>
        /// A Chinese post code: six digits.
        /// </summary>
        public static bool IsZipCN(this string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, @"^\d{6}$");
        }

        /// <summary>
        /// A fixed-line number: optional area code, then 7 or 8 digits, optional extension.
        /// </summary>
        public static bool IsTel(this string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, @"^(\(?0\d{2,3}\)?[- ]?)?\d{7,8}([- ]\d{1,6})?$");
        }

        /// <summary>
        /// A mainland mobile number: 11 digits starting with 1.
        /// </summary>
        public static bool IsMobile(this string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, @"^1\d{10}$");
        }

        public static bool IsIP(this string s)
        {
            return !string.IsNullOrEmpty(s)
                && Regex.IsMatch(s, @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        }

        public static int ToInt(this string s)
        {
            return ToInt(s, 0);
        }

        public static int ToInt(this string s, int iDefault)
        {
            int i;
            return int.TryParse(s, out i) ? i : iDefault;
        }

        public static decimal ToDecimal(this string s)
        {
            decimal d;
            return decimal.TryParse(s, out d) ? d : 0m;
        }

        public static double ToDouble(this string s)
        {
            double d;
            return double.TryParse(s, out d) ? d : 0d;
        }

        public static DateTime ToDateTime(this string s)
        {
            DateTime dt;
            return DateTime.TryParse(s, out dt) ? dt : DateTime.MinValue;
        }
    }
}
