/*
 * Admin page for adding a blog category, either under a top-level parent or as a new top-level
 * category; OnPreInit sets adminPowerID to "p5" after the base class runs. The drop-down lists
 * categories whose parentID is '0', placed behind two fixed items. On add, checkData validates the
 * form and getBlogCateID derives the new cateID from the current maximum under the chosen parent.
 * The row is then inserted, a message and log entry are written, and the page redirects to itself.
 * Page_Load calls showMessageBox on every request, including the one after that redirect.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopAdmin
{
    public partial class blogCateAdd : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initDdl();
            }

            showMessageBox();

        }

        #region 初始化控件
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }
        private void initDdl()
        {
            ddlParentID.DataSource = new BlogCateBLL().GetDataTable("parentID='0'");
            ddlParentID.DataTextField = "cateName";
            ddlParentID.DataValueField = "cateID";
            ddlParentID.DataBind();

            // Index 0 is a prompt with an empty value that checkData rejects. Index 1, with value
            // "0", makes the new category top-level.
            ddlParentID.Items.Insert(0, new ListItem("所属父类别", ""));
            ddlParentID.Items.Insert(1, new ListItem("父类别", "0"));
        }
        #endregion

        #region 添加文章类别
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            if (!checkData())
            {
                return;
            }

            string strParentID = ddlParentID.SelectedValue.Trim();


            BlogCate cate = new BlogCate();
            cate.CateID = getBlogCateID(strParentID);
            cate.ParentID = strParentID;
            cate.CateName = tbCateName.Text.Trim();

            try
            {
                new BlogCateBLL().Insert(cate);

                writeMessage("添加博文类别成功");
                writeLog("添加博文类别成功");
            }
            catch 
            {
                writeMessage("添加博文类别失败");
                writeLog("添加博文类别失败");
            }
            // Redirects on success and failure alike, so a browser refresh does not resubmit the
            // form.
            Response.Redirect(Request.RawUrl);
        }

        private string getBlogCateID(string strParentID)
        {
            string blogCateID = string.Empty;
            string strMaxBlogCatID = string.Empty;
            int intMax = 0;
            string strSelect = string.Empty;

            BlogTagBLL bll = new BlogTagBLL();

            // Finds the largest cateID under the chosen parent; with no rows, isnull returns 0.
            strSelect = "select isnull(max(cateID),0) from shop_blogCate where parentID='" + (strParentID ?? "").Replace("'", "''") + "'";
            if (strParentID == "0")//没有父级时
            {
                intMax = Extensions.ToInt(bll.ExecuteScalar(strSelect).ToString());
                intMax++;
                // Top-level IDs are four digits. A maximum of 0003 gives 0004, and an empty level
                // gives 0001.
                blogCateID = intMax.ToString("0000");
            }
            else
            {
                strMaxBlogCatID = bll.ExecuteScalar(strSelect).ToString();


                // A child ID is the parent's four digits plus four more, and since the drop-down
                // only offers top-level parents, the child number starts at index 4. For example,
                // parent 0002 with maximum 00020005 gives 00020006. With no child, the scalar is
                // 0, too short, so the first child is 00020001.
                if (strMaxBlogCatID.Length > 4)
                {
                    intMax = Extensions.ToInt(strMaxBlogCatID.Substring(4, 4));
                }
                else
                {
                    intMax = 0;
                }

                intMax++;

                blogCateID = strParentID + intMax.ToString("0000");
            }

            return blogCateID;
        }

        private bool checkData()
        {
            lblCateName.Text = "";
            bool ret = true;

            string strCateName = tbCateName.Text.Trim();

            // Each check runs even after one fails, so all errors show together.
            if (ddlParentID.SelectedIndex == 0)
            {
                lblParentID.Text = "*请选择所属父类别";
                ret = false;
            }
            

            if (strCateName.IsNullOrEmpty())
            {
                lblCateName.Text = "*不能空";
                ret = false;
            }

            if (strCateName.IsOverlength(40))
            {
                lblCateName.Text = "*超长了";
                ret = false;
            }

            return ret;
        }
        #endregion

    }
}
