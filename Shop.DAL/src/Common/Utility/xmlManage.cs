/*
 * Looks up a named setting in the site's option XML file, loading and parsing the file on every
 * call and returning the value of the first option element at any depth whose name matches
 * exactly, or an empty string.
 */
using System.Web;
using System.Xml;

namespace Common.Utility
{
	/// <summary>
	/// 读取站点选项文件 ~/systemXml/option.xml：&lt;option name="..." value="..."/&gt;。
	/// </summary>
	public class xmlManage
	{
		private const string OPTION_FILE = "~/systemXml/option.xml";

		/// <summary>
		/// 返回选项的值；没有这个选项时返回空串。
		/// </summary>
		public string GetOptionValues(string strName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(HttpContext.Current.Server.MapPath(OPTION_FILE));
			foreach (XmlNode node in doc.SelectNodes("//option"))
			{
				if (node.Attributes["name"] != null && node.Attributes["name"].Value == strName)
				{
					return node.Attributes["value"] == null ? "" : node.Attributes["value"].Value;
				}
			}
			return "";
		}
	}
}
