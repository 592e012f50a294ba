/*
 * End-to-end xUnit tests that drive the admin pages of a running site through Browser sessions and
 * check the returned HTML, the URL or database values read with Db.Scalar. Most tests start from
 * PlaceOrder, which registers a fresh member, fills the cart, checks out and then looks the order
 * up as admin by the member's unique first name. Admin actions are WebForms postbacks, sent by
 * naming the raising control in __EVENTTARGET together with the form fields it reads. Tests that
 * change site-wide settings, such as a list column or a role's power, undo the change in a finally
 * block so that other tests on the shared database see the defaults.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Shop.Tests
{
    // Administration of orders: an order placed through the storefront by a new member, then
    // listed, found, tagged, exported, receipted, shipped, completed and printed by the admin.
    [Collection("Site")]
    public class AdminOrdersTests
    {
        /// <summary>
        /// The class is in the "Site" collection, so xUnit runs its tests one at a time with those
        /// of CheckoutTests and never in parallel with them.
        /// </summary>
        private readonly SiteFixture site;

        public AdminOrdersTests(SiteFixture site)
        {
            this.site = site;
            // xUnit creates a new instance for every test, so Install is called before each test,
            // not once per class.
            site.Install();
        }

        [Fact]
        public void OrderListFindsTagsAndExportsAnOrder()
        {
            // A random name keeps this order apart from orders that other tests put in the same
            // database, so a receiptor search finds only this one.
            string name = Unique("Find");
            // No second product is given, so the order holds two of P0001 only.
            string orderID = PlaceOrder(site, name);
            Browser admin = Admin(site);

            // search by receiptor (kind 2) on the unpaid tab
            admin.Open("/shopAdmin/orderList.aspx?status=2");
            // Kind 2 searches on the receiptor, whose first name is the unique name. The search
            // postback must come back on a list URL that carries key=name.
            admin.Submit(null, "__EVENTTARGET", "lbtnSearch", "ddlKind", "2", "tbKey", name);
            Assert.Contains("key=" + name, admin.Url);
            Assert.Contains(orderID, admin.Html);

            // tag it, as the tag box does; the handler takes no tag from a visitor
            Browser visitor = new Browser(site.BaseUrl);
            // Without an admin sign-in the handler returns an empty body, while the signed-in
            // admin gets "1" for the same URL.
            visitor.Open("/shopAdmin/Handler/insertOrderTag.ashx?tagname=" + name + "&oids=" + orderID);
            Assert.Equal("", visitor.Html);
            admin.Open("/shopAdmin/Handler/insertOrderTag.ashx?tagname=" + name + "&oids=" + orderID);
            Assert.Equal("1", admin.Html);
            // kind=0 searches by order number, and the order's row must now show the tag in a
            // tagSpan.
            admin.Open("/shopAdmin/orderList.aspx?kind=0&key=" + orderID);
            Assert.Contains("<span class='tagSpan'>" + name + "</span>", admin.Html);

            // push it to the stock system: with no stock system address (Jxcurl) set, nothing is sent
            // and the order counts as pushed
            admin.Submit(null, "__EVENTTARGET", "linkAdd", CheckBoxName(admin, orderID), "on");
            // The order's check box is found through the span class that holds the order ID.
            Assert.Contains("成功导入进销存1条记录", admin.Html);

            // export what the list shows
            admin.Submit(null, "__EVENTTARGET", "lbtnExport");
            // The export response must contain the order and the 订单编号 column header.
            Assert.Contains(orderID, admin.Html);
            Assert.Contains("订单编号", admin.Html);
        }

        [Fact]
        public void OrderInfoReceiptsShipsAndCompletesAnOrderAndPrintsItsSlip()
        {
            string name = Unique("Ship");
            // Passing P0002 adds two of that product, so the order has two lines: two of P0001 and
            // two of P0002.
            string orderID = PlaceOrder(site, name, "P0002");
            Browser admin = Admin(site);
            string info = "/shopAdmin/orderInfo.aspx?id=" + orderID;

            // a receipt of the whole amount: the order is paid
            admin.Open(info);
            // The receipt amount is the order total read from lblOrderSum, so the whole amount is
            // paid in one receipt.
            string sum = Regex.Match(admin.Html, "id=\"lblOrderSum\">([\\d.]+)<").Groups[1].Value;
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveReceipt", "tbReceipt", sum, "ddlPayType", "线下支付");
            Assert.Contains("保存收款成功", admin.Html);
            Assert.Contains("id=\"lblPaidSum\">" + sum + "<", admin.Html);
            // a further receipt would take more than the order's amount
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveReceipt", "tbReceipt", "1", "ddlPayType", "线下支付");
            // With the full amount already received, even 1 more exceeds the order total and is
            // refused with this message.
            Assert.Contains("*收款金额必须大于0，小于订单金额", admin.Html);
            admin.Open("/shopAdmin/receiptList.aspx?kind=orderID&key=" + orderID);
            Assert.Contains(orderID, admin.Html);

            // ship both pieces
            admin.Open(info);
            // ctl00 is the first repeater row, the P0001 line. Shipping both of its pieces leaves
            // the P0002 line unsent, and the waybill number is made unique from the name.
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveShipp", "repOrderShipping$ctl00$tbShipCount", "2",
                "tbDeliveryBillID", "SF" + name, "tbShippingDate", DateTime.Today.ToString("yyyy-MM-dd"));
            Assert.Contains("保存发货成功", admin.Html);
            // the second product is not sent yet: the order is partly shipped
            Assert.Equal(1, Db.Scalar("select shippingStatus from shop_order where orderID=@p0", orderID));
            admin.Open("/shopAdmin/shippingList.aspx?kind=0&key=" + orderID);
            Assert.Contains(orderID, admin.Html);
            // The shipping bill's sid is taken from the shippingInfo link. The pattern accepts &
            // or &amp; between the parameters, since the link may be written HTML-encoded.
            Match sid = Regex.Match(admin.Html, "shippingInfo\\.aspx\\?id=[^&\"]*&(?:amp;)?sid=(\\w+)");
            Assert.True(sid.Success, admin.Html);
            // The shipping bill page must show the address and the product that PlaceOrder used.
            admin.Open("/shopAdmin/shippingInfo.aspx?id=" + orderID + "&sid=" + sid.Groups[1].Value);
            Assert.Contains("1 Main Street", admin.Html);
            Assert.Contains("Classic T-Shirt", admin.Html);

            // a note, then complete: the complete stamp, no more actions
            admin.Open(info);
            // The note's content carries the unique name, so the assertion below can only match
            // this note.
            admin.Submit(null, "__EVENTTARGET", "lbtnSendNote", "tbNoteTitle", "Gift wrap", "tbNoteContent", "Wrap it " + name);
            Assert.Contains("Wrap it " + name, admin.Html);
            // LinkButton2 is the complete action on orderInfo; LinkButton1, used in the void test,
            // voids the order.
            admin.Submit(null, "__EVENTTARGET", "LinkButton2");
            Assert.Contains("完成订单成功", admin.Html);
            Assert.Contains("stamp_complete.gif", admin.Html);
            // status=6 is the list tab where the completed order must appear.
            admin.Open("/shopAdmin/orderList.aspx?status=6&kind=0&key=" + orderID);
            Assert.Contains(orderID, admin.Html);

            // the packing slip
            admin.Open("/shopAdmin/printOrder.aspx?id=" + orderID);
            Assert.Contains(orderID, admin.Html);
            Assert.Contains("Classic T-Shirt", admin.Html);
            Assert.Contains("1 Main Street", admin.Html);
        }

        [Fact]
        public void ReceiptAndWaybillDatedTodayAreFoundByARangeStartingToday()
        {
            string name = Unique("Day");
            // Both bills are dated today and the lists are then filtered from today, so a start
            // date must include bills on that same day.
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            string orderID = PlaceOrder(site, name);
            Browser admin = Admin(site);
            string info = "/shopAdmin/orderInfo.aspx?id=" + orderID;
            admin.Open(info);
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveReceipt", "tbReceipt", "1", "ddlPayType", "线下支付", "tbReceiptDate", today);
            Assert.Contains("保存收款成功", admin.Html);
            admin.Open(info);
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveShipp", "repOrderShipping$ctl00$tbShipCount", "1",
                "tbDeliveryBillID", "SF" + name, "tbShippingDate", today);
            Assert.Contains("保存发货成功", admin.Html);

            // startDate is the same day as the bills, and each list must still link the order.
            admin.Open("/shopAdmin/receiptList.aspx?kind=orderID&key=" + orderID + "&startDate=" + today);
            Assert.Contains("orderInfo.aspx?id=" + orderID, admin.Html);
            admin.Open("/shopAdmin/shippingList.aspx?kind=0&key=" + orderID + "&startDate=" + today);
            Assert.Contains("orderInfo.aspx?id=" + orderID, admin.Html);
        }

        [Fact]
        public void OrderInfoRefundsReturnsAndVoidsAnOrder()
        {
            string name = Unique("Void");
            string orderID = PlaceOrder(site, name, "P0002");
            Browser admin = Admin(site);
            string info = "/shopAdmin/orderInfo.aspx?id=" + orderID;

            admin.Open(info);
            // a refund needs money received first; a refund of more than received is refused
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveRefund", "tbRefund", "5", "ddlPayTypeRef", "线下支付");
            Assert.Contains("*金额必须大于0", admin.Html);
            admin.Open(info);
            // 20 is received, so the refund of 5 that follows stays under the amount received.
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveReceipt", "tbReceipt", "20", "ddlPayType", "电汇支付");
            Assert.Contains("保存收款成功", admin.Html);
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveRefund", "tbRefund", "5", "ddlPayTypeRef", "线下支付");
            Assert.Contains("保存退款成功", admin.Html);
            // The refunded amount row must show 5.00, with two decimals.
            Assert.Contains("已退金额</td><td>5.00<", admin.Html);
            // The refund bill ID is read from the first refundInfo link, and that bill's page must
            // show the same 5.00.
            Match rid = Regex.Match(admin.Html, "refundInfo\\.aspx\\?id=(\\w+)");
            Assert.True(rid.Success, admin.Html);
            admin.Open("/shopAdmin/refundInfo.aspx?id=" + rid.Groups[1].Value);
            Assert.Contains("id=\"lblRefundSum\">5.00<", admin.Html);

            // ship one piece, it comes back
            admin.Open(info);
            // One piece of the first line is shipped, with no waybill number.
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveShipp", "repOrderShipping$ctl00$tbShipCount", "1",
                "tbShippingDate", DateTime.Today.ToString("yyyy-MM-dd"));
            Assert.Contains("保存发货成功", admin.Html);
            // RepShipping lists shipped lines, so returning 1 from its first row sends back the
            // single shipped piece. DeliveryValue picks the second option of the return delivery
            // list.
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveReturn", "RepShipping$ctl00$tbShipCount", "1",
                "ddlDeliveryIDRtn", DeliveryValue(admin, "ddlDeliveryIDRtn"), "tbReturner", name, "tbReturnTel", "5550000", "tbReturnAddress", "9 Shop Road",
                "tbReturnReason", "too small", "tbReturnDate", DateTime.Today.ToString("yyyy-MM-dd"));
            Assert.Contains("保存退货成功", admin.Html);
            // the first product all back, one of the second still out: the order is partly returned
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveShipp", "repOrderShipping$ctl00$tbShipCount", "1", "repOrderShipping$ctl01$tbShipCount", "1");
            // Before this return, one more piece of each line was shipped. After it, the first
            // line has 2 shipped and 2 returned, and the second line has 1 of 2 shipped and none
            // returned.
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveReturn", "RepShipping$ctl00$tbShipCount", "1",
                "ddlDeliveryIDRtn", DeliveryValue(admin, "ddlDeliveryIDRtn"), "tbReturner", name, "tbReturnTel", "5550000", "tbReturnAddress", "9 Shop Road");
            Assert.Equal(3, Db.Scalar("select shippingStatus from shop_order where orderID=@p0", orderID));

            // void: listed with the cancelled orders, no more actions
            admin.Submit(null, "__EVENTTARGET", "LinkButton1");
            Assert.Contains("作废订单成功", admin.Html);
            // Only the receipt link's own tag is cut out, so "disabled" must sit on that link and
            // not just anywhere on the page.
            Assert.Contains("disabled", Regex.Match(admin.Html, "<a[^>]*id=\"lbtnSaveReceipt\"[^>]*>").Value);
            // status=5 is the list tab where the voided order must appear.
            admin.Open("/shopAdmin/orderList.aspx?status=5&kind=0&key=" + orderID);
            Assert.Contains(orderID, admin.Html);
        }

        [Fact]
        public void OrderAndReceiptGoToTheTrashAndTheReceiptComesBack()
        {
            string name = Unique("Trash");
            string orderID = PlaceOrder(site, name);
            Browser admin = Admin(site);
            admin.Open("/shopAdmin/orderInfo.aspx?id=" + orderID);
            // A receipt of 10 creates the receipt bill that is moved to the trash below.
            admin.Submit(null, "__EVENTTARGET", "lbtnSaveReceipt", "tbReceipt", "10", "ddlPayType", "线下支付");
            Assert.Contains("保存收款成功", admin.Html);

            // the receipt to the recycle bin and back
            admin.Open("/shopAdmin/receiptList.aspx?kind=orderID&key=" + orderID);
            // Receipt bill IDs appear as a span class of "sk" followed by digits, and the first
            // one in the list searched by order ID is taken.
            string receiptID = Regex.Match(admin.Html, "<span class=\"(sk\\d+)\">").Groups[1].Value;
            // lbtnDelete on the list moves the ticked receipt to the recycle bin, and the list
            // must then no longer show it.
            admin.Submit(null, "__EVENTTARGET", "lbtnDelete", CheckBoxName(admin, receiptID), "on");
            Assert.Contains("删除成功", admin.Html);
            Assert.DoesNotContain(receiptID, admin.Html);
            admin.Open("/shopAdmin/receiptTrash.aspx");
            // lbtnRefresh on the trash page restores the ticked receipt to the list.
            admin.Submit(null, "__EVENTTARGET", "lbtnRefresh", CheckBoxName(admin, receiptID), "on");
            admin.Open("/shopAdmin/receiptList.aspx?kind=orderID&key=" + orderID);
            Assert.Contains(receiptID, admin.Html);
            // and to the bin again, deleted for good
            admin.Submit(null, "__EVENTTARGET", "lbtnDelete", CheckBoxName(admin, receiptID), "on");
            admin.Open("/shopAdmin/receiptTrash.aspx");
            // Deleting on the trash page removes the bill entirely, so neither the trash nor the
            // list shows it afterwards.
            admin.Submit(null, "__EVENTTARGET", "lbtnDelete", CheckBoxName(admin, receiptID), "on");
            Assert.DoesNotContain(receiptID, admin.Html);
            admin.Open("/shopAdmin/receiptList.aspx?kind=orderID&key=" + orderID);
            Assert.DoesNotContain(receiptID, admin.Html);

            // the order: soft deleted, gone from the list
            admin.Open("/shopAdmin/orderList.aspx?kind=0&key=" + orderID);
            // Orders use lbtnDel rather than lbtnDelete, and afterwards the search by order number
            // no longer links the order.
            admin.Submit(null, "__EVENTTARGET", "lbtnDel", CheckBoxName(admin, orderID), "on");
            Assert.Contains("删除成功", admin.Html);
            Assert.DoesNotContain("orderInfo.aspx?id=" + orderID, admin.Html);
        }

        [Fact]
        public void OrderListColumnsCanBeHiddenAndShownAgain()
        {
            Browser admin = Admin(site);
            admin.Open("/shopAdmin/orderList.aspx");
            // the freight column (the list reads the order number column, so that one stays)
            string title = "运费";
            // The pattern matches the freight column's check box only while it is ticked. Group 1
            // is the input ID, reused through \1 in the label's for attribute, and group 2 is the
            // form name to post.
            Match col = Regex.Match(admin.Html, "<input id=\"(repCol_ctl\\d+_chkItem)\" type=\"checkbox\" name=\"([^\"]+)\" checked=\"checked\" /><label for=\"\\1\">" + title + "</label>");
            Assert.True(col.Success, admin.Html);
            string box = col.Groups[2].Value;
            try
            {
                // Posting the box empty unticks it, so the list header must lose the freight
                // column.
                admin.Submit(null, "__EVENTTARGET", "linkAddItem", box, "");
                Assert.DoesNotContain("<th>" + title + "</th>", admin.Html);
            }
            finally
            {
                // The list is reopened and the box posted with "on", the standard value of a
                // ticked check box, so the column comes back even when the assertion above fails.
                // The assertion after the block checks that restore.
                admin.Open("/shopAdmin/orderList.aspx");
                admin.Submit(null, "__EVENTTARGET", "linkAddItem", box, "on");
            }
            Assert.Contains("<th>" + title + "</th>", admin.Html);
        }

        [Fact]
        public void AnAdminWhoseRoleLacksThePowerIsSentToNoAccess()
        {
            Browser admin = Admin(site);
            // This is the edit page of role r01, and its p1 check box is the power that these
            // pages are tested against.
            admin.Open("/shopAdmin/roleUpdate.aspx?id=r01");
            string p1 = CheckBoxName(admin, "p1");
            try
            {
                // Saving the role with p1 empty removes the power, after which both the order list
                // and the receipt list must send the admin to NoAccess.
                admin.Submit(null, "__EVENTTARGET", "lbtnAdd", p1, "");
                admin.Open("/shopAdmin/orderList.aspx");
                Assert.Contains("NoAccess", admin.Url);
                admin.Open("/shopAdmin/receiptList.aspx");
                Assert.Contains("NoAccess", admin.Url);
            }
            finally
            {
                // The power is restored in finally so a failure still leaves the role whole, and
                // the last check proves that orderList opens again.
                admin.Open("/shopAdmin/roleUpdate.aspx?id=r01");
                admin.Submit(null, "__EVENTTARGET", "lbtnAdd", p1, "on");
            }
            admin.Open("/shopAdmin/orderList.aspx");
            Assert.Contains("orderList.aspx", admin.Url);
        }

        /// <summary>
        /// Returns the form name of the check box inside a span of the given class, the way list
        /// rows mark a row's box with its order, receipt or power ID. The class is regex-escaped,
        /// and a miss throws with the URL and page for diagnosis.
        /// </summary>
        private static string CheckBoxName(Browser b, string cssClass)
        {
            Match m = Regex.Match(b.Html, "<span class=\"" + Regex.Escape(cssClass) + "\"><input [^>]*name=\"([^\"]+)\"");
            if (!m.Success) throw new InvalidOperationException("no check box " + cssClass + " on " + b.Url + "\n" + b.Html);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// Returns the value of the second option of the named select, skipping the first.
        /// Singleline lets .*? run across line breaks, and with no match the result is an empty
        /// string because a failed match's group value is empty.
        /// </summary>
        private static string DeliveryValue(Browser b, string select)
        {
            Match m = Regex.Match(b.Html, "<select[^>]*name=\"" + select + "\"[^>]*>.*?<option[^>]*>.*?</option>\\s*<option[^>]*value=\"([^\"]*)\"", RegexOptions.Singleline);
            return m.Groups[1].Value;
        }

        // ---- helpers ----

        internal static string Unique(string prefix)
        {
            // Adds the first 8 hex digits of a new GUID, e.g. Unique("Find") gives "Find" plus 8
            // hex characters, 12 in all.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Each call opens a new browser and signs in with the fixture's admin credentials, so the
        /// session is separate from the member's.
        /// </summary>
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
            // Content-page controls post under names prefixed by their containers and joined with
            // $. The pattern takes the first name ending in $ plus the given ID, and throws with
            // the page when there is none.
            Match m = Regex.Match(b.Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            if (!m.Success) throw new InvalidOperationException("no " + id + " on " + b.Url + "\n" + b.Html);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// A new member registers, puts a demo product in the cart (as the product page's script posts it)
        /// and, when a second product is given, two of that one, enters a shipping address with the default
        /// payment and delivery, and places the order;
        /// the receiptor's first name is the given name. Returns the order ID the admin finds for it.
        /// </summary>
        internal static string PlaceOrder(SiteFixture site, string firstName, string secondProductID = null)
        {
            // The member gets a browser of its own, so its cookies and cart are separate from the
            // admin session opened at the end.
            Browser m = new Browser(site.BaseUrl);
            m.Open("/register.aspx");
            // The email is built from the unique name, so each call registers a new member.
            m.Submit(Name(m, "btnReg"), Name(m, "tbFirstName"), firstName, Name(m, "tbLastName"), "Buyer",
                Name(m, "tbEmailAddress"), firstName + "@example.com", Name(m, "tbMemberPwd"), "secret1", Name(m, "tbMemberPwd2"), "secret1");

            // the cart handler, as the page script posts to it, with the browser's cookies
            Assert.StartsWith("1;1;", m.Post("/Handler/cartHandler.ashx", new Dictionary<string, string> {
                { "PId", "P0001" }, { "PName", "Classic T-Shirt" }, { "PPrice", "49" }, { "Qty", "2" }, { "PSize", "M" }, { "PColor", "Red" } }));
            // The second product is added without size or colour: two pieces at a posted price of
            // 10.
            if (secondProductID != null)
            {
                m.Post("/Handler/cartHandler.ashx", new Dictionary<string, string> { { "PId", secondProductID }, { "PName", secondProductID }, { "PPrice", "10" }, { "Qty", "2" } });
            }

            // Image buttons post the click position as name.x and name.y, which is how the page
            // sees ibtnNext pressed.
            m.Open("/shipping.aspx");
            m.Submit(null, Name(m, "tbFirstName"), firstName, Name(m, "tbLastName"), "Buyer", Name(m, "tbAddress"), "1 Main Street",
                Name(m, "tbCity"), "Springfield", Name(m, "tbState"), "IL", Name(m, "ddlCountry"), "us", Name(m, "tbZip"), "62701",
                Name(m, "tbPhone"), "5551234", Name(m, "ibtnNext") + ".x", "5", Name(m, "ibtnNext") + ".y", "5");
            // The shipping step must land on the order confirmation page, which is then confirmed
            // with the same image button.
            m.Expect("orderConfirmation.aspx", m.Status);
            m.Submit(null, Name(m, "ibtnNext") + ".x", "5", Name(m, "ibtnNext") + ".y", "5");
            // Confirming must not end on sysmessage.aspx.
            Assert.DoesNotContain("sysmessage.aspx", m.Url);

            Browser admin = Admin(site);
            // The admin searches by receiptor (kind 2) and the ID of the first orderInfo link is
            // returned, which is why callers pass a unique name.
            admin.Open("/shopAdmin/orderList.aspx?kind=2&key=" + firstName);
            Match id = Regex.Match(admin.Html, "orderInfo\\.aspx\\?id=(\\w+)");
            Assert.True(id.Success, admin.Html);
            return id.Groups[1].Value;
        }
    }
}
