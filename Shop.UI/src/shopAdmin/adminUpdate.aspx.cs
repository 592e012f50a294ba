/*
 * Edit form for one administrator account, chosen by the "id" query-string value. On first load
 * initRole must run before initPage, because setting the role dropdown's SelectedValue needs its
 * items to exist already. Saving checks the form, loads the stored record, lays the form values
 * over it, fills the creation fields only when no record was found, and calls Update for new and
 * existing accounts alike. Success and failure both write a message and a log entry, then redirect
 * to the same URL.
 */
using System;
using System.Data;

using Shop.BLL;
using Common.Utility;

using Shop.Model;

namespace Shop.UI.shopAdmin
{
    public partial class adminUpdate : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                initRole();
                this.initPage();
            }
            showMessageBox();
        }

        /// <summary>
        /// Sets the page's permission ID during PreInit, after the base handler has run, so it is
        /// in place before Load.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            //添加页面操作人员的权限ID。
            adminPowerID = "p6";
        }

        /// <summary>
        /// Fills the role list from every row of the role table, with roleName shown and roleID as
        /// the value.
        /// </summary>
        private void initRole()
        {
            AdminRoleBLL roleBll = new AdminRoleBLL();
            DataTable roleDT = new DataTable();
            roleDT = roleBll.GetDataTable();
            ddlRole.DataSource = roleDT;
            ddlRole.DataTextField = "roleName";
            ddlRole.DataValueField = "roleID";
            ddlRole.DataBind();
            // Inserted after DataBind because binding replaces the item list; this index-0
            // placeholder, value "0", is what checkData rejects.
            ddlRole.Items.Insert(0, new System.Web.UI.WebControls.ListItem("选择角色", "0"));

        }

        private void initPage()
        {
            AdminBLL bll = new AdminBLL();
            Admin model = new Admin();
            string condition = string.Empty;
            string adminID = string.Empty;

            // With no id the lookup is skipped and the form stays blank.
            adminID = Request.QueryString["id"] ?? "";
            if (adminID.Length != 0)
            {
                // Single quotes are doubled before the value goes into the condition, so O'Neil
                // becomes 'O''Neil'.
                condition = "adminID='" + adminID.Replace("'", "''") + "'";
                bll.Find(model, condition);
                // A null AdminID after Find is taken to mean no record matched. The password boxes
                // are never filled from the record.
                if (model.AdminID != null)
                {
                    this.tbAdminID.Text = model.AdminID;
                    this.ddlRole.SelectedValue = model.RoleID;
                    this.chbAdminStatus.Checked = model.AdminStatus;
                    this.tbAdminName.Text = model.AdminName.Trim();
                    this.tbRemark.Text = model.Remark.Trim();
                    this.chkApiUser.Checked = model.IsApiUser;
                }
            }
        }

        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            string adminID = string.Empty;
            string roleID = string.Empty;
            string adminPwd = string.Empty;
            bool adminStatus = false;
            string adminName = string.Empty;
            string remark = string.Empty;

            // If a check fails, the error labels stay visible and nothing is saved or redirected.
            if (!checkData())
            {
                return;
            }

            // The key comes from the query string, not from the tbAdminID text box.
            adminID = Request.QueryString["id"] ?? "";
            roleID = this.ddlRole.SelectedValue.Trim();
            adminPwd = this.tbAdminPwd.Text.Trim();
            adminStatus = this.chbAdminStatus.Checked;
            adminName = this.tbAdminName.Text.Trim();
            remark = this.tbRemark.Text.Trim();

            AdminBLL bll = new AdminBLL();
            Admin model = new Admin();
            bll.Find(model, "adminID='" + adminID.Replace("'", "''") + "'");
            // This must be worked out before AdminID is overwritten on the next line.
            bool isNewRecord = model.AdminID == null;
            model.AdminID = adminID;
            model.RoleID = roleID;
            //如果为空证明不更改初始密码
            if (!adminPwd.IsNullOrEmpty())
            {
                model.AdminPwd = adminPwd;
            }
            model.AdminStatus = adminStatus;
            model.AdminName = adminName;
            model.Remark = remark;
            // Creator, creation date, IP and IP location are set only for a new record; this needs
            // Session["adminID"] to be present.
            if (isNewRecord)
            {
                model.CreateDate = DateTime.Now;
                model.Creator = Session["adminID"].ToString();
                model.CreatorIP = Request.UserHostAddress;
                model.IPLocation = (new IPCategoryBLL()).GetIPLocation(Request.UserHostAddress);
            }
            model.IsApiUser = this.chkApiUser.Checked;
            try
            {
                // Any exception from Update is caught and reported as a failed save.
                bll.Update(model);
                writeMessage("\u4fdd\u5b58\u6210\u529f");
                writeLog("\u66f4\u65b0\u7ba1\u7406\u5458" + adminID + "\u6210\u529f");
            }
            catch
            {
                writeMessage("\u4fdd\u5b58\u5931\u8d25");
                writeLog("\u66f4\u65b0\u7ba1\u7406\u5458" + adminID + "\u5931\u8d25");
            }

            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Clears the error labels, then runs every check instead of stopping at the first failure,
        /// so all errors show together. Length limits: password 20, name 50, remark 100. Two empty
        /// password boxes pass, which leaves the stored password unchanged.
        /// </summary>
        private bool checkData()
        {
            lblAdminPwd.Text = "";
            lblAdminPwd2.Text = "";
            lblAdminName.Text = "";
            lblRemark.Text = "";
            bool flag = true;
            string adminPwd = this.tbAdminPwd.Text.Trim();
            string adminPwd2 = this.tbAdminPwd2.Text.Trim();
            string adminName = this.tbAdminName.Text.Trim();
            string remark = this.tbRemark.Text.Trim();
            if (ddlRole.SelectedIndex == 0)
            {
                lblRole.Text = "*请选择角色";
                flag = false;
            }
            if (adminPwd.IsOverlength(20))
            {
                lblAdminPwd.Text = "*超长了";
                flag = false;
            }
            if (adminPwd2.IsOverlength(20))
            {
                lblAdminPwd2.Text = "*超长了";
                flag = false;
            }
            // When both apply, this message replaces the over-length text on lblAdminPwd2; for
            // example "abc" against "" fails here.
            if (adminPwd != adminPwd2)
            {
                lblAdminPwd2.Text = "*确认密码和密码不一样";
                flag = false;
            }
            if (adminName.IsOverlength(50))
            {
                lblAdminName.Text = "*超长了";
                flag = false;
            }

            if (remark.IsOverlength(100))
            {
                lblRemark.Text = "*超长了";
                flag = false;
            }
            return flag;
        }
    }
}
