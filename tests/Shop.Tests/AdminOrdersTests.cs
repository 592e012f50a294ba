using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Shop.Tests
{
    // Administration of orders: an order placed through the storefront by a new member, then
    // listed, found, tagged, exported, receipted, shipped, completed and printed by the admin.
    [Collection("Site")]
    public class AdminOrdersTests
    {
        private readonly SiteFixture site;

        public AdminOrdersTests(SiteFixture site)
        {
            this.site = site;
            site.Install();
        }

        [Fact]
        public void OrderListFindsTagsAndExportsAnOrder()
        {
            string name = Unique("Find");
            string orderID = PlaceOrder(name);
            Browser admin = Admin(site);

            // search by receiptor (kind 2) on the unpaid tab
            admin.Open("/shopAdmin/orderList.aspx?status=2");
            admin.Submit(null, "__EVENTTARGET", "lbtnSearch", "ddlKind", "2", "tbKey", name);
            Assert.Contains("key=" + name, admin.Url);
            Assert.Contains(orderID, admin.Html);

            // tag it, as the tag box does
            admin.Open("/shopAdmin/Handler/insertOrderTag.ashx?tagname=" + name + "&oids=" + orderID);
            Assert.Equal("1", admin.Html);
            admin.Open("/shopAdmin/orderList.aspx?kind=0&key=" + orderID);
            Assert.Contains("<span class='tagSpan'>" + name + "</span>", admin.Html);

            // export what the list shows
            admin.Submit(null, "__EVENTTARGET", "lbtnExport");
            Assert.Contains(orderID, admin.Html);
            Assert.Contains("订单编号", admin.Html);
        }

        // ---- helpers ----

        internal static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        internal static Browser Admin(SiteFixture site)
        {
            Browser b = new Browser(site.BaseUrl);
            b.Open("/shopAdmin/index.aspx");
            b.Submit("btnSignIn", "tbAdminID", SiteFixture.AdminID, "tbAdminPwd", SiteFixture.AdminPwd);
            return b;
        }

        /// <summary>The full form name of a control whose ID ends the name (pages in the master page).</summary>
        internal static string Name(Browser b, string id)
        {
            Match m = Regex.Match(b.Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            if (!m.Success) throw new InvalidOperationException("no " + id + " on " + b.Url + "\n" + b.Html);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// A new member registers, puts a demo product in the cart (as the product page's script posts it),
        /// enters a shipping address with the default payment and delivery, and places the order;
        /// the receiptor's first name is the given name. Returns the order ID the admin finds for it.
        /// </summary>
        private string PlaceOrder(string firstName)
        {
            Browser m = new Browser(site.BaseUrl);
            m.Open("/register.aspx");
            m.Submit(Name(m, "btnReg"), Name(m, "tbFirstName"), firstName, Name(m, "tbLastName"), "Buyer",
                Name(m, "tbEmailAddress"), firstName + "@example.com", Name(m, "tbMemberPwd"), "secret1", Name(m, "tbMemberPwd2"), "secret1");

            // the cart handler, as the page script posts to it, with the browser's cookies
            CookieContainer cookies = (CookieContainer)typeof(Browser).GetField("cookies", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(site.BaseUrl + "/Handler/cartHandler.ashx");
            req.Method = "POST";
            req.CookieContainer = cookies;
            req.ContentType = "application/x-www-form-urlencoded";
            byte[] body = Encoding.UTF8.GetBytes("PId=P0001&PName=Classic+T-Shirt&PPrice=49&Qty=2&PSize=M&PColor=Red");
            using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
            using (StreamReader r = new StreamReader(res.GetResponseStream()))
            {
                Assert.StartsWith("1;1;", r.ReadToEnd());
            }

            m.Open("/shipping.aspx");
            m.Submit(null, Name(m, "tbFirstName"), firstName, Name(m, "tbLastName"), "Buyer", Name(m, "tbAddress"), "1 Main Street",
                Name(m, "tbCity"), "Springfield", Name(m, "tbState"), "IL", Name(m, "ddlCountry"), "us", Name(m, "tbZip"), "62701",
                Name(m, "tbPhone"), "5551234", Name(m, "ibtnNext") + ".x", "5", Name(m, "ibtnNext") + ".y", "5");
            m.Expect("orderConfirmation.aspx", m.Status);
            m.Submit(null, Name(m, "ibtnNext") + ".x", "5", Name(m, "ibtnNext") + ".y", "5");
            Assert.DoesNotContain("sysmessage.aspx", m.Url);

            Browser admin = Admin(site);
            admin.Open("/shopAdmin/orderList.aspx?kind=2&key=" + firstName);
            Match id = Regex.Match(admin.Html, "orderInfo\\.aspx\\?id=(\\w+)");
            Assert.True(id.Success, admin.Html);
            return id.Groups[1].Value;
        }
    }
}
