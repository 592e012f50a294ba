/*
 * Records a guest book message sent as query-string parameters. It answers "1" when the insert
 * reports exactly one row and "0" otherwise. The author is the session's memberID when one is
 * stored, else the Name parameter, else a fixed placeholder name.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using Common.Utility;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.Handler
{
    /// <summary>
    /// guestBookHandler 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class guestBookHandler : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            
            // When CheckSQL.isInject flags the request, the handler returns before any read or
            // insert, so the response body is empty rather than "1" or "0".
            if (CheckSQL.isInject(context.Request))
            {
                return;
            }
            string strMemberID = string.Empty;
            string strContent = string.Empty;
            string strSubject = string.Empty;
            string strContact = string.Empty;

            strSubject = context.Request.QueryString["guestSub"] ?? "";
            strContent = context.Request.QueryString["Content"] ?? "";
            strContact = context.Request.QueryString["Contact"] ?? "";

            GuestBookBLL guestBookBiz = new GuestBookBLL();
            GuestBook guestBook = new GuestBook();
            // Session state is available because the class implements IRequiresSessionState; a
            // logged-in member id wins over any Name the caller sends.
            if (context.Session["memberID"] != null)
            {
                strMemberID = context.Session["memberID"].ToString();
            }
            else
            {
                strMemberID = context.Request.QueryString["Name"] ?? "";
                if (strMemberID.Trim() == "") { strMemberID = "匿名"; }
            }
            guestBook.MemberID = strMemberID;
            // Entries created by this handler always get ParentID 0.
            guestBook.ParentID = 0;
            guestBook.BookTime = DateTime .Now;
            guestBook.BookSubject = strSubject;
            guestBook.BookContent = strContent;
            guestBook.Contact = strContact;
            if (guestBookBiz.Insert(guestBook) == 1)
            {
                context.Response.Write("1");
            }
            else
            {
                context.Response.Write("0");
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
