/*
 * Screens request input for SQL-injection patterns. isInject checks the query string first and
 * then the form, and hasInject tests each value against one case-insensitive compiled pattern,
 * stopping at the first match.
 */
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web;

namespace Common.Utility
{
	/// <summary>
	/// 防SQL注入检查：查询串和表单里有注入写法时返回 true，处理程序就不再往下执行。
	/// </summary>
	public class CheckSQL
	{
		private static readonly Regex regInject = new Regex(
			@"'\s*(or|and)\s|'\s*(--|;)|;\s*(exec|execute|insert|select|delete|update|drop|truncate|declare|create|alter)\s|\bunion\s+(all\s+)?select\s|\bxp_cmdshell\b|\bexec(ute)?\s*\(",
			RegexOptions.IgnoreCase | RegexOptions.Compiled);

		public static bool isInject(HttpRequest request)
		{
			return hasInject(request.QueryString) || hasInject(request.Form);
		}

		private static bool hasInject(NameValueCollection values)
		{
			foreach (string key in values.AllKeys)
			{
				string strValue = values[key];
				// A key sent with no value reads as null here and is skipped rather than matched.
				if (strValue != null && regInject.IsMatch(strValue))
				{
					return true;
				}
			}
			return false;
		}
	}
}
