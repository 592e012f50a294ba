using System.IO;
using System.Net;
using Xunit;

namespace Shop.Tests
{
    // Start and install: the wizard through its pages, then the admin sign-in.
    [Collection("Site")]
    public class InstallTests
    {
        private readonly SiteFixture site;

        public InstallTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void WizardCreatesTheDatabaseWritesConnStrAndPublishesTheHome()
        {
            site.Install();

            string config = File.ReadAllText(Path.Combine(site.SiteDir, "web.config"));
            Assert.Contains("name=\"connStr\"", config);
            Assert.Contains("Initial Catalog=" + SiteFixture.DbName, config);

            // the published home page, in the current template (glass) and its theme
            Browser b = new Browser(site.BaseUrl);
            Assert.Equal(HttpStatusCode.OK, b.Open("/index.htm"));
            Assert.Contains("id=\"mainnav\"", b.Html);
            Assert.Contains("App_Themes/glass/glass.css", b.Html);
        }

        [Fact]
        public void AdminSignsInWithTheRightPasswordOnly()
        {
            site.Install();

            Browser wrong = new Browser(site.BaseUrl);
            wrong.Open("/shopAdmin/index.aspx");
            wrong.Submit("btnSignIn", "tbAdminID", SiteFixture.AdminID, "tbAdminPwd", "not-the-password");
            Assert.Contains("用户名或密码错误", wrong.Html);
            Assert.DoesNotContain("orderList.aspx", wrong.Html);

            Browser right = new Browser(site.BaseUrl);
            right.Open("/shopAdmin/index.aspx");
            right.Submit("btnSignIn", "tbAdminID", SiteFixture.AdminID, "tbAdminPwd", SiteFixture.AdminPwd);
            // signed in (Session["adminID"]): the page now lists the pages the admin's role may open
            right.Open("/shopAdmin/index.aspx");
            Assert.Contains("orderList.aspx", right.Html);
            Assert.Contains("dbBackup.aspx", right.Html);
            Assert.DoesNotContain("tbAdminPwd", right.Html);
        }
    }
}
