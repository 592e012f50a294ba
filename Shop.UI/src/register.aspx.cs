/*
 * Code-behind for one page that combines registration, sign-in and password reset. initPage shows
 * the layout modules configured for the current theme and fills three brief texts. Registration
 * validates input, inserts the member in a transaction, loads the member into session, moves the
 * cookie cart to that member and redirects. Sign-in compares the stored password and then does the
 * same session load. Password reset finds a member by name and email, sets a random six-digit
 * password and mails it. Return URLs from the query string go through isLocalUrl, which accepts
 * only relative paths or http(s) URLs on the current host.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common.Utility;
using Shop.BLL;
using Shop.Model;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Net.Mail;
using System.Security.Cryptography;

namespace Shop.UI
{
    public partial class register : basePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs initPage on every request, postbacks included, not only on first load.
            Title = "member login," + Application["siteName"];
            initPage();
        }

        #region 初始化
        /// <summary>
        /// Loads the published, displayed layout rows for the "regist" page of the current theme,
        /// ordered by orderIndex. Each row at position "R" names a control inside
        /// ContentPlaceHolder1, which is made visible and moved into phRegister in that order. The
        /// three literals take moduleContent from their named rows, and a missing row makes the [0]
        /// index throw.
        /// </summary>
        private void initPage()
        {
            WebLayoutBLL bll = new WebLayoutBLL();
            DataTable dt = new DataTable();
            dt = bll.GetDataTable("templateName='" + Theme + "' and webName='regist' and isPublish=1 and isDisplay=1", "orderIndex asc");
            DataRow[] drArr = dt.Select("modulePosition='R'");
            string Module = string.Empty;
            foreach (DataRow dr in drArr)
            {
                Module = dr["moduleName"].ToString().Trim();
                // FindControl returns null for a name that is not present, and the Visible
                // assignment then throws.
                Control con = Master.FindControl("ContentPlaceHolder1").FindControl(Module);
                con.Visible = true;
                phRegister.Controls.Add(con);
            }

            litRegistBrief1.Text = dt.Select("moduleName='registBrief1'")[0]["moduleContent"].ToString();
            litRegistBrief2.Text = dt.Select("moduleName='registBrief2'")[0]["moduleContent"].ToString();
            litSignInBrief.Text = dt.Select("moduleName='signInBrief'")[0]["moduleContent"].ToString();
        }
        #endregion
        #region 事件
        /// <summary>
        /// 注册事件
        /// </summary>
        protected void btnReg_Click(object sender, EventArgs e)
        {
            // checkDataReg fills the error labels and already rejects a used email; the IsExist
            // check inside the transaction repeats this right before the insert.
            if (!checkDataReg()) { return; }
            string strFirstName = string.Empty;
            string strMiddleName = string.Empty;
            string strLastName = string.Empty;
            string strMemberEmail = string.Empty;
            string strMemberPwd = string.Empty;
            string strMemberPwd2 = string.Empty;


            strFirstName = this.tbFirstName.Text.Trim();
            strMiddleName = this.tbMiddleName.Text.Trim();
            strLastName = this.tbLastName.Text.Trim();
            strMemberEmail = this.tbEmailAddress.Text.Trim();
            strMemberPwd = this.tbMemberPwd.Text.Trim();
            strMemberPwd2 = this.tbMemberPwd2.Text.Trim();

            TransactionManager tran = new TransactionManager();
            try
            {
                tran.BeginTransaction();
                Model.Member MemberModel = new Model.Member();
                MemberBLL MemberBLL = new MemberBLL();

                string sql1 = "memberEmail=@memberEmail";
                SqlParameter para = new SqlParameter("@memberEmail", strMemberEmail);
                // On a hit the label is set and nothing is inserted or committed.
                if (MemberBLL.IsExist(sql1, para))
                {
                    this.lblEmailAddress.Text = "* Email has been used";
                    return;
                }

                // Member ID is the current tick count (100-nanosecond units) written as a decimal
                // string.
                string strMemberID = System.DateTime.Now.Ticks.ToString();
                MemberModel.MemberID = strMemberID;
                MemberModel.FirstName = strFirstName;
                MemberModel.MiddleName = strMiddleName;
                MemberModel.LastName = strLastName;
                MemberModel.MemberEmail = strMemberEmail;
                // Stored as entered after trimming; btnLogIn compares against this value directly.
                MemberModel.MemberPwd = strMemberPwd;
                MemberModel.RegisterDate = System.DateTime.Now;
                MemberModel.ExpireDate = null;
                MemberModel.LastLoginDate = System.DateTime.Now;
                MemberModel.ActivationCode = "";
                MemberModel.IsNew = true;
                MemberModel.IsTrash = false;
                MemberModel.IsWholesalers = false;
                MemberModel.MemberPhoto = "";
                MemberModel.MemberStatus = 2;
                MemberModel.RegisterIP = Request.UserHostAddress;
                MemberModel.RegisterIPLocation = (new IPCategoryBLL()).GetIPLocation(Request.UserHostAddress);
                // Level is the LevelID of the row marked isDefault=1.
                MemberModel.LevelID = getDefaultLevel();

                MemberBLL.Insert(tran, MemberModel);

                //赠送积分
                setMemberIntegral(tran, MemberModel.MemberID);

                tran.Commit();
                // The session lookup does not use tran, so it runs after the commit, when the new
                // row can be read.
                updateSession(strMemberID);
                // The rt value is kept only if isLocalUrl accepts it; otherwise, or when empty,
                // the member center page is used and isNewMember is set in session.
                string returnURL = Request.QueryString["rt"] != null ? Request.QueryString["rt"] : "";
                if (!isLocalUrl(returnURL))
                {
                    returnURL = "";
                }
                if (returnURL.Trim() == "")
                {
                    Session["isNewMember"] = true;
                    returnURL = "memberCenter.aspx?url=./shopMember/memberMemberInfo.aspx";
                }

                //JXC
                string strMemberName = string.Empty;
                // Joins the non-empty name parts with dots, e.g. "Ann", "", "Lee" gives "Ann.Lee".
                strMemberName += strFirstName;
                if (!strMiddleName.IsNullOrEmpty())
                {
                    strMemberName = strMemberName + "." + strMiddleName;
                }
                if (!strLastName.IsNullOrEmpty())
                {
                    strMemberName = strMemberName + "." + strLastName;
                }
                // Export failures, including a missing or non-bool isMessage, are swallowed so
                // they do not stop the redirect.
                try
                {
                    bool msg = (bool)Application["isMessage"];
                    commonFunction.exportJxc(strMemberID, strMemberName, "", "", strMemberEmail, "", "", "", "", "", 0, 0, "", msg);
                }
                catch { }
                // Passing false does not end the response, so no thread abort reaches the catch
                // below.
                Response.Redirect(returnURL, false);
            }
            catch (Exception exp)
            {
                // Reached on any exception in the block; the message is shown on the first-name
                // label.
                tran.Rollback();
                this.lblFirstName.Text = "System error,try again later.";
            }
        }

        #region updateSession(string strMemberID)
        /// <summary>
        /// Loads the member's ID, level name, wholesaler flag and discount rate from the
        /// member-level view into session. It clears purchaseInfo and orderMessage and then
        /// attaches the cookie cart to the member. memberName is the trimmed first and last names
        /// joined by a dot. Both registration and sign-in call this.
        /// </summary>
        public void updateSession(string strMemberID)
        {

            MembLeveInfo_view MemberLevelInfo = new MembLeveInfo_view();
            MembLeveInfo_viewBLL bll = new MembLeveInfo_viewBLL();
            bll.Find(MemberLevelInfo, "memberID='" + strMemberID + "'");

            Session.Remove("memberName");
            Session.Remove("memberID");
            Session.Remove("MemberLevel");
            Session.Remove("IsWholesalers");
            Session.Remove("purchaseInfo");
            Session.Remove("orderMessage");
            Session.Remove("discountRate");

            Session["memberID"] = MemberLevelInfo.MemberID;
            Session["MemberLevel"] = MemberLevelInfo.LevelName;
            Session["IsWholesalers"] = MemberLevelInfo.IsWholesalers;
            Session["discountRate"] = MemberLevelInfo.DiscountRate;
            Session["memberName"] = MemberLevelInfo.FirstName.Trim() + "." + MemberLevelInfo.LastName.Trim();
            updateCarProducts();
        }
        #endregion
        #region checkDataReg()
        /// <summary>
        /// Resets the labels, then runs every check without stopping, so each field can show its
        /// own message. A later check overwrites an earlier message on the same label, e.g. an
        /// over-long malformed email shows the format message. Returns false if any check failed.
        /// </summary>
        private bool checkDataReg()
        {
            this.lblFirstName.Text = "";
            this.lblLastName.Text = "";
            this.lblEmailAddress.Text = "";
            this.lblMemberPwd.Text = "";
            this.lblMemberPwd2.Text = "";
            this.lblEmailAddress.Text = "";

            bool IsCheck = true;
            string strFirstName = this.tbFirstName.Text.Trim();
            string strLastName = this.tbLastName.Text.Trim();
            string strMemberEmailReg = this.tbEmailAddress.Text.Trim();
            string strMemberPwdReg = this.tbMemberPwd.Text.Trim();
            string strMemberPwd2Reg = this.tbMemberPwd2.Text.Trim();

            if (strFirstName.IsNullOrEmpty())
            {
                this.lblFirstName.Text = "*不能空";
                IsCheck = false;
            }
            if (strLastName.IsNullOrEmpty())
            {
                this.lblLastName.Text = "*不能空";
                IsCheck = false;
            }
            if (strMemberEmailReg.IsNullOrEmpty())
            {
                this.lblEmailAddress.Text = "*不能空";
                IsCheck = false;
            }
            if (strMemberEmailReg.IsOverlength(100))
            {
                this.lblEmailAddress.Text = "**The email  must contain a maximum of 100 characters.";
                IsCheck = false;
            }
            if (!strMemberEmailReg.IsNullOrEmpty() && !strMemberEmailReg.IsEmail())
            {
                this.lblEmailAddress.Text = "*E-Mail Address错误";
                IsCheck = false;
            }
            if (strMemberPwdReg.IsNullOrEmpty())
            {
                this.lblMemberPwd.Text = "*不能空";
                IsCheck = false;
            }
            if (strMemberPwdReg.IsOverlength(20))
            {
                this.lblMemberPwd.Text = "*The Password  must contain a maximum of 20 characters.";
                IsCheck = false;
            }
            // Compares the trimmed values, so spacing at either end does not count as a mismatch.
            if (strMemberPwd2Reg != strMemberPwdReg)
            {
                this.lblMemberPwd2.Text = "*The Password Confirmation must match your Password.";
                IsCheck = false;
            }

            string strMemberEmail = tbEmailAddress.Text.Trim();
            // The database is queried only for a well-formed email, so malformed input costs no
            // lookup.
            if (strMemberEmail.IsEmail() && !strMemberEmail.IsNullOrEmpty())
            {
                MemberBLL MemberBLL = new MemberBLL();
                string sql1 = "memberEmail=@memberEmail";
                SqlParameter para = new SqlParameter("@memberEmail", tbEmailAddress.Text.Trim());
                if (MemberBLL.IsExist(sql1, para))
                {
                    this.lblEmailAddress.Text = "* Email has been used";
                    IsCheck = false;
                }
            }
            return IsCheck;
        }

        /// <summary>
        /// 登陆事件
        /// </summary>
        #endregion
        #endregion
        protected void btnLogIn_Click(object sender, EventArgs e)
        {
            // checkData only checks presence and email format; the account lookup follows.
            if (!checkData()) { return; }
            try
            {
                string returnURL = string.Empty;
                // Uses the rtn parameter, not rt as registration does. A null or non-local value
                // falls back to index.htm. Any URL containing memberCenter.aspx is reduced to
                // memberCenter.aspx, which drops its query string.
                returnURL = Request.QueryString["rtn"];
                if (returnURL == null || !isLocalUrl(returnURL))
                    returnURL = "index.htm";
                if (returnURL.Contains("memberCenter.aspx"))
                {
                    returnURL = "memberCenter.aspx";
                }
                //
                SqlParameter para = new SqlParameter("@memberEmail", this.tbMemberEmail.Text.Trim());
                MemberBLL MemberBLL = new MemberBLL();
                Model.Member MemberModel = new Model.Member();
                string sql1 = "memberEmail=@memberEmail";
                MemberBLL.Find(MemberModel, sql1, para);
                // An empty stored password is treated as an unknown email, with one message
                // covering both cases.
                if (MemberModel.MemberPwd.IsNullOrEmpty())
                {
                    this.lblMemberEmail.Text = "*Email or Password error.";
                }
                else
                {
                    // Both sides are trimmed, matching how registration stored the password.
                    if (MemberModel.MemberPwd.Trim() != this.tbMemberPwd1.Text.Trim())
                    {
                        this.lblMemberPwd1.Text = "* Password error.";
                        return;
                    }
                    updateSession(MemberModel.MemberID);
                    // LastLoginDate is written as yyyy-MM-dd HH:mm:ss text, and the email has its
                    // quotes doubled so it stays inside the literal.
                    string strSql1 = "update shop_member set LastLoginDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where memberEmail='" + MemberModel.MemberEmail.Trim().Replace("'", "''") + "'";

                    MemberBLL.ExecuteNonQuery(strSql1);
                    Response.Redirect(returnURL, false);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 注册成功后更新session,同时更新购物车表
        /// </summary>
        #region updateCarProducts
        private void updateCarProducts()
        {
            string sql = string.Empty;
            string memberID = string.Empty;
            string cartID = string.Empty;
            CartProductsBLL cartProductsBLL = new CartProductsBLL();

            // Without a cartID cookie there is no cart to claim. Otherwise every cart row with
            // that ID is reassigned to the member in session, so updateSession must set memberID
            // first.
            HttpCookie cookie = Request.Cookies["cartID"];
            if (cookie == null)
                return;

            cartID = cookie.Value.Trim();
            memberID = Session["memberID"].ToString();
            sql = "update shop_cartProducts set memberID='" + memberID.Replace("'", "''") + "' ";
            sql += " where cartID= '" + cartID.Replace("'", "''") + "'";
            cartProductsBLL.ExecuteNonQuery(sql);
        }
        #endregion
        /// <summary>
        /// Accepts an empty string, a relative reference, or an absolute http/https URL whose host
        /// matches the current request. Rejects control characters, strings Uri cannot parse, and
        /// paths starting with a backslash, // or /\, which browsers read as a different host. E.g.
        /// "/cart.aspx" passes, while "//other.example" and "javascript:x" fail.
        /// </summary>
        private bool isLocalUrl(string url)
        {
            string u = url.Trim();
            if (u.Length == 0)
                return true;
            foreach (char c in u)
            {
                if (char.IsControl(c))
                    return false;
            }
            Uri uri;
            if (!Uri.TryCreate(u, UriKind.RelativeOrAbsolute, out uri))
                return false;
            if (!uri.IsAbsoluteUri)
            {
                if (u[0] == '\\')
                    return false;
                if (u[0] == '/' && u.Length > 1 && (u[1] == '/' || u[1] == '\\'))
                    return false;
                return true;
            }
            // The host comparison ignores case and takes no account of the port.
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Clears both sign-in labels and requires an email in valid format and a non-empty
        /// password; it returns false if either check fails.
        /// </summary>
        private bool checkData()
        {
            this.lblMemberEmail.Text = "";
            this.lblMemberPwd1.Text = "";

            bool IsCheck = true;
            string strMemberEmail = this.tbMemberEmail.Text.Trim();
            string strMemberPwd = this.tbMemberPwd1.Text.Trim();

            if (strMemberEmail.IsNullOrEmpty())
            {
                this.lblMemberEmail.Text = "* Required field";
                IsCheck = false;
            }
            if (strMemberPwd.IsNullOrEmpty())
            {
                this.lblMemberPwd1.Text = "* Required field";
                IsCheck = false;
            }
            if (!strMemberEmail.IsNullOrEmpty() && !strMemberEmail.IsEmail())
            {
                this.lblMemberEmail.Text = "*Your Email is incorrect!";
                IsCheck = false;
            }
            return IsCheck;
        }

        /// <summary>
        /// 忘记密码事件
        /// </summary>
        protected void btnRnp_Click(object sender, EventArgs e)
        {
            if (!checkRnp()) { return; }
            string strFirstName = string.Empty;
            string strLastName = string.Empty;
            string strMemberEmail = string.Empty;

            MemberBLL MemberBLL = new MemberBLL();
            Model.Member MemberModel = new Model.Member();
            string sql1 = string.Empty;

            strFirstName = this.tbFirstnameLost.Text.Trim();
            strLastName = this.tbLastnameLost.Text.Trim();
            strMemberEmail = this.tbEmailLost.Text.Trim();

            sql1 = "firstName=@firstName and lastName=@lastName and memberEmail =@memberEmail";
            SqlParameter[] para ={  new SqlParameter("@firstName",strFirstName),
                                  new SqlParameter("@lastName",strLastName),
                                  new SqlParameter("@memberEmail",strMemberEmail)};

            // All three values must match one row; a null MemberID after Find is treated as no
            // match.
            MemberBLL.Find(MemberModel, sql1, para);

            if (MemberModel.MemberID == null)
            {
                this.lblFirstnameLost.Text = "Enter a valid email.";
                return;
            }

            try
            {
                string strNewPwd = string.Empty;
                // Six digits, each a fresh 4-byte random number modulo 10, e.g. 4294967295 yields
                // the digit 5.
                using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                {
                    byte[] buffer = new byte[4];
                    for (int i = 0; i < 6; i++)
                    {
                        rng.GetBytes(buffer);
                        strNewPwd += (BitConverter.ToUInt32(buffer, 0) % 10).ToString();
                    }
                }

                MemberModel.MemberPwd = strNewPwd;
                // The new password is saved before the mail is sent, so it stays in place whether
                // or not the send succeeds.
                MemberBLL.Update(MemberModel);

                string strMailBody = @"Dear customer:
                                         you are welcome,
                                        your user ID is  " + strMemberEmail + @" ,
                                        and the password is   " + strNewPwd + @" .

                                        Please keep them carefully!
                                        No matter where you place the order (on our website or eBay), northwind will help you to track your order status at anytime and anywhere.
                                        Of course, we will keep your personal information securely!

                                        Best Regards!
                                        Northwind Customer Service.
                                        ";

                // The bool result chooses which message msg1 shows.
                bool sendOK = Mail.SendToAsyncEmail(strMemberEmail, "", "Reset Password!", strMailBody, 2);
                if (sendOK)
                {
                    this.msg1.InnerHtml = "Your password has sent to your email,please check later.";
                    msg1.Visible = true;
                }
                else
                {
                    this.msg1.InnerHtml = "Sorry,System error ,try again later.22";
                    msg1.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the update or the mail step show their message text in msg1.
                this.msg1.InnerHtml = "Sorry,System error ,try again later." + ex.Message;
                msg1.Visible = true;
            }
        }

        /// <summary>
        /// Resets the three labels and checks each field for presence and length: names up to 100
        /// characters, email up to 40.
        /// </summary>
        private bool checkRnp()
        {
            this.lblFirstnameLost.Text = "";
            this.lblLastnameLost.Text = "";
            this.lblEmailLost.Text = "";

            bool IsCheck = true;
            string strFirstName = this.tbFirstnameLost.Text.Trim();
            string strLastName = this.tbLastnameLost.Text.Trim();
            string strMemberEmail = this.tbEmailLost.Text.Trim();

            if (strFirstName.IsNullOrEmpty())
            {
                this.lblFirstnameLost.Text = "*不能空";
                IsCheck = false;
            }
            if (strFirstName.IsOverlength(100))
            {
                this.lblFirstnameLost.Text = "*超长了";
                IsCheck = false;
            }
            if (strLastName.IsNullOrEmpty())
            {
                this.lblLastnameLost.Text = "*不能空";
                IsCheck = false;
            }
            if (strLastName.IsOverlength(100))
            {
                this.lblLastnameLost.Text = "*超长了";
                IsCheck = false;
            }
            if (strMemberEmail.IsNullOrEmpty())
            {
                this.lblEmailLost.Text = "*不能空";
                IsCheck = false;
            }
            if (strMemberEmail.IsOverlength(40))
            {
                this.lblEmailLost.Text = "*超长了";
                IsCheck = false;
            }
            if (!strMemberEmail.IsNullOrEmpty() && !strMemberEmail.IsEmail())
            {
                this.lblEmailLost.Text = "*E-Mail Address错误";
            }
            return IsCheck;
        }

        /// <summary>
        /// 获取默认的会员级别
        /// </summary>
        /// <returns>会员级别ID</returns>
        private string getDefaultLevel()
        {
            // Returns the LevelID of the level row marked isDefault=1.
            MemberLevelBLL bll = new MemberLevelBLL();
            MemberLevel Model = new MemberLevel();
            bll.Find(Model, "isDefault=1");
            string LevelID = Model.LevelID;
            return LevelID;
        }

        private void setMemberIntegral(TransactionManager trans, string strMemberID)
        {
            MemberIntegral memberIntegralModel = new MemberIntegral();
            MemberIntegralBLL memberIntegralBLL = new MemberIntegralBLL();
            memberIntegralModel.MemberID = strMemberID;
            memberIntegralModel.BookDate = System.DateTime.Now;
            memberIntegralModel.Increase = 10;
            memberIntegralModel.Changed = 0;
            memberIntegralModel.Balance = 10;
            memberIntegralModel.Remark = "新注册， 赠送10分";
        }
    }
}
