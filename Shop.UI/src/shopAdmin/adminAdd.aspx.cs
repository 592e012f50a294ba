/*
 * Admin page that creates a new administrator account from a form. The first GET fills the role
 * drop-down and puts a placeholder at index 0. A text-change postback on the ID box looks up an
 * existing ID. The add button runs checkData, then copies the trimmed fields, creator, IP and
 * timestamps into an Admin model. It inserts that through AdminBLL, logs the outcome and reloads
 * the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopAdmin
{
    public partial class adminAdd : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Roles are bound only on the first request; rebinding on a postback would reset the
            // chosen role before the click handler reads it.
            if (!IsPostBack)
            {
                //显示角色
                initRole();

            }
            //显示提示方法
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            // adminPowerID is assigned during PreInit, after the base PreInit and ahead of
            // Page_Load and the event handlers.
            base.OnPreInit(e);
            //赋值管理权限编号用于判断
            this.adminPowerID = "p6";
        }
        //加载前台角色
        private void initRole()
        {
            AdminRoleBLL bll = new AdminRoleBLL();
            DataTable dt = new DataTable();
            dt = bll.GetDataTable();
            ddlRole.DataSource = dt;
            ddlRole.DataTextField = "roleName";
            ddlRole.DataValueField = "roleID";
            ddlRole.DataBind();

            // The placeholder sits at index 0 with value "0"; checkData treats SelectedIndex 0 as
            // no role chosen.
            ddlRole.Items.Insert(0, new ListItem("选择角色", "0"));
        }

        //添加
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            //判断信息
            if (!checkData())
            {
                // Nothing is saved when any check fails; the labels set by checkData show which
                // fields need correcting.
                return;
            }

            string adminID = string.Empty;
            string roleID = string.Empty;
            string adminPwd = string.Empty;
            bool adminStatus = false;
            string adminName = string.Empty;
            string remark = string.Empty;
            Admin admin = new Admin();
            AdminBLL bll = new AdminBLL();

            //获得页面上的信息
            adminID = tbAdminID.Text.Trim();
            roleID = ddlRole.SelectedValue.Trim();
            adminPwd = tbAdminPwd.Text.Trim();
            adminStatus = chbAdminStatus.Checked;
            adminName = tbAdminName.Text.Trim();
            remark = tbRemark.Text.Trim();

            admin.AdminID = adminID;
            admin.RoleID = roleID;
            admin.AdminPwd = adminPwd;
            admin.AdminStatus = adminStatus;
            admin.AdminName = adminName;
            admin.Remark = remark;
            admin.CreateDate = System.DateTime.Now;
            // Creator is the adminID held in session; ToString throws if that session entry is
            // absent.
            admin.Creator = Session["adminID"].ToString();
            admin.CreatorIP = Request.UserHostAddress;
            admin.IPLocation = new IPCategoryBLL().GetIPLocation(Request.UserHostAddress);
            admin.IsSystem = false;
            // Both login dates start at the creation time.
            admin.LastLoginDate = System.DateTime.Now;
            admin.RecentLoginDate = System.DateTime.Now;
            admin.IsApiUser = chkApiUser.Checked;

            // Any exception from Insert is caught and turned into a failure message and log entry,
            // and the redirect after this block runs either way, so the page comes back as a fresh
            // GET.
            try
            {
                bll.Insert(admin);
                writeMessage("保存成功");
                writeLog("添加管理员" + adminID + "成功");
            }
            catch
            {
                writeMessage("保存失败");
                writeLog("添加管理员" + adminID + "失败");
            }
            //显示提示框
            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// Runs every check instead of stopping at the first failure, so each bad field gets its
        /// own label in one pass. Where two checks share a label, the later one wins. If the
        /// confirm password is too long and also differs from the password, lblAdminPwd2 ends up
        /// with the mismatch text.
        /// </summary>
        private bool checkData()
        {
            //清空之前的信息
            lblAdminID.Text = "";
            lblAdminPwd.Text = "";
            lblAdminPwd2.Text = "";
            lblAdminName.Text = "";
            lblRemark.Text = "";

            bool isValid = true;
            string adminID = tbAdminID.Text.Trim();
            string adminPwd = tbAdminPwd.Text.Trim();
            string adminPwd2 = tbAdminPwd2.Text.Trim();
            string adminName = tbAdminName.Text.Trim();
            string remark = tbRemark.Text.Trim();

            if (adminID.IsNullOrEmpty())
            {
                lblAdminID.Text = "*不能空";
                isValid = false;
            }
            if (adminID.IsOverlength(20))
            {
                lblAdminID.Text = "*超长了";
                isValid = false;
            }

            if (this.ddlRole.SelectedIndex == 0)
            {
                lblRole.Text = "*请选择角色";
                isValid = false;
            }


            if (adminPwd.IsNullOrEmpty())
            {
                lblAdminPwd.Text = "*不能空";
                isValid = false;
            }
            if (adminPwd.IsOverlength(20))
            {
                lblAdminPwd.Text = "*超长了";
                isValid = false;
            }
            if (adminPwd2.IsOverlength(20))
            {
                lblAdminPwd2.Text = "*超长了";
                isValid = false;
            }
            if (adminPwd != adminPwd2)
            {
                lblAdminPwd2.Text = "*确认密码和密码不一样";
                isValid = false;
            }
            if (adminName.IsOverlength(50))
            {
                lblAdminName.Text = "*超长了";
                isValid = false;
            }
            if (remark.IsOverlength(100))
            {
                lblRemark.Text = "*超长了";
                isValid = false;
            }
            return isValid;
        }
        //失焦时判断是否存在相同的管理员编号
        protected void tbAdminID_TextChanged(object sender, EventArgs e)
        {
            string adminID = tbAdminID.Text.Trim();
            AdminBLL bll = new AdminBLL();
            // Single quotes are doubled before the ID goes into the where-clause, so O'Neil
            // becomes adminID='O''Neil'. On a match the box is cleared, so a following add click
            // fails the empty-ID check.
            if (bll.IsExist("adminID='" + adminID.Replace("'", "''") + "'"))
            {
                lblAdminID.Text = "*用户名已存在";
                tbAdminID.Text = "";
            }
        }
    }
}
