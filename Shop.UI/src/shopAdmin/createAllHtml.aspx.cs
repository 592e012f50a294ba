/*
 * Admin page with a single button that republishes every static page, then redirects back to
 * itself so that showMessageBox can display the result message.
 */
using System;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// 重新生成静态页：首页、错误页以及全部自定义页面、商品、帮助文章和博文（createHTML.createAll）
    /// </summary>
    public partial class createAllHtml : adminPageBase
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // This is set after base.OnPreInit so that the sign-in check runs first; the base
            // OnInit then requires power p5.
            adminPowerID = "p5";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            showMessageBox();
        }

        protected void lbtnCreate_Click(object sender, EventArgs e)
        {
            createHTML.createAll();
            writeMessage("静态页生成完成！");
            writeLog("重新生成静态页");
            Response.Redirect(Request.RawUrl);
        }
    }
}
