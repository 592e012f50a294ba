/*
 * Exposes ASMX web methods for reading shop member data, gated by a username and password kept in
 * the caller's ASP.NET session. setUserNameAandPwd stores the URL-decoded credentials through
 * static properties that read and write the current request's session, and getMember checks them
 * again before listing every member as XML-style text. A caller must therefore keep one session
 * across calls and call setUserNameAandPwd first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Text;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.server
{
    /// <summary>
    /// MemberService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class MemberService : System.Web.Services.WebService
    {
        /// <summary>
        /// Output buffer for getMember; ASMX creates a service instance per request, so it starts
        /// empty on each call.
        /// </summary>
        private StringBuilder sbValue = new StringBuilder();

        //用户名
        public static string UserName
        {
            // Although static, the value lives in the current request's session, so each client
            // session has its own.
            get { return GetSessionValue("UserName"); }
            set { SetSessionValue("UserName", value); }
        }
        //密码
        public static string PassWord
        {
            get { return GetSessionValue("PassWord"); }
            set { SetSessionValue("PassWord", value); }
        }

        /// <summary>
        /// Returns null when there is no request context, no session, or the stored value is not a
        /// string.
        /// </summary>
        private static string GetSessionValue(string key)
        {
            HttpContext context = HttpContext.Current;
            if (context == null || context.Session == null)
            {
                return null;
            }
            return context.Session[key] as string;
        }

        /// <summary>
        /// Outside a request or without session state the value is silently dropped.
        /// </summary>
        private static void SetSessionValue(string key, string value)
        {
            HttpContext context = HttpContext.Current;
            if (context == null || context.Session == null)
            {
                return;
            }
            context.Session[key] = value;
        }

        //设置用户名及密码
        [WebMethod(Description="设置用户名密码", EnableSession = true)]
        public string setUserNameAandPwd(string strUserName, string strPwd )
        {
            // The credentials are stored before the permission check, so a rejected pair still
            // stays in the session; getMember checks it again on every call.
            UserName = Server.UrlDecode(strUserName);
            PassWord = Server.UrlDecode(strPwd);
            if (!CheckUser.IsPermissions(UserName,PassWord)) {
                return "access denied";
            }
            return "ok";
        }

        //获得会员信息
        [WebMethod(Description="获得会员信息，结果以XML形式返回", EnableSession = true)]
        public string getMember( )
        {
            
            try
            {
                // Without an earlier setUserNameAandPwd in the same session both values are null
                // and the check receives nulls.
                if (!CheckUser.IsPermissions(UserName,PassWord))
                {
                    return "access denied";
                }

                List<Shop.Model.Member> memberObjList = new List<Shop.Model.Member>();
                MemberBLL memberBLL = new MemberBLL();
                // "1=1" is a filter that matches every row, so all members are returned.
                memberBLL.Find(memberObjList,"1=1");
                sbValue.AppendLine("<memberInfo>");
                // Each member adds a run of sibling elements inside the single memberInfo root,
                // with no wrapper element per member.
                foreach (Shop.Model.Member memberObj in memberObjList)
                {
                    sbValue.AppendLine("<memberID>" + memberObj.MemberID.Trim() + "</memberID>");
                    sbValue.AppendLine("<memberEmail>" + memberObj.MemberEmail.Trim() + "</memberEmail>");
                    sbValue.AppendLine("<memberStatus>" + memberObj.MemberStatus + "</memberStatus>");
                    sbValue.AppendLine("<levelID>" + memberObj.LevelID.Trim() + "</levelID>");
                    sbValue.AppendLine("<registerIP>" + memberObj.RegisterIP.Trim() + "</registerIP>");
                    sbValue.AppendLine("<registerDate>" + memberObj.RegisterDate + "</registerDate>");
                    sbValue.AppendLine("<activationCode>" + memberObj.ActivationCode.Trim() + "</activationCode>");
                    sbValue.AppendLine("<isNew>" + memberObj.IsNew.ToString() + "</isNew>");
                    sbValue.AppendLine("<isTrash>" + memberObj.IsTrash.ToString() + "</isTrash>");
                    sbValue.AppendLine("<isWholesalers>" + memberObj.IsWholesalers.ToString() + "</isWholesalers>");
                    sbValue.AppendLine("<lastLoginDate>" + memberObj.LastLoginDate + "</lastLoginDate>");
                    sbValue.AppendLine("<memberPhoto>" + memberObj.MemberPhoto.Trim() + "</memberPhoto>");
                    sbValue.AppendLine("<expireDate>" + memberObj.ExpireDate + "</expireDate>");
                    
                }
                sbValue.Append("</memberInfo>");
            }
            catch 
            {
                // Any exception, including a null string field reaching Trim, returns this fixed
                // error text instead of partial XML.
                return "系统错误请于提供商联系";
            }
            return sbValue.ToString();

        }
        //增加会员
        [WebMethod]
        public string addMember()
        {
            return "Hello World";
        }
        //删除会员
        [WebMethod]
        public string deleteMember()
        {
            return "Hello World";
        }
        //修改会员
        [WebMethod]
        public string updateMember()
        {
            return "Hello World";
        }

    }
}
