/*
 * Member page listing the messages the logged-in member has sent whose messageStatus is not 0,
 * newest GUIDCode first. Checked messages can be deleted in one transaction, after which the page
 * redirects to itself. The result text goes into Session["memInbox"], and the next first load
 * shows it once and removes it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.Model;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI.shopMember
{
    public partial class memberSentMessage : memberBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The message is removed once shown, so a later visit does not show it again.
                if (Session["memInbox"] != null)
                {
                    litScript.Text = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>" + Session["memInbox"] + "！</div>";
                    Session.Remove("memInbox");
                }
                initPage();
            }
        }

        private void initPage()
        {
            string strWhere = string.Empty;
            string strUserID = string.Empty;

            SiteMessageBLL msgBll = new SiteMessageBLL();

            strUserID = Session["memberID"].ToString();
            strWhere = "sender='" + sqlEscape(strUserID) + "' and messageStatus<>0";

            DataTable dt = msgBll.GetDataTable(strWhere, " GUIDCode desc");

            repMsg.DataSource = dt;
            repMsg.DataBind();

            // The resource text holds an "XX" placeholder that is replaced with the row count;
            // with 3 messages, XX becomes 3. The same text fills both count labels.
            string text = this.GetLocalResourceObject("messageCount").ToString();
            text = text.Replace("XX", dt.Rows.Count.ToString());
            lblCount.Text = text;
            lblCount1.Text = text;
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            Shop.BLL.SiteMessageBLL msgBll = new SiteMessageBLL();
            string guid = string.Empty;
            TransactionManager tm = new TransactionManager();

            int iCount = 0;

            try
            {
                tm.BeginTransaction();
                // Every repeater row is checked, and only rows with a ticked box are deleted.
                for (int i = 0; i < repMsg.Items.Count; i++)
                {
                    CheckBox cbo = repMsg.Items[i].FindControl("cboID") as CheckBox;
                    if (cbo.Checked)
                    {
                        // Each message's GUID is stored in its checkbox's CssClass.
                        guid = cbo.CssClass.Trim();
                        // All deletes share tm, so one failure rolls back every delete in this
                        // click.
                        msgBll.Delete(tm, guid);
                        iCount++;
                    }
                }
                tm.Commit();
                // With two boxes checked, the stored text is "[2] delete success".
                Session["memInbox"] = "[" + iCount.ToString() + "] delete success";
            }
            catch
            {
                tm.Rollback();
                Session["memInbox"] = ("delete fail.");
            }

            // The redirect turns the post into a fresh load, where Page_Load shows the stored
            // result.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string sqlEscape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
