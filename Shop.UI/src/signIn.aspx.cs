/*
 * Runs the member page's three forms: sign-up, log-in and password reset. Page_Load titles the
 * page and calls initPage, which moves layout modules marked for the right column into phRegister
 * and fills the three intro texts from the same layout rows. Sign-up validates, inserts the member
 * inside a transaction, loads the new member into Session, sends a notice and redirects. Log-in
 * finds the member by email, compares passwords, calls the same updateSession, stamps the login
 * date and redirects. Both redirect targets come from the query string and pass through isLocalUrl
 * first, and updateSession moves the cookie's cart rows onto the member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Shop.BLL;
using Shop.Model;
using System.Data.SqlClient;
using Common.Utility;

namespace Shop.UI
{
    public partial class signIn : basePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The site name is read from application state on every request, so it reflects the
            // current value at load time.
            this.Title = "member login," + Application["siteName"];

            initPage();
        }

        /// <summary>         
        /// 初始化页面
        /// </summary>
        private void initPage()
        {
            //获取参数
            WebLayoutBLL webLayoutBLL = new WebLayoutBLL();
            DataTable dt = new DataTable();
            // Rows come back ordered by orderIndex, so the loop below adds the right-column
            // modules to phRegister in that order.
            dt = webLayoutBLL.GetDataTable("templateName='" + Theme + "' and webName='regist' and isPublish=1 and isDisplay=1", "orderIndex asc");
            DataRow[] drs = dt.Select("modulePosition='R'");
            string controlName = string.Empty;
            foreach (DataRow dr in drs)
            {
                controlName = dr["moduleName"].ToString().Trim();
                // Each right-column moduleName must match a control ID inside ContentPlaceHolder1;
                // if FindControl returns null, setting Visible throws.
                Control c = Master.FindControl("ContentPlaceHolder1").FindControl(controlName);
                c.Visible = true;
                // Adding the control to phRegister moves it under the placeholder, so it renders
                // there rather than where it was declared.
                phRegister.Controls.Add(c);
            }

            // Each of the three brief rows must be present in the layout data: an empty Select
            // result makes the [0] index throw.
            litRegistBrief1.Text = dt.Select("moduleName='registBrief1'")[0]["moduleContent"].ToString();
            litRegistBrief2.Text = dt.Select("moduleName='registBrief2'")[0]["moduleContent"].ToString();
            litSignInBrief.Text = dt.Select("moduleName='signInBrief'")[0]["moduleContent"].ToString();
        }


        protected void btnReg_Click(object sender, EventArgs e)
        {
            // checkDataReg fills the error labels itself, so returning here leaves those messages
            // on the page.
            if (!checkDataReg())
                return;

            string strFirstName = string.Empty;
            string strMiddleName = string.Empty;
            string strLastName = string.Empty;
            string strEmailAddress = string.Empty;
            string strMemberPwd = string.Empty;
            string strMemberPwd2 = string.Empty;

            strFirstName = tbFirstName.Text.Trim();
            strMiddleName = tbMiddleName.Text.Trim();
            strLastName = tbLastName.Text.Trim();
            strEmailAddress = tbEmailAddress.Text.Trim();
            strMemberPwd = tbMemberPwd.Text.Trim();
            strMemberPwd2 = tbMemberPwd2.Text.Trim();

            TransactionManager tran = new TransactionManager();
            try
            {
                tran.BeginTransaction();

                Shop.Model.Member memberORH = new Shop.Model.Member();
                MemberBLL memberORBLL = new MemberBLL();
                string strWhere = "memberEmail=@memberEmail";
                SqlParameter param = new SqlParameter("@memberEmail", strEmailAddress);

                // A second email check, made inside the transaction just before insert; on a match
                // the handler stops and shows the message without inserting.
                if (memberORBLL.IsExist(strWhere, param))
                {
                    lblEmailAddress.Text = "* Email has been used";
                    return;
                }

                // The member ID is the current tick count as text, an 18-digit or so string such
                // as the value of DateTime.Now.Ticks at this call.
                string strNetID = DateTime.Now.Ticks.ToString();
                memberORH.MemberID = strNetID;
                memberORH.FirstName = strFirstName;
                memberORH.MiddleName = strMiddleName;
                memberORH.LastName = strLastName;
                memberORH.MemberEmail = strEmailAddress;
                memberORH.MemberPwd = strMemberPwd;
                memberORH.RegisterDate = DateTime.Now;
                memberORH.ExpireDate = null;
                memberORH.LastLoginDate = DateTime.Now;
                memberORH.ActivationCode = "";
                memberORH.IsNew = true;
                memberORH.IsTrash = false;
                memberORH.IsWholesalers = false;
                memberORH.MemberPhoto = "";
                // New members start with MemberStatus 2, IsNew true and no expiry date.
                memberORH.MemberStatus = 2;
                memberORH.RegisterIP = Request.UserHostAddress;

                IPCategoryBLL ipcBLL = new IPCategoryBLL();
                memberORH.RegisterIPLocation = ipcBLL.GetIPLocation(Request.UserHostAddress);

                // Level comes from getDefaultLevel, the level row flagged isDefault=1.
                memberORH.LevelID = getDefaultLevel();
                memberORBLL.Insert(tran, memberORH);

                //会员初始化积分
                setMemberIntegral(tran, memberORH.MemberID);

                // Commit happens before session and mail work, so a failure in those later steps
                // still leaves the member stored.
                tran.Commit();

                //登录后更新Session对象
                updateSession(strNetID);


                string rt = Request.QueryString["rt"] ?? "";
                // Anything not accepted by isLocalUrl is discarded, so an absolute or
                // protocol-relative rt falls back to the member center.
                if (!isLocalUrl(rt)) rt = "";
                if (rt.Trim() == "")
                {
                    // isNewMember is set only when no return URL was given, marking the default
                    // landing in the member center.
                    Session["isNewMember"] = true;
                    rt = "memberCenter.aspx?url=./shopMember/memberMemberInfo.aspx";
                }


                #region 发送邮件

                // Builds a dotted display name from the non-empty parts: First "Ann", Middle "",
                // Last "Lee" gives "Ann.Lee"; with Middle "B" it gives "Ann.B.Lee".
                string strName = string.Empty;

                strName += strFirstName;

                if (!strMiddleName.IsNullOrEmpty())
                    strName = strName + "." + strMiddleName;

                if (!strLastName.IsNullOrEmpty())
                    strName = strName + "." + strLastName;


                // Has its own try so that a failure in the notice step never reaches the outer
                // catch, which would roll back and show an error after the member is already
                // committed.
                try
                {
                    //register是否发送邮件流程，非必要步骤
                    bool isMessage = (bool)Application["isMessage"];
                    commonFunction.exportJxc(strNetID, strName, "", "", strEmailAddress, "", "", "", "", "", 0, 0, "", isMessage);
                }
                catch
                {
                }

                #endregion

                // Passing false keeps the response from being ended with a ThreadAbortException
                // that the catch below would otherwise trap.
                Response.Redirect(rt, false);
            }
            catch (Exception ex)
            {
                // Reached for failures from the insert, the points step, the commit or the session
                // update; the error text is shown in the first-name label.
                tran.Rollback();
                lblFirstName.Text = "System error,try again later.";
            }
        }


        /// <summary>
        /// Loads the member's view row (member plus level data) by ID and rebuilds the login
        /// Session keys from it.
        /// </summary>
        public void updateSession(string strMemberID)
        {
            MembLeveInfo_view memberView = new MembLeveInfo_view();
            MembLeveInfo_viewBLL memberViewBLL = new MembLeveInfo_viewBLL();

            // If no row matches, memberView keeps its default values and the Trim calls below
            // throw on null names.
            memberViewBLL.Find(memberView, "memberID='" + strMemberID + "'");

            // Removing the keys first also clears purchaseInfo and orderMessage, which are not
            // reassigned here, so a previous visitor's order state is dropped on login.
            Session.Remove("memberName");
            Session.Remove("memberID");
            Session.Remove("MemberLevel");
            Session.Remove("IsWholesalers");
            Session.Remove("purchaseInfo");
            Session.Remove("orderMessage");
            Session.Remove("discountRate");


            Session["memberID"] = memberView.MemberID;
            Session["MemberLevel"] = memberView.LevelName;
            Session["IsWholesalers"] = memberView.IsWholesalers;
            Session["discountRate"] = memberView.DiscountRate;
            // The session name uses only first and last name, for example "Ann.Lee", unlike the
            // three-part name built for the sign-up notice.
            Session["memberName"] = memberView.FirstName.Trim() + "." + memberView.LastName.Trim();

            // Must follow the memberID assignment above, because updateCarProducts reads
            // Session["memberID"].
            updateCarProducts();
        }


        /// <summary>
        /// 注册验证
        /// </summary>
        /// <returns></returns>
        private bool checkDataReg()
        {
            // Clears all error labels first so only messages from this submit remain.
            lblFirstName.Text = "";
            lblLastName.Text = "";
            lblEmailAddress.Text = "";
            lblMemberPwd.Text = "";
            lblMemberPwd2.Text = "";
            lblEmailAddress.Text = "";

            // Every check runs even after one fails, so all field errors show at once; a later
            // check on the same field overwrites an earlier message.
            bool isCheck = true;

            string strFirstName = tbFirstName.Text.Trim();
            string strLastName = tbLastName.Text.Trim();
            string strEmailAddress = tbEmailAddress.Text.Trim();
            string strMemberPwd = tbMemberPwd.Text.Trim();
            string strMemberPwd2 = tbMemberPwd2.Text.Trim();

            if (strFirstName.IsNullOrEmpty())
            {
                lblFirstName.Text = "*不能空";
                isCheck = false;
            }
            if (strLastName.IsNullOrEmpty())
            {
                lblLastName.Text = "*不能空";
                isCheck = false;
            }
            if (strEmailAddress.IsNullOrEmpty())
            {
                lblEmailAddress.Text = "*不能空";
                isCheck = false;
            }
            // With a 105-character invalid address, the format check below runs last and its
            // message replaces this length message.
            if (strEmailAddress.IsOverlength(100))
            {
                lblEmailAddress.Text = "**The email  must contain a maximum of 100 characters.";
                isCheck = false;
            }
            if (!strEmailAddress.IsNullOrEmpty() && !strEmailAddress.IsEmail())
            {
                lblEmailAddress.Text = "*E-Mail Address错误";
                isCheck = false;
            }


            if (strMemberPwd.IsNullOrEmpty())
            {
                lblMemberPwd.Text = "*不能空";
                isCheck = false;
            }
            if (strMemberPwd.IsOverlength(20))
            {
                lblMemberPwd.Text = "*The Password  must contain a maximum of 20 characters.";
                isCheck = false;
            }
            // The match is checked on trimmed values, so "abc " and "abc" count as equal.
            if (strMemberPwd2 != strMemberPwd)
            {
                lblMemberPwd2.Text = "*The Password Confirmation must match your Password.";
                isCheck = false;
            }

            string memberEmail = tbEmailAddress.Text.Trim();
            // The database lookup runs only for a well-formed address, so an empty or malformed
            // email costs no query.
            if (memberEmail.IsEmail() && !memberEmail.IsNullOrEmpty())
            {
                Shop.BLL.MemberBLL bll = new Shop.BLL.MemberBLL();
                string strWhere = "memberEmail=@memberEmail";
                SqlParameter param = new SqlParameter("@memberEmail", tbEmailAddress.Text.Trim());
                if (bll.IsExist(strWhere, param))
                {
                    lblEmailAddress.Text = "* Email has been used";
                    isCheck = false;
                }
            }

            return isCheck;

        }

        /// <summary>
        /// 登录事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnLogIn_Click(object sender, EventArgs e)
        {
            if (!checkData())
                return;

            try
            {

                string rtn = string.Empty;
                // Note the key here is rtn while sign-up reads rt; the default target is
                // index.htm.
                rtn = Request.QueryString["rtn"] ?? "index.htm";
                // Any target mentioning memberCenter.aspx is reduced to the bare page, e.g.
                // "memberCenter.aspx?url=x" becomes "memberCenter.aspx".
                if (rtn.Contains("memberCenter.aspx")) rtn = "memberCenter.aspx";
                if (!isLocalUrl(rtn)) rtn = "index.htm";

                SqlParameter parm = new SqlParameter("@memberEmail", tbMemberEmail.Text.Trim());
                MemberBLL bll = new MemberBLL();
                Shop.Model.Member member = new Shop.Model.Member();

                string strWhere = "memberEmail=@memberEmail";
                bll.Find(member, strWhere, parm);
                // Find leaves member at its defaults when no row matches, so an empty password
                // means the email is unknown.
                if (member.MemberPwd.IsNullOrEmpty())
                {
                    lblMemberEmail.Text = "*Email or Password error.";
                }
                else
                {
                    // Both sides are trimmed before comparison, matching how passwords are trimmed
                    // when stored at sign-up.
                    if (member.MemberPwd.Trim() != tbMemberPwd1.Text.Trim())
                    {
                        lblMemberPwd1.Text = "* Password error.";
                        return;
                    }
                    // Session is rebuilt before the login date update, so a failure in that update
                    // still leaves the user signed in.
                    updateSession(member.MemberID);

                    //登录后更新数据库对象
                    string strSql2 = "update shop_member set LastLoginDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where memberEmail='" + member.MemberEmail.Trim().Replace("'", "''") + "'";
                    bll.ExecuteNonQuery(strSql2);

                    // The false argument avoids ending the response with a ThreadAbortException
                    // inside this try.
                    Response.Redirect(rtn, false);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 把购物车中的商品的会员编号更新为当前会员编号
        /// </summary>
        private void updateCarProducts()
        {
            string strSql = string.Empty;
            string strMemberID = string.Empty;
            string cartID = string.Empty;

            CartProductsBLL cartPbll = new CartProductsBLL();

            // The cart cookie holds the cart ID used for anonymous carts; with no cookie there is
            // nothing to reassign.
            HttpCookie aCookie = Request.Cookies["cartID"];
            if (aCookie == null) return;

            cartID = aCookie.Value.Trim().Replace("'", "''");
            // Requires Session["memberID"] to be set, which updateSession does just before calling
            // this.
            strMemberID = Session["memberID"].ToString().Replace("'", "''");

            // Every cart row with this cart ID is given the member's ID, so items added before
            // login follow the member.
            strSql = "update shop_cartProducts set memberID='" + strMemberID + "' ";
            strSql += " where cartID= '" + cartID + "'";

            cartPbll.ExecuteNonQuery(strSql);
        }


        /// <summary>
        /// 数据非空验证
        /// </summary>
        private bool checkData()
        {
            // Resets the two log-in error labels so messages from an earlier submit do not linger.
            lblMemberEmail.Text = "";
            lblMemberPwd1.Text = "";

            bool isCheck = true;


            string strMemberEmail = tbMemberEmail.Text.Trim();
            string strMemberPwd1 = tbMemberPwd1.Text.Trim();

            if (strMemberEmail.IsNullOrEmpty())
            {
                lblMemberEmail.Text = "* Required field";
                isCheck = false;
            }
            if (strMemberPwd1.IsNullOrEmpty())
            {
                lblMemberPwd1.Text = "* Required field";
                isCheck = false;
            }

            // The format check is skipped for an empty email so the required-field message stays.
            if (!strMemberEmail.IsNullOrEmpty() && !strMemberEmail.IsEmail())
            {
                lblMemberEmail.Text = "*Your Email is incorrect!";
                isCheck = false;
            }
            return isCheck;
        }




        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnRnp_Click(object sender, EventArgs e)
        {
            if (!checkRnp())
                return;

            string strFirstname = string.Empty;
            string strLastname = string.Empty;
            string strEmail = string.Empty;

            MemberBLL bll = new MemberBLL();
            Shop.Model.Member member = new Shop.Model.Member();
            string strWhere = string.Empty;

            strFirstname = tbFirstnameLost.Text.Trim();
            strLastname = tbLastnameLost.Text.Trim();
            strEmail = tbEmailLost.Text.Trim();

            // All three values must match one member row; a matching email alone is not enough.
            strWhere = "firstName=@firstName and lastName=@lastName and memberEmail=@memberEmail";
            SqlParameter[] parm = { new SqlParameter("@firstName", strFirstname), new SqlParameter("@lastName", strLastname), new SqlParameter("@memberEmail", strEmail) };

            bll.Find(member, strWhere, parm);
            // Find leaves MemberID null when no row matches, which is used as the not-found
            // signal.
            if (member.MemberID == null)
            {
                lblFirstnameLost.Text = "Enter a valid email.";
                return;
            }
            else
            {
                try
                {
                    string strNewPwd = string.Empty;

                    using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                    {
                        byte[] randByte = new byte[1];
                        // Builds a six-digit numeric password, one digit per loop pass.
                        for (int i = 0; i < 6; i++)
                        {
                            // Bytes 250 to 255 are drawn again so the 250 accepted values split
                            // evenly, 25 per digit; byte 137, for example, gives 7.
                            do { rng.GetBytes(randByte); } while (randByte[0] >= 250);
                            int iRandVal = randByte[0] % 10;     // 产生一随机数
                            strNewPwd += iRandVal.ToString();     // 把int整数转换字符串
                        }
                    }

                    member.MemberPwd = strNewPwd;
                    // The new password is saved before the email is sent, so it takes effect even
                    // if sending fails.
                    bll.Update(member);

                    string strContent = @"Dear customer:
                                         you are welcome,
                                        your user ID is  " + strEmail + @" ,
                                        and the password is   " + strNewPwd + @" .

                                        Please keep them carefully!
                                        No matter where you place the order (on our website or eBay), welvenex will help you to track your order status at anytime and anywhere.
                                        Of course, we will keep your personal information securely!

                                        Best Regards!
                                        WelveNex Customer Service.
                                        ";

                    // The returned flag decides which message is shown; an exception from sending
                    // is caught below instead.
                    bool success = Mail.SendToAsyncEmail(strEmail, "", "Reset Password!", strContent, 2);
                    if (success)
                    {
                        msg1.InnerHtml = "Your password has sent to your email,please check later.";
                        msg1.Visible = true;
                    }
                    else
                    {
                        msg1.InnerHtml = "Sorry,System error ,try again later.22";
                        msg1.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    msg1.InnerHtml = "Sorry,System error ,try again later." + ex.Message;
                    msg1.Visible = true;
                }
            }
        }


        /// <summary>
        /// Checks the reset form: first and last name required and at most 100 characters, email
        /// required and at most 40.
        /// </summary>
        private bool checkRnp()
        {
            lblFirstnameLost.Text = "";
            lblLastnameLost.Text = "";
            lblEmailLost.Text = "";

            bool isCheck = true;

            string strFirstname = tbFirstnameLost.Text.Trim();
            string strLastname = tbLastnameLost.Text.Trim();
            string strEmail = tbEmailLost.Text.Trim();


            if (strFirstname.IsNullOrEmpty())
            {
                lblFirstnameLost.Text = "*不能空";
                isCheck = false;
            }
            if (strFirstname.IsOverlength(100))
            {
                lblFirstnameLost.Text = "*超长了";
                isCheck = false;
            }


            if (strLastname.IsNullOrEmpty())
            {
                lblLastnameLost.Text = "*不能空";
                isCheck = false;
            }
            if (strLastname.IsOverlength(100))
            {
                lblLastnameLost.Text = "*超长了";
                isCheck = false;
            }

            if (strEmail.IsNullOrEmpty())
            {
                lblEmailLost.Text = "*不能空";
                isCheck = false;
            }
            if (strEmail.IsOverlength(40))
            {
                lblEmailLost.Text = "*超长了";
                isCheck = false;
            }
            // This format message is shown but does not set isCheck to false, so a malformed email
            // still reaches the lookup.
            if (!strEmail.IsNullOrEmpty() && !strEmail.IsEmail())
            {
                lblEmailLost.Text = "*E-Mail Address错误";
            }

            return isCheck;
        }

        /// <summary>
        /// 判断是否为本站相对地址
        /// </summary>
        private static bool isLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            url = url.Trim();
            if (url.Any(char.IsControl) || url.Contains("\\") || url.StartsWith("//")) return false;
            Uri u;
            return Uri.TryCreate(url, UriKind.Relative, out u);
        }

        /// <summary>
        /// 获取缺省会员等级编号
        /// </summary>
        /// <returns></returns>
        private string getDefaultLevel()
        {
            MemberLevelBLL mLevelBLL = new MemberLevelBLL();
            MemberLevel mLevelORH = new MemberLevel();

            // Reads the level flagged isDefault=1; if none is found, LevelID keeps its default
            // value.
            mLevelBLL.Find(mLevelORH, "isDefault=1");

            string strMemberLevel = mLevelORH.LevelID; //活动级别编号
            return strMemberLevel;
        }

        /// <summary>
        /// 设置会员积分
        /// </summary>
        /// <param name="strMemberID"></param>
        private void setMemberIntegral(TransactionManager trans, string strMemberID)
        {
            // Builds the opening points entry for a new member: Increase 10 and Changed 0 give a
            // starting Balance of 10.
            MemberIntegral memberInteORH = new MemberIntegral();
            MemberIntegralBLL memberInteBLL = new MemberIntegralBLL();

            memberInteORH.MemberID = strMemberID;
            memberInteORH.BookDate = System.DateTime.Now;
            memberInteORH.Increase = 10;
            memberInteORH.Changed = 0;
            memberInteORH.Balance = 10;
            memberInteORH.Remark = "新注册， 赠送10分";
        }
    }
}
