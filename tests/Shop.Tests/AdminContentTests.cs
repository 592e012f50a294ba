/*
 * Drives the shop's administration pages end to end through a Browser that opens pages and posts
 * their forms. It covers blog posts, categories and tags, custom pages, roles and admins, the home
 * layout editor, banners, custom modules, template packs, the online-service template and smaller
 * lists. Every test signs in through SignIn, then reads control names out of the returned HTML
 * with the static helpers, because the pages generate their postback names. Rows and files a test
 * creates carry the per-instance tag, so they can be told apart from demo data and earlier runs.
 * Side effects are checked in files under the fixture's SiteDir and in rows read through Db.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Shop.Tests
{
    // Administration II: blog, custom pages and lists, home layout and templates, admins and roles,
    // run by a signed-in admin through the site's own pages.
    [Collection("Site")]
    public class AdminContentTests
    {
        private readonly SiteFixture site;
        /// <summary>
        /// Six hex characters of a fresh GUID; xUnit builds a new instance for each test, so each
        /// test gets its own tag for the names, titles and IDs it creates.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        public AdminContentTests(SiteFixture site)
        {
            this.site = site;
            // Runs before every test, because xUnit calls the constructor once per test.
            site.Install();
        }

        [Fact]
        public void BlogPostWithTagAndCategoryIsWrittenEditedTrashedAndRestored()
        {
            // Posts go to the demo category 0001 for both new sub-categories, so c and d sit side
            // by side under it.
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            // a sub-category of the demo category "News" (0001)
            foreach (string cate in new[] { "c", "d" })
            {
                b.Open("/shopAdmin/blogCateAdd.aspx");
                b.Submit(null, "__EVENTTARGET", "lbtnAdd", "ddlParentID", "0001", "tbCateName", cate + tag);
                Assert.Contains("添加博文类别成功", b.Html);
            }
            b.Open("/shopAdmin/blogAdd.aspx");
            // Sub-categories are listed with a leading ∟ in the drop-down, so the exact option
            // text picks the new one even when other runs left similar names.
            string cateID = OptionValue(b.Html, "∟c" + tag);

            // tag 000001 ("shop") of the demo data
            b.Submit(null, "__EVENTTARGET", "lbtnAdd", "ddlCateID", cateID, CheckboxName(b.Html, "000001"), "on",
                "tbBlogTitle", "Post " + tag, "tbViewTimes", "0", "fckBlogContent", "<p>text " + tag + "</p>");
            Assert.Contains("添加博文成功", b.Html);
            b.Open("/shopAdmin/blogList.aspx?kind=1&key=" + tag);
            // The list is filtered by the tag, so the first edit link belongs to the post just
            // written; its id is reused for checkbox names below.
            string blogID = Regex.Match(b.Html, "blogUpdate.aspx\\?id=(\\d+)").Groups[1].Value;
            Assert.Contains("Post " + tag, b.Html);
            b.Open("/shopAdmin/blogTagInfo.aspx?id=000001");
            Assert.Contains("Post " + tag, b.Html);

            b.Open("/shopAdmin/blogUpdate.aspx?id=" + blogID);
            // Only the title field is posted here, and the list below expects the new title.
            b.Submit(null, "__EVENTTARGET", "lbtnAdd", "tbBlogTitle", "Edited " + tag);
            b.Open("/shopAdmin/blogList.aspx?kind=1&key=" + tag);
            Assert.Contains("Edited " + tag, b.Html);

            // soft delete: the post leaves the list for the trash, and comes back on restore
            b.Submit(null, "__EVENTTARGET", "lbtnDel", CheckboxName(b.Html, blogID), "on");
            Assert.DoesNotContain("Edited " + tag, b.Html);
            b.Open("/shopAdmin/blogTrash.aspx");
            Assert.Contains("Edited " + tag, b.Html);
            // The restore button is lbtnRefresh; it takes the same ticked checkbox, named after
            // the blog id, that the delete used.
            b.Submit(null, "__EVENTTARGET", "lbtnRefresh", CheckboxName(b.Html, blogID), "on");
            Assert.Contains("还原成功", b.Html);
            b.Open("/shopAdmin/blogList.aspx?kind=1&key=" + tag);
            Assert.Contains("Edited " + tag, b.Html);

            // batch edit: one category for the ticked posts
            Assert.Contains(">c" + tag + "<", b.Html);
            // The post moves from c to d here, which is why c becomes deletable further down.
            b.Submit(null, "__EVENTTARGET", "lbtnSaveBlogTitle2", CheckboxName(b.Html, blogID), "on",
                "ddlCateID", OptionValue(b.Html, "∟d" + tag));
            Assert.Contains(">d" + tag + "<", b.Html);
            // batch edit: a prefix alone is enough
            b.Submit(null, "__EVENTTARGET", "lbtnSaveBlogTitle", CheckboxName(b.Html, blogID), "on", "hidvalue", "2", "tbBlogTitlePre", "Re");
            Assert.Contains("ReEdited " + tag, b.Html);

            // a category is deleted only when no post and no sub-category uses it
            b.Open("/shopAdmin/blogCateList.aspx");
            // d now holds the post, so its delete is refused as in use.
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, "∟d" + tag + "<", "lbtnDel"));
            Assert.Contains("类别使用中，不能删除！", b.Html);
            // News still has c and d beneath it, so its delete is refused for sub-categories.
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, ">News<", "lbtnDel"));
            Assert.Contains("有子类别存在，不能删除！", b.Html);
            // c has lost its post to d and has no children, so this delete goes through, and the
            // reopened list no longer shows it.
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, "∟c" + tag + "<", "lbtnDel"));
            b.Open("/shopAdmin/blogCateList.aspx");
            Assert.DoesNotContain("∟c" + tag + "<", b.Html);

            // the post leaves the tag
            b.Open("/shopAdmin/blogTagInfo.aspx?id=000001");
            // The remove button in the row that follows the post's title takes the post off tag
            // 000001 without deleting the post.
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, "Edited " + tag, "lbtnRemove"));
            b.Open("/shopAdmin/blogTagInfo.aspx?id=000001");
            Assert.DoesNotContain("Edited " + tag, b.Html);
        }

        [Fact]
        public void TagStillInUseIsNotDeleted()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            // the demo post carries tag 000001
            b.Open("/shopAdmin/blogTagList.aspx");
            // The tag row is found by its exact cell text, so a renamed tag from an interrupted
            // run would make the lookup assertion fail.
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, ">shop<", "lbtnDel"));
            Assert.Contains("删除失败，标签使用中", b.Html);
            // renamed, and back again for the other tests
            foreach (string name in new[] { "t" + tag, "shop" })
            {
                // The second pass restores the name "shop", which the other tests look up in the
                // tag list.
                b.Open("/shopAdmin/blogTagUpdate.aspx?id=000001");
                b.Submit(null, "__EVENTTARGET", "lbtnAdd", "tbTagName", name);
                Assert.Contains("更新博文标签成功", b.Html);
                b.Open("/shopAdmin/blogTagList.aspx");
                Assert.Contains(">" + name + "<", b.Html);
            }
        }

        [Fact]
        public void CustomPageWritesRewritesAndRemovesItsHtm()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            // The page ID doubles as the file name, so the page is written as that ID plus .htm in
            // the site folder.
            string pageID = "p" + tag;
            string file = Path.Combine(site.SiteDir, pageID + ".htm");
            b.Open("/shopAdmin/customPageadd.aspx");
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "tbPageID", pageID, "tbPageName", "Page " + tag,
                "tbWebTitle", "Page " + tag, "fckPageContent", "<p>first " + tag + "</p>");
            Assert.Contains("保存成功", b.Html);
            // Saving writes the static file at once; the test reads it from disk, not through the
            // site.
            Assert.Contains("first " + tag, File.ReadAllText(file));

            b.Open("/shopAdmin/customPageUpdate.aspx?id=" + pageID);
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "fckPageContent", "<p>second " + tag + "</p>");
            Assert.Contains("second " + tag, File.ReadAllText(file));
            // A fresh Browser that has not signed in fetches the file, so the page is public once
            // written.
            Assert.Equal(HttpStatusCode.OK, new Browser(site.BaseUrl).Open("/" + pageID + ".htm"));

            b.Open("/shopAdmin/customPageList.aspx");
            // Deleting from the list must also remove the .htm file from disk.
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, pageID + ".htm", "lbtnDel"));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void AdminWithNewRoleSeesOnlyThePagesTheRoleAllows()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            // role r02 of the base data gets the content power only
            b.Open("/shopAdmin/roleUpdate.aspx?id=r02");
            // All nine power boxes on the role form; posting every one lets the test set the whole
            // role in one submit.
            string[] powers = { "p1", "p2", "p3", "p4", "p5", "p6", "p7", "p8", "p9" };
            // Two entries per power plus the event target pair: 9 × 2 + 2 = 20 strings.
            string[] fields = new string[powers.Length * 2 + 2];
            fields[0] = "__EVENTTARGET";
            fields[1] = "lbtnAdd";
            for (int i = 0; i < powers.Length; i++)
            {
                // For i = 4 (p5) the name lands in fields[10] and "on" in fields[11]; the other
                // eight values are empty, and the editor below is expected to reach only the
                // content pages.
                fields[2 + i * 2] = CheckboxName(b.Html, powers[i]);
                fields[3 + i * 2] = powers[i] == "p5" ? "on" : "";
            }
            b.Submit(null, fields);
            Assert.Contains("保存成功", b.Html);

            string adminID = "a" + tag;
            b.Open("/shopAdmin/adminAdd.aspx");
            b.Submit(null, "__EVENTTARGET", "lbtnAdd", "tbAdminID", adminID, "ddlRole", "r02",
                "tbAdminPwd", "pw" + tag, "tbAdminPwd2", "pw" + tag, "chbAdminStatus", "on");
            Assert.Contains("保存成功", b.Html);
            // the name box checks a typed name as it loses focus, and empties it when taken
            b.Submit(null, "__EVENTTARGET", "tbAdminID", "tbAdminID", adminID);
            Assert.Contains("*用户名已存在", b.Html);

            // Db fills @p0 with the argument after the SQL; the value is read before the edit to
            // compare after it.
            string created = "select createDate from shop_admin where adminID=@p0";
            object createDate = Db.Scalar(created, adminID);
            b.Open("/shopAdmin/adminUpdate.aspx?id=" + adminID);
            b.Submit(null, "__EVENTTARGET", "lbtnAdd", "tbAdminName", "Editor " + tag);
            Assert.Contains("保存成功", b.Html);
            Assert.Contains("Editor " + tag, b.Html);
            // an edit keeps the creation date
            Assert.Equal(createDate, Db.Scalar(created, adminID));

            // Signs in as the new admin in a separate Browser, so the two sessions do not mix.
            Browser editor = SignIn(adminID, "pw" + tag);
            editor.Open("/shopAdmin/blogList.aspx");
            Assert.Contains("blogAdd.aspx", editor.Html);
            editor.Open("/shopAdmin/adminList.aspx");
            // A page the role does not allow lands on NoAccess.htm with status 200 instead of an
            // error status.
            Assert.Contains("NoAccess.htm", editor.Url);
            Assert.Equal(HttpStatusCode.OK, editor.Status);

            // the system admin stays; the new one can be deleted
            b.Open("/shopAdmin/adminList.aspx");
            // The row is found by the admin ID in its own cell, so the delete button belongs to
            // that admin.
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, ">" + SiteFixture.AdminID + "<", "lbtnDel"));
            Assert.Contains("系统管理人员不能删除", b.Html);
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, ">" + adminID + "<", "lbtnDel"));
            Assert.Contains("删除成功", b.Html);
        }

        [Fact]
        public void HomeLayoutIsRearrangedAndRepublished()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            b.Open("/shopAdmin/editIndex.aspx?tpl=glass");
            // Each column's module IDs lie between its own marker and the next one's; the footer
            // runs up to the form's end.
            string left = ModuleOrder(b.Html, "id=\"indexLeft\"", "id=\"indexRight\"");
            string right = ModuleOrder(b.Html, "id=\"indexRight\"", "id=\"siteFooter\"");
            string footer = ModuleOrder(b.Html, "id=\"siteFooter\"", "</form>");
            string[] l = left.Split(',');
            // At least two modules are needed, or the reverse would leave the order as it was.
            Assert.True(l.Length > 1);
            Array.Reverse(l);
            string reversed = string.Join(",", l);
            // Columns are joined with ";" and modules within a column with ","; only the left
            // column changes, e.g. "1,2,3;4,5;6" becomes "3,2,1;4,5;6".
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "hiddModuleOrder", reversed + ";" + right + ";" + footer);
            Assert.Equal(reversed, ModuleOrder(b.Html, "id=\"indexLeft\"", "id=\"indexRight\""));

            b.Submit(null, "__EVENTTARGET", "ltnPublish");
            Assert.Contains("发布成功", b.Html);
            // Removing the old static page ensures the 200 below comes from the regenerated file,
            // not a stale one.
            File.Delete(Path.Combine(site.SiteDir, "index.htm"));
            // the message asks to regenerate the static page, which publishIndex does
            b.Open("/publish/publishIndex.aspx");
            Browser visitor = new Browser(site.BaseUrl);
            Assert.Equal(HttpStatusCode.OK, visitor.Open("/index.htm"));
            // the left column of the base layout is search, categories, news, history: now reversed
            Assert.True(visitor.Html.IndexOf("Recent History", StringComparison.Ordinal) < visitor.Html.IndexOf("Categories", StringComparison.Ordinal));
        }

        [Fact]
        public void BannerIsUploadedFromTheLayoutEditor()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            b.Open("/shopAdmin/editIndex.aspx?tpl=glass");
            // The banner's edit link sits in an editModule2 call in the layout editor, so the test
            // reads it from there.
            string editor = Regex.Match(b.Html, "editModule2\\('(editflash.aspx\\?id=\\d+)'\\)").Groups[1].Value;
            Assert.NotEqual("", editor);
            b.Open("/shopAdmin/" + editor);
            // The save answers with a redirect, 302, and the page read afterwards shows the link
            // as saved.
            Assert.Equal(HttpStatusCode.Found, b.PostWithFile("fileImg", "banner.gif", Gif, "__EVENTTARGET", "lbtnSave", "tbLinkURL", "example.com/" + tag));
            Assert.Contains("example.com/" + tag, b.Html);
            // The stored image name comes from the flash/ path in the page; the file must exist in
            // the site's flash folder.
            string img = Regex.Match(b.Html, "flash/([\\w\\-]+\\.gif)").Groups[1].Value;
            Assert.True(File.Exists(Path.Combine(site.SiteDir, "flash", img)));
            // a secure link is kept as typed
            b.PostWithFile("fileImg", "banner.gif", Gif, "__EVENTTARGET", "lbtnSave", "tbLinkURL", "https://example.com/s" + tag);
            Assert.Contains("<td>https://example.com/s" + tag + "</td>", b.Html);
        }

        [Fact]
        public void CustomModuleIsAddedEditedAndRemoved()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            b.Open("/shopAdmin/editIndex.aspx?tpl=glass");
            string left = ModuleOrder(b.Html, "id=\"indexLeft\"", "id=\"indexRight\"");
            string right = ModuleOrder(b.Html, "id=\"indexRight\"", "id=\"siteFooter\"");
            string footer = ModuleOrder(b.Html, "id=\"siteFooter\"", "</form>");

            // a new module at the end of the right column, as addNewModule names it
            b.Open("/shopAdmin/addModule.aspx?tpl=glass");
            // The new module's placeholder ID, moduleItemnew1, is appended to the right column, as
            // the editor's own script does for a new module.
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "hiddModuleOrder", left + ";" + right + ",moduleItemnew1;" + footer);
            b.Open("/shopAdmin/editIndex.aspx?tpl=glass");
            // Whatever follows the old right column and its comma is the new ID: old "4,5" and new
            // "4,5,17" give Substring(4) = "17".
            string added = ModuleOrder(b.Html, "id=\"indexRight\"", "id=\"siteFooter\"").Substring(right.Length + 1);
            Assert.Contains("editModule2('editCusModule.aspx?id=" + added + "')", b.Html);

            b.Open("/shopAdmin/editCusModule.aspx?id=" + added);
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "tbTitle", "Module " + tag, "fckContent", "<p>module " + tag + "</p>");
            b.Open("/shopAdmin/editIndex.aspx?tpl=glass");
            Assert.Contains("module " + tag, b.Html);

            // a hidden custom module of another template, not in use
            Db.Exec("insert into shop_webLayout (templateName,webName,modulePosition,moduleTitle,isDisplay,isSystem,isPublish) values ('faucet','index','L',@p0,0,0,0)", "Spare " + tag);
            b.Open("/shopAdmin/addModule.aspx?tpl=glass");
            // The module goes away through hiddDeleModule while the order is posted as it stood
            // before the add.
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "hiddDeleModule", added, "hiddModuleOrder", left + ";" + right + ";" + footer);
            b.Open("/shopAdmin/editIndex.aspx?tpl=glass");
            Assert.DoesNotContain("module " + tag, b.Html);
            // The right column is back to exactly its old list.
            Assert.Equal(right, ModuleOrder(b.Html, "id=\"indexRight\"", "id=\"siteFooter\""));
            // removing a module of one template leaves the other template's modules
            Assert.Equal(1, Db.Count("shop_webLayout where moduleTitle=@p0", "Spare " + tag));
        }

        [Fact]
        public void TemplateFilesAreListedAndPacked()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            b.Open("/shopAdmin/editcss.aspx?tpl=glass");
            Assert.Contains("App_Themes/glass/css/common.css", b.Html);
            // The image list page must load and list the template's images folder.
            Assert.Equal(HttpStatusCode.OK, b.Open("/shopAdmin/imgList.aspx?tpl=glass"));
            Assert.Contains("App_Themes/glass/images/", b.Html);

            b.Open("/shopAdmin/templateGet.aspx");
            // The pack is written to download/glass: the layout SQL, an assembly and the
            // template's stylesheet.
            b.Submit(null, "__EVENTTARGET", "linbFile", "ddlFile", "glass");
            string pack = Path.Combine(site.SiteDir, "download", "glass");
            Assert.Contains("shop_webLayout", File.ReadAllText(Path.Combine(pack, "glass.sql")));
            Assert.True(File.Exists(Path.Combine(pack, "glass.dll")));
            Assert.True(File.Exists(Path.Combine(pack, "glass", "glass.css")));
        }

        [Fact]
        public void OnlineServiceTemplateWritesItsFilesAndRegistrationHidesMiddleName()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            b.Open("/shopAdmin/onlineServerTmp.aspx");
            // Saving with the form as loaded rewrites the stylesheet and script of the floating
            // service box under the site's kf folder.
            b.Submit(null, "__EVENTTARGET", "lbtnSave");
            Assert.Contains("保存成功", b.Html);
            Assert.Contains("floatQQ", File.ReadAllText(Path.Combine(site.SiteDir, "kf", "floatqqnew", "qq.css")));
            Assert.Contains("help.aspx", File.ReadAllText(Path.Combine(site.SiteDir, "kf", "floatqqnew", "qq.js")));
            // the float is still one script: no string in qq.js runs past the end of its line
            foreach (string line in File.ReadAllLines(Path.Combine(site.SiteDir, "kf", "floatqqnew", "qq.js")))
            {
                // Escaped quotes are dropped before counting, so a line such as a = "x\"y"; leaves
                // two quotes, an even count; an odd count means a string runs past its line.
                Assert.True(Regex.Matches(line.Replace("\\\"", ""), "\"").Count % 2 == 0, line);
            }

            // The handler answers with the bare text "ok" rather than a page.
            b.Open("/shopAdmin/Handler/closeMiddleName.ashx?template=faucet");
            Assert.Equal("ok", b.Html);
        }

        [Fact]
        public void HotWordsSiteColumnsNoticesHelpTrashAndFriendLinksAreKept()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            b.Open("/shopAdmin/editHotword.aspx");
            b.Submit(null, "__EVENTTARGET", "lbtnAdd", "tbWord", "w" + tag);
            Assert.Contains(">w" + tag + "<", b.Html);
            // The delete button in the same row as the new word removes it, and the page returned
            // no longer lists it.
            b.Submit(null, "__EVENTTARGET", PostBackAfter(b.Html, ">w" + tag + "<", "lbtnDel"));
            Assert.DoesNotContain(">w" + tag + "<", b.Html);

            b.Open("/shopAdmin/siteSubjectAdd.aspx");
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "tbSiteSubjName", "s" + tag);
            Assert.Contains("添加成功", b.Html);

            // the two demo notices change places, and back
            b.Open("/shopAdmin/noticeList.aspx");
            // The demo order of the two notices is not fixed, so the test takes whichever is first
            // and moves that one.
            bool grandFirst = b.Html.IndexOf("Grand opening", StringComparison.Ordinal) < b.Html.IndexOf("Free delivery", StringComparison.Ordinal);
            string first = grandFirst ? "Grand opening" : "Free delivery", second = grandFirst ? "Free delivery" : "Grand opening";
            string down = ImageButtonAfter(b.Html, first, "ibtnDown");
            // An image button is posted as its name with .x and .y click coordinates, as a browser
            // sends it.
            b.Submit(null, down + ".x", "1", down + ".y", "1");
            Assert.True(b.Html.IndexOf(second, StringComparison.Ordinal) < b.Html.IndexOf(first, StringComparison.Ordinal));
            string up = ImageButtonAfter(b.Html, first, "ibtnUP");
            b.Submit(null, up + ".x", "1", up + ".y", "1");
            Assert.True(b.Html.IndexOf(first, StringComparison.Ordinal) < b.Html.IndexOf(second, StringComparison.Ordinal));

            b.Open("/shopAdmin/helperArticleTrash.aspx");
            // Clears the help-article trash; only the success message is checked.
            b.Submit(null, "__EVENTTARGET", "lbtnClear");
            Assert.Contains("清空成功", b.Html);

            // the demo link, saved as it is
            b.Open("/shopAdmin/friendsList.aspx");
            // The first friend-link edit link in the list, with its id.
            string link = Regex.Match(b.Html, "friendsUpdate.aspx\\?id=\\d+").Value;
            b.Open("/shopAdmin/" + link);
            // Saving the form unchanged must keep the demo address as it was.
            b.Submit(null, "__EVENTTARGET", "lbtnSave");
            Assert.Contains("修改成功！", b.Html);
            b.Open("/shopAdmin/friendsList.aspx");
            Assert.Contains("http://www.example.com", b.Html);
            // an https address is kept as typed, and back again
            foreach (string url in new[] { "https://www.example.com", "http://www.example.com" })
            {
                b.Open("/shopAdmin/" + link);
                b.Submit(null, "__EVENTTARGET", "lbtnSave", "tbLinkURL", url);
                Assert.Contains("value=\"" + url + "\"", b.Html);
            }
        }

        [Fact]
        public void NewLayoutAndNewBlogPostReachTheStaticPagesWhenRegenerated()
        {
            Browser b = SignIn(SiteFixture.AdminID, SiteFixture.AdminPwd);
            b.Open("/shopAdmin/blogAdd.aspx");
            // a category that can be chosen: a root without sub-categories, or a sub-category
            string cateID = Regex.Match(b.Html, "<option[^>]*value=\"(\\d{4,})\"").Groups[1].Value;
            b.Submit(null, "__EVENTTARGET", "lbtnAdd", "ddlCateID", cateID, "tbBlogTitle", "Regen " + tag, "tbViewTimes", "0", "fckBlogContent", "<p>regen " + tag + "</p>");
            b.Open("/shopAdmin/blogList.aspx?kind=1&key=" + tag);
            string blogID = Regex.Match(b.Html, "blogUpdate.aspx\\?id=(\\d+)").Groups[1].Value;
            b.Open("/shopAdmin/editIndex.aspx?tpl=glass");
            string[] l = ModuleOrder(b.Html, "id=\"indexLeft\"", "id=\"indexRight\"").Split(',');
            Array.Reverse(l);
            // The left column is reversed again; the other columns are posted unchanged.
            b.Submit(null, "__EVENTTARGET", "lbtnSave", "hiddModuleOrder", string.Join(",", l) + ";" + ModuleOrder(b.Html, "id=\"indexRight\"", "id=\"siteFooter\"")
                + ";" + ModuleOrder(b.Html, "id=\"siteFooter\"", "</form>"));
            b.Submit(null, "__EVENTTARGET", "ltnPublish");
            File.Delete(Path.Combine(site.SiteDir, "index.htm"));

            b.Open("/shopAdmin/index.aspx");
            // The generator page is reached through the link on the admin home page.
            b.Open("/shopAdmin/" + Regex.Match(b.Html, "href=\"(createAllHtml.aspx)\"").Groups[1].Value);
            b.Submit(null, "__EVENTTARGET", "lbtnCreate");
            Assert.Contains("静态页生成完成", b.Html);
            string published = "select orderIndex from shop_webLayout where templateName='glass' and webName='index' and modulePosition='L' and isPublish=1 and moduleName=@p0";
            // The published order is read from the database, because other tests reverse the same
            // column, so the expected order depends on which tests ran before.
            bool historyFirst = Convert.ToInt32(Db.Scalar(published, "history")) < Convert.ToInt32(Db.Scalar(published, "category"));
            Browser visitor = new Browser(site.BaseUrl);
            Assert.Equal(HttpStatusCode.OK, visitor.Open("/index.htm"));
            Assert.Equal(historyFirst, visitor.Html.IndexOf("Recent History", StringComparison.Ordinal) < visitor.Html.IndexOf("Categories", StringComparison.Ordinal));
            // The regenerated post is served as /blogs/ plus its id plus .htm.
            Assert.Equal(HttpStatusCode.OK, visitor.Open("/blogs/" + blogID + ".htm"));
            Assert.Contains("regen " + tag, visitor.Html);
        }

        /// <summary>
        /// Opens the admin home page to get its sign-in form, then posts the ID and password with
        /// btnSignIn; the same Browser then carries that user's later requests.
        /// </summary>
        private Browser SignIn(string id, string pwd)
        {
            Browser b = new Browser(site.BaseUrl);
            b.Open("/shopAdmin/index.aspx");
            b.Submit("btnSignIn", "tbAdminID", id, "tbAdminPwd", pwd);
            return b;
        }

        // the name of the checkbox a repeater wraps in <span class="value">
        private static string CheckboxName(string html, string cssClass)
        {
            // The class is escaped so IDs with regex characters match literally; the first
            // matching checkbox's generated name is returned.
            Match m = Regex.Match(html, "<span class=\"" + Regex.Escape(cssClass) + "\"><input [^>]*name=\"([^\"]+)\"");
            Assert.True(m.Success, "no checkbox " + cssClass);
            return m.Groups[1].Value;
        }

        // the postback target of the first control named id after the marker
        internal static string PostBackAfter(string html, string marker, string id)
        {
            // Marker and control ID together pick one row's button; the search starts at the
            // marker so earlier rows are skipped.
            int at = html.IndexOf(marker, StringComparison.Ordinal);
            Assert.True(at >= 0, "no " + marker);
            // Apostrophes appear as &#39; in the rendered __doPostBack call; [^&]* keeps the match
            // to one target ending in $ plus the ID.
            Match m = new Regex("__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Match(html, at);
            Assert.True(m.Success, "no " + id + " after " + marker);
            return m.Groups[1].Value;
        }

        private static string ImageButtonAfter(string html, string marker, string id)
        {
            int at = html.IndexOf(marker, StringComparison.Ordinal);
            // Image buttons render as input type="image"; the first one ending in $ plus the ID
            // after the marker is taken.
            Match m = new Regex("<input type=\"image\" name=\"([^\"]*\\$" + id + ")\"").Match(html, at);
            Assert.True(m.Success, "no " + id + " after " + marker);
            return m.Groups[1].Value;
        }

        private static string OptionValue(string html, string text)
        {
            // The option text must match exactly, so "∟c" plus the tag does not pick a similar
            // longer name.
            Match m = Regex.Match(html, "<option[^>]*value=\"([^\"]*)\"[^>]*>" + Regex.Escape(text) + "</option>");
            Assert.True(m.Success, "no option " + text);
            return m.Groups[1].Value;
        }

        // the module ids between two markers, in page order, as the editor's saveModuleOrder joins them
        private static string ModuleOrder(string html, string from, string to)
        {
            // The end marker is searched only from the start marker on, so a copy of it earlier in
            // the page is ignored.
            int start = html.IndexOf(from, StringComparison.Ordinal);
            int end = html.IndexOf(to, start, StringComparison.Ordinal);
            StringBuilder ids = new StringBuilder();
            // Only numeric moduleItem IDs count; a placeholder such as moduleItemnew1 is skipped.
            // Items 12, 7 and 9 in page order give "12,7,9".
            foreach (Match m in Regex.Matches(html.Substring(start, end - start), "id=['\"]moduleItem(\\d+)['\"]"))
            {
                if (ids.Length > 0) ids.Append(',');
                ids.Append(m.Groups[1].Value);
            }
            return ids.ToString();
        }

        private static readonly byte[] Gif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7");
    }
}
