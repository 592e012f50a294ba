/*
 * Admin page that lists the blog posts not in the trash that are attached to one tag, and lets an
 * admin detach a post from it. initPage joins the link table to shop_blogs for the tag ID from the
 * query string and binds the rows. Each remove button's CommandName carries the link row's
 * GUIDCode, which lbtnRemove_Click passes to Delete before reloading the page.
 */
using Shop.BLL;
using Shop.Model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public class blogTagInfo : adminPageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Repeater repTag;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
            }
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }
        private void initPage()
        {
            BlogInTagBLL bll = new BlogInTagBLL();
            DataTable dt = new DataTable();
            string strTagID = string.Empty;
            string strSql = string.Empty;
            // Without an id query parameter, the page falls back to tag "000001".
            strTagID = Request.QueryString["id"] ?? "000001";
            strSql = "SELECT inTag.tagID,inTag.GUIDCode, blog.blogID, blog.blogTitle, blog.postDate, blog.adminID " +
                 " FROM shop_blogInTag as inTag , shop_blogs as blog " +
                 " where  inTag.blogID = blog.blogID and blog.isTrash=0 and inTag.tagID='" + strTagID.Replace("'", "''") + "'";
            dt = bll.FillDataTable(strSql);
            repTag.DataSource = dt;
            repTag.DataBind();
        }
        protected void lbtnRemove_Click(object sender, EventArgs e)
        {
            string strGUID = ((LinkButton)sender).CommandName.Trim();
            BlogInTagBLL bll = new BlogInTagBLL();
            try
            {
                bll.Delete(strGUID);
                writeLog("移出标签成功");
            }
            catch
            {
                // A failed delete is only logged; the redirect below still reloads the list.
                writeLog("移出标签失败");
            }
            Response.Redirect(Request.RawUrl);
        }
    }
}
