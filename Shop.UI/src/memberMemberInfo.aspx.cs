/*
 * Shows and saves the signed-in member's profile. On the first GET, the member ID from session
 * drives a lookup that fills memberInfoObj; the values are copied into the string fields and then
 * into the form controls. On save, the controls are copied back into the string fields, and the
 * same lookup decides between update and insert. The fields are then written onto the object and
 * saved. A result message is put in session and the page redirects to itself, and the next GET
 * shows that message once.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Shop.UI
{
    public partial class memberMemberInfo : memberBasePage
    {
        /// <summary>
        /// Shared by the lookup, setMemberInfoObj and the save methods; Find fills it and the save
        /// methods send it, so the order of calls decides which values it holds.
        /// </summary>
        private BLL.MemberInfoBLL memberInfoBLL = new BLL.MemberInfoBLL();
        private Model.MemberInfo memberInfoObj = new Model.MemberInfo();

        /// <summary>
        /// The string fields below carry each profile value between memberInfoObj and the controls;
        /// a new page instance is built for each request, so they start empty every time.
        /// </summary>
        private string strMemberID = string.Empty;
        private string strRealName = string.Empty;
        private string strSex = string.Empty;
        private string strBirthday = string.Empty;
        private string strRealAdd = string.Empty;
        private string strRealZip = string.Empty;
        private string strRealTel = string.Empty;
        private string strMobilCode = string.Empty;
        private string strQQ = string.Empty;
        private string strWw = string.Empty;
        private string strSkype = string.Empty;
        private string strAnswer = string.Empty;
        private string strAnswerKey = string.Empty;

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {             
                // Sets the member ID that getMemberInfoBLL uses in its query.
                strMemberID = Session["memberID"].ToString();
                // Controls are filled only when a profile row exists; with no row the form stays
                // blank, and the first save inserts one.
                if (getMemberInfoBLL())
                {
                    getMemberInfoObj();
                    setMemberInfoPage();
                }
                // The message is set by doUpdateMemberInfoBLL or doInsertMemberInfoBLL just before
                // their redirect, and it is removed here, so it appears on one load only.
                if (Session["memberInfoSave"] != null)
                {
                    string strScript = Session["memberInfoSave"].ToString().Trim();
                    Session.Remove("memberInfoSave");
                    if (!strScript.IsNullOrEmpty())
                    {
                        // The message is placed inside the styled div as raw HTML.
                        this.litScript.Text = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>" + strScript + "</div>";
                    }
                }
            }
            // Checked on every request, postbacks included, and removed at once, so the welcome
            // block shows only on the first request after the flag is set.
            if (Session["isNewMember"] != null)
            {
                Session.Remove("isNewMember");
                this.wellcomNewMember.Visible = true;
            }
            else
            {
                this.wellcomNewMember.Visible = false;
            }
            this.tbBirthday.Attributes.Add("readonly", "readonly");
        }
        #endregion

        #region getMemberInfoBLL()
        private bool getMemberInfoBLL()
        {
            string strWhere = string.Empty;
            // Single quotes are doubled to keep the ID inside the quoted SQL literal, e.g. O'Neil
            // becomes O''Neil.
            strWhere = "( memberID='" + strMemberID.Replace("'", "''") + "')";
            memberInfoBLL.Find(memberInfoObj, strWhere);
            // A MemberID still null after Find is taken to mean no matching row.
            if (memberInfoObj.MemberID == null)
            {
                return false;             
            }
            return true;
        }
        #endregion

        #region getMemberInfoObj()
        private void getMemberInfoObj()
        {
            strRealName = memberInfoObj.RealName.Trim();
            strSex = memberInfoObj.Sex.Trim();
            // Birthday is copied without Trim, unlike the other fields.
            strBirthday = memberInfoObj.Birthday;
            strRealAdd = memberInfoObj.RealAdd.Trim();
            strRealZip = memberInfoObj.RealZip.Trim();
            strRealTel = memberInfoObj.RealTel.Trim();
            strMobilCode = memberInfoObj.MobilCode.Trim();
            strQQ = memberInfoObj.QQ.Trim();
            strWw = memberInfoObj.Ww.Trim();
            strSkype = memberInfoObj.Skype.Trim();
            strAnswer = memberInfoObj.Answer.Trim();
            strAnswerKey = memberInfoObj.AnswerKey.Trim();
        }
        #endregion

        #region setMemberInfoObj()
        private void setMemberInfoObj()
        {
            memberInfoObj.MemberID = strMemberID;
            memberInfoObj.RealName = strRealName;
            memberInfoObj.Sex = strSex;
            memberInfoObj.Birthday = strBirthday;
            memberInfoObj.RealAdd = strRealAdd;
            memberInfoObj.RealZip = strRealZip;
            memberInfoObj.RealTel = strRealTel;
            memberInfoObj.MobilCode = strMobilCode;
            memberInfoObj.QQ = strQQ;
            memberInfoObj.Ww = strWw;
            memberInfoObj.Skype = strSkype;
            memberInfoObj.Answer = strAnswer;
            memberInfoObj.AnswerKey = strAnswerKey;
        }
        #endregion

        #region setMemberInfoPage()
        private void setMemberInfoPage()
        {
            this.tbRealName.Text = strRealName;

            // Sex is stored as "Male" or "Female"; any other value leaves both radio buttons
            // unchecked.
            if ("Male" == strSex)
            {
                this.RdMale.Checked = true;
            }
            else if ("Female" == strSex)
            {
                this.RdFemale.Checked = true;
            }

            this.tbBirthday.Text = strBirthday;
            this.tbRealAdd.Text = strRealAdd;
            this.tbRealZip.Text = strRealZip;
            this.tbRealTel.Text = strRealTel;
            this.tbMobilCode.Text = strMobilCode;
            this.tbQQ.Text = strQQ;
            this.tbWw.Text = strWw;
            this.tbSkype.Text = strSkype;
            this.tbAnswer.Text = strAnswer;
            this.tbAnswerKey.Text = strAnswerKey;
        }
        #endregion

        #region getMemberInfoPage()
        private void getMemberInfoPage()
        {
            strRealName = this.tbRealName.Text.Trim();
            if (this.RdMale.Checked)
            {
                strSex = "Male";
            }
            else if (this.RdFemale.Checked)
            {
                strSex = "Female";
            }
            else
            {
                // With neither button checked, an empty sex is saved.
                strSex = string.Empty;
            }

            strBirthday = this.tbBirthday.Text.Trim();
            strRealAdd = this.tbRealAdd.Text.Trim();
            strRealZip = this.tbRealZip.Text.Trim();
            strRealTel = this.tbRealTel.Text.Trim();
            strMobilCode = this.tbMobilCode.Text.Trim();
            strQQ = this.tbQQ.Text.Trim();
            strWw = this.tbWw.Text.Trim();
            strSkype = this.tbSkype.Text.Trim();
            strAnswer = this.tbAnswer.Text.Trim();
            strAnswerKey = this.tbAnswerKey.Text.Trim();
        }
        #endregion

        #region LkBtPutin_Click
        protected void LkBtPutin_Click(object sender, EventArgs e)
        {
            // A missing session value becomes "", which sends the user to sign in with a return
            // address.
            strMemberID = (Session["memberID"] ?? "").ToString().Trim();
            if (string.Empty == strMemberID)
            {
                Response.Redirect("signIn.aspx?rtn=member-memberInfo.aspx");
                return;
            }

            // Page values must be read first. The lookup below overwrites memberInfoObj, and
            // setMemberInfoObj then puts the page values back in both branches. This includes
            // MemberID, which stays null after a failed lookup.
            getMemberInfoPage();
            if (getMemberInfoBLL()) 
            {
                setMemberInfoObj();
                doUpdateMemberInfoBLL();
            }
            else
            {
                setMemberInfoObj();
                doInsertMemberInfoBLL();                
            }
        }
        #endregion

        #region doUpdateMemberInfoBLL
        private void doUpdateMemberInfoBLL()
        {
            int i = memberInfoBLL.Update(memberInfoObj);
            // Only exactly one affected row counts as success; 0 or more than one shows the error
            // message.
            if (1 == i)
            {
                Session["memberInfoSave"] = "success!";
            }
            else
            {
                Session["memberInfoSave"] = "sorry system error ,try again later.";
            }
            // Redirecting to the same URL turns the postback into a GET, so Page_Load reloads the
            // saved values and shows the session message.
            Response.Redirect(Request.RawUrl);
        }
        #endregion

        #region doInsertMemberInfoBLL
        private void doInsertMemberInfoBLL()
        {
            int i = memberInfoBLL.Insert(memberInfoObj);
            if (1==i)
            {
                Session["memberInfoSave"] = "success";
            }
            else
            {
                Session["memberInfoSave"] = "sorry system error ,try again later.";
            }
            Response.Redirect(Request.RawUrl);
        }
        #endregion
    }
}
