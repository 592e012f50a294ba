/*
 * Runs each AgentWeb job by passing it as a query string to one page and reading the page's
 * plain-text printout. Job opens the page with a new Browser, checks that the response came from
 * that page, takes the HTML-decoded text inside pre and fails the test if the text contains
 * "error:". Value then picks one "key: value" line out of that text. Tests chain jobs: IDs printed
 * by one job, such as adminID, UserID, resgisID and EmailID, go into the next jobs' queries.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Shop.Tests
{
    // AgentWeb: each job through its example page /agent/admin/index.aspx, which start.sh serves
    // beside the shop, on its SQLite database and the registrar stand-in. It needs no shop install.
    [Collection("Site")]
    public class AgentWebTests
    {
        private readonly SiteFixture site;

        public AgentWebTests(SiteFixture site)
        {
            this.site = site;
        }

        // the page's printout for ?query
        private string Job(string query)
        {
            // A new Browser for each job means no cookies or state carry over from one job to the
            // next.
            Browser b = new Browser(site.BaseUrl);
            b.Expect("agent/admin/index.aspx", b.Open("/agent/admin/index.aspx?" + query));
            // Singleline lets .* span lines, and HtmlDecode turns entities back into the
            // characters the job printed.
            string text = WebUtility.HtmlDecode(Regex.Match(b.Html, "<pre>(.*)</pre>", RegexOptions.Singleline).Groups[1].Value);
            Assert.DoesNotContain("error:", text);
            return text;
        }

        private static string Value(string text, string key)
        {
            // Multiline makes ^ and $ match at each line, so only a whole "key: value" line
            // counts.
            Match m = Regex.Match(text, "^" + key + ": (.*)$", RegexOptions.Multiline);
            Assert.True(m.Success, key + " not in\n" + text);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// The contact fields are appended to job queries. It starts with &amp; and holds name=Ann,
        /// which tests replace with their own unique name.
        /// </summary>
        private const string Contact = "&name=Ann&name_M=Ann&org_name=&org_name_m=&street=1+Road&street_m=&city=Town&province=P&country=CN&pc=100&voice=123&fax=&email=ann@example.com";

        [Fact]
        public void ManagerSignsInAndChangesThePassword()
        {
            string signIn = Job("job=signin&name=admin&pwd=admin");
            Assert.Equal("True", Value(signIn, "signed in"));
            Assert.Equal("False", Value(Job("job=signin&name=admin&pwd=wrong"), "signed in"));

            // The change is stored, so the new password signs in and the old one is refused
            // afterwards.
            Assert.Equal("True", Value(Job("job=password&id=" + Value(signIn, "adminID") + "&old=admin&new=s3cret"), "changed"));
            Assert.Equal("True", Value(Job("job=signin&name=admin&pwd=s3cret"), "signed in"));
            Assert.Equal("False", Value(Job("job=signin&name=admin&pwd=admin"), "signed in"));
        }

        [Fact]
        public void CustomerWithAContactIsAddedFoundAndSignsIn()
        {
            string name = "Cust" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string id = Value(Job("job=adduser&pwd=pw1&hint=cat" + Contact.Replace("name=Ann", "name=" + name)), "UserID");

            // The users job prints rows with bar-separated cells, so the name must stand alone in
            // one cell.
            Assert.Contains("| " + name + " |", Job("job=users&kw=" + name));
            string user = Job("job=user&id=" + id + "&pwd=pw1");
            Assert.Equal("True", Value(user, "signed in"));
            Assert.Equal("True", Value(user, "has contact"));
            Assert.Equal(name, Value(user, "name"));
            // A wrong password on the user job signs nothing in.
            Assert.Equal("False", Value(Job("job=user&id=" + id + "&pwd=pw2"), "signed in"));
        }

        [Fact]
        public void CatalogueListsAProductUnderItsCategory()
        {
            Job("job=save&table=Product&intCategory=22&chrProduct=dotnet-domain&chrPic=d.gif&Price=60&RemotePrice=50&RemoteID=7");
            // Price is an integer column: a price of 12.5 is kept as 12, and the catalogue still lists
            Job("job=save&table=Product&intCategory=22&chrProduct=half-domain&chrPic=h.gif&Price=12.5");

            string list = Job("job=catalogue&category=" + Uri.EscapeDataString("\u57df\u540d"));
            // The category name is passed URL-escaped. The row shows RemoteID 7, Price 60 and
            // RemotePrice 50 in that order.
            Assert.Matches("row: .*dotnet-domain.*\u57df\u540d.*\\| 7 \\| 60 \\| 50 \\|", list);
            // RemoteID and RemotePrice were not given, so they print as 0, and the price 12.5
            // shows as 12.
            Assert.Matches("row: .*half-domain.*\\| 0 \\| 12 \\| 0 \\|", list);
        }

        [Fact]
        public void DomainOrderIsActivatedRenewedAndGetsNameServers()
        {
            string order = Job("job=orderdomain&UserID=1&chrdomain=ann-domain.com&chrNS1=ns1.ann-domain.com&chrNS2=ns2.ann-domain.com&period=1" + Contact);
            string id = Value(order, "resgisID");
            // The expiry printed at order time is the base for the renewal check.
            DateTime expiry = DateTime.Parse(Value(order, "exdate"));

            Assert.Equal("True", Value(Job("job=activatedomain&id=" + id), "registered"));
            // Renewing for one year moves the expiry by exactly one year.
            Assert.Equal(expiry.AddYears(1), DateTime.Parse(Value(Job("job=renewdomain&id=" + id + "&years=1"), "exdate")));
            Job("job=ns&id=" + id + "&ns1=dns1.example.net&ns2=dns2.example.net");

            string domain = Job("job=domain&id=" + id);
            Assert.Equal("dns1.example.net", Value(domain, "chrNS1"));
            // chrNS1 and ns1 must both report the name server just set.
            Assert.Equal("dns1.example.net", Value(domain, "ns1"));
            Assert.Equal(expiry.AddYears(1).ToString("yyyy-MM-dd"), Value(domain, "exDate"));
        }

        [Fact]
        public void MailboxOrderIsActivatedAndRenewed()
        {
            Job("job=save&table=Product&ProductID=9001&intCategory=1&chrProduct=mail-100&RemoteID=9");
            // The mailbox order refers to product 9001, the one saved just above with RemoteID 9.
            string id = Value(Job("job=ordermail&UserID=1&chrDomain=ann-mail.com&period=1&ProductID=9001"), "EmailID");

            Job("job=activatemail&id=" + id + "&pwd=mpw");
            string mailbox = Job("job=mailbox&id=" + id);
            Assert.Equal("1", Value(mailbox, "state"));
            Assert.Equal("mail.ann-mail.com", Value(mailbox, "serverName"));
            // The mailbox reports product 9, the product's RemoteID, not its ProductID 9001.
            Assert.Equal("9", Value(mailbox, "product"));
            DateTime expiry = DateTime.Parse(Value(mailbox, "exdate"));

            Assert.Equal(expiry.AddYears(1), DateTime.Parse(Value(Job("job=renewmail&id=" + id + "&years=1"), "exdate")));
        }

        [Fact]
        public void RecordIsSavedLoadedAndDeleted()
        {
            // Saving with CategoryID creates row 500, and saving with id updates that row.
            Job("job=save&table=Category&CategoryID=500&chrCategory=first");
            Job("job=save&table=Category&id=500&chrCategory=second");
            Assert.Equal("second", Value(Job("job=load&table=Category&id=500"), "chrCategory"));

            Job("job=delete&table=Category&id=500");
            // After the delete, load prints no chrCategory line at all.
            Assert.DoesNotContain("chrCategory", Job("job=load&table=Category&id=500"));
        }
    }
}
