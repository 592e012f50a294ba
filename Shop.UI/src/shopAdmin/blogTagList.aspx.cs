/*
 * Shows every blog tag with the number of blog links that use it, and lets an admin delete a tag
 * that no link references. The repeater is filled only on the first GET. The delete handler checks
 * shop_blogInTag for the tag, then either deletes it or refuses. It then redirects to the same
 * URL, so the list is rebuilt on a fresh request with updated counts.
 */
namespace Shop.UI.shopAdmin
{
    using Shop.BLL;
    using System;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class blogTagList : adminPageBase
    {
        //satir numaralari
        public int trNum;

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.initTag();
            }
            this.showMessageBox();
        }

        private void initTag()
        {
            DataTable dt = new DataTable();
            BlogInTagBLL tagBLL = new BlogInTagBLL();
            string strSQL = string.Empty;
            // The right outer join keeps tags that have no links. COUNT(pit.tagID) ignores NULLs,
            // so a tag used by two posts gets pcount 2, while an unused tag gets pcount 0 and a
            // NULL tagid2.
            strSQL = " SELECT tag.tagID, pit.tagID AS tagid2, tag.tagName, COUNT(pit.tagID) AS pcount ";
            strSQL += "FROM shop_blogInTag pit RIGHT OUTER JOIN shop_blogTag tag ON pit.tagID = tag.tagID ";
            strSQL += "GROUP BY pit.tagID, tag.tagName, tag.tagID ";
            dt = tagBLL.FillDataTable(strSQL);

            this.repTag.DataSource = dt;
            this.repTag.DataBind();
        }
        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            string tagID = string.Empty;
            BlogInTagBLL blogInTagBLL = new BlogInTagBLL();
            BlogTagBLL blogTagBLL = new BlogTagBLL();
            // The tag ID travels in the clicked LinkButton's CommandName, not in its text.
            tagID = ((LinkButton)sender).CommandName.Trim();
            if (blogInTagBLL.IsExist("tagID='" + tagID + "'"))
            {
                this.writeMessage("删除失败，标签使用中");
                this.writeLog("删除失败，标签使用中");
            }
            else
            {
                try
                {
                    blogTagBLL.Delete(tagID);
                    this.writeMessage("删除成功");
                    this.writeLog("删除博文标签成功。");
                }
                catch
                {
                    this.writeMessage("删除失败");
                    this.writeLog("删除博文标签失败。");
                }
            } 
            Response.Redirect(Request.RawUrl);
        }
    }
}
