/*
 * Edits an existing admin role's name, remark and granted powers, with the role chosen by the id
 * query value. On the first GET, initRole loads the role and initPri lists every power, flagging
 * those the role already has. Saving validates the two text boxes and collects the checked powers.
 * In one transaction it then updates the role, deletes all of its role-power rows and inserts the
 * checked ones, so the saved set fully replaces the old one.
 */
namespace Shop.UI.shopAdmin
{
    using Shop.BLL;
    using Shop.Model;
    using Common.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class roleUpdate : adminPageBase
    {
        /// <summary>
        /// 添加角色使用权限
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p6";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.initRole();
            }
            this.showMessageBox();
        }

        /// <summary>
        /// 初始化权限
        /// </summary>
        private void initRole()
        {
            // A missing id becomes "", which gives the filter roleID=''.
            string roleid = Request.QueryString["id"] ?? "";
            AdminRoleBLL adminRoleBLL = new AdminRoleBLL();
            AdminRole adminRole = new AdminRole();
            adminRoleBLL.Find(adminRole, "roleID='" + roleid.Replace("'", "''") + "'");
            this.tbRoleName.Text = adminRole.RoleName.Trim();
            this.tbRemark.Text = adminRole.Remark.Trim();
            this.initPri(roleid);
        }
        private void initPri(string strRoleID)
        {
            PowerBLL powerBLL = new PowerBLL();
            RolePowerBLL rolePowerBLL = new RolePowerBLL();
            DataTable dtAdd = new DataTable();
            DataTable dt = new DataTable();
            dtAdd = powerBLL.GetDataTable();
            dt = rolePowerBLL.GetDataTable("roleID='" + strRoleID.Replace("'", "''") + "'");
            // The extra isCheck column is set for each power by scanning the role's rows for an
            // equal trimmed powerID. With powers p1, p2 and p3 and a role holding p2, the flags
            // are false, true, false.
            dtAdd.Columns.Add("isCheck", typeof(bool));
            bool flag = false;
            for (int i = 0; i < dtAdd.Rows.Count; i++)
            {
                flag = false;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (dtAdd.Rows[i]["powerID"].ToString().Trim() == dt.Rows[j]["powerID"].ToString().Trim())
                    {
                        flag = true;
                        break;
                    }
                }
                dtAdd.Rows[i]["isCheck"] = flag;
            }
            this.repPower.DataSource = dtAdd;
            this.repPower.DataBind();
        }
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            string strRoleID = string.Empty;
            string strRoleName = string.Empty;
            string strRemark = string.Empty;
            if (checkData())
            {
                strRoleName = this.tbRoleName.Text.Trim();
                strRemark = this.tbRemark.Text.Trim();
                strRoleID = Request.QueryString["id"] ?? "";
                AdminRoleBLL adminRoleBLL = new AdminRoleBLL();
                AdminRole adminRole = new AdminRole();

                // The role is loaded again from the database on save, so only RoleName and Remark
                // change on the object passed to Update.
                adminRoleBLL.Find(adminRole, "roleID='" + strRoleID.Replace("'", "''") + "'");
                adminRole.RoleName = strRoleName;
                adminRole.Remark = strRemark;
                RolePowerBLL rolePowerBLL = new RolePowerBLL();
                List<RolePower> rolePowerList = new List<RolePower>();
                foreach (RepeaterItem rItem in this.repPower.Items)
                {
                    // The power ID is read from the checkbox's CssClass, not from its text or
                    // value.
                    CheckBox cbox = rItem.FindControl("chkPw") as CheckBox;
                    if (cbox.Checked)
                    {
                        RolePower rolePower = new RolePower();
                        rolePower.RoleID = strRoleID;
                        rolePower.PowerID = cbox.CssClass.Trim();
                        // Always true here, since only checked boxes reach this point.
                        rolePower.IsPrivilege = cbox.Checked;
                        rolePowerList.Add(rolePower);
                    }
                }
                TransactionManager transaction = new TransactionManager();
                try
                {
                    transaction.BeginTransaction();
                    adminRoleBLL.Update(transaction, adminRole);
                    // Deleting all of the role's rows before inserting means unchecked powers are
                    // dropped; with nothing checked, the role ends with no powers.
                    rolePowerBLL.Delete(transaction, "roleID='" + strRoleID.Replace("'", "''") + "'", new System.Data.SqlClient.SqlParameter[0]);
                    rolePowerBLL.Insert(transaction, rolePowerList);
                    transaction.Commit();

                    this.writeMessage("保存成功");

                    this.writeLog("添加角色[" + strRoleName + "]成功");
                }
                catch
                {
                    // Rollback keeps the old name, remark and powers together.
                    transaction.Rollback();
                    this.writeMessage("保存失败");
                    this.writeLog("添加角色[" + strRoleName + "]失败");
                }
                // The redirect sits inside the validation branch. When checkData fails, the page
                // renders again with its error labels filled.
                Response.Redirect(Request.RawUrl);
            }
        }
        private bool checkData()
        {
            // Labels are cleared first so messages from an earlier attempt do not linger. All
            // three checks run, so both labels can show at once.
            this.lblRoleName.Text = "";
            this.lblRemark.Text = "";
            bool nRet = true;
            string strRoleName = this.tbRoleName.Text.Trim();
            string strRemark = this.tbRemark.Text.Trim();
            if (strRoleName.IsNullOrEmpty())
            {
                this.lblRoleName.Text = "*不能空";
                nRet = false;
            }
            if (strRoleName.IsOverlength(10))
            {
                this.lblRoleName.Text = "*超长了";
                nRet = false;
            }
            if (strRemark.IsOverlength(100))
            {
                this.lblRemark.Text = "*超长了";
                nRet = false;
            }
            return nRet;
        }
    }
}
