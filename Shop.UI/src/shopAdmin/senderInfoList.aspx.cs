/*
 * Lists sender information records twenty per page with no filter and lets an admin permanently
 * delete the ticked ones. Each row is keyed by the GUIDCode held in its checkbox's CssClass. After
 * deleting, the page logs the outcome and redirects to the same URL, so the list is rebound on the
 * next GET.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class senderInfoList : adminPageBase
    {
        public int trNum = 1;
        /// <summary>
        /// Starts at 1 like trNum; nothing in this code-behind changes either value.
        /// </summary>
        public int senderInfoLine = 1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the posted checkbox states that
            // lbtnDelete_Click reads.
            if (!IsPostBack)
            {
                initSenderInfo(); 
            }
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p1"; 
        }

        /// <summary>
        /// 绑定发货人信息
        /// </summary>
        private void initSenderInfo()
        {
            //呈现第几页
            int pageIndex = 0;
            try
            {
                pageIndex = (Request.QueryString["page"] ?? "1").ToInt();
            }
            catch
            {
                pageIndex = 1;
            }
            int recordCount = 0;
            int pageSize = 20;
            string strWhere = string.Empty;
            string orderby = string.Empty;
            SenderInfoBLL bllSenderInfo = new SenderInfoBLL();
            DataTable dt = new DataTable();
            // Empty where and order strings are passed, so no filter is requested and sorting is
            // left to GetPageDataTable.
            dt = bllSenderInfo.GetPageDataTable(strWhere, pageSize, pageIndex, out recordCount, orderby);

            repSenderInfo.DataSource = dt;
            repSenderInfo.DataBind();

            netPager.RecordCount = recordCount;
            netPager.PageSize = pageSize;
        }


        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            string strGuidCode=string.Empty;

            foreach (RepeaterItem ri in repSenderInfo.Items)
            {
                CheckBox chk = ri.FindControl("chk") as CheckBox;
                if (chk.Checked)
                {
                    // Quotes are doubled, but unlike the receipt trash page the CssClass is not
                    // trimmed first.
                    strGuidCode += "'" + chk.CssClass.Replace("'", "''") + "',";
                }
            }
            strGuidCode = strGuidCode.Trim(',');

            SenderInfoBLL bll = new SenderInfoBLL();
            string sql = "delete from shop_senderInfo where GUIDCode in(" + strGuidCode + ")";
            try
            {
                bll.ExecuteNonQuery(sql);
                writeMessage("删除成功");
                // The log entry does not record which GUIDCodes were removed.
                this.writeLog("删除发货人信息成功。");
            }
            catch
            {
                writeMessage("删除失败");
                this.writeLog("删除发货人信息失败。");
            }
            Response.Redirect(Request.RawUrl);
        }
    }
}
