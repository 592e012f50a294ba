/*
 * Exercises the shop's /server web services over HTTP as an outside client would. Form calls go
 * through Post and SOAP calls through Soap, and both send through Send. Results are checked
 * against the database via Scalar and Db, against files under the fixture's site folder, and
 * sometimes against pages fetched with Browser. The tests share one installed site and database
 * from the "Site" collection fixture, so every name and id they create carries the suffix u to
 * stay apart from earlier runs and other tests. The helpers UpProduct, UpProduct2, NewOrder and
 * AddReturn bundle the long parameter lists that several tests repeat.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace Shop.Tests
{
    // The web services under /server, called as an outside program does: HTTP POST form posts, and SOAP
    // where a method takes picture bytes. Callers sign in with an admin marked as an API user.
    [Collection("Site")]
    public class WebServiceTests
    {
        /// <summary>
        /// Credentials of the fixture's admin; the first test shows that CheckAdmin accepts them,
        /// so this admin counts as an API user.
        /// </summary>
        private const string Admin = SiteFixture.AdminID;
        private const string Pwd = SiteFixture.AdminPwd;
        // a 4x4 PNG
        private static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGP4z8AARwzEcQCukw/x0F8jngAAAABJRU5ErkJggg==");

        /// <summary>
        /// Shared by every test in the collection; it supplies the base URL, the site folder on
        /// disk and the install step.
        /// </summary>
        private readonly SiteFixture site;
        /// <summary>
        /// The trailing digits of the current tick count, taken when the instance is built. xUnit
        /// builds a new instance for each test, so each test gets its own suffix for ids such as
        /// "G" + u and names such as "Product " + u.
        /// </summary>
        private readonly string u = DateTime.Now.Ticks.ToString().Substring(8);

        /// <summary>
        /// Receives the collection fixture and asks it to install the site before each test runs.
        /// </summary>
        public WebServiceTests(SiteFixture site)
        {
            this.site = site;
            site.Install();
        }

        /// <summary>
        /// Covers all four refusal paths: a non-API admin on three services and on the
        /// session-based member service, plus a wrong password.
        /// </summary>
        [Fact]
        public void CallersWhoAreNotApiUsersAreRefused()
        {
            // Sets a baseline: the fixture admin is accepted, so the refusals below come from the
            // new admin's account and not from the service itself.
            Assert.Equal("ok", Post("adminMgr", "CheckAdmin", "UserName", Admin, "PassWord", Pwd));

            // an admin added on the admin page without the API box
            Browser b = new Browser(site.BaseUrl);
            // Signs in on the admin pages first, because adminAdd.aspx is only reached by a
            // signed-in admin.
            b.Open("/shopAdmin/index.aspx");
            b.Submit("btnSignIn", "tbAdminID", Admin, "tbAdminPwd", Pwd);
            b.Open("/shopAdmin/adminAdd.aspx");
            // Posts the add form through the link button's __EVENTTARGET postback. It sends no
            // API-user field, so the new admin is stored without that flag.
            b.Submit(null, "__EVENTTARGET", "lbtnAdd", "tbAdminID", "ws" + u, "ddlRole", "r01",
                "tbAdminPwd", "pw" + u, "tbAdminPwd2", "pw" + u, "tbAdminName", "ws");
            // Confirms the account exists with isApiUser=0, so the refusals below can only come
            // from that flag and not from an unknown user.
            Assert.Equal("1", Scalar("select count(*) from shop_admin where adminID=@p0 and isApiUser=0", "ws" + u));

            // Each service words its refusal differently. adminMgr answers "access denied",
            // BrandMgr a Chinese message, and productTagMgr the same message prefixed with "err:".
            Assert.Equal("access denied", Post("adminMgr", "CheckAdmin", "UserName", "ws" + u, "PassWord", "pw" + u));
            Assert.Equal("您没有权限访问", Post("BrandMgr", "getBrand", "strUserID", "ws" + u, "strPwd", "pw" + u));
            Assert.Equal("err:您没有权限访问", Post("productTagMgr", "insertTags", "UserName", "ws" + u, "PassWord", "pw" + u, "strTagName", "t" + u));
            // The refused insert must leave no row behind, which shows the check runs before any
            // write.
            Assert.Equal("0", Scalar("select count(*) from shop_productTag where tagName=@p0", "t" + u));
            Assert.Equal("access denied", Post("MemberService", "setUserNameAandPwd", "strUserName", "ws" + u, "strPwd", "pw" + u));
            // A known API user with a wrong password gets the same text as a non-API user, so the
            // answer does not reveal which check failed.
            Assert.Equal("access denied", Post("adminMgr", "CheckAdmin", "UserName", Admin, "PassWord", "wrong"));
        }

        /// <summary>
        /// Brand insertion goes over SOAP because the picture travels as base64 bytes.
        /// </summary>
        [Fact]
        public void BrandIsInsertedWithItsPictureAndListed()
        {
            // The answer is the new brand's id, not "ok".
            string id = Soap("BrandMgr", "insertBand", "UserName", Admin, "PassWord", Pwd,
                "strBrandName", "Brand" + u, "strBrandDetails", "d", "ImgData", Png, "strExtName", ".png");
            // Brand ids are expected to be exactly eight digits.
            Assert.Matches("^\\d{8}$", id);

            // Reads the stored picture path. It starts with "./", so Substring(2) turns it into a
            // path relative to the site folder for Path.Combine.
            string img = Scalar("select brandImg from shop_brand where brandID=@p0 and brandName=@p1", id, "Brand" + u);
            Assert.StartsWith("./upload/brand/", img);
            Assert.True(File.Exists(Path.Combine(site.SiteDir, img.Substring(2))));
            // The form-post list must include the new brand's name element.
            Assert.Contains("<brandName>Brand" + u + "</brandName>", Post("BrandMgr", "getBrand", "strUserID", Admin, "strPwd", Pwd));

            // names and details with markup characters come back as they were saved
            string id2 = Soap("BrandMgr", "insertBand", "UserName", Admin, "PassWord", Pwd,
                "strBrandName", "B&" + u, "strBrandDetails", "<p>d</p>", "ImgData", new byte[0], "strExtName", "");
            // An empty byte array and empty extension insert a brand with no picture. Parsing the
            // list as XML only succeeds if "&" and "<p>" are escaped, and Single also fails if id2
            // is listed twice.
            XElement brand = XElement.Parse(Post("BrandMgr", "getBrand", "strUserID", Admin, "strPwd", Pwd)).Elements("brand").Single(e => e.Element("brandID").Value == id2);
            Assert.Equal("B&" + u, brand.Element("brandName").Value);
            Assert.Equal("<p>d</p>", brand.Element("brandDetails").Value);
        }

        /// <summary>
        /// Category ids nest: top-level ids are three digits, and a child's id is its parent's id
        /// plus a three-digit index.
        /// </summary>
        [Fact]
        public void CategoriesAndTagsAreInsertedAndListed()
        {
            string top = Post("productCateMgr", "insertCate", "UserName", Admin, "PassWord", Pwd, "strParentID", "0", "strCategoryName", "Cate" + u);
            // Parent "0" makes a top-level category.
            Assert.Matches("^\\d{3}$", top);
            string sub = Post("productCateMgr", "insertCate", "UserName", Admin, "PassWord", Pwd, "strParentID", top, "strCategoryName", "Sub" + u);
            // Worked example: a parent "005" gives its first child "005001".
            Assert.Equal(top + "001", sub);
            string cates = Post("productCateMgr", "getProductCates", "strUserID", Admin, "strPwd", Pwd);
            // The answer puts each element on its own line, and this assertion depends on that
            // exact "\n" layout.
            Assert.Contains("<categoryID>" + sub + "</categoryID>\n<categoryName>Sub" + u + "</categoryName>\n<parentID>" + top + "</parentID>", cates);
            string amp = Post("productCateMgr", "insertCate", "UserName", Admin, "PassWord", Pwd, "strParentID", top, "strCategoryName", "A&B" + u);
            // Parsing the whole list as XML proves the "&" in a category name is escaped, and the
            // value reads back unchanged.
            Assert.Contains(XElement.Parse(Post("productCateMgr", "getProductCates", "strUserID", Admin, "strPwd", Pwd)).Elements("productCate"),
                e => e.Element("categoryID").Value == amp && e.Element("categoryName").Value == "A&B" + u);

            string tag = Post("productTagMgr", "insertTags", "UserName", Admin, "PassWord", Pwd, "strTagName", "Tag" + u);
            // Tag ids are expected to be six digits.
            Assert.Matches("^\\d{6}$", tag);
            Assert.Contains("<tagID>" + tag + "</tagID>\n<tagName>Tag" + u + "</tagName>", Post("productTagMgr", "getTags", "UserName", Admin, "PassWord", Pwd));
            string tag2 = Post("productTagMgr", "insertTags", "UserName", Admin, "PassWord", Pwd, "strTagName", "T&" + u);
            // Same escaping check as for categories, this time on tag names.
            Assert.Contains(XElement.Parse(Post("productTagMgr", "getTags", "UserName", Admin, "PassWord", Pwd)).Elements("productTag"),
                e => e.Element("tagID").Value == tag2 && e.Element("tagName").Value == "T&" + u);
        }

        /// <summary>
        /// Covers the productsMgr2 product life cycle: id check, upload, listing, gallery page,
        /// extra picture, full update, HTML page, and an update without a picture.
        /// </summary>
        [Fact]
        public void UploadedProductAppearsInTheGalleryWithItsImageAndIsPublished()
        {
            // A fresh top-level category, so the gallery page for it lists only this test's
            // product.
            string cate = Post("productCateMgr", "insertCate", "UserName", Admin, "PassWord", Pwd, "strParentID", "0", "strCategoryName", "G" + u);
            string id = "G" + u;
            // getProductCount is called with empty credentials and still answers a number; the
            // count before the upload lets the later assertion allow for products made by other
            // tests.
            int count = int.Parse(Post("productsMgr2", "getProductCount", "UserName", "", "PassWord", ""));
            // CheckProductID answers "ok" for an id not yet used, and a Chinese "already exists"
            // message once it is taken.
            Assert.Equal("ok", Soap("productsMgr2", "CheckProductID", "strUserID", Admin, "strPwd", Pwd, "strProductID", id));
            Assert.Equal("ok", UpProduct("productsMgr2", id, cate, Png));
            Assert.Equal("商品编号已存在", Soap("productsMgr2", "CheckProductID", "strUserID", Admin, "strPwd", Pwd, "strProductID", id));
            Assert.Equal((count + 1).ToString(), Post("productsMgr2", "getProductCount", "UserName", "", "PassWord", ""));

            Browser b = new Browser(site.BaseUrl);
            // The gallery page for the new category must link the product by name and show its
            // small image.
            b.Open("/gallery.aspx?c=1-" + cate);
            Assert.Contains(">Product " + u + "</a>", b.Html);
            string small = Scalar("select imageSmall from shop_products where productID=@p0", id);
            Assert.Contains("<img src='" + small + "'", b.Html);
            // Drops the first character of the stored path, turning "./upload/..." into
            // "/upload/...", so the image is fetched from under the base URL.
            Assert.Equal(HttpStatusCode.OK, b.Open(small.Substring(1)));

            // Adds a second picture on top of the one sent with UpProduct, which gives the two
            // image rows checked next.
            Assert.Equal("ok", Soap("productsMgr2", "UpProductImg", "strUserID", Admin, "strPwd", Pwd, "strProductID", id, "data", Png, "strFilename", "b.png"));
            Assert.Equal("2", Scalar("select count(*) from shop_productsImg where productID=@p0", id));

            // the full update replaces the product's images: the old rows and files go
            string oldRaw = Scalar("select min(rawImg) from shop_productsImg where productID=@p0", id);
            // UpProduct2 with an html id replaces every field and the pictures. min(rawImg) picked
            // one of the two old rows, and its raw file must be deleted from disk.
            Assert.Equal("ok", UpProduct2("productsMgr2", id, cate, "h" + u));
            Assert.Equal("Product2 " + u, Scalar("select productName from shop_products where productID=@p0", id));
            // The two old image rows are replaced by the single picture UpProduct2 sends.
            Assert.Equal("1", Scalar("select count(*) from shop_productsImg where productID=@p0", id));
            Assert.False(File.Exists(Path.Combine(site.SiteDir, oldRaw.Substring(2))));
            // Kept to show that the update without a picture below leaves this path unchanged.
            string small2 = Scalar("select imageSmall from shop_products where productID=@p0", id);

            // createProductHTML writes products/<htmlID>.htm under the site folder. The html id
            // was set to "h" + u by UpProduct2, so that is the file read.
            Assert.Equal("ok", Soap("productsMgr2", "createProductHTML", "strUserID", Admin, "strPwd", Pwd, "strProductID", id));
            Assert.Contains("Product2 " + u, File.ReadAllText(Path.Combine(site.SiteDir, "products", "h" + u + ".htm")));

            // an update that sends no picture keeps the product's pictures
            Assert.Equal("ok", UpProduct("productsMgr2", id, cate, new byte[0]));
            // An empty byte array for data counts as "no picture": imageSmall and its image row
            // stay as they were.
            Assert.Equal(small2, Scalar("select imageSmall from shop_products where productID=@p0", id));
            Assert.Equal("1", Scalar("select count(*) from shop_productsImg where productID=@p0 and imageSmall=@p1", id, small2));
        }

        /// <summary>
        /// Tags, fittings and related products are set by id lists and then read back inside the
        /// product list.
        /// </summary>
        [Fact]
        public void ProductTagsFittingsAndRelatedProductsAreSetAndListed()
        {
            string id = "T" + u;
            string tag = Post("productTagMgr", "insertTags", "UserName", Admin, "PassWord", Pwd, "strTagName", "Tag" + id);
            // Category "001" and no picture; only the product row is needed here.
            Assert.Equal("ok", UpProduct("productsMgr2", id, "001", new byte[0]));
            // The form field names must match the web method's parameter names exactly, because
            // the POST binding maps fields by name.
            Assert.Equal("ok", Post("productsMgr2", "UpTag", "strUserID", Admin, "strPwd", Pwd, "strProdutID", id, "strTagIDs", tag));
            Assert.Equal("ok", Post("productsMgr2", "UpFitting", "strUserID", Admin, "strPwd", Pwd, "strProdutID", id, "strFittingIDs", "P0001"));
            Assert.Equal("ok", Post("productsMgr2", "UpRela", "strUserID", Admin, "strPwd", Pwd, "strProdutID", id, "strRelIDs", "P0002"));

            // A page size of 1000 on page 1 is meant to bring the new product into the list
            // alongside others in the shared database.
            string list = Post("productsMgr2", "getProductList", "UserName", Admin, "PassWord", Pwd, "iCurPage", "1", "iPageSize", "1000");
            // Cuts the list down to this product's entry, from its productID to the next
            // </product>, so the assertions cannot match another product's tags.
            string item = list.Substring(list.IndexOf("<productID>" + id + "</productID>"));
            item = item.Substring(0, item.IndexOf("</product>"));
            Assert.Contains("<tagID>" + tag + "</tagID>\n<tagName>Tag" + id + "</tagName>", item);
            Assert.Contains("<Fitting>\n<relaProductID>P0001</relaProductID>", item);
            Assert.Contains("<RelaProduct>\n<relaProductID>P0002</relaProductID>", item);

            // Renames the tag in the database to one containing "&". The next list then parses as
            // XML only if tag names are escaped.
            Db.Exec("update shop_productTag set tagName=@p0 where tagID=@p1", "Tag & " + id, tag);
            list = Post("productsMgr2", "getProductList", "UserName", Admin, "PassWord", Pwd, "iCurPage", "1", "iPageSize", "1000");
            XElement product = XElement.Parse(list).Elements("product").Single(e => e.Element("productID").Value == id);
            Assert.Equal("Tag & " + id, product.Element("productTags").Element("productTag").Element("tagName").Value);
        }

        /// <summary>
        /// Tests editor image upload, then fetching a file by URL into server/File.
        /// </summary>
        [Fact]
        public void EditorImagesAreUploadedAndFetchedByUrl()
        {
            // UpImg answers "ok:" followed by a site-rooted path.
            string ok = Soap("productsMgr2", "UpImg", "strUserID", Admin, "strPwd", Pwd, "data", Png, "strFilename", "e.png");
            Assert.StartsWith("ok:/upload/FCKEditor/image/", ok);
            // Substring(3) strips "ok:" and leaves "/upload/FCKEditor/image/...". The result is
            // joined by string concatenation, because Path.Combine would return only the rooted
            // second part.
            Assert.True(File.Exists(site.SiteDir + ok.Substring(3)));

            // Counts the files before and after, since the saved file's name is not returned. The
            // count is one more only if nothing else writes there in between.
            int before = Directory.GetFiles(Path.Combine(site.SiteDir, "server", "File")).Length;
            // The URL is the image just uploaded, so the service fetches a file the test knows
            // exists.
            Assert.Equal("ok", Post("productsMgr2", "UpByUrl", "strUserID", Admin, "strPwd", Pwd, "strUrl", site.BaseUrl + ok.Substring(3)));
            Assert.Equal(before + 1, Directory.GetFiles(Path.Combine(site.SiteDir, "server", "File")).Length);
        }

        /// <summary>
        /// The same product calls made against uploadProductMgr, plus htmlID numbering for a second
        /// product and file handling on repeat updates.
        /// </summary>
        [Fact]
        public void UploadProductServiceUploadsUpdatesPublishesAndLists()
        {
            string id = "U" + u;
            Assert.Equal("ok", Soap("uploadProductMgr", "CheckProductID", "strUserID", Admin, "strPwd", Pwd, "strProductID", id));
            Assert.Equal("ok", UpProduct("uploadProductMgr", id, "001", Png));
            Assert.Equal("ok", Soap("uploadProductMgr", "UpProductImg", "strUserID", Admin, "strPwd", Pwd, "strProductID", id, "data", Png, "strFilename", "b" + u + ".png"));
            Assert.Equal("2", Scalar("select count(*) from shop_productsImg where productID=@p0", id));
            string ok = Soap("uploadProductMgr", "UpImg", "strUserID", Admin, "strPwd", Pwd, "data", Png, "strFilename", "c" + u + ".png");
            // This service's UpImg answers a path relative to /server. Worked example:
            // "ok:../upload/raw/c.png" with Substring(6) gives "upload/raw/c.png", relative to the
            // site folder.
            Assert.StartsWith("ok:../upload/raw/", ok);
            Assert.True(File.Exists(Path.Combine(site.SiteDir, ok.Substring(6))));
            int before = Directory.GetFiles(Path.Combine(site.SiteDir, "server", "File")).Length;
            // Adds back the "/" between the base URL and the relative path.
            Assert.Equal("ok", Post("uploadProductMgr", "UpByUrl", "strUserID", Admin, "strPwd", Pwd, "strUrl", site.BaseUrl + "/" + ok.Substring(6)));
            Assert.Equal(before + 1, Directory.GetFiles(Path.Combine(site.SiteDir, "server", "File")).Length);

            // A null htmlID makes UpProduct2 send "integral" and leave out strHtmlID, which is the
            // parameter set this service takes.
            Assert.Equal("ok", UpProduct2("uploadProductMgr", id, "001", null));
            Assert.Equal("1", Scalar("select count(*) from shop_productsImg where productID=@p0", id));
            // The htmlID is assigned by the service. The where clause also confirms that the name
            // was updated to "Product2 ".
            string html = Scalar("select htmlID from shop_products where productID=@p0 and productName=@p1", id, "Product2 " + u);
            Assert.Equal("ok", Soap("uploadProductMgr", "createProductHTML", "strUserID", Admin, "strPwd", Pwd, "strProductID", id));
            // The page is named after that assigned htmlID.
            Assert.True(File.Exists(Path.Combine(site.SiteDir, "products", html + ".htm")));

            // a second product gets a page of its own: getHtmlID numbers on from the largest htmlID read as a
            // number, as the install data's are; the time stamps of productsMgr2 and other tests' ids are longer
            Db.Exec("update shop_products set htmlID='' where len(htmlID)>8");
            Assert.Equal("ok", UpProduct("uploadProductMgr", "V" + u, "001", Png));
            string html2 = Scalar("select htmlID from shop_products where productID=@p0", "V" + u);
            // The second product must get a different htmlID, or its page would overwrite the
            // first.
            Assert.NotEqual(html, html2);
            Assert.Equal("ok", Soap("uploadProductMgr", "createProductHTML", "strUserID", Admin, "strPwd", Pwd, "strProductID", "V" + u));
            // Both pages exist with their own product names, so the second page did not overwrite
            // the first.
            Assert.Contains("Product2 " + u, File.ReadAllText(Path.Combine(site.SiteDir, "products", html + ".htm")));
            Assert.Contains("Product " + u, File.ReadAllText(Path.Combine(site.SiteDir, "products", html2 + ".htm")));

            string list = Post("uploadProductMgr", "getProductList", "UserName", Admin, "PassWord", Pwd, "iCurPage", "1", "iPageSize", "1000");
            Assert.Contains("<productID>" + id + "</productID>", list);
            Assert.Contains("<productName>Product2 " + u + "</productName>", list);

            // an update that sends no picture keeps the product's pictures
            string small = Scalar("select imageSmall from shop_products where productID=@p0", id);
            Assert.Equal("ok", UpProduct("uploadProductMgr", id, "001", new byte[0]));
            // The small image path is unchanged after the update without a picture.
            Assert.Equal(small, Scalar("select imageSmall from shop_products where productID=@p0", id));
            Assert.Equal("1", Scalar("select count(*) from shop_productsImg where productID=@p0 and imageSmall=@p1", id, small));
            // one sent again under the same name the same day keeps its files
            Assert.Equal("ok", UpProduct2("uploadProductMgr", id, "001", null));
            // small starts with "./"; Substring(2) makes it relative to the site folder.
            Assert.True(File.Exists(Path.Combine(site.SiteDir, small.Substring(2))));
        }

        /// <summary>
        /// Reads a product from productsMgr and sets its stock through both productsMgr and
        /// ordersMgr.
        /// </summary>
        [Fact]
        public void ProductIsReadAndItsStockSet()
        {
            string id = "S" + u;
            Assert.Equal("ok", UpProduct("productsMgr2", id, "001", new byte[0]));
            // The space in the sent name "Product " + u is expected back as "+" in this service's
            // answer, and the assertion relies on that.
            Assert.Contains("<productList>\n<product>\n<productID>" + id + "</productID>\n<productName>Product+" + u + "</productName>",
                Post("productsMgr", "getProduct", "UserName", Admin, "PassWord", Pwd, "strProductID", id));
            // A wrong password on a read gets the same "access denied" text.
            Assert.Equal("access denied", Post("productsMgr", "getProduct", "UserName", Admin, "PassWord", "wrong", "strProductID", id));
            Assert.Contains("<productID>" + id + "</productID>",
                Post("productsMgr", "getProductList", "UserName", Admin, "PassWord", Pwd, "iCurPage", "1", "IpageSize", "1000"));

            // Two services update the same stockQty column, and each call overwrites the value the
            // other wrote: 33, then 44.
            Assert.Equal("ok", Post("productsMgr", "updateStock", "UserName", Admin, "PassWord", Pwd, "strProductID", id, "iStockCount", "33"));
            Assert.Equal("33", Scalar("select stockQty from shop_products where productID=@p0", id));
            Assert.Equal("ok", Post("ordersMgr", "updateStock", "UserName", Admin, "PassWord", Pwd, "strProductID", id, "iStockCount", "44"));
            Assert.Equal("44", Scalar("select stockQty from shop_products where productID=@p0", id));
        }

        /// <summary>
        /// Orders are written straight to the database by NewOrder and then read and changed
        /// through the services.
        /// </summary>
        [Fact]
        public void OrdersAreFoundReadTaggedAndTheirStatusSet()
        {
            string order = NewOrder("O" + u, "001");
            // A second order sharing the member id, so the key search must narrow to one. "WSO…"
            // and "WSP…" differ at the third character, so even a partial match on the key returns
            // only the first.
            NewOrder("P" + u, "001");
            string list = Post("ordersMgr2", "getOrderList", "UserName", Admin, "PassWord", Pwd, "kind", "0", "key", order,
                "startDate", "", "endDate", "", "strStatus", "", "strOrderBy", "orderDate desc", "iCurPage", "1", "iPageSize", "10");
            // With kind "0" and the order id as key, exactly one result is expected, and it must
            // be the first order.
            Assert.Contains("<resultCount>1</resultCount>\n<order>\n<orderID>" + order + "</orderID>", list);
            string one = Post("ordersMgr2", "getOrder", "UserName", Admin, "PassWord", Pwd, "strOrderID", order);
            Assert.Contains("<product>\n<productID>O" + u + "</productID>\n<productName>Product " + u + "</productName>", one);

            // Puts "&" into a stored field so that getOrder's answer parses only if it escapes it.
            Db.Exec("update shop_order set firstName=@p0 where orderID=@p1", "Tom & Ann", order);
            Assert.Equal("Tom & Ann", XElement.Parse(Post("ordersMgr2", "getOrder", "UserName", Admin, "PassWord", Pwd, "strOrderID", order)).Element("firstName").Value);

            // SaveOrderTag answers a Chinese success text rather than "ok".
            Assert.Equal("保存成功", Post("ordersMgr2", "SaveOrderTag", "UserName", Admin, "PassWord", Pwd, "strOrderID", order, "StrTag", "tag" + u));
            Assert.Equal("ok", Post("ordersMgr", "updateShippingStatus", "UserName", Admin, "PassWord", Pwd, "strOrderID", order, "iShippingStatus", "2"));
            // updateRecStatus with 2 is checked through payStatus, the column it sets.
            Assert.Equal("ok", Post("ordersMgr", "updateRecStatus", "UserName", Admin, "PassWord", Pwd, "strOrderID", order, "iRecStatus", "2"));
            Assert.Equal("tag" + u, Scalar("select orderTags from shop_order where orderID=@p0", order));
            Assert.Equal("2", Scalar("select shippingStatus from shop_order where orderID=@p0", order));
            Assert.Equal("2", Scalar("select payStatus from shop_order where orderID=@p0", order));
            // An unknown order id answers a Chinese "order does not exist" text, not "access
            // denied".
            Assert.Equal("订单编号不存在", Post("ordersMgr", "updateShippingStatus", "UserName", Admin, "PassWord", Pwd, "strOrderID", "none" + u, "iShippingStatus", "2"));
        }

        /// <summary>
        /// A return bill is booked against an order, its product is restocked, and the bill is
        /// searched by key and date and then deleted.
        /// </summary>
        [Fact]
        public void ReturnIsBookedRestockedListedAndDeleted()
        {
            string order = NewOrder("R" + u, "001");
            string bill = "RB" + u;
            // An unknown order is refused before any bill is written.
            Assert.Equal("Order not exist", AddReturn("none" + u, bill));
            Assert.Equal("ok", AddReturn(order, bill));
            // Booking the return moves the order's shippingStatus to 4.
            Assert.Equal("4", Scalar("select shippingStatus from shop_order where orderID=@p0", order));

            Assert.Equal("ok", Post("returnMgr", "addRetrunProduct", "UserName", Admin, "PassWord", Pwd, "strRtnBillID", bill,
                "strProductID", "R" + u, "dReturnCount", "1", "decBuyPrice", "12.5", "strProductColor", "Red", "strProductSize", "M"));
            // Worked example: UpProduct stocked 7, and NewOrder's direct insert took none of it,
            // so returning 1 gives 8.
            Assert.Equal("8", Scalar("select stockQty from shop_products where productID=@p0", "R" + u));
            Assert.Contains("<productID>R" + u + "</productID>", Post("returnMgr", "getRetrunProduct", "UserName", Admin, "PassWord", Pwd, "strRtnBillID", bill));

            // The pairs layout puts the starDate value at index 9 and the endDate value at index
            // 11; the date edit below relies on those positions.
            string[] search = { "UserName", Admin, "PassWord", Pwd, "strKind", "0", "strKey", bill, "starDate", "", "endDate", "",
                "strOrderBy", "returnDate desc", "iCurPage", "1", "iPageSize", "10" };
            // An empty date range still finds the bill by its id.
            Assert.Contains("<resultCount>1</resultCount>\n<bill>\n<reshippingID>" + bill + "</reshippingID>", Post("returnMgr", "getRetrunList", search));
            // dated today by the admin's date box (00:00), it is found by today..today
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // Stores today's date with no time, matching what the admin date box would store.
            Db.Exec("update shop_returnBill set returnDate=@p0 where reshippingID=@p1", today, bill);
            // Narrows the same search to today..today, so only the date filter changes between the
            // two calls.
            search[9] = search[11] = today;
            Assert.Contains("<resultCount>1</resultCount>", Post("returnMgr", "getRetrunList", search));
            Assert.Equal("ok", Post("returnMgr", "deleteReturnBill", "UserName", Admin, "PassWord", Pwd, "strReturnBillID", bill));
            // After deletion the same search must find nothing.
            Assert.Contains("<resultCount>0</resultCount>", Post("returnMgr", "getRetrunList", search));
        }

        /// <summary>
        /// A refund paid back through the Chinese "pre-deposit payment" type must add a recharge
        /// row on the member's account.
        /// </summary>
        [Fact]
        public void RefundIsBookedToTheDepositListedAndDeleted()
        {
            string order = NewOrder("F" + u, "001");
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            Assert.Equal("添加成功", Post("refundMgr", "addRefund", "UserName", Admin, "PassWord", Pwd, "strOrderID", order,
                "strMemberID", "m" + u, "dtRefundDate", today, "dRefundSum", "5", "strRefundType", "预存款支付", "strAdmin", Admin, "strRemark", "r" + u));
            // Booking the refund sets the order's payStatus to 4.
            Assert.Equal("4", Scalar("select payStatus from shop_order where orderID=@p0", order));
            // The stored amount has four decimal places, so 5 reads back as "5.0000".
            Assert.Equal("5.0000", Scalar("select recharge from shop_account where memberID=@p0 and orderID=@p1", "m" + u, order));

            string list = Post("refundMgr", "getRefundList", "UserName", Admin, "PassWord", Pwd, "strKind", "orderID", "strKey", order,
                "starDate", today, "endDate", today, "strStatus", "", "strOrderBy", "refundDate desc", "iCurPage", "1", "iPageSize", "10");
            Assert.Contains("<resultCount>1</resultCount>", list);
            // The bill id is not returned by addRefund, so it is read from the one bill the search
            // found.
            string id = XElement.Parse(list).Element("bill").Element("refundBillID").Value;
            Assert.Contains("<remark>r" + u + "</remark>", Post("refundMgr", "getRefundBill", "UserName", Admin, "PassWord", Pwd, "strRefundBillID", id));
            Assert.Equal("ok", Post("refundMgr", "deleteRefundBill", "UserName", Admin, "PassWord", Pwd, "strRefundBillID", id));
            Assert.Equal("0", Scalar("select count(*) from shop_refundBill where refundBillID=@p0", id));
        }

        /// <summary>
        /// The read-only return and refund methods check the password too and answer "access
        /// denied".
        /// </summary>
        [Fact]
        public void ReturnAndRefundReadsAnswerTheirRefusal()
        {
            Assert.Equal("access denied", Post("returnMgr", "getRetrunProduct", "UserName", Admin, "PassWord", "wrong", "strRtnBillID", "x"));
            Assert.Equal("access denied", Post("returnMgr", "getRetrunList", "UserName", Admin, "PassWord", "wrong", "strKind", "0", "strKey", "",
                "starDate", "", "endDate", "", "strOrderBy", "", "iCurPage", "1", "iPageSize", "10"));
            Assert.Equal("access denied", Post("refundMgr", "getRefundBill", "UserName", Admin, "PassWord", "wrong", "strRefundBillID", "x"));
            Assert.Equal("access denied", Post("refundMgr", "getRefundList", "UserName", Admin, "PassWord", "wrong", "strKind", "", "strKey", "",
                "starDate", "", "endDate", "", "strStatus", "", "strOrderBy", "", "iCurPage", "1", "iPageSize", "10"));
        }

        /// <summary>
        /// MemberService keeps the sign-in in the ASP.NET session, so each call must share one
        /// cookie container.
        /// </summary>
        [Fact]
        public void MembersAreListedToACallerSignedInForTheSession()
        {
            // The member is inserted directly with the suffix, so the listing below can be matched
            // on its id and e-mail.
            Db.Exec("insert into shop_member(memberID,memberEmail,memberPwd,memberStatus,levelID,registerIP,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto)"
                + " values(@p0,@p1,'x',2,'','127.0.0.1',getdate(),'',1,0,0,getdate(),'')", "m" + u, "m" + u + "@example.com");
            CookieContainer session = new CookieContainer();
            // Without a prior setUserNameAandPwd in this session, getMember refuses.
            Assert.Equal("access denied", Post(session, "MemberService", "getMember"));
            // Signing in stores the credentials in the session held by the cookie.
            Assert.Equal("ok", Post(session, "MemberService", "setUserNameAandPwd", "strUserName", Admin, "strPwd", Pwd));
            // The same cookie container carries the session to this call, so the member list is
            // returned.
            Assert.Contains("<memberID>m" + u + "</memberID>\n<memberEmail>m" + u + "@example.com</memberEmail>", Post(session, "MemberService", "getMember"));
        }

        /// <summary>
        /// Uploads a product with the short parameter set: price 12.5, stock 7, name "Product " +
        /// u, and whatever picture bytes are given. An empty array sends an empty data element.
        /// </summary>
        private string UpProduct(string service, string id, string cate, byte[] data)
        {
            return Soap(service, "UpProduct", "strUserID", Admin, "strPwd", Pwd, "strProductID", id, "strOuterID", "o" + u,
                "strProductName", "Product " + u, "deSalePrice", 12.5m, "deStockQty", 7.0, "strProductDetails", "details",
                "strProductCateID", cate, "strManuID", "", "data", data, "strFilename", "a" + u + ".png");
        }

        // every field of the product; productsMgr2 takes the html ID, uploadProductMgr the points (integral)
        private string UpProduct2(string service, string id, string cate, string htmlID)
        {
            // Each conditional name is null in one of the two cases, and Soap skips pairs with a
            // null name. So "integral" goes out only when htmlID is null, and strHtmlID only when
            // it is not.
            return Soap(service, "UpProduct2", "strUserID", Admin, "strPwd", Pwd, "strProductID", id, "strOutProductID", "o" + u,
                "strCategoryID", cate, "strBrandID", "", "strManuID", "", "strProductName", "Product2 " + u, "stockQty", 9.0,
                "lowLimit", 0.0, "upperLimit", 0.0, "strPriceUnit", "pcs", "soldQty", 0.0, "quotePrice", 20m, "salePrice", 18m,
                "wholeSalePrice", 15m, "costPrice", 10m, htmlID == null ? "integral" : null, 0, "strProductSize", "M", "strProductColor", "Red",
                "iProductWeight", 100, "strProductBrief", "brief", "strProductDetails", "details", "bIsOnSale", true,
                "strWebTitle", "", "strWebKeyWord", "", "strWebDescript", "", "strTemplateName", "", "bIsTemplate", false,
                "uploadDate", DateTime.Now, "miniWholesale", 0.0, "maxWholesale", 0.0, "bIsTrash", false, "bIsGift", false,
                "changeIntegral", 0, "strImgTitle", "", "strImgAlt", "", htmlID == null ? null : "strHtmlID", htmlID,
                "data", Png, "strFilename", "d" + u + ".png");
        }

        /// <summary>
        /// Books a return bill for the given order with fixed delivery and returner details. It
        /// answers "ok" or the service's refusal text.
        /// </summary>
        private string AddReturn(string order, string bill)
        {
            return Post("returnMgr", "addRetrun", "UserName", Admin, "PassWord", Pwd, "strOrderID", order, "strRtnBillID", bill,
                "strDeliveryID", "", "strDeliveryBillID", "db" + u, "decShippingFee", "5", "decInsuranceFee", "0", "strReturner", "Returner",
                "strReturnAddress", "Street 1", "strReturnTel", "1", "strReturnMobi", "2", "strReturnZip", "3", "strReturnReason", "size", "strRemark", "");
        }

        // An order for two of a new product (7 in stock), not paid nor shipped; no web method books orders, so it is
        // written to the database as the checkout writes it.
        private string NewOrder(string productID, string cate)
        {
            // Creates the product first, stocked at 7, so the order line refers to an existing
            // product.
            Assert.Equal("ok", UpProduct("productsMgr2", productID, cate, new byte[0]));
            string order = "WS" + productID;
            // productsSum 25 is two items at 12.5. Status 0 in orderStatus, payStatus and
            // shippingStatus means not paid and not shipped.
            Db.Exec("insert into shop_order(orderID,memberID,firstName,orderDate,orderStatus,payStatus,shippingStatus,isTrash,isNew,productsSum)"
                + " values(@p0,@p1,'Ws',getdate(),0,0,0,0,1,25)", order, "m" + u);
            Db.Exec("insert into shop_orderProducts(orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor)"
                + " values(@p0,@p1,12.5,2,0,0,'M','Red')", order, productID);
            // The order id is "WS" + productID, so each product used here gets its own order.
            return order;
        }

        /// <summary>
        /// No cookie container, so no session cookie is kept between calls.
        /// </summary>
        private string Post(string service, string method, params string[] namesAndValues)
        {
            return Post(null, service, method, namesAndValues);
        }

        // HTTP POST: /server/X.asmx/Method with the parameters as form fields; answers <string>value</string>
        private string Post(CookieContainer cookies, string service, string method, params string[] namesAndValues)
        {
            // Names and values alternate. A trailing name with no value is dropped by the i + 1 <
            // Length test.
            StringBuilder form = new StringBuilder();
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                if (form.Length > 0) form.Append('&');
                // UrlEncode turns spaces into "+" and escapes "&" and "=", so values cannot break
                // the form.
                form.Append(WebUtility.UrlEncode(namesAndValues[i])).Append('=').Append(WebUtility.UrlEncode(namesAndValues[i + 1]));
            }
            string answer = Send("/server/" + service + ".asmx/" + method, "application/x-www-form-urlencoded", form.ToString(), null, cookies);
            // The HTTP POST binding wraps the return value in one XML element. Root.Value gives
            // its text with escapes undone, so "&amp;" comes back as "&".
            return XDocument.Parse(answer).Root.Value;
        }

        // SOAP 1.1: the parameters in order (a null name leaves the pair out); answers <MethodResult>
        private string Soap(string service, string method, params object[] namesAndValues)
        {
            // Builds a document/literal SOAP 1.1 envelope by hand.
            StringBuilder body = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            body.Append("<" + method + " xmlns=\"http://tempuri.org/\">");
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                // A null name drops the pair. UpProduct2 uses this to send different parameters to
                // each service.
                if (namesAndValues[i] == null) continue;
                object v = namesAndValues[i + 1];
                // Every value is turned into the XML text the service expects. Bytes become
                // base64, bools "true"/"false", and DateTime an XML date without a time zone.
                // Anything else is formatted in the invariant culture, so 12.5m is sent as "12.5"
                // on any machine.
                string text = v is byte[] ? Convert.ToBase64String((byte[])v)
                    : v is bool ? XmlConvert.ToString((bool)v)
                    : v is DateTime ? XmlConvert.ToString((DateTime)v, XmlDateTimeSerializationMode.Unspecified)
                    : Convert.ToString(v, CultureInfo.InvariantCulture);
                // HtmlEncode escapes "&", "<" and ">", so values such as "B&" and "<p>d</p>" reach
                // the service as text and not as markup.
                body.Append("<" + namesAndValues[i] + ">" + WebUtility.HtmlEncode(text) + "</" + namesAndValues[i] + ">");
            }
            body.Append("</" + method + "></soap:Body></soap:Envelope>");
            // ASMX routes a SOAP call by this header, so its quoted namespace plus method name
            // must match the method in the body.
            string answer = Send("/server/" + service + ".asmx", "text/xml; charset=utf-8", body.ToString(), "\"http://tempuri.org/" + method + "\"", null);
            // The result element is found by local name alone, so its namespace prefix does not
            // matter.
            XElement result = XDocument.Parse(answer).Descendants().FirstOrDefault(e => e.Name.LocalName == method + "Result");
            // An answer without the result element is rethrown with its full text, so the failure
            // shows what came back.
            if (result == null) throw new InvalidOperationException(answer);
            return result.Value;
        }

        /// <summary>
        /// Posts the body and returns the response text. An error response is turned into an
        /// exception that carries the server's answer.
        /// </summary>
        private string Send(string path, string contentType, string body, string soapAction, CookieContainer cookies)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(site.BaseUrl + path);
            req.Method = "POST";
            req.ContentType = contentType;
            // Five minutes, in milliseconds.
            req.Timeout = 300000;
            // A null container means cookies are neither sent nor kept.
            req.CookieContainer = cookies;
            if (soapAction != null) req.Headers["SOAPAction"] = soapAction;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            using (Stream s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            try
            {
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                using (StreamReader r = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                    return r.ReadToEnd();
            }
            catch (WebException ex)
            {
                // With no response at all, such as a failed connection, there is no body to read,
                // so the original exception is rethrown.
                if (ex.Response == null) throw;
                // For an error status, the response body is read and included in the new
                // exception's message.
                using (StreamReader r = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    throw new InvalidOperationException(path + " answered " + ex.Status + ":\n" + r.ReadToEnd());
            }
        }

        /// <summary>
        /// Runs a query that returns a single value and turns the result into invariant-culture
        /// text. A null result becomes an empty string.
        /// </summary>
        private static string Scalar(string sql, params object[] values)
        {
            return Convert.ToString(Db.Scalar(sql, values), CultureInfo.InvariantCulture);
        }
    }
}
