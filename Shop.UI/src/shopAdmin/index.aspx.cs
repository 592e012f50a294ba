/*
 * Signs an admin in, then replaces the sign-in panel with a menu built from the admin's role. The
 * menu has one repeater row per power, and each row's child pages are filled in ItemDataBound. The
 * Session adminID set at sign-in is the value adminPageBase checks later. A return visit with that
 * value already set goes straight to the menu.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// 后台登录：核对 shop_admin 中已启用的管理员帐号和密码，记录登录日志，
    /// 然后列出该管理员角色可以打开的后台页面（shop_power 的 relWeb 和 shop_adminMenu 的下级菜单）。
    /// 安装向导 step7 和 adminPageBase（未登录时）都转到这里。
    /// </summary>
    public partial class index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A signed-in admin who comes back to this page skips the form.
            if (!IsPostBack && Session["adminID"] != null)
            {
                initMenu(Session["adminID"].ToString());
            }
        }

        #region 登录
        protected void btnSignIn_Click(object sender, EventArgs e)
        {
            string adminID = tbAdminID.Text.Trim();
            string adminPwd = tbAdminPwd.Text.Trim();
            lblMsg.Text = "";
            if (adminID.IsNullOrEmpty() || adminPwd.IsNullOrEmpty())
            {
                lblMsg.Text = "*请输入用户名和密码";
                return;
            }

            AdminBLL bll = new AdminBLL();
            Admin admin = new Admin();
            // Find fills admin only when a row matches both values and has adminStatus=1. A wrong
            // password and a disabled account therefore give the user the same message.
            bll.Find(admin, "adminID=@adminID and adminPwd=@adminPwd and adminStatus=1",
                new SqlParameter("@adminID", adminID), new SqlParameter("@adminPwd", adminPwd));
            if (admin.AdminID.IsNullOrEmpty())
            {
                lblMsg.Text = "*用户名或密码错误，或帐号已停用";
                return;
            }

            Session["adminID"] = admin.AdminID;

            //登录日志
            adminPageBase.writeLog(admin.AdminID, "登录成功");

            initMenu(admin.AdminID);
        }
        #endregion

        #region 菜单
        private void initMenu(string adminID)
        {
            Admin admin = new Admin();
            new AdminBLL().Find(admin, "adminID=@adminID", new SqlParameter("@adminID", adminID));

            string strSql = "select p.powerID,p.powerName,p.menuID,p.relWeb from shop_power p inner join shop_rolePower r on p.powerID=r.powerID where r.roleID=@roleID order by p.orderIndex";
            // A null RoleID becomes an empty string, which matches no shop_rolePower row, so that
            // admin gets an empty menu.
            DataTable dt = new PowerBLL().FillDataTable(strSql, new SqlParameter("@roleID", admin.RoleID ?? ""));
            repPower.DataSource = dt;
            repPower.DataBind();

            // The ID is shown when the account has no display name.
            lblAdminName.Text = admin.AdminName.IsNullOrEmpty() ? adminID : admin.AdminName;
            pnlSignIn.Visible = false;
            pnlMenu.Visible = true;
        }

        /// <summary>
        /// 每个权限下列出它所在菜单的页面
        /// </summary>
        protected void repPower_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no data row, so only data items get a child
            // list.
            if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem)
            {
                return;
            }
            DataRowView drv = (DataRowView)e.Item.DataItem;
            Repeater repPage = (Repeater)e.Item.FindControl("repPage");
            string strSql = "select menuName,webName from shop_adminMenu where parentID=@parentID order by orderIndex";
            // The child repeater lists the shop_adminMenu rows whose parentID equals this power's
            // menuID. For example, a power with menuID 3 shows the pages under menu 3.
            repPage.DataSource = new AdminMenuBLL().FillDataTable(strSql, new SqlParameter("@parentID", drv["menuID"].ToString().Trim()));
            repPage.DataBind();
        }
        #endregion
    }
}
