/*
 * Drives the shop's administration pages through a signed-in Browser. Each test opens a page,
 * posts it back by naming a control in __EVENTTARGET with field/value pairs, and then checks the
 * returned Html, the Url, files in the site folder or database values. Orders and the admin
 * browser come from AdminOrdersTests helpers, and unique names keep each test's rows apart in the
 * one site that all tests share through SiteFixture. The private helpers pull server-generated
 * identifiers out of the markup, such as sender GUIDs, check box names and report figures, so that
 * later posts can target rows the server created.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Shop.Tests
{
    // Administration: senders and waybills, prepaid accounts, sales reports and the settings pages.
    [Collection("Site")]
    public class AdminSettingsTests
    {
        private readonly SiteFixture site;

        /// <summary>
        /// xUnit builds a new instance for every test, so Install is called before each test in
        /// this class.
        /// </summary>
        public AdminSettingsTests(SiteFixture site)
        {
            this.site = site;
            site.Install();
        }

        [Fact]
        public void SenderIsAddedUpdatedAndDeleted()
        {
            // The unique name lets assertions find this test's sender among rows that other tests
            // left in the shared database.
            string name = AdminOrdersTests.Unique("Snd");
            Browser admin = AdminOrdersTests.Admin(site);

            // the sender's name is required
            admin.Open("/shopAdmin/senderInfoAdd.aspx");
            // Province and city are valid and only the name is empty, so the asterisk tip on
            // lblName can only come from the name check.
            admin.Submit(null, SenderFields("linBtnSave", "", "江苏省", "南京市"));
            Assert.Contains("id=\"lblName\" class=\"tip\">*", admin.Html);

            admin.Open("/shopAdmin/senderInfoAdd.aspx");
            admin.Submit(null, SenderFields("linBtnSave", name, "江苏省", "南京市"));
            Assert.Contains("保存成功", admin.Html);
            // SenderGuid leaves the browser on the sender list, so the city assertion that follows
            // reads the list and not the save page.
            string guid = SenderGuid(admin, name);
            Assert.Contains("南京市", admin.Html);

            admin.Open("/shopAdmin/senderInfoUpdate.aspx?GUIDCode=" + guid);
            Assert.Contains("value=\"" + name + "\"", admin.Html);
            // The form was just loaded with the stored name, which this post leaves in place while
            // it changes the address and the province/city pair.
            admin.Submit(null, "__EVENTTARGET", "linBtnSave", "tbAddress", "8 New Road " + name, "proCity$Province", "浙江省", "proCity$City", "杭州市");
            Assert.Contains("保存成功", admin.Html);
            // the name stays required on update
            admin.Submit(null, "__EVENTTARGET", "linBtnSave", "tbName", "");
            // The page answers with the same asterisk tip that the add page gives.
            Assert.Contains("id=\"lblName\" class=\"tip\">*", admin.Html);
            admin.Open("/shopAdmin/senderInfoList.aspx");
            Assert.Contains("8 New Road " + name, admin.Html);
            Assert.Contains("杭州市", admin.Html);

            // The row's check box is found by the sender GUID in its span class and posted as
            // checked with lbtnDelete, so only this sender is removed.
            admin.Submit(null, "__EVENTTARGET", "lbtnDelete", CheckBoxName(admin, guid), "on");
            Assert.DoesNotContain(name, admin.Html);
        }

        [Fact]
        public void WaybillTemplateGetsLabelsAndPrintsAnOrdersWaybill()
        {
            string name = AdminOrdersTests.Unique("Bill");
            string orderID = AdminOrdersTests.PlaceOrder(site, name);
            Browser admin = AdminOrdersTests.Admin(site);
            admin.Open("/shopAdmin/senderInfoAdd.aspx");
            admin.Submit(null, SenderFields("linBtnSave", name, "江苏省", "南京市"));
            string sender = SenderGuid(admin, name);

            // a new template with its background image
            admin.Open("/shopAdmin/expressBillTemplateAdd.aspx");
            // The template goes up as a multipart post with the bytes under fileUp. Found is the
            // redirect status returned on success, and the add message is then read from Html.
            Assert.Equal(HttpStatusCode.Found, admin.PostWithFile("fileUp", "bg.gif", Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7"),
                "__EVENTTARGET", "linBtnSave", "tbName", name));
            Assert.Contains("添加成功", admin.Html);
            // the order's waybill on it: recipient and sender
            admin.Open("/shopAdmin/printExpress.aspx?id=" + orderID + "&from=" + sender);
            // Each template on the print page is a __doPostBack link. The group captures the event
            // target of the link whose text is this template's name, and later printouts post it
            // again.
            Match link = Regex.Match(admin.Html, "href=\"javascript:__doPostBack\\(&#39;([^&]+)&#39;[^>]*>" + name + "</a>");
            Assert.True(link.Success, admin.Html);
            admin.Submit(null, "__EVENTTARGET", link.Groups[1].Value);
            Assert.Contains("printExpressBillContent.aspx", admin.Url);
            // The sender's city and its "Depot" address from SenderFields are expected to appear
            // side by side, with no space between them.
            Assert.Contains("南京市Depot " + name, admin.Html);
            Assert.Contains("1 Main Street", admin.Html);
            // The template's numeric ID is read from the kdtype parameter of the content page's
            // URL, then used for the edit and update pages.
            string billID = Regex.Match(admin.Url, "kdtype=(\\d+)").Groups[1].Value;

            // a custom label, moved; a copied label hidden
            admin.Open("/shopAdmin/expressBillContent.aspx?id=" + billID);
            admin.Submit(null, "__EVENTTARGET", "linBtnAddDiv", "hidName", "Fragile", "hidContent", "FRAGILE " + name);
            Assert.Contains("Fragile<span", admin.Html);
            // Labels render as divs whose id is the label ID. The div whose text starts with
            // Fragile is the custom label just added.
            string label = Regex.Match(admin.Html, "<div id='(\\d+)' style='[^']*'>Fragile<span").Groups[1].Value;
            // hidDivs holds one entry per label, closed by a bar, with parts split by {}: the
            // label ID, its style, True and its name. This entry moves the label to top 40px, left
            // 50px.
            admin.Submit(null, "__EVENTTARGET", "linBtnSaveDiv", "hidDivs", label + "{}top: 40px; left: 50px;font-size:12pt;font-weight:normal;{}True{}Fragile|");
            Assert.Contains("<div id='" + label + "' style='top: 40px; left: 50px;", admin.Html);
            // The negative lookahead takes the first label whose text does not begin with Fragile,
            // so a label other than the custom one is hidden.
            string other = Regex.Match(admin.Html, "<div id='(\\d+)' style='[^']*'>(?!Fragile)").Groups[1].Value;
            // The handler answers 1, and after that the content page no longer renders that
            // label's div.
            admin.Open("/shopAdmin/Handler/updateExpressBillTag.ashx?tagid=" + other);
            Assert.Equal("1", admin.Html);
            admin.Open("/shopAdmin/expressBillContent.aspx?id=" + billID);
            Assert.DoesNotContain("<div id='" + other + "'", admin.Html);
            // a bill with no labels shows an empty layout
            Assert.Equal(HttpStatusCode.OK, admin.Open("/shopAdmin/expressBillContent.aspx?id=0"));
            Assert.Contains("<div id='divContent'></div>", admin.Html);

            // the printout shows the custom label's content
            admin.Open("/shopAdmin/printExpress.aspx?id=" + orderID + "&from=" + sender);
            // The link target captured earlier is posted again, so the printout now uses the
            // edited template.
            admin.Submit(null, "__EVENTTARGET", link.Groups[1].Value);
            Assert.Contains("FRAGILE " + name, admin.Html);
            // an address with a unit number reaches the printout whole
            admin.Open("/shopAdmin/printExpress.aspx?id=" + orderID + "&from=" + sender);
            // tbAddress posted with the link overrides the address on the printout, and the text
            // after # must reach it unchanged.
            admin.Submit(null, "__EVENTTARGET", link.Groups[1].Value, "tbAddress", "1 Main Street #2");
            Assert.Contains("1 Main Street #2", admin.Html);

            // the template renamed, disabled: no longer offered
            admin.Open("/shopAdmin/expressBillTemplateUpdate.aspx?id=" + billID);
            // chkEnable is posted empty to disable the template along with the rename, and the
            // form then shows the new name.
            admin.Submit(null, "__EVENTTARGET", "linBtnSave", "tbName", name + "x", "chkEnable", "");
            Assert.Contains("value=\"" + name + "x\"", admin.Html);
            // saved without a new image: the template keeps its background
            Assert.EndsWith(".gif", (string)Db.Scalar("select exprexxBgImg from shop_expressBill where expressBillID=@p0", int.Parse(billID)));
            admin.Open("/shopAdmin/printExpress.aspx?id=" + orderID + "&from=" + sender);
            // Disabled templates drop out of the print page's template links.
            Assert.DoesNotContain(name + "x", admin.Html);
        }

        [Fact]
        public void PrepaidAccountIsRechargedRefundedReportedAndPrinted()
        {
            string name = AdminOrdersTests.Unique("Acc");
            string orderID = AdminOrdersTests.PlaceOrder(site, name);
            Browser admin = AdminOrdersTests.Admin(site);
            admin.Open("/shopAdmin/orderInfo.aspx?id=" + orderID);
            // The order page keeps the buyer's member ID in a hidden input. An empty capture would
            // mean the field was not found, which the next assertion rejects.
            string memberID = Regex.Match(admin.Html, "<input[^>]*name=\"hidMemberID\"[^>]*value=\"(\\w+)\"").Groups[1].Value;
            Assert.NotEqual("", memberID);

            string info = "/shopAdmin/accountInfo.aspx?id=" + memberID;
            admin.Open(info);
            // Each post adds the signed amount to the balance: +100 gives 100.00, then -30 gives
            // 70.00.
            admin.Submit(null, "__EVENTTARGET", "linkBtnAccount", "tbAccountBalanceAdd", "100", "tbAccountRemark", "top up");
            Assert.Contains("当前余额：100.00", admin.Html);
            admin.Submit(null, "__EVENTTARGET", "linkBtnAccount", "tbAccountBalanceAdd", "-30", "tbAccountRemark", "give back");
            Assert.Contains("当前余额：70.00", admin.Html);
            // the refund is logged as a positive sum
            Assert.Equal(30m, Db.Scalar("select top 1 refundSum from shop_payLog order by GUIDCode desc"));

            // the order paid from the account: the balance goes down by the receipt
            admin.Open("/shopAdmin/orderInfo.aspx?id=" + orderID);
            // A receipt of 20 taken through the prepaid-account pay type lowers the balance from
            // 70.00 to 50.00.
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveReceipt", "tbReceipt", "20", "ddlPayType", "预存款支付");
            Assert.Contains("保存收款成功", admin.Html);
            admin.Open(info);
            Assert.Contains("当前余额：50.00", admin.Html);

            admin.Open("/shopAdmin/accountList.aspx?key=" + memberID);
            Assert.Contains(memberID, admin.Html);
            // another member's movement stays out of this member's report
            admin.Open("/shopAdmin/accountInfo.aspx?id=o" + memberID);
            admin.Submit(null, "__EVENTTARGET", "linkBtnAccount", "tbAccountBalanceAdd", "5", "tbAccountRemark", "other " + name);
            admin.Open("/shopAdmin/accountReport.aspx?id=" + memberID);
            Assert.Contains("give back", admin.Html);
            Assert.DoesNotContain("other " + name, admin.Html);
            admin.Open("/shopAdmin/printAccount.aspx?id=" + memberID);
            Assert.Contains("top up", admin.Html);
        }

        [Fact]
        public void SalesReportsShowTheShippedSales()
        {
            string name = AdminOrdersTests.Unique("Rep");
            string orderID = AdminOrdersTests.PlaceOrder(site, name);
            Browser admin = AdminOrdersTests.Admin(site);
            // This is the date format the daily report uses as its row label.
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            admin.Open("/shopAdmin/saleReportDays.aspx");
            // Today's figure is read before shipping, so the later check measures only this order,
            // whatever earlier tests shipped today.
            decimal before = Figure(admin, today);

            admin.Open("/shopAdmin/orderInfo.aspx?id=" + orderID);
            // Shipping one unit in the first shipping row, dated today, is what brings the order
            // into the sales reports.
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveShipp", "repOrderShipping$ctl00$tbShipCount", "1", "tbShippingDate", today);
            Assert.Contains("保存发货成功", admin.Html);

            admin.Open("/shopAdmin/saleReportDays.aspx");
            // Shipping this order must add exactly 49 to today's figure.
            Assert.Equal(before + 49, Figure(admin, today));
            admin.Open("/shopAdmin/saleReportMonths.aspx?year=" + DateTime.Today.Year);
            // Month rows are labelled with the month number followed by 月. The month and product
            // totals include other sales, so only a lower bound of 49 is checked.
            Assert.True(Figure(admin, DateTime.Today.Month + "月") >= 49, admin.Html);
            admin.Open("/shopAdmin/saleReportproducts.aspx");
            Assert.True(Figure(admin, "P0001") >= 49, admin.Html);
        }

        [Fact]
        public void MailSmsAndErrorPageSettingsAreSavedAndShown()
        {
            string name = AdminOrdersTests.Unique("Set");
            Browser admin = AdminOrdersTests.Admin(site);

            admin.Open("/shopAdmin/smtpSet.aspx");
            // Reopening the page afterwards proves the values were stored, not just echoed back by
            // the post.
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbEmail", name + "@example.com", "tbUser", name, "tbServer", "127.0.0.1", "tbPort", "25");
            admin.Open("/shopAdmin/smtpSet.aspx");
            Assert.Contains("value=\"" + name + "@example.com\"", admin.Html);

            admin.Open("/shopAdmin/smsSet.aspx");
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbSMSUserID", name, "tbSMSPwd", "smspw", "tbManagerMobi", "13912345678");
            admin.Open("/shopAdmin/smsSet.aspx");
            Assert.Contains("value=\"" + name + "\"", admin.Html);

            admin.Open("/shopAdmin/errAndNull.aspx");
            admin.Submit(null, "__EVENTTARGET", "lbtnAdd", "fckNullMessage", "<p>Nothing here " + name + "</p>",
                "fckNoAccessMsg", "<p>No entry " + name + "</p>");
            Assert.Contains("保存成功", admin.Html);
            Assert.Contains("Nothing here " + name, admin.Html);
            // the error pages are published again with the new texts
            Assert.Contains("No entry " + name, File.ReadAllText(Path.Combine(site.SiteDir, "NoAccess.htm")));
        }

        [Fact]
        public void PaymentDeliveryAndImageSettingsAreSavedAndShown()
        {
            string name = AdminOrdersTests.Unique("Pay");
            Browser admin = AdminOrdersTests.Admin(site);

            admin.Open("/shopAdmin/paymentList.aspx");
            Assert.Contains("线下支付", admin.Html);
            // The pid parameter opens the existing bill99 payment for editing, and a second save
            // then changes its display name.
            admin.Open("/shopAdmin/payments/bill99.aspx?pid=bill99");
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbParterId", "P" + name);
            Assert.Contains("修改成功", admin.Html);
            admin.Open("/shopAdmin/payments/bill99.aspx?pid=bill99");
            Assert.Contains("value=\"P" + name + "\"", admin.Html);
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbPaymentName", "快钱 " + name);
            Assert.Contains("value=\"快钱 " + name + "\"", admin.Html);

            // PayPal and prepaid-account payments: added, edited, deleted from the list
            foreach (string page in new[] { "payPal", "deposit" })
            {
                // Substring(3) drops the first three characters of the unique name, so each page's
                // payment ID is the page name plus the same unique part.
                string pid = page + name.Substring(3);
                admin.Open("/shopAdmin/payments/" + page + ".aspx");
                admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbPaymentID", pid, "tbPaymentName", pid + " pay", "tbPrivateKey", "k1", "tbPrivateKey2", "k2");
                Assert.Contains("添加成功", admin.Html);
                admin.Open("/shopAdmin/payments/" + page + ".aspx?pid=" + pid);
                // Only the fee is posted here, and the reopened page must show 3.5.
                admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbPayFee", "3.5");
                admin.Open("/shopAdmin/payments/" + page + ".aspx?pid=" + pid);
                Assert.Contains("value=\"3.5\"", admin.Html);
                admin.Open("/shopAdmin/paymentList.aspx");
                Assert.Contains(pid + " pay", admin.Html);
                // made the default, then renamed: it stays the default and takes the name
                admin.Open("/shopAdmin/payments/" + page + ".aspx?pid=" + pid);
                admin.Submit(null, "__EVENTTARGET", "lbtnSave", "chkDefault", "on");
                admin.Open("/shopAdmin/payments/" + page + ".aspx?pid=" + pid);
                admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbPaymentName", pid + " new");
                // Db.Scalar returns the boxed bit column, which must still be true after the
                // rename.
                Assert.Equal(true, Db.Scalar("select isDefault from shop_payment where paymentID=@p0", pid));
                admin.Open("/shopAdmin/paymentList.aspx");
                Assert.Contains(pid + " new", admin.Html);
                // Singleline lets .*? run from this payment's edit link to the next __doPostBack
                // target in its row, the delete link.
                Match delPay = Regex.Match(admin.Html, "pid=" + pid + "'>[^<]*</a>.*?__doPostBack\\(&#39;([^&]+)&#39;", RegexOptions.Singleline);
                admin.Submit(null, "__EVENTTARGET", delPay.Groups[1].Value);
                Assert.Contains("删除成功", admin.Html);
                Assert.DoesNotContain(pid, admin.Html);
            }
            // the base data's default again
            string offline = CheckBoxName(admin, "offlinePay");
            admin.Submit(null, "__EVENTTARGET", offline, offline, "on");

            // a delivery method for the express company (003) the base data leaves free; the company is required
            admin.Open("/shopAdmin/deliveryAdd.aspx");
            // ddlExpress is left out, so the page refuses to save and asks for a logistics
            // company.
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbDeliveryName", name, "tbDecBaseFee", "10", "tbDecRelFee", "5");
            Assert.Contains("*请选择物流公司", admin.Html);
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "ddlExpress", "003", "tbDeliveryName", name, "tbDecBaseFee", "10", "tbDecRelFee", "5");
            Assert.Contains("添加成功", admin.Html);
            // The test expects the new mode to be given ID 00003.
            admin.Open("/shopAdmin/deliveryUpdate.aspx?did=00003");
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbDeliveryName", name + "u");
            Assert.Contains("修改成功", admin.Html);
            admin.Open("/shopAdmin/deliveryList.aspx");
            Assert.Contains(name + "u", admin.Html);
            // The delete link is the anchor right after the 00003 edit link, and its postback
            // target is captured.
            Match del = Regex.Match(admin.Html, "did=00003'>[^<]*</a>\\s*<a[^>]*__doPostBack\\(&#39;([^&]+)&#39;");
            admin.Submit(null, "__EVENTTARGET", del.Groups[1].Value);
            Assert.Contains("删除成功", admin.Html);
            Assert.DoesNotContain(name + "u", admin.Html);
            // the next mode takes the deleted one's ID and is quoted its own fee, not the deleted mode's
            admin.Open("/shopAdmin/deliveryAdd.aspx");
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "ddlExpress", "003", "tbDeliveryName", name + "n", "tbDecBaseFee", "13", "tbDecRelFee", "5");
            Assert.Contains("添加成功", admin.Html);
            // The carriage handler must quote 13.00 for the reused ID, the new base fee rather
            // than the deleted mode's 10.
            admin.Open("/Handler/getCarriage.ashx?province=Beijing&deliveryid=00003");
            Assert.Equal("13.00", admin.Html.Trim());
            admin.Open("/shopAdmin/deliveryList.aspx");
            del = Regex.Match(admin.Html, "did=00003'>[^<]*</a>\\s*<a[^>]*__doPostBack\\(&#39;([^&]+)&#39;");
            admin.Submit(null, "__EVENTTARGET", del.Groups[1].Value);
            Assert.Contains("删除成功", admin.Html);

            admin.Open("/shopAdmin/imageSet.aspx");
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "tbWatermarkText", name);
            Assert.Contains("保存成功", admin.Html);
            Assert.Contains("value=\"" + name + "\"", admin.Html);
            // saved without new images: the stored images and transparency stay
            Assert.Equal("images/watermark.jpg", Db.Scalar("select markImg from shop_siteImageSet"));
            Assert.Equal("images/default/smallDefault.jpg", Db.Scalar("select miniatureDefaultImg from shop_siteImageSet"));
            Assert.Equal(50, Db.Scalar("select transparence from shop_siteImageSet"));
        }

        [Fact]
        public void AccountListAndReportExportTheRowsShownAndTheReportHoldsToday()
        {
            // The unique string serves directly as a member ID, and the top-up creates its
            // account.
            string memberID = AdminOrdersTests.Unique("Exp");
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            Browser admin = AdminOrdersTests.Admin(site);
            admin.Open("/shopAdmin/accountInfo.aspx?id=" + memberID);
            admin.Submit(null, "__EVENTTARGET", "linkBtnAccount", "tbAccountBalanceAdd", "100", "tbAccountRemark", "top " + memberID);

            admin.Open("/shopAdmin/accountList.aspx?key=" + memberID);
            admin.Submit(null, "__EVENTTARGET", "lbtnExport");
            // The export renders the listed rows as plain table rows, with the balance cell
            // containing 100.
            Assert.Matches("<tr><td>" + memberID + "</td><td>[^<]*100[^<]*</td>", admin.Html);
            admin.Open("/shopAdmin/accountReport.aspx?sdate=" + today + "&edate=" + today);
            Assert.Contains("top " + memberID, admin.Html);
            admin.Submit(null, "__EVENTTARGET", "lbtnExport");
            // The report limited to today lists the top-up, and its export keeps the remark as a
            // table cell.
            Assert.Contains("<td>top " + memberID + "</td>", admin.Html);
        }

        [Fact]
        public void SecondDeliveryModeOfOneCompanyIsAdded()
        {
            string name = AdminOrdersTests.Unique("Two");
            Browser admin = AdminOrdersTests.Admin(site);
            // the base data has a mode on company 001 already
            admin.Open("/shopAdmin/deliveryAdd.aspx");
            // The 001 company already has a mode, so success here shows that a second mode on one
            // company is allowed.
            admin.Submit(null, "__EVENTTARGET", "lbtnSave", "ddlExpress", "001", "tbDeliveryName", name, "tbDecBaseFee", "10", "tbDecRelFee", "5");
            Assert.Contains("添加成功", admin.Html);
            admin.Open("/shopAdmin/deliveryList.aspx");
            // The pattern goes from the cell holding the new name to the next edit link and its
            // delete target, so only this mode is deleted.
            Match del = Regex.Match(admin.Html, ">" + name + "</td>.*?did=\\w+'>[^<]*</a>\\s*<a[^>]*__doPostBack\\(&#39;([^&]+)&#39;", RegexOptions.Singleline);
            Assert.True(del.Success, admin.Html);
            admin.Submit(null, "__EVENTTARGET", del.Groups[1].Value);
            Assert.Contains("删除成功", admin.Html);

            // a mode by area with no area and no default fee yet opens for editing
            admin.Open("/shopAdmin/deliveryAdd.aspx");
            // PostWithFile posts only the given fields besides the hidden ones, so the second radio can be chosen
            admin.PostWithFile("f", "f.txt", new byte[0], "__EVENTTARGET", "lbtnSave", "ddlExpress", "001", "tbDeliveryName", name + "a", "feeType", "rbtnAreaFee");
            admin.Open("/shopAdmin/deliveryList.aspx");
            // Group 1 is the mode's did, used to open its edit page. Group 2 is the delete target
            // posted afterwards.
            del = Regex.Match(admin.Html, ">" + name + "a</td>.*?did=(\\w+)'>[^<]*</a>\\s*<a[^>]*__doPostBack\\(&#39;([^&]+)&#39;", RegexOptions.Singleline);
            Assert.Equal(HttpStatusCode.OK, admin.Open("/shopAdmin/deliveryUpdate.aspx?did=" + del.Groups[1].Value));
            Assert.Contains("value=\"" + name + "a\"", admin.Html);
            admin.Open("/shopAdmin/deliveryList.aspx");
            admin.Submit(null, "__EVENTTARGET", del.Groups[2].Value);
            Assert.Contains("删除成功", admin.Html);
        }

        [Fact]
        public void SiteMapIsWrittenAndTheDatabaseIsBackedUp()
        {
            Browser admin = AdminOrdersTests.Admin(site);
            admin.Open("/shopAdmin/siteMapMaker.aspx");
            // lbtnGoogle writes sitemap.xml into the site folder, which must then hold at least
            // one loc entry.
            admin.Submit(null, "__EVENTTARGET", "lbtnGoogle");
            Assert.Contains("生成成功", admin.Html);
            Assert.Contains("<loc>", File.ReadAllText(Path.Combine(site.SiteDir, "sitemap.xml")));

            string file = AdminOrdersTests.Unique("bak");
            admin.Open("/shopAdmin/dbBackup.aspx");
            // The two password fields differ, so the backup is refused with the mismatch message.
            admin.Submit(null, "__EVENTTARGET", "lbtnBackUp", "tbFileName", file, "tbPwd", "a", "tbPwd2", "b");
            Assert.Contains("确认压缩密码和压缩密码不一致", admin.Html);
            admin.Submit(null, "__EVENTTARGET", "lbtnBackUp", "tbFileName", file);
            Assert.Contains("备份数据库成功", admin.Html);
            // The backup lands under shopAdmin/sjkbackup as the given name plus .zip.cs and must
            // not be empty.
            Assert.True(new FileInfo(Path.Combine(site.SiteDir, "shopAdmin", "sjkbackup", file + ".zip.cs")).Length > 0);
        }

        // ---- helpers ----

        private static string[] SenderFields(string button, string name, string province, string city)
        {
            // Names and values alternate, ready for Submit. City, address and tbFromCity are all
            // derived from the name, so assertions can find them on the list and on printouts.
            return new[] { "__EVENTTARGET", button, "tbFromCity", "From" + name, "tbName", name, "tbCompanyName", "Shop Co",
                "proCity$Province", province, "proCity$City", city, "tbZip", "210000", "tbMobi", "13912345678", "tbAddress", "Depot " + name };
        }

        private static string SenderGuid(Browser admin, string name)
        {
            admin.Open("/shopAdmin/senderInfoList.aspx");
            // The check box span's class holds the sender GUID. The pattern then expects a number
            // cell and one other cell before the cell that must equal the name exactly.
            Match m = Regex.Match(admin.Html, "<span class=\"(\\d+)\"><input[^>]*></span></td>\\s*<td>\\d+</td>\\s*<td>[^<]*</td>\\s*<td>" + name + "</td>");
            Assert.True(m.Success, admin.Html);
            return m.Groups[1].Value;
        }

        private static string CheckBoxName(Browser b, string cssClass)
        {
            // The class is escaped before it goes into the pattern, and the first input inside the
            // matching span gives the posted field name.
            Match m = Regex.Match(b.Html, "<span class=\"" + Regex.Escape(cssClass) + "\"><input [^>]*name=\"([^\"]+)\"");
            if (!m.Success) throw new InvalidOperationException("no check box " + cssClass + " on " + b.Url + "\n" + b.Html);
            return m.Groups[1].Value;
        }

        private static string OptionValue(Browser b, string select, int index)
        {
            Match s = Regex.Match(b.Html, "<select[^>]*name=\"" + select + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            // Takes the select's inner markup and returns the value of the option at the
            // zero-based index. An index past the last option makes the Matches indexer throw.
            return Regex.Matches(s.Groups[1].Value, "value=\"([^\"]*)\"")[index].Groups[1].Value;
        }

        /// <summary>The figure the chart stand-in shows beside a label.</summary>
        private static decimal Figure(Browser b, string label)
        {
            // The label may be wrapped in a link, and the figure is the digits in the very next
            // cell. Parsing uses the invariant culture, so the dot is always read as the decimal
            // point.
            Match m = Regex.Match(b.Html, "<td>(?:<a[^>]*>)?" + Regex.Escape(label) + "(?:</a>)?</td><td>([\\d.]+)</td>");
            if (!m.Success) throw new InvalidOperationException("no figure for " + label + " on " + b.Url + "\n" + b.Html);
            return decimal.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
