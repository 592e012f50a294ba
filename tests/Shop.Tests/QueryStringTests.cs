/*
 * Checks FormatQueryString.GetQueryString. A value URL-encoded as GB2312 comes back decoded, and a
 * missing name gives an empty string. A separator other than '&' can be passed, and the match is
 * on the whole name.
 */
using System.Text;
using System.Web;
using com.ralvatec.bank;
using Xunit;

namespace Shop.Tests
{
    // com.ralvatec.bank: the value of one parameter out of a query string.
    public class QueryStringTests
    {
        [Fact]
        public void GetsTheNamedValueDecodedAsGb2312OrEmpty()
        {
            // The two characters are percent-encoded from their GB2312 bytes, so decoding with any
            // other encoding would not return them.
            string name = HttpUtility.UrlEncode("\u5f20\u4e09", Encoding.GetEncoding("gb2312"));
            string query = "id=7&name=" + name + "&x=1";

            Assert.Equal("\u5f20\u4e09", FormatQueryString.GetQueryString("name", query));
            Assert.Equal("7", FormatQueryString.GetQueryString("id", query));
            Assert.Equal("", FormatQueryString.GetQueryString("page", query));
            Assert.Equal("2", FormatQueryString.GetQueryString("b", "a=1;b=2", ';'));
            // pid comes first, so a match on a name suffix would wrongly return 3.
            Assert.Equal("7", FormatQueryString.GetQueryString("id", "pid=3&id=7"));
            // The trailing '=' stays part of the value.
            Assert.Equal("YWI=", FormatQueryString.GetQueryString("sign", "sign=YWI=&id=7"));
        }
    }
}
