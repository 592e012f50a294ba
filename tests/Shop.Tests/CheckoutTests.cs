/*
 * End-to-end xUnit tests of checkout and payment that recompute each gateway signature
 * independently and post the gateways' callbacks. NewMember registers a member in a Browser. Order
 * fills the cart with AddTwoProducts, submits shipping with the payment radio ticked by Choose,
 * confirms, and returns the launch page, which Fields turns into name/value pairs from its form or
 * gateway URL. One test checks the amounts and signatures in those pairs, while the callback tests
 * have Callback build a signed notification from them, post it and read the booked rows through
 * Db. Every test relies on the constructor's rewrite of shop_payment, which makes each mode's key
 * "key-" plus its ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Shop.Tests
{
    // Checkout and payment: a member orders two products (cart, shipping, orderConfirmation), the
    // launch page of each payment mode builds its signed request, and the gateways' callbacks book
    // the payment. The tests sign as a gateway would, with the key stored in the payment row.
    [Collection("Site")]
    public class CheckoutTests
    {
        /// <summary>
        /// Controls inside the master page's content placeholder post under this prefix, so every
        /// posted field name needs it.
        /// </summary>
        public const string P = "ctl00$ContentPlaceHolder1$";
        private readonly SiteFixture site;

        public CheckoutTests(SiteFixture site)
        {
            this.site = site;
            // Install runs before every test because xUnit makes a new instance per test. The
            // update after it sets each payment row's key to "key-" plus its paymentID and payFee
            // to 0, which the tests rely on when they build keys and amounts.
            site.Install();
            // each payment row gets a merchant ID, an account and a key of its own
            Db.Exec("update shop_payment set parterID='1001', payAccount='seller', privateKey='key-'+paymentID, payFee=0");
        }

        [Fact]
        public void OrderOfTwoProductsReachesEachLaunchPageWithAmountAndSignature()
        {
            string memberID;
            Browser b = NewMember(site, out memberID);
            // The freight for Beijing with delivery 00001 is read from the same handler the page
            // calls, so the expected total is the two sale prices plus that fee.
            decimal fee = decimal.Parse(Get(b, "/Handler/getCarriage.ashx?province=Beijing&deliveryid=00001"));
            string amount = (Price("P0001") + Price("P0002") + fee).ToString("0.00");
            // Some gateways take the amount in fen, which is the amount times 100 with no
            // decimals, e.g. "59.00" becomes "5900".
            string fen = (decimal.Parse(amount) * 100).ToString("0");

            foreach (string mode in new[] { "alipayIn", "alipayDB", "bill99", "bill99SZX", "Chinabank", "IPSPay", "paypalCNY", "tenpayIn", "tenpayAS" })
            {
                // Each mode places a new order, and Order returns the page whose fields are
                // checked.
                string page = Order(b, mode);
                Dictionary<string, string> f = Fields(page);
                // The key matches the one the constructor's update wrote.
                string key = "key-" + mode;
                switch (mode)
                {
                    case "alipayIn":
                    case "alipayDB":
                        Assert.Equal(amount, mode == "alipayIn" ? f["total_fee"] : f["price"]);
                        f["_input_charset"] = "utf-8"; // the gateway URL's query
                        // The sign covers every field except sign and sign_type, written as
                        // name=value, sorted ordinally and joined with &, with the key appended
                        // without a separator. For example, b=2 and a=1 give
                        // "a=1&b=2key-alipayIn", which is then hashed with MD5 in lower-case hex.
                        string pre = string.Join("&", f.Where(p => p.Key != "sign" && p.Key != "sign_type").Select(p => p.Key + "=" + p.Value).OrderBy(s => s, StringComparer.Ordinal));
                        Assert.Equal(Md5(pre + key, "utf-8"), f["sign"]);
                        break;
                    case "bill99":
                    case "bill99SZX":
                        Assert.Equal(fen, f["orderAmount"]);
                        // The background notify address must be the site URL stored in
                        // shop_siteBaseInfo followed by /payNotify/.
                        Assert.StartsWith(Db.Scalar("select top 1 siteURL from shop_siteBaseInfo") + "/payNotify/", f["bgUrl"]);
                        // The two 99bill modes sign different field lists in a fixed order. Joined
                        // drops the empty ones and appends the key, and the digest is compared in
                        // upper case.
                        string[] order = mode == "bill99"
                            ? new[] { "inputCharset", "bgUrl", "version", "language", "signType", "merchantAcctId", "payerName", "payerContactType", "payerContact", "orderId", "orderAmount", "orderTime", "productName", "productNum", "productId", "productDesc", "ext1", "ext2", "payType", "redoFlag", "pid" }
                            : new[] { "inputCharset", "bgUrl", "pageUrl", "version", "language", "signType", "merchantAcctId", "payerName", "payerContactType", "payerContact", "orderId", "orderAmount", "payType", "fullAmountFlag", "orderTime", "productName", "productNum", "productId", "productDesc", "ext1", "ext2" };
                        Assert.Equal(Md5(Joined(f, order, key), "utf-8").ToUpper(), f["signMsg"]);
                        break;
                    case "Chinabank":
                        Assert.Equal(amount, f["v_amount"]);
                        // Chinabank signs five fields concatenated with no separators, then the
                        // key, compared in upper case.
                        Assert.Equal(Md5(f["v_amount"] + f["v_moneytype"] + f["v_oid"] + f["v_mid"] + f["v_url"] + key, "utf-8").ToUpper(), f["v_md5info"]);
                        break;
                    case "IPSPay":
                        // The IPS request is Base64-encoded XML, and its hash is the MD5 of the
                        // decoded XML with the key appended.
                        string xml = Encoding.UTF8.GetString(Convert.FromBase64String(f["pICPayReq"]));
                        Assert.Contains("<pOrderAmount><![CDATA[" + amount + "]]>", xml);
                        Assert.Equal(Md5(xml + key, "utf-8"), f["pICPayReqHashValue"]);
                        break;
                    case "paypalCNY": // no signature: PayPal is told the account and the amount
                        Assert.Equal("seller", f["business"]);
                        Assert.Equal(amount, f["amount"]);
                        // the notify finds the order payment by the invoice
                        Assert.Equal(true, Db.Scalar("select isOrder from shop_payNotify where transID=@p0", f["invoice"]));
                        break;
                    default: // tenpay: a signed gateway URL
                        // tenpayIn carries total_fee and tenpayAS carries mch_price, both in fen.
                        Assert.Equal(fen, f[mode == "tenpayIn" ? "total_fee" : "mch_price"]);
                        Assert.Equal(TenpaySign(f, key), f["sign"]);
                        break;
                }
            }

            // offline payment ends at the message page; goPayment then changes the order's payment
            Assert.Contains("payMessage.aspx", Order(b, "offlinePay"));
            Assert.Contains("We will contact you", b.Html);
            // The newest order of this member is the offline one just placed.
            string orderID = Db.Scalar("select top 1 orderID from shop_order where memberID=@p0 order by orderDate desc", memberID).ToString();
            b.Open("/goPayment.aspx");
            Assert.Contains(orderID, b.Html);
            // Choose ticks only the Chinabank radio, and lbtnPay is raised through __EVENTTARGET.
            // The reply must be the Chinabank launch page, and the order's paymentID must change
            // to Chinabank.
            b.Submit(null, Choose(b.Html, "Chinabank", "__EVENTTARGET", P + "lbtnPay"));
            Assert.Contains("pay3.chinabank.com.cn", b.Html);
            Assert.Equal("Chinabank", Db.Scalar("select paymentID from shop_order where orderID=@p0", orderID));

            // 2000 g: base data charges 10 for the first 1000 g, then 5 for each started 500 g step
            Db.Exec("update shop_deliveryFee set relWeight=500 where deliveryID='00001'");
            try
            {
                // Two P0003 are added in the member's session before the next order.
                Post("/Handler/cartHandler.ashx", new Dictionary<string, string> { { "PId", "P0003" }, { "PName", "P0003" }, { "PPrice", Price("P0003").ToString() }, { "Qty", "2" } }, b);
                // The expectation is the earlier total plus two P0003 and 10 more freight, which
                // is two more 5-step charges with the 500 g step. It holds only if each placed
                // order empties the cart, since Order adds P0001 and P0002 again.
                Assert.Equal((decimal.Parse(amount) + 2 * Price("P0003") + 2 * 5m).ToString("0.00"), Fields(Order(b, "Chinabank"))["v_amount"]);
            }
            finally
            {
                // The 1000 g step is restored in finally, so later tests see the base freight even
                // when the assertion fails.
                Db.Exec("update shop_deliveryFee set relWeight=1000 where deliveryID='00001'");
            }
        }

        [Fact]
        public void PayPalModeIsNotOfferedWhereItHasNoPage()
        {
            string memberID;
            Browser b = NewMember(site, out memberID);
            Order(b, "offlinePay");
            b.Open("/goPayment.aspx");
            // goPayment marks payment radios by span class: Chinabank must be offered and payPal
            // must not. The deposit page lists the modes as option values.
            Assert.Contains("class=\"Chinabank\"", b.Html);
            Assert.DoesNotContain("class=\"payPal\"", b.Html);
            b.Open("/shopMember/memberDeposit.aspx");
            Assert.Contains("value=\"Chinabank\"", b.Html);
            Assert.DoesNotContain("value=\"payPal\"", b.Html);
        }

        [Fact]
        public void SignedCallbackBooksThePaymentOnceAndAForgedOneNothing()
        {
            string memberID;
            Browser b = NewMember(site, out memberID);
            foreach (string mode in new[] { "Chinabank", "bill99", "bill99SZX", "IPSPay", "tenpayIn", "tenpayAS" })
            {
                // Each mode gets a new order, and its launch-page fields feed Callback.
                Dictionary<string, string> f = Fields(Order(b, mode));
                string trans, page;
                Dictionary<string, string> call = Callback(mode, f, "key-" + mode, out trans, out page);
                // Callback's transaction ID leads through shop_payNotify to the order.
                string orderID = Db.Scalar("select orderID from shop_payNotify where transID=@p0", trans).ToString();

                Dictionary<string, string> forged = new Dictionary<string, string>(call);
                // The signature field is the first whose name contains sign, md5 or Hash in any
                // case, other than signType. Its first character becomes 2 if it was 1 and 1
                // otherwise, e.g. "A3F..." becomes "13F...", so the digest no longer matches.
                string signName = forged.Keys.First(k => Regex.IsMatch(k, "sign|md5|Hash", RegexOptions.IgnoreCase) && k != "signType");
                forged[signName] = (forged[signName][0] == '1' ? "2" : "1") + forged[signName].Substring(1);
                Post(page, forged);
                // The mode is prefixed on both sides so a failure names the mode, and the forged
                // post must book no receipt.
                Assert.Equal(mode + " 0", mode + " " + Db.Count("shop_receiptBill where orderID=@p0", orderID));

                // The genuine callback is posted twice. Each booking table must still hold exactly
                // one row for the order, and the notify record must be marked successful.
                Post(page, call);
                Post(page, call);
                Assert.Equal(1, Db.Count("shop_receiptBill where orderID=@p0", orderID));
                Assert.Equal(1, Db.Count("shop_payLog where remark like '%'+@p0+'%'", orderID));
                Assert.Equal(1, Db.Count("shop_orderLog where orderID=@p0 and logContent like N'收款%'", orderID));
                Assert.NotEqual(0, Db.Scalar("select payStatus from shop_order where orderID=@p0", orderID));
                Assert.Equal(true, Db.Scalar("select isSuccess from shop_payNotify where transID=@p0", trans));
                // The 99bill card payment reports a payAmount of 10000 fen, so 100 is received
                // rather than the order total.
                if (mode == "bill99SZX") Assert.Equal(100m, Convert.ToDecimal(Db.Scalar("select receiptAmount from shop_receiptBill where orderID=@p0", orderID)));
                if (mode == "tenpayAS")
                {
                    // the payer's return page only tells the outcome
                    Assert.Contains("认证签名失败", Post("/payReturn/tenpayReturnAS.aspx", forged));
                    // The genuine post to the return page must redirect to payMessage.aspx with a
                    // message.
                    Assert.Contains("/payMessage.aspx?msg=", Post("/payReturn/tenpayReturnAS.aspx", call));

                    // a failed refund leaves the order paid; a refunded one is marked so
                    foreach (string status in new[] { "10", "5" })
                    {
                        // status is one of the signed fields, so the sign is recomputed after each
                        // change. "10" must leave payStatus 8, and "5" must set it to 11.
                        call["status"] = status;
                        call["sign"] = TenpaySign(call, "key-" + mode);
                        Post(page, call);
                        Assert.Equal(status == "10" ? 8 : 11, Db.Scalar("select payStatus from shop_order where orderID=@p0", orderID));
                    }
                }
            }
        }

        [Fact]
        public void TopUpThroughAPaymentPageCreditsTheAccount()
        {
            string memberID;
            Browser b = NewMember(site, out memberID);
            b.Open("/shopMember/memberDeposit.aspx");
            // Posting the deposit form with 25 and Chinabank must answer with a script that sends
            // the parent window to the Chinabank launch page.
            Assert.Contains("window.parent.location='../payment/Chinabank.aspx'",
                Post("/shopMember/memberDeposit.aspx", Form(b.Html, "tbAccount", "25", "rbtnList", "Chinabank"), b));
            // The launch page is opened in the member's session, so it carries the pending top-up.
            b.Open("/payment/Chinabank.aspx");
            string trans, page;
            Dictionary<string, string> call = Callback("Chinabank", Fields(b.Html), "key-Chinabank", out trans, out page);
            // The callback is posted twice but credited once, so the member's recharges must total
            // 25.
            Post(page, call);
            Post(page, call);
            Assert.Equal(25m, Db.Scalar("select sum(recharge) from shop_account where memberID=@p0", memberID));
            b.Open("/shopMember/myAccount.aspx");
            // The account page must show the balance with two decimals.
            Assert.Contains("25.00", b.Html);

            // a tenpay escrow top-up is taken back only when the gateway reports the refund made
            b.Open("/shopMember/memberDeposit.aspx");
            Post("/shopMember/memberDeposit.aspx", Form(b.Html, "tbAccount", "25", "rbtnList", "tenpayAS"), b);
            // Posting the tenpayAS launch page with no fields returns its gateway URL, whose query
            // Fields reads.
            call = Callback("tenpayAS", Fields(Post("/payment/tenpayAS.aspx", null, b)), "key-tenpayAS", out trans, out page);
            // The payment notice credits the second 25 before the refund statuses are tried.
            Post(page, call);
            foreach (string status in new[] { "10", "5" })
            {
                call["status"] = status;
                call["sign"] = TenpaySign(call, "key-tenpayAS");
                Post(page, call);
                // After status 10 the balance is still 50, both top-ups; after status 5 it falls
                // back to 25.
                Assert.Equal(status == "10" ? 50m : 25m, Db.Scalar("select balance from account_view where memberID=@p0", memberID));
            }
        }

        [Fact]
        public void PayPalExpressCheckoutNotCompletedSavesTheOrderUnpaid()
        {
            string memberID;
            Browser b = NewMember(site, out memberID);
            AddTwoProducts(b);
            b.Open("/cart.aspx");
            // the cart's PayPal button: reviewOrder starts the checkout and sends the browser to PayPal
            string paypal = Post("/cart.aspx", Form(b.Html, P + "ibtn_paypal.x", "1", P + "ibtn_paypal.y", "1"), b);
            // The pattern is anchored at both ends, so the whole reply must be the
            // express-checkout address, and its token is captured.
            string token = Regex.Match(paypal, "^https://www.paypal.com/cgi-bin/webscr\\?cmd=_express-checkout&token=(.+)$").Groups[1].Value;
            Assert.NotEqual("", token);

            // back from PayPal: the payer's details, a delivery method, then the payment (left pending)
            b.Open("/reviewOrder.aspx?token=" + token + "&PayerID=PAYER1");
            // Coming back with a token and a PayerID opens the review page, and confirming it must
            // land on payMessage.aspx.
            b.Expect("payMessage.aspx", b.Submit(null, P + "ibtnNext.x", "1", P + "ibtnNext.y", "1"));
            string orderID = Db.Scalar("select orderID from shop_order where memberID=@p0", memberID).ToString();
            // The unfinished PayPal payment leaves payStatus 0 and the notify record unsuccessful,
            // while both cart products are saved on the order.
            Assert.Equal(0, Db.Scalar("select payStatus from shop_order where orderID=@p0", orderID));
            Assert.Equal(false, Db.Scalar("select isSuccess from shop_payNotify where orderID=@p0", orderID));
            Assert.Equal(2, Db.Count("shop_orderProducts where orderID=@p0", orderID));
        }

        [Fact]
        public void DepositPaysAnOrderFromTheBalanceOnlyWhenItSuffices()
        {
            // the mode shopAdmin/payments/deposit.aspx adds
            Db.Exec("if not exists(select 1 from shop_payment where paymentID='deposit') insert into shop_payment(paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash) values('deposit',N'预存款','','','','',0,'','CNY','deposit','','','','','','','',0,0,12,0)");
            // A member with no account rows is refused with 余额不足 and gets no receipt.
            string memberID;
            Browser b = NewMember(site, out memberID);
            Order(b, "deposit");
            Assert.Contains("余额不足", b.Html);
            Assert.Equal(0, Db.Count("shop_receiptBill where receipter=@p0", memberID));

            // A top-up of 500 is written straight into shop_account.
            Db.Exec("insert into shop_account(memberID,occurTime,recharge,consume,balance,orderID,handler,remark) values(@p0,getdate(),500,0,500,'T1','sys','top up')", memberID);
            Order(b, "deposit");
            // The first paragraph of the result page must read 支付成功.
            Assert.Equal("支付成功", Regex.Match(b.Html, "<p>(.*?)</p>", RegexOptions.Singleline).Groups[1].Value);
            string orderID = Db.Scalar("select orderID from shop_receiptBill where receipter=@p0", memberID).ToString();
            decimal amount = Convert.ToDecimal(Db.Scalar("select receiptAmount from shop_receiptBill where orderID=@p0", orderID));
            // The receipt is the two sale prices plus 10, and the view's balance must fall by
            // exactly that amount.
            Assert.Equal(Price("P0001") + Price("P0002") + 10m, amount);
            Assert.Equal(500m - amount, Db.Scalar("select balance from account_view where memberID=@p0", memberID));
            // payStatus 2 is the value a deposit-paid order must hold.
            Assert.Equal(2, Db.Scalar("select payStatus from shop_order where orderID=@p0", orderID));
        }

        // --- the gateway's side ---

        private static Dictionary<string, string> Callback(string mode, Dictionary<string, string> f, string key, out string trans, out string page)
        {
            // Builds what a gateway would post back for the launch-page fields f: the notification
            // fields with a success code, signed with key. It also returns the transaction ID that
            // finds the shop_payNotify row and the notify page to post to.
            Dictionary<string, string> c = new Dictionary<string, string>();
            switch (mode)
            {
                case "Chinabank":
                    trans = f["v_oid"];
                    page = "/payNotify/chinabankNotify.aspx";
                    c["v_oid"] = trans; c["v_pstatus"] = "20"; c["v_amount"] = f["v_amount"]; c["v_moneytype"] = "CNY";
                    // Chinabank's reply digest is order ID, status 20, amount, currency and then
                    // the key, with no separators, in upper case.
                    c["v_md5str"] = Md5(trans + "20" + f["v_amount"] + "CNY" + key, "utf-8").ToUpper();
                    // Receiver fields are echoed back when the launch page carried them.
                    foreach (string n in new[] { "v_rcvname", "v_rcvaddr", "v_rcvpost", "v_rcvtel", "v_rcvmobile" }) if (f.ContainsKey(n)) c[n] = f[n];
                    return c;
                case "bill99":
                case "bill99SZX":
                    trans = f["orderId"];
                    page = mode == "bill99" ? "/payNotify/bill99Notify.aspx" : "/payNotify/bill99SZXNotify.aspx";
                    string[] names = mode == "bill99"
                        ? new[] { "merchantAcctId", "version", "language", "signType", "payType", "bankId", "orderId", "orderTime", "orderAmount", "dealId", "bankDealId", "dealTime", "payAmount", "fee", "ext1", "ext2", "payResult", "errCode" }
                        : new[] { "merchantAcctId", "version", "language", "payType", "cardNumber", "cardPwd", "orderId", "orderAmount", "dealId", "orderTime", "ext1", "ext2", "payAmount", "billOrderTime", "payResult", "signType" };
                    // Names the launch page lacked are set to empty, so Joined skips them in the
                    // signature.
                    foreach (string n in names) c[n] = f.ContainsKey(n) ? f[n] : "";
                    c["bankId"] = "ICBC"; c["dealId"] = "D" + trans; c["dealTime"] = c["billOrderTime"] = f["orderTime"];
                    c["payAmount"] = f["orderAmount"]; c["fee"] = "0"; c["payResult"] = "10"; c["cardNumber"] = "123"; c["cardPwd"] = "456";
                    if (mode == "bill99SZX") c["payAmount"] = "10000"; // a 100 yuan card pays part of the order
                    // The signature is computed after every field is set, over the fixed name
                    // order.
                    c["signMsg"] = Md5(Joined(c, names, key), "utf-8").ToUpper();
                    return c;
                case "IPSPay":
                    string req = Encoding.UTF8.GetString(Convert.FromBase64String(f["pICPayReq"]));
                    // The order number is read from the CDATA of the request XML.
                    trans = Regex.Match(req, "<pMerchantOrderNum><!\\[CDATA\\[(.*?)\\]\\]>").Groups[1].Value;
                    page = "/payReturn/ISPay_Return.aspx";
                    // The reply is plain XML without CDATA, carrying the request's amount and
                    // result code Y.
                    string res = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><IPSResRoot><ICPay><pMerchantOrderNum>" + trans + "</pMerchantOrderNum><pOrderAmount>"
                        + Regex.Match(req, "<pOrderAmount><!\\[CDATA\\[(.*?)\\]\\]>").Groups[1].Value + "</pOrderAmount><pResultCode>Y</pResultCode><pBankMessage>OK</pBankMessage></ICPay></IPSResRoot>";
                    c["pICPayRes"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(res));
                    // The hash covers the XML text before Base64 encoding, followed by the key.
                    c["pICPayResHashValue"] = Md5(res + key, "utf-8");
                    return c;
                case "tenpayIn":
                    trans = f["transaction_id"];
                    page = "/payNotify/tenpayNotifyIn.aspx";
                    c["transaction_id"] = trans; c["sp_billno"] = f["sp_billno"]; c["total_fee"] = f["total_fee"]; c["pay_result"] = "0"; c["buyer_id"] = "buyer";
                    // The sign is computed last, once every field is in the dictionary.
                    c["sign"] = TenpaySign(c, key);
                    return c;
                default:
                    trans = f["mch_vno"];
                    page = "/payNotify/tenpayNotifyAS.aspx";
                    c["mch_vno"] = trans; c["total_fee"] = f["mch_price"]; c["retcode"] = "0"; c["status"] = "3"; c["buyer_id"] = "buyer";
                    c["sign"] = TenpaySign(c, key);
                    return c;
            }
        }

        /// <summary>
        /// Tenpay's signature drops sign and any empty field, sorts the rest by ordinal key and
        /// writes each as name=value&amp;. It then appends key= and the key and takes the
        /// upper-case MD5 of the GB2312 bytes; e.g. b=2, a=1 and c="" give "a=1&amp;b=2&amp;key="
        /// plus the key.
        /// </summary>
        private static string TenpaySign(Dictionary<string, string> f, string key)
        {
            string text = string.Concat(f.Where(p => p.Key != "sign" && p.Value != "").OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value + "&"));
            return Md5(text + "key=" + key, "gb2312").ToUpper();
        }

        private static string Joined(Dictionary<string, string> f, string[] names, string key)
        {
            // Names keep the given order and are not sorted, and missing or empty values are
            // dropped. For example, names x and y with x="1", y="" and key k give "x=1&key=k".
            List<string> parts = names.Where(n => f.ContainsKey(n) && f[n] != "").Select(n => n + "=" + f[n]).ToList();
            parts.Add("key=" + key);
            return string.Join("&", parts);
        }

        private static string Md5(string text, string charset)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Hashes the text's bytes in the given charset and writes each byte as two
                // lower-case hex digits, 32 characters in all. Callers upper-case the result when
                // the gateway expects that.
                return string.Concat(md5.ComputeHash(Encoding.GetEncoding(charset).GetBytes(text)).Select(x => x.ToString("x2")));
            }
        }

        // --- the member's side ---

        /// <summary>A new member, registered and signed in.</summary>
        public static Browser NewMember(SiteFixture site, out string memberID)
        {
            Browser b = new Browser(site.BaseUrl);
            // A GUID in the email gives a member that no earlier run has created.
            string email = "m" + Guid.NewGuid().ToString("N") + "@example.com";
            b.Open("/register.aspx");
            // Registration must redirect to memberCenter.aspx.
            b.Expect("memberCenter.aspx", b.Submit(P + "btnReg", P + "tbFirstName", "Ann", P + "tbLastName", "Lee",
                P + "tbEmailAddress", email, P + "tbMemberPwd", "pw1234", P + "tbMemberPwd2", "pw1234"));
            // The member ID is looked up by that email.
            memberID = Db.Scalar("select memberID from shop_member where memberEmail=@p0", email).ToString();
            return b;
        }

        /// <summary>
        /// Puts two products in the cart, ships to a new address with the given payment and confirms:
        /// the launch page (for a gateway redirect, its address).
        /// </summary>
        private string Order(Browser b, string mode)
        {
            AddTwoProducts(b);
            b.Open("/shipping.aspx");
            // Shipping to a Beijing address with the chosen payment must lead to
            // orderConfirmation.aspx.
            b.Expect("orderConfirmation.aspx", b.Submit(null, Choose(b.Html, mode, P + "tbFirstName", "Ann", P + "tbLastName", "Lee",
                P + "tbAddress", "1 Road", P + "tbCity", "Town", P + "tbState", "Beijing", P + "ddlCountry", "cn", P + "tbZip", "100000",
                P + "tbPhone", "123456", P + "ibtnNext.x", "1", P + "ibtnNext.y", "1")));
            // For tenpayAS the confirmation is posted directly and its raw reply returned, which
            // Fields then reads as the gateway URL.
            if (mode == "tenpayAS")
            {
                // the page sends the browser on to the gateway: stop there
                return Post("/orderConfirmation.aspx", Form(b.Html, P + "ibtnNext.x", "1", P + "ibtnNext.y", "1"), b);
            }
            b.Submit(null, P + "ibtnNext.x", "1", P + "ibtnNext.y", "1");
            return mode == "offlinePay" ? b.Url : b.Html;
        }

        private void AddTwoProducts(Browser b)
        {
            foreach (string pid in new[] { "P0001", "P0002" })
            {
                // Each product is posted at its database sale price with quantity 1, in the
                // member's session.
                Post("/Handler/cartHandler.ashx", new Dictionary<string, string> { { "PId", pid }, { "PName", pid }, { "PPrice", Price(pid).ToString() }, { "Qty", "1" } }, b);
            }
        }

        /// <summary>The form's values with the given payment radio button alone ticked.</summary>
        private static string[] Choose(string html, string paymentID, params string[] more)
        {
            List<string> given = new List<string>(more);
            // Payment radios sit in spans whose class is the payment ID. Every payType input is
            // posted, with "x" for the chosen one and an empty value for the rest.
            foreach (Match m in Regex.Matches(html, "<span class=\"([^\"]*)\"><input [^>]*name=\"([^\"]*\\$payType)\""))
            {
                given.Add(m.Groups[2].Value);
                given.Add(m.Groups[1].Value == paymentID ? "x" : "");
            }
            return given.ToArray();
        }

        /// <summary>Hidden fields of the launch page's first form, or the query of a gateway URL.</summary>
        private static Dictionary<string, string> Fields(string page)
        {
            Dictionary<string, string> f = new Dictionary<string, string>();
            // A page that has a gateway https URL and no input element is read as that URL's
            // query.
            Match url = Regex.Match(page, "https://[^'\"\\s]*\\?([^'\"\\s]*)");
            if (url.Success && !page.Contains("<input"))
            {
                foreach (string pair in url.Groups[1].Value.Split('&'))
                {
                    // Splitting at the first = keeps any = signs inside values, and values are
                    // URL-decoded as GB2312.
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    f[kv[0]] = HttpUtility.UrlDecode(kv[1], Encoding.GetEncoding("gb2312"));
                }
                return f;
            }
            // Otherwise only the first form is read. A value may be double-quoted, single-quoted
            // or bare, and the three groups are joined because only the matching one is non-empty.
            // An input without a value gives an empty string, and a repeated name keeps its last
            // value.
            string form = Regex.Match(page, "<form.*?</form>", RegexOptions.Singleline).Value;
            foreach (Match m in Regex.Matches(form, "<input [^>]*>"))
            {
                Match n = Regex.Match(m.Value, "name=['\"]?([^'\" >]+)");
                Match v = Regex.Match(m.Value, "value=(?:\"([^\"]*)\"|'([^']*)'|([^ >]*))");
                if (n.Success) f[n.Groups[1].Value] = WebUtility.HtmlDecode(v.Groups[1].Value + v.Groups[2].Value + v.Groups[3].Value);
            }
            return f;
        }

        private static Dictionary<string, string> Form(string html, params string[] more)
        {
            Dictionary<string, string> f = Fields(html);
            // more holds name/value pairs that override or add to the page's fields, and an odd
            // last item is ignored.
            for (int i = 0; i + 1 < more.Length; i += 2) f[more[i]] = more[i + 1];
            return f;
        }

        // --- plain HTTP and SQL ---

        private string Get(Browser b, string path)
        {
            b.Open(path);
            return b.Html;
        }

        /// <summary>Posts as a gateway does, or in the browser's session when one is given.</summary>
        private string Post(string path, Dictionary<string, string> fields, Browser b = null)
        {
            // Without a browser a fresh one is used, with no session cookies, the way a gateway's
            // server-to-server post would arrive.
            return (b ?? new Browser(site.BaseUrl)).Post(path, fields);
        }

        private static decimal Price(string productID)
        {
            // Prices come from the database, so expectations follow the installed data.
            return Convert.ToDecimal(Db.Scalar("select salePrice from shop_products where productID=@p0", productID));
        }
    }
}
