/*
 * Drives the signed-in member's pages end to end against the installed site. Each test gets a
 * fresh member and browser from CheckoutTests.NewMember and seeds any rows it needs straight into
 * the database through Db. It then works the pages with Browser and checks both the rendered HTML
 * and the rows the pages wrote. Postbacks submit the page's form with __EVENTTARGET set to the
 * link button's name and a null button, so no button field is added. The constructor calls Install
 * first, so the database exists before any query runs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Shop.Tests
{
    // The member centre: each page shows the member's data and saves its change. A link button
    // posts back with __EVENTTARGET, as its script does.
    [Collection("Site")]
    public class MemberCentreTests
    {
        /// <summary>
        /// Shared by every test in the "Site" collection, so one site process and one install serve
        /// them all.
        /// </summary>
        private readonly SiteFixture site;

        public MemberCentreTests(SiteFixture site)
        {
            this.site = site;
            // Install returns at once after its first success and rethrows its first failure, so
            // calling it from each test instance runs the wizard at most once.
            site.Install();
        }

        [Fact]
        public void CentrePagesShowTheMembersData()
        {
            string memberID;
            Browser b = CheckoutTests.NewMember(site, out memberID);
            // One account row with a balance of 12.5; the summary page is checked for it as 12.50,
            // and the account page for its remark.
            Db.Exec("insert into shop_account(memberID,occurTime,recharge,consume,balance,orderID,handler,remark) values(@p0,getdate(),12.5,0,12.5,'T1','sys','top up')", memberID);
            // The points row has a balance of 25, the figure the centre page is checked for below.
            Db.Exec("insert into shop_memberIntegral(memberID,bookDate,increase,changed,balance,remark) values(@p0,getdate(),30,5,25,'order')", memberID);

            b.Open("/memberCenter.aspx");
            Assert.Contains("Welcome, Ann.Lee", b.Html);
            // Tags are stripped first, so the label and its count match even when they sit in
            // separate elements; a new member has no messages, hence 0.
            Assert.Contains("Unread: 0", Regex.Replace(b.Html, "<[^>]+>", ""));
            Assert.Contains("Points: 25", b.Html);
            b.Open("/shopMember/memberIndex.aspx");
            Assert.Contains("12.50", b.Html);
            b.Open("/shopMember/myAccount.aspx");
            Assert.Contains("top up", b.Html);
            // These two pages are only checked to load: Expect fails unless the status is OK and
            // the final URL still names the page, so a redirect elsewhere fails.
            foreach (string page in new[] { "memberOos", "memberTrafficBill" })
            {
                b.Open("/shopMember/" + page + ".aspx");
                b.Expect(page, b.Status);
            }
        }

        [Fact]
        public void AddressBookAddsAndDeletesAnAddress()
        {
            string memberID;
            Browser b = CheckoutTests.NewMember(site, out memberID);
            b.Open("/memberAddressBook.aspx");
            // chkDefault "on" ticks the default box, which is why the query below can require
            // isDefault=1.
            b.Submit(null, "__EVENTTARGET", "lbtnAdd", "ddlShipping", "newaddress", "tbFirstName", "Bo", "tbLastName", "Wu", "tbAddress", "2 Lane",
                "tbCity", "Xian", "tbState", "Shaanxi", "ddlCountry", "cn", "tbZip", "710000", "tbPhone", "8888", "chkDefault", "on");
            // The page gives no id back, so the new row's GUIDCode is read from the table; posting
            // it as ddlShipping picks this entry for deletion.
            object guid = Db.Scalar("select GUIDCode from shop_addressBook where memberID=@p0 and address='2 Lane' and isDefault=1", memberID);
            Assert.NotNull(guid);

            b.Open("/memberAddressBook.aspx");
            b.Submit(null, "__EVENTTARGET", "lbtnDelete", "ddlShipping", guid.ToString());
            // Deleting the picked GUID must leave this member with no address rows.
            Assert.Equal(0, Db.Count("shop_addressBook where memberID=@p0", memberID));
        }

        [Fact]
        public void ProfileAndPasswordAreSaved()
        {
            string memberID;
            Browser b = CheckoutTests.NewMember(site, out memberID);
            b.Open("/memberMemberInfo.aspx");
            b.Submit(null, "__EVENTTARGET", "LkBtPutin", "tbRealName", "Ann Lee", "tbBirthday", "1990-01-02", "tbRealTel", "5551234", "tbAnswer", "pet", "tbAnswerKey", "cat");
            Assert.Equal("Ann Lee", Db.Scalar("select realName from shop_memberInfo where memberID=@p0", memberID));
            // Reopening the page checks that the phone number is read back from the store, not
            // just echoed by the postback.
            b.Open("/memberMemberInfo.aspx");
            Assert.Contains("5551234", b.Html);

            b.Open("/shopMember/memberSetpwd.aspx");
            // A wrong current password must be refused with its message; the second Submit then
            // posts the form of the page this one returned.
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "tbMemberPwd", "wrong1", "tbMemberNewPwd", "newpw99", "tbMemberNewPwd2", "newpw99");
            Assert.Contains("Original Password is incorrect.", b.Html);
            // The current password here has to match the one NewMember signed up with.
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "tbMemberPwd", "pw1234", "tbMemberNewPwd", "newpw99", "tbMemberNewPwd2", "newpw99");
            Assert.Contains("Success", b.Html);
            Assert.Equal("newpw99", Db.Scalar("select memberPwd from shop_member where memberID=@p0", memberID));
        }

        [Fact]
        public void MessagesAreSentDraftedReadAndDeleted()
        {
            string memberID;
            Browser b = CheckoutTests.NewMember(site, out memberID);
            b.Open("/shopMember/memberSendToMagager.aspx");
            // Drafting first and sending second gives the sender two rows, status 0 for the draft
            // and 1 for the sent one; that lets the query below pick the sent message alone.
            b.Submit(null, "__EVENTTARGET", "lbtnDraft", "tbTitle", "Draft one", "tbContent", "later");
            b.Submit(null, "__EVENTTARGET", "lbtnSend", "tbReceiver", "manager", "tbTitle", "Where is my parcel", "tbContent", "Order 1 is late");
            Assert.Contains("success!", b.Html);
            Assert.Equal(0, Db.Scalar("select messageStatus from shop_siteMessage where sender=@p0 and messageSubject='Draft one'", memberID));
            object id = Db.Scalar("select GUIDCode from shop_siteMessage where sender=@p0 and messageStatus=1", memberID);

            // the sent list holds the sent message only; the handler shows its text and marks it read
            b.Open("/shopMember/memberSentMessage.aspx");
            Assert.Contains("Where is my parcel", b.Html);
            Assert.DoesNotContain("Draft one", b.Html);
            Browser visitor = new Browser(site.BaseUrl); // for anyone but its sender and receiver, nothing
            visitor.Open("/Handler/memberInbox.ashx?status=1&id=" + id);
            // An empty body and a status still at 1 show the handler neither revealed nor marked
            // the message for a stranger.
            Assert.Equal("", visitor.Html);
            Assert.Equal(1, Db.Scalar("select messageStatus from shop_siteMessage where GUIDCode=@p0", id));
            b.Open("/Handler/memberInbox.ashx?status=1&id=" + id);
            // For the sender the handler returns the bare content and moves the status from 1 to
            // 2.
            Assert.Equal("Order 1 is late", b.Html);
            Assert.Equal(2, Db.Scalar("select messageStatus from shop_siteMessage where GUIDCode=@p0", id));

            b.Open("/shopMember/memberSentMessage.aspx");
            // Each row's checkbox sits in a span whose class is the message GUID; its name is
            // generated by the page, so it is read from the HTML and sent as "on" to tick that
            // row.
            string box = Regex.Match(b.Html, "<span class=\"" + id + "\"><input [^>]*name=\"([^\"]*)\"").Groups[1].Value;
            b.Submit("btnDelete", box, "on");
            // [1] is the number of messages removed.
            Assert.Contains("[1] delete success", b.Html);
            Assert.Equal(0, Db.Count("shop_siteMessage where GUIDCode=@p0", id));
        }

        [Fact]
        public void MemberAddsANoteToAnOrder()
        {
            string memberID;
            Browser b = CheckoutTests.NewMember(site, out memberID);
            // No shop_order row is inserted for this id beforehand; the note is stored under the
            // id given in the query string.
            b.Open("/shopMember/orderNoteAdd.aspx?id=NOTE-" + memberID);
            b.Submit(null, "__EVENTTARGET", "lbtnSendNote", "tbNoteTitle", "Gift", "tbNoteContent", "Please wrap it");
            // The note row carries the member's ID in adminID, as the query requires.
            Assert.Equal("Please wrap it", Db.Scalar("select noteContent from shop_orderNote where orderID=@p0 and adminID=@p1", "NOTE-" + memberID, memberID));
        }

        [Fact]
        public void MemberCommentsOnAProduct()
        {
            string memberID;
            Browser b = CheckoutTests.NewMember(site, out memberID);
            // Post sends the fields as the product page's script would and returns the handler's
            // raw body, which must be "1".
            Assert.Equal("1", b.Post("/Handler/commentHandler.ashx",
                new Dictionary<string, string> { { "PID", "P0003" }, { "ComSub", "Nice" }, { "Contact", "ann" }, { "Content", "Works well" } }));
            Assert.Equal("Works well", Db.Scalar("select content from shop_comment where memberID=@p0 and productID='P0003'", memberID));
        }

        [Fact]
        public void NewMemberLandsOnTheProfile()
        {
            string memberID;
            Browser b = CheckoutTests.NewMember(site, out memberID);
            // NewMember leaves the browser at the page it lands on after sign-up, and that page
            // frames the profile page.
            Assert.Contains("src=\"./shopMember/memberMemberInfo.aspx\"", b.Html);
        }

        [Fact]
        public void OrderListShowsTheMembersOrdersOfThePayStatusAskedAndPaysAnUnpaidOne()
        {
            string memberID, otherID;
            CheckoutTests.NewMember(site, out otherID);
            Browser b = CheckoutTests.NewMember(site, out memberID);
            // A random tag keeps these order IDs apart from other tests' rows in the shared
            // database.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Each row is orderID, owner and payStatus: an order with payStatus 0 and one with 2
            // for this member, plus one with 0 for another member that must never appear.
            string[,] orders = { { "U" + tag, memberID, "0" }, { "P" + tag, memberID, "2" }, { "O" + tag, otherID, "0" } };
            for (int i = 0; i < 3; i++)
            {
                Db.Exec("insert into shop_order(orderID,memberID,paymentID,deliveryID,orderDate,orderStatus,payStatus,shippingStatus,isTrash,isNew,"
                    + "productsSum,carriageSum,adjustSum,taxSum,insuranceFee,handlingCharge,couponSum) values(@p0,@p1,'offlinePay','001',getdate(),0,@p2,0,0,1,12.5,0,0,0,0,0,0)",
                    orders[i, 0], orders[i, 1], int.Parse(orders[i, 2]));
            }

            // the summary's "view" link lists the unpaid orders only
            b.Open("/shopMember/memberIndex.aspx");
            // The st value is taken from the summary page's link rather than written here, so the
            // test follows whatever code that page uses for unpaid orders.
            b.Open("/shopMember/" + Regex.Match(b.Html, "memberOrderList.aspx\\?st=\\d+").Value);
            Assert.Contains("U" + tag, b.Html);
            Assert.DoesNotContain("P" + tag, b.Html);
            Assert.DoesNotContain("O" + tag, b.Html);
            // repOrder$ctl00$lbtnPay is the pay link of the first repeater row, which is the
            // unpaid order because it is the only row listed.
            b.Submit(null, "__EVENTTARGET", "repOrder$ctl00$lbtnPay");
            // The page answers with script that moves the parent frame; Browser runs no script, so
            // the payment page is opened by hand next.
            Assert.Contains("window.parent.location='../goPayment.aspx'", b.Html);
            b.Open("/goPayment.aspx");
            Assert.Contains("U" + tag, b.Html);

            // Without st the order with payStatus 2 is listed too, but still not the other
            // member's order.
            b.Open("/shopMember/memberOrderList.aspx");
            Assert.Contains("P" + tag, b.Html);
            Assert.DoesNotContain("O" + tag, b.Html);
        }

        [Fact]
        public void OutOfStockProductIsBookedFromItsPageAndListed()
        {
            string memberID;
            Browser b = CheckoutTests.NewMember(site, out memberID);
            string pid = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The product gets isOnSale 0 and an htmlID equal to its id, so its static page is
            // /products/<id>.htm.
            Db.Exec("insert into shop_products(productID,categoryID,productName,salePrice,isOnSale,isTemplate,isTrash,orderIndex,htmlID,uploadDate) values(@p0,'001',N'Sold out '+@p0,1,0,0,0,1,@p0,getdate())", pid);
            // Publishing writes the static page that the next request reads.
            b.Open("/publishProductInfo.aspx?id=" + pid);
            b.Open("/products/" + pid + ".htm");
            // The booking link is found by its gnotify part and resolved against the static page's
            // URL, since it may be relative.
            string link = Regex.Match(b.Html, "href='([^']*gnotify[^']*)'").Groups[1].Value;
            b.Open(new Uri(new Uri(b.Url), link).PathAndQuery);
            Assert.Contains("is booked", b.Html);
            Assert.Equal(1, Db.Count("shop_oosBook where memberID=@p0 and productID=@p1", memberID, pid));
            b.Open("/shopMember/memberOos.aspx");
            Assert.Contains("Sold out " + pid, b.Html);
            // At the end the product is marked isTrash=1 rather than deleted.
            Db.Exec("update shop_products set isTrash=1 where productID=@p0", pid);
        }
    }
}
