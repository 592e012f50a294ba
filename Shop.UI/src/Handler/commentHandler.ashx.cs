/*
 * Takes a posted product comment and stores it through CommentBLL, writing "1" to the response
 * when the insert returns a non-zero id and "0" otherwise. ProcessRequest checks the request with
 * CheckSQL.isInject and returns at once if it reports a match. It then reads and HTML-decodes the
 * form fields into instance fields, and setCommentObj copies them into commentObj before
 * doCommentDB inserts it, so these steps must run in this order.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Services;
using System.Web.Services.Protocols;
using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.Handler
{
    /// <summary>
    /// commentHandler 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class commentHandler : IHttpHandler, IRequiresSessionState
    {
        private CommentBLL commentBLL=new CommentBLL();
        private Comment commentObj = new Comment();
        /// <summary>
        /// These fields carry the form values from ProcessRequest to setCommentObj and are
        /// reassigned on each request.
        /// </summary>
        private string strProductID = string.Empty;
        private string strCommentSubject = string.Empty;
        private string strContact = string.Empty;
        private string strContent = string.Empty;

        public void ProcessRequest(HttpContext context)
        {
            if (CheckSQL.isInject(context.Request))
            {
                return;
            }
            strProductID = context.Request.Form["PID"];
            strCommentSubject = context.Request.Form["ComSub"];
            strContact = context.Request.Form["Contact"];
            strContent = context.Request.Form["Content"];

            strProductID = context.Server.HtmlDecode(strProductID);
            strCommentSubject = context.Server.HtmlDecode(strCommentSubject);
            strContact = context.Server.HtmlDecode(strContact);
            strContent = context.Server.HtmlDecode(strContent);

            setCommentObj(context);
            if (doCommentDB())
            { context.Response.Write("1"); }
            else
            { context.Response.Write("0"); }
        }

     
        public bool IsReusable
        {
            get { return false; }
        }

        private void setCommentObj(HttpContext context)
        {
            commentObj.ProductID = strProductID;
            // When no member is logged in, the comment is stored under the literal member ID "匿名".
            commentObj.MemberID = (context.Session["memberID"] ?? "匿名").ToString();
            commentObj.CommentSubject = strCommentSubject;
            commentObj.Content = strContent;
            commentObj.PostDate = DateTime.Now;
            // New comments are saved unchecked, with weight 1.
            commentObj.IsChecked = false;
            commentObj.Weighing = 1;
            commentObj.Contact = strContact;
        }

        private bool doCommentDB()
        {
            int id=commentBLL.Insert(commentObj);
            // Only a zero id from Insert counts as failure; any other value is success.
            if(id==0)
                return false;

            return true;
        }
    }
}
