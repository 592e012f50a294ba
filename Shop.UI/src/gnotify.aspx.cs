/*
 * Records an out-of-stock notification request for the signed-in member and the product named by
 * the pid query value, unless an unsent request already exists, and shows the outcome.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI
{
    /// <summary>
    /// 缺货登记：商品页（缺货时）链接到 gnotify.aspx?pid=商品编号，为登录会员登记该商品，
    /// 会员在 shopMember/memberOos 中查看和删除
    /// </summary>
    public partial class gnotify : memberBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string strProductID = Request.QueryString["pid"] ?? "";
            // memberBasePage redirects in OnPreInit when memberID is missing or empty, so
            // Page_Load runs only with a member in the session.
            string strMemberID = Session["memberID"].ToString();

            Products product = new Products();
            new ProductsBLL().Find(product, "productID=@productID", new SqlParameter("@productID", strProductID));
            // A missing pid arrives as "", matches no product and ends here with the not-found
            // text.
            if (product.ProductID == null || product.ProductID == "")
            {
                litTip.Text = "Sorry, this product was not found.";
                return;
            }

            OosBookBLL oosBLL = new OosBookBLL();
            // Allows one pending booking per member and product; once a booking is marked sent, a
            // new one can be made.
            if (!oosBLL.IsExist("productID=@productID and memberID=@memberID and isSent=0",
                new SqlParameter("@productID", strProductID), new SqlParameter("@memberID", strMemberID)))
            {
                Member member = new Member();
                new MemberBLL().Find(member, "memberID=@memberID", new SqlParameter("@memberID", strMemberID));

                OosBook book = new OosBook();
                book.ProductID = strProductID;
                book.MemberID = strMemberID;
                book.EMail = member.MemberEmail;
                book.BookDate = DateTime.Now;
                book.NoticeDate = "";
                book.IsSent = false;
                book.IsTrash = false;
                oosBLL.Insert(book);
            }
            // This text is shown for a new booking and for one that already existed; the product
            // name is HTML-encoded because the Literal writes its text as given.
            litTip.Text = "Thank you! " + HttpUtility.HtmlEncode(product.ProductName) + " is booked; we will e-mail you when it is back in stock.";
        }
    }
}
