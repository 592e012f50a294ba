/*
 * Admin page that renames one blog tag, identified by the id request value with "000001" as the
 * default. On first load it reads the current name into the text box. The button validates the
 * input, saves it through BlogTagBLL.Update, records the outcome with writeMessage and writeLog,
 * and redirects back to the same URL.
 */
using System;
using Shop.BLL;
using Shop.Model;
namespace Shop.UI.shopAdmin
{
    public partial class blogTagUpdate : adminPageBase
    {
        #region 页面初始化
        protected void Page_Load(object sender, EventArgs e)
        {
            //blogTagSummary.aspx会传递过来标签的ID,需要这个参数来修改数据
            if (!IsPostBack)
            {
                string id = Request["id"] ?? "000001";
                //编辑的对象
                BlogTagBLL blogTagBLL = new BlogTagBLL();
                // isnull(max(...), ' ') yields a single space when no tag has that ID; once
                // trimmed, that space fails the empty check in checkData.
                tbTagName.Text = blogTagBLL.ExecuteScalar("select isnull(max(TagName),' ') from shop_blogTag where tagID='" + id.Replace("'", "''") + "'").ToString();
               
            }
            //以下是一定要的
            showMessageBox();
        }


        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Set after base.OnPreInit returns, so the value stored in adminPowerID for this page
            // is p5.
            adminPowerID = "p5"; //要修改的管理员操作权限
        }
        #endregion


        #region 页面请求验证与提示
        /// <summary>
        /// 输入内容验证
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            lblTagName.Text = "";
            // Despite its name, true means the input passed. Both checks always run, so when both
            // fail, the later message is the one shown.
            bool hasErrors = true;

            //标签名称
            string tagName = tbTagName.Text.Trim();
            if (tagName.IsNullOrEmpty())
            {
                lblTagName.Text = "*不能空";
                hasErrors = false;
            }
            if (tagName.IsOverlength(40))
            {
                lblTagName.Text = "*超长了";
                hasErrors = false;
            }
            return hasErrors;
        }
        #endregion
        #region 事件Buttn
        /// <summary>
        /// 修改/更新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            if (!checkData())
            {
                return;
            }
            // Only TagID and TagName are set on the object passed to Update.
            BlogTag blogTagObj = new BlogTag();
            BlogTagBLL blogTagBLL = new BlogTagBLL();
            try
            {
                //要先获得被修改的对象
                blogTagObj.TagID = Request["id"] ?? "000001";
                blogTagObj.TagName = tbTagName.Text.Trim();

                blogTagBLL.Update(blogTagObj);
                writeMessage ( "更新博文标签成功");
                writeLog("更新博文标签成功");
   
            }
            catch
            {
                writeMessage ("更新博文标签失败");
                writeLog("更新博文标签失败");

            }
            // Redirecting to the same URL turns the next request into a plain GET, so the text box
            // is reloaded from the database and showMessageBox runs again.
            Response.Redirect(Request.RawUrl);
        }

        #endregion

    }
}
