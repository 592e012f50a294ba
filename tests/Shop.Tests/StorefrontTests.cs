/*
 * Exercises the running storefront over HTTP through Browser, with SiteFixture supplying the base
 * address, the site directory and the install step, and Db reading and writing the shop tables
 * directly to prepare rows and check results. Each test opens pages, submits WebForms postbacks by
 * naming a button or a __EVENTTARGET, and asserts on the returned HTML, on files written under the
 * site directory or on database rows. Shared helpers check that a page's on-site scripts,
 * stylesheets and pictures are served and that each inline script call names a function defined in
 * js/shop.js or js/flash.js. Tests that change shared settings (current template, SMTP settings)
 * put them back in finally blocks. The "Site" collection keeps these tests from running in
 * parallel with the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Shop.Tests
{
    // The storefront as a visitor and a member use it: the published pages, the product list, the
    // help, blog and custom pages, registering and signing in, the cart, the captcha and images.
    [Collection("Site")]
    public class StorefrontTests
    {
        /// <summary>
        /// The name prefix WebForms gives controls inside the master page's content placeholder;
        /// form fields and postback targets are named by appending the control ID, as in P +
        /// "ddlOrder".
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder1$";
        private readonly SiteFixture site;

        /// <summary>
        /// xUnit builds a new instance for each test, so site.Install() runs before every test in
        /// this class.
        /// </summary>
        public StorefrontTests(SiteFixture site)
        {
            this.site = site;
            site.Install();
        }

        /// <summary>
        /// Deleting index.htm first means the later open of /index.htm can only succeed if
        /// publishIndex.aspx wrote the file again.
        /// </summary>
        [Fact]
        public void HomeIsPublishedWithTheThemeModulesAndItsScripts()
        {
            Browser b = new Browser(site.BaseUrl);
            File.Delete(Path.Combine(site.SiteDir, "index.htm"));
            Assert.Equal(HttpStatusCode.OK, b.Open("/publish/publishIndex.aspx"));
            Assert.Equal(HttpStatusCode.OK, b.Open("/publish/publishHelpList.aspx"));
            Assert.Equal(HttpStatusCode.OK, b.Open("/index.htm"));
            string home = b.Html;
            // header, flash, custom, notice, category, help, search (glass) and footer modules
            Assert.Contains("id=\"mainnav\"", home);
            Assert.Contains("js/flash.js", home);
            Assert.Contains("App_Themes/glass/images/welcome.png", home);
            Assert.Contains("Grand opening", home);
            Assert.Contains("Clothing", home);
            Assert.Contains("Shipping fees", home);
            Assert.Contains("deliverSearch()", home);

            AssertLinksServed(b, home);
            // every script function the home and a product page call is defined in the scripts they load
            AssertScriptsDefined(b, home);
            // The product page is opened as an already published file; the product test further
            // down republishes a different product.
            b.Open("/products/00000001.htm");
            Assert.Contains("setSpecSize(", b.Html);
            AssertScriptsDefined(b, b.Html);

            // pages served at once each show the footer module
            string[] pages = new string[24];
            // Twenty-four fresh browsers, at most eight at a time, each writing only its own slot
            // of the array, so no lock is needed; the footer must survive concurrent rendering.
            Parallel.For(0, pages.Length, new ParallelOptions { MaxDegreeOfParallelism = 8 }, i =>
            {
                Browser p = new Browser(site.BaseUrl);
                p.Open("/signIn.aspx");
                pages[i] = p.Html;
            });
            Assert.All(pages, page => Assert.Contains("<div id=\"footer\">", page));
        }

        [Fact]
        public void HomeAndGalleryRenderInEachTemplate()
        {
            // Tracks the last template made current so the finally block restores glass only if it
            // was left on another one.
            string current = "glass";
            try
            {
                foreach (string template in new[] { "faucet", "zencart", "glass" })
                {
                    // The assignment is evaluated as the argument before the call runs, so a
                    // failure inside SetCurrentTemplate still leaves current set and triggers the
                    // restore.
                    SetCurrentTemplate(current = template);
                    Browser b = new Browser(site.BaseUrl);
                    b.Open("/index.htm");
                    string home = b.Html;
                    Assert.Contains("App_Themes/" + template + "/" + template + ".css", home);
                    Assert.Contains("App_Themes/" + template + "/images/welcome.png", home);
                    AssertScriptsDefined(b, home);
                    AssertLinksServed(b, home);
                    // The gallery is a dynamic page rather than a published file, so it must pick
                    // up the template change too.
                    b.Open("/gallery.aspx?c=1-001");
                    Assert.Contains("App_Themes/" + template + "/" + template + ".css", b.Html);
                    Assert.Contains("Windbreaker Jacket", b.Html);
                }
            }
            finally
            {
                if (current != "glass")
                {
                    SetCurrentTemplate("glass");
                }
            }
        }

        /// <summary>
        /// Makes the template current as the admin does, from the menu's template list, which also
        /// republishes the home page.
        /// </summary>
        private void SetCurrentTemplate(string template)
        {
            // The template list's address is read from the admin page's own link, so the test
            // follows the menu the way the admin does.
            Browser admin = AdminOrdersTests.Admin(site);
            admin.Open("/shopAdmin/" + Regex.Match(admin.Html, "href=\"(webTemplateList.aspx)\"").Groups[1].Value);
            // The event target comes from AdminContentTests.PostBackAfter, given the page, the
            // template's name cell and the lbtnCurrent link ID, and is posted with no button.
            admin.Submit(null, "__EVENTTARGET", AdminContentTests.PostBackAfter(admin.Html, "<td>" + template + "</td>", "lbtnCurrent"));
            // The template's row must now carry the fixed current-template text in its third cell.
            Assert.Matches("<td>" + template + "</td>\\s*<td>[^<]*</td>\\s*<td>当前模板</td>", admin.Html);
        }

        [Fact]
        public void GalleryListsProductsInEveryModeAndSorts()
        {
            Browser b = new Browser(site.BaseUrl);
            b.Open("/index.htm");
            // The home page's link for the mode-8 module; Regex.Match yields an empty Value when
            // nothing matches, hence the check against "".
            string more = Regex.Match(b.Html, "gallery.aspx\\?m=8-\\d+").Value;
            Assert.NotEqual("", more);
            // Each row holds a gallery address, a product name that must appear and one that must
            // not; the query key picks the list mode and the number before the dash repeats it.
            string[,] cases =
            {
                { "/gallery.aspx?c=1-001002", "Windbreaker Jacket", "Canvas Bag" },        // category
                { "/gallery.aspx?b=2-00000002", "Canvas Bag", "Windbreaker Jacket" },      // brand
                { "/gallery.aspx?t=3-000002", "Windbreaker Jacket", "Striped T-Shirt" },   // tag
                { "/gallery.aspx?s=4-Striped", "Striped T-Shirt", "Canvas Bag" },          // search
                { "/gallery.aspx?p=5-90t100", "Canvas Bag", "Classic T-Shirt" },           // price range
                { "/gallery.aspx?g=7-00002", "Classic T-Shirt", "Canvas Bag" },            // subject
                { "/" + more, "Classic T-Shirt", "no product" },                            // "more" module
            };
            // GetLength(0) is the row count, seven here.
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                Assert.Equal(HttpStatusCode.OK, b.Open(cases[i, 0]));
                Assert.Contains(cases[i, 1], b.Html);
                Assert.DoesNotContain(cases[i, 2], b.Html);
            }

            // sorting: price low to high, by the order list's postback
            b.Open("/gallery.aspx?c=1-001");
            // Submitting with no button and __EVENTTARGET set to the order list imitates its
            // auto-postback; order 2 must put Classic T-Shirt (49) before Windbreaker Jacket
            // (259), order 1 the reverse.
            b.Submit(null, "__EVENTTARGET", P + "ddlOrder", P + "ddlOrder", "2");
            Assert.True(b.Html.IndexOf("Classic T-Shirt") < b.Html.IndexOf("Windbreaker Jacket"));
            b.Submit(null, "__EVENTTARGET", P + "ddlOrder", P + "ddlOrder", "1");
            Assert.True(b.Html.IndexOf("Windbreaker Jacket") < b.Html.IndexOf("Classic T-Shirt"));
            // and by the order in the address
            b.Open("/gallery.aspx?c=1-001&order=2");
            Assert.True(b.Html.IndexOf("Classic T-Shirt") < b.Html.IndexOf("Windbreaker Jacket"));

            // paging: 20 to a page, the pager's link to page 2
            string cate = "9" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Twenty-one rows, items 10 to 30, each with orderIndex equal to its number; at twenty
            // to a page, one row is left for page 2, and the assertions expect it to be item 10.
            for (int i = 10; i < 31; i++)
            {
                // @p0 is bound to cate + i and used as both productID and htmlID.
                Db.Exec("insert into shop_products(productID,categoryID,productName,salePrice,isOnSale,isTemplate,isTrash,orderIndex,htmlID,uploadDate) values(@p0,'" + cate
                    + "',N'Pager item " + i + "',1,1,0,0," + i + ",@p0,getdate())", cate + i);
            }
            b.Open("/gallery.aspx?c=1-" + cate);
            Assert.Contains("Pager item 11", b.Html);
            Assert.DoesNotContain("Pager item 10", b.Html);
            // The pager's postback carries the page number as __EVENTARGUMENT.
            b.Submit(null, "__EVENTTARGET", P + "netPager", "__EVENTARGUMENT", "2");
            Assert.Contains("Pager item 10", b.Html);
            Assert.DoesNotContain("Pager item 11", b.Html);
            // Marks the 21 rows as trashed, the flag the inserts set to 0, instead of deleting
            // them.
            Db.Exec("update shop_products set isTrash=1 where categoryID=@p0", cate);

            // a query without its argument
            b.Open("/gallery.aspx?c=1");
            Assert.Contains("sysmessage.aspx", b.Url);
        }

        [Fact]
        public void ForgottenPasswordMailIsSentByAFreshlyStartedSite()
        {
            string memberID;
            // NewMember creates a member and hands back its ID through the out parameter.
            CheckoutTests.NewMember(site, out memberID);
            // For example "f" plus eight hex digits plus "@example.com" is 21 characters.
            string email = "f" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com"; // the form takes 40 characters
            Db.Exec("update shop_member set memberEmail=@p0 where memberID=@p1", email, memberID);
            // Port 0 lets the system pick a free port; LocalEndpoint gives it after Start, and it
            // is written into the SMTP settings.
            TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            try
            {
                Db.Exec("update shop_smtpSet set smptServer='127.0.0.1', smptPort=@p0, smptUser='mailer', smptPwd='pw'", ((IPEndPoint)smtp.LocalEndpoint).Port.ToString());
                // the site restarts and reads its settings again
                File.SetLastWriteTimeUtc(Path.Combine(site.SiteDir, "web.config"), DateTime.UtcNow);
                // a request that meets the unloading of the old site can go unanswered under Mono's
                // FastCGI server: let the restart begin, then ask until the restarted site answers
                System.Threading.Thread.Sleep(3000);
                // At most ten attempts with a 20 second timeout each; the first answered request
                // ends the loop, and a WebException just means another try.
                for (int i = 0; i < 10; i++)
                {
                    HttpWebRequest ping = (HttpWebRequest)WebRequest.Create(site.BaseUrl + "/signIn.aspx");
                    ping.Timeout = 20000;
                    try { ping.GetResponse().Close(); break; }
                    catch (WebException) { }
                }
                // The listener is served on a pool thread, where AcceptTcpClient blocks until the
                // site connects to send the mail.
                Task<string> mail = Task.Run(() => ReceiveMail(smtp));

                Browser b = new Browser(site.BaseUrl);
                b.Open("/signIn.aspx");
                // The lost-password form of the sign-in page, posted with the btnRnp button.
                b.Submit(P + "btnRnp", P + "tbFirstnameLost", "Ann", P + "tbLastnameLost", "Lee", P + "tbEmailLost", email);
                Assert.Contains("Your password has sent to your email", b.Html);
                // Waits up to 60 seconds for the fake server to see the end of the message.
                Assert.True(mail.Wait(60000));
                Assert.Contains("RCPT TO:<" + email + ">", mail.Result);
                // AUTH PLAIN sends base64 of NUL, user, NUL, password, here "\0mailer\0pw".
                Assert.Contains("AUTH PLAIN " + Convert.ToBase64String(Encoding.UTF8.GetBytes("\0mailer\0pw")), mail.Result);
                // Takes the text after the first "base64" up to the first dot, which base64 never
                // contains, so it ends at the lone "." that closes DATA; line breaks are removed
                // before decoding.
                string body = Regex.Match(mail.Result, "base64\\s+([^.]*)").Groups[1].Value.Replace("\r", "").Replace("\n", "");
                Assert.Contains("the password is   " + Db.Scalar("select memberPwd from shop_member where memberID=@p0", memberID),
                    Encoding.UTF8.GetString(Convert.FromBase64String(body)));
            }
            finally
            {
                // Stops the listener and puts the default SMTP settings back, whatever the
                // outcome.
                smtp.Stop();
                Db.Exec("update shop_smtpSet set smptServer='localhost', smptPort='25', smptUser='', smptPwd=''");
            }
        }

        /// <summary>A one-message SMTP server: the session as it came, up to the end of the message.</summary>
        private static string ReceiveMail(TcpListener listener)
        {
            // Serves a single connection; reader and writer share its stream.
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader r = new StreamReader(ns);
                // SMTP replies end in CRLF, and AutoFlush sends each reply before the next read
                // blocks.
                StreamWriter w = new StreamWriter(ns) { AutoFlush = true, NewLine = "\r\n" };
                StringBuilder session = new StringBuilder();
                w.WriteLine("220 test");
                // Once DATA is seen, lines are only recorded until a lone "."; that line gets 250
                // and ends the session.
                bool data = false;
                for (string line = r.ReadLine(); line != null; line = r.ReadLine())
                {
                    session.AppendLine(line);
                    if (data)
                    {
                        if (line != ".") continue;
                        w.WriteLine("250 ok");
                        return session.ToString();
                    }
                    data = line == "DATA";
                    w.WriteLine(data ? "354 go on" : line.StartsWith("EHLO") ? "250-test\r\n250 AUTH PLAIN" : line.StartsWith("AUTH") ? "235 ok" : "250 ok");
                }
                // Reached only if the client closes before finishing a message; the partial
                // session is returned.
                return session.ToString();
            }
        }

        [Fact]
        public void ProductPageIsPublishedAndAMissingIdWritesNoFile()
        {
            // Removing the file first makes File.Exists prove that this publish wrote it.
            string file = Path.Combine(site.SiteDir, "products", "00000002.htm");
            File.Delete(file);
            Browser b = new Browser(site.BaseUrl);
            b.Open("/publishProductInfo.aspx?id=P0002");
            Assert.True(File.Exists(file));
            b.Open("/products/00000002.htm");
            Assert.Contains("Striped T-Shirt", b.Html);
            Assert.Contains("addToCart()", b.Html);
            // each colour and size of "Red;Blue" and "S;M;L" is an option of its own
            Assert.Contains("setSpecColor(this);\">Blue</span>", b.Html);
            Assert.Contains("setSpecSize(this);\">M</span>", b.Html);
            // the page's stylesheet sets the options apart and marks the chosen one
            Match css = Regex.Match(b.Html, "href=\"([^\"]*css/products\\.css)\"");
            Assert.True(css.Success);
            b.Open(new Uri(new Uri(site.BaseUrl + "/"), css.Groups[1].Value).PathAndQuery);
            Assert.Contains(".specItem span", b.Html);
            Assert.Contains(".itemSelected", b.Html);

            // The file count before and after the publish of an unknown ID must be equal, so no
            // file was written.
            int files = Directory.GetFiles(Path.Combine(site.SiteDir, "products")).Length;
            Assert.Equal(HttpStatusCode.OK, b.Open("/publishProductInfo.aspx?id=NO-SUCH-ID"));
            Assert.DoesNotContain("Striped T-Shirt", b.Html);
            Assert.Equal(files, Directory.GetFiles(Path.Combine(site.SiteDir, "products")).Length);
        }

        [Fact]
        public void HelpBlogCustomAndErrorPagesArePublished()
        {
            Browser b = new Browser(site.BaseUrl);
            b.Open("/publishHelper.aspx?id=001002");
            b.Open("/helpers/001002.htm");
            Assert.Contains("Pay online or offline.", b.Html);
            b.Open("/publishBlog.aspx?id=0000000001");
            b.Open("/blogs/0000000001.htm");
            Assert.Contains("Welcome to the demo shop.", b.Html);

            // A random page ID, "sf" plus eight hex digits; the published page is served as that
            // ID plus ".htm".
            string page = "sf" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Db.Exec("insert into shop_customPage(pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample) values(@p0,N'Opening hours',1,N'Opening hours','','',N'<p>Open every day</p>',0)", page);
            b.Open("/publishCustomPage.aspx?id=" + page);
            Assert.Equal(HttpStatusCode.OK, b.Open("/" + page + ".htm"));
            Assert.Contains("Open every day", b.Html);

            // the error pages are written by the admin's save of the error texts
            string noAccess = Path.Combine(site.SiteDir, "NoAccess.htm");
            File.Delete(noAccess);
            Browser admin = new Browser(site.BaseUrl);
            admin.Open("/shopAdmin/index.aspx");
            // Signs in on the admin index page with the fixture's admin credentials.
            admin.Submit("btnSignIn", "tbAdminID", SiteFixture.AdminID, "tbAdminPwd", SiteFixture.AdminPwd);
            admin.Open("/shopAdmin/errAndNull.aspx");
            admin.Submit(null, "__EVENTTARGET", "lbtnAdd");
            Assert.True(File.Exists(noAccess));
            b.Open("/NoAccess.htm");
            Assert.Contains("Clothing", b.Html);

            // help centre and its guest book, the album, the messages
            b.Open("/help.aspx");
            Assert.Contains("Guest Book", b.Html);
            string subject = "Hi " + page;
            // The guest book handler takes its fields in the query and answers "1"; the unique
            // subject makes the count exactly one, and the Name is stored as memberID.
            b.Open("/Handler/guestBookHander.ashx?guestSub=" + Uri.EscapeDataString(subject) + "&Content=Hello&Contact=me&Name=Ann");
            Assert.Equal("1", b.Html);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(1) from shop_guestBook where bookSubject=@p0", subject)));
            Assert.Equal("Ann", Db.Scalar("select memberID from shop_guestBook where bookSubject=@p0", subject));
            // The album page puts the given src into its image.
            b.Open("/album.aspx?src=upload/demo/p1_b.png");
            Assert.Contains("src=\"upload/demo/p1_b.png\"", b.Html);
            b.Open("/sysmessage.aspx?id=6");
            Assert.Contains("Create order failure", b.Html);
            b.Open("/checkOutSuccess.aspx");
            Assert.Contains("Thank you for your order", b.Html);
        }

        [Fact]
        public void MemberRegistersSignsOutAndInAndResetsThePassword()
        {
            // "m" plus ten hex digits plus "@example.com", 23 characters.
            string email = "m" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@example.com";
            Browser b = new Browser(site.BaseUrl);
            // The e-mail check answers "0" for an address not yet used.
            Assert.Equal("0", Get(b, "/Handler/checkEmail.ashx?email=" + email));
            b.Open("/signIn.aspx");
            // An address with its "@" turned into "." must create no member row.
            b.Submit(P + "btnReg", P + "tbFirstName", "Ann", P + "tbLastName", "Lee", P + "tbEmailAddress", email.Replace("@", "."),
                P + "tbMemberPwd", "secret1", P + "tbMemberPwd2", "secret1");
            Assert.Equal(0, Db.Count("shop_member where memberEmail=@p0", email.Replace("@", ".")));
            b.Open("/register.aspx");
            b.Submit(P + "btnReg", P + "tbFirstName", "Ann", P + "tbLastName", "Lee", P + "tbEmailAddress", email,
                P + "tbMemberPwd", "secret1", P + "tbMemberPwd2", "secret1");
            b.Expect("memberCenter.aspx", b.Status);
            // Signed in, the cart count reply includes the member's first name; signed out it
            // starts with "0;".
            Assert.Contains("Ann", Get(b, "/Handler/cartCountHandler.ashx"));
            Assert.Contains("Price", Get(b, "/Handler/getPrice.ashx?id=P0001"));
            Assert.Equal("* Email has been used", Get(b, "/Handler/checkEmail.ashx?email=" + email));

            // signed out, the member pages send the visitor to sign in
            b.Open("/Handler/checkOut.ashx");
            b.Open("/memberCenter.aspx");
            Assert.Contains("checkMember.aspx", b.Url);
            Assert.Contains("signIn.aspx", b.Html);
            Assert.StartsWith("0;", Get(b, "/Handler/cartCountHandler.ashx"));

            // the same e-mail again, a wrong password, then the right one on the sign-in page
            b.Open("/register.aspx");
            b.Submit(P + "btnReg", P + "tbFirstName", "Ann", P + "tbLastName", "Lee", P + "tbEmailAddress", email,
                P + "tbMemberPwd", "secret1", P + "tbMemberPwd2", "secret1");
            Assert.Contains("Email has been used", b.Html);
            b.Open("/register.aspx");
            b.Submit(P + "btnLogIn", P + "tbMemberEmail", email, P + "tbMemberPwd1", "wrong1");
            Assert.Contains("Password error", b.Html);
            // Status 0 still gives the same "Password error" reply for a wrong password; status 2
            // is the one with which the sign-in below succeeds.
            Db.Exec("update shop_member set memberStatus=0 where memberEmail=@p0", email); // inactive
            b.Submit(P + "btnLogIn", P + "tbMemberEmail", email, P + "tbMemberPwd1", "wrong1");
            Assert.Contains("Password error", b.Html);
            Db.Exec("update shop_member set memberStatus=2 where memberEmail=@p0", email);
            // rtn names the page the sign-in returns to.
            b.Open("/signIn.aspx?rtn=memberCenter.aspx");
            b.Submit(P + "btnLogIn", P + "tbMemberEmail", email, P + "tbMemberPwd1", "secret1");
            b.Expect("memberCenter.aspx", b.Status);
            Assert.Contains("Ann", b.Html);

            // password reset: wrong names are refused; the right ones replace the password
            b.Open("/register.aspx");
            // A first name that does not match the member is refused; the matching names then
            // replace the stored password.
            b.Submit(P + "btnRnp", P + "tbFirstnameLost", "Bob", P + "tbLastnameLost", "Lee", P + "tbEmailLost", email);
            Assert.Contains("Enter a valid email.", b.Html);
            b.Submit(P + "btnRnp", P + "tbFirstnameLost", "Ann", P + "tbLastnameLost", "Lee", P + "tbEmailLost", email);
            Assert.NotEqual("secret1", Db.Scalar("select memberPwd from shop_member where memberEmail=@p0", email).ToString().Trim());

            // the captcha is an image
            Assert.Equal(HttpStatusCode.OK, b.Open("/ValidCode.ashx"));
            Assert.StartsWith("GIF8", b.Html);
        }

        [Fact]
        public void CartAddsTwoProductsChangesAQuantityAndDeletesALine()
        {
            Browser b = new Browser(site.BaseUrl);
            b.Open("/cart.aspx");
            Assert.Contains("Now your cart is empty.", b.Html); // the check-out button only says so

            // The reply starts with two counts, the posted product's quantity then the number of
            // cart lines, as 1;1;, 1;2; and 2;2; show.
            Assert.Equal("1;1;", Post(b, "P0001", "Classic T-Shirt", "49").Substring(0, 4));
            // a page published before a price change posts the old price; the cart takes the product's (259)
            Assert.Equal("1;2;", Post(b, "P0003", "Windbreaker Jacket", "199").Substring(0, 4));
            Assert.Equal("2;2;", Post(b, "P0001", "Classic T-Shirt", "49").Substring(0, 4));
            // 2 x 49 + 259 = 308.00.
            Assert.EndsWith("308.00", Get(b, "/Handler/cartCountHandler.ashx"));

            b.Open("/cart.aspx");
            // A separate browser checks the links so b keeps the cart page whose form the next
            // Submit posts.
            AssertLinksServed(new Browser(site.BaseUrl), b.Html);
            Assert.Contains("Classic T-Shirt", b.Html);
            Assert.Contains("Windbreaker Jacket", b.Html);
            Assert.DoesNotContain("Now your cart is empty.", b.Html);
            // ctl00 is the first cart row, Classic T-Shirt, added first; its quantity box posts
            // back when changed.
            string line = P + "repCart$ctl00$txtNum";
            b.Submit(null, "__EVENTTARGET", line, line, "x");
            Assert.Contains("Qty error", b.Html);
            b.Submit(null, "__EVENTTARGET", line, line, "3");
            Assert.Contains("406.00", b.Html); // 3 x 49 + 259
            // ctl01 is the second row, Windbreaker Jacket; after its delete, 3 x 49 = 147.00 is
            // left.
            b.Submit(null, "__EVENTTARGET", P + "repCart$ctl01$lbtDel");
            Assert.DoesNotContain("Windbreaker Jacket", b.Html);
            Assert.Contains("147.00", b.Html);

            // Image buttons post their click coordinates as .x and .y fields, which is how
            // WebForms tells which one was pressed.
            b.Submit(null, P + "ibtnBacktoshopping.x", "1", P + "ibtnBacktoshopping.y", "1");
            Assert.EndsWith("/index.htm", b.Url);
            b.Open("/cart.aspx");
            b.Submit(null, P + "ibtnNext.x", "1", P + "ibtnNext.y", "1");
            Assert.Contains("checkMember.aspx?rtn=", b.Url); // shipping asks a visitor to sign in
        }

        [Fact]
        public void ImagesAreUploadedAndStreamed()
        {
            // The streamed image must be as long as the file of that name in imgTest.
            Assert.Equal(new FileInfo(Path.Combine(site.SiteDir, "imgTest", "081201142430171.jpg")).Length,
                Download("/imgTest/ImageHandler.ashx").Length);

            string reply;
            using (WebClient wc = new WebClient())
            {
                // UploadFile posts the file as a multipart form and returns the reply body,
                // decoded here as UTF-8.
                reply = System.Text.Encoding.UTF8.GetString(wc.UploadFile(site.BaseUrl + "/simUploadHandler.ashx",
                    Path.Combine(site.SiteDir, "imgTest", "081201142430171.jpg")));
            }
            // The reply's exeImageFinish call carries the uploaded image's address, which must
            // then be downloadable.
            Match img = Regex.Match(reply, "exeImageFinish\\('([^']+)'\\)");
            Assert.True(img.Success, reply);
            Assert.True(Download(img.Groups[1].Value).Length > 0);
        }

        /// <summary>
        /// Opens the two script files in b, so callers hand in a page's HTML captured before the
        /// call, as b.Html is at the product page.
        /// </summary>
        private static void AssertScriptsDefined(Browser b, string html)
        {
            b.Open("/js/shop.js");
            string scripts = b.Html;
            Assert.Equal(HttpStatusCode.OK, b.Open("/js/flash.js"));
            scripts += b.Html;
            // Takes the function named first in each on-event attribute, inline script start or
            // javascript: link, after an optional "return "; "if" is skipped because a handler may
            // start with an if statement.
            foreach (Match m in Regex.Matches(html, "(?:on\\w+ ?=\"|<script(?: type=\"text/javascript\")?>|href=\"javascript:)(?:return )?(\\w+)\\("))
            {
                if (m.Groups[1].Value != "if") Assert.Contains("function " + m.Groups[1].Value + "(", scripts);
            }
        }

        /// <summary>The scripts, stylesheets and pictures of the page that are on this site are served.</summary>
        private void AssertLinksServed(Browser b, string html)
        {
            // Only quoted src or href values with no "#" or "?" that end in one of these file
            // types are checked.
            foreach (Match m in Regex.Matches(html, "(?:src|href)=[\"']([^\"'#?]+\\.(?:js|css|gif|jpg|png))[\"']"))
            {
                // Relative links are resolved against the site root; links to another host or port
                // are skipped.
                Uri u = new Uri(new Uri(site.BaseUrl + "/"), m.Groups[1].Value);
                if (u.Authority != new Uri(site.BaseUrl).Authority) continue;
                Assert.True(b.Open(u.PathAndQuery) == HttpStatusCode.OK, u.ToString());
            }
        }

        private string Get(Browser b, string path)
        {
            b.Open(path);
            return b.Html;
        }

        private byte[] Download(string path)
        {
            using (WebClient wc = new WebClient())
            {
                // A plain WebClient, so the download carries no Browser session.
                return wc.DownloadData(site.BaseUrl + path);
            }
        }

        /// <summary>What addToCart() posts to the cart handler for one product, size M, red.</summary>
        private static string Post(Browser b, string id, string name, string price)
        {
            // Posts the same form fields addToCart() sends, always quantity 1, size M and colour
            // red.
            return b.Post("/Handler/cartHandler.ashx", new Dictionary<string, string> {
                { "PId", id }, { "PName", name }, { "PPrice", price }, { "Qty", "1" }, { "PSize", "M" }, { "PColor", "Red" } });
        }
    }
}
