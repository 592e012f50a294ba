/*
 * Lets a member post a note about the order whose id is in the "id" query value. Posting inserts
 * an OrderNote, stores "1" or "0" in Session["noteMsg"] and redirects to the same URL. The next
 * load shows success or fail once and removes the flag. It also sets the return link from the
 * "url" query value, but only when IsLinkUrl accepts that value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopMember
{
    public partial class orderNoteAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender,EventArgs e)
        {
            string noteMsg;
            if (Session["noteMsg"] != null)
            {
                noteMsg = Session["noteMsg"].ToString();
                // Removed right away so the message appears only on the first load after a post.
                Session.Remove("noteMsg");
                if (noteMsg == "1")
                {
                    lblTip.Text = "success!";
                }
                else
                {
                    lblTip.Text = "fail!";
                }
            }
            string url = Server.UrlDecode(Request.QueryString["url"] ?? "").Trim();
            // A rejected or missing url leaves the return link with an empty href.
            aRtn.HRef = IsLinkUrl(url) ? url : "";
        }

        private static bool IsLinkUrl(string url)
        {
            // Any control character rejects the whole URL.
            foreach (char c in url)
            {
                if (char.IsControl(c))
                {
                    return false;
                }
            }
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri))
            {
                return false;
            }
            // Relative URLs pass; absolute ones pass only with http or https, so a mailto: or
            // javascript: link is refused.
            return !uri.IsAbsoluteUri || uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
        }

        /// <summary>
        /// 发消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtnSendNote_Click(object sender,EventArgs e)
        {
            string orderID = Request.QueryString["id"] ?? "";
            OrderNote orderNote = new OrderNote();
            OrderNoteBLL orderNoteBLL = new OrderNoteBLL();
            // The member id from session is stored in the note's AdminID.
            orderNote.AdminID = Session["memberID"].ToString();
            orderNote.NoteDate = DateTime.Now;
            orderNote.NoteTitle = tbNoteTitle.Text.Trim();
            orderNote.NoteContent = tbNoteContent.Text.Trim();
            orderNote.OrderID = orderID;
            try
            {
                // The flag is set before the insert and is overwritten with "0" if Insert throws,
                // so the redirect always has a result to show.
                Session["noteMsg"] = "1";
                orderNoteBLL.Insert(orderNote);
            }
            catch(Exception)
            {
                Session["noteMsg"] = "0";
            }

            Response.Redirect(Request.RawUrl);
        }
    }
}
