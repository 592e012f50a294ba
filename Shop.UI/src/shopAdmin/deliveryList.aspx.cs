/*
 * Admin page that lists delivery methods, lets one be marked as the default, and deletes a method
 * together with its fee rows. OnPreInit sets adminPowerID to "p8" after the base runs. The list is
 * bound on first load and after each change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common.Utility;
using Shop.BLL;


namespace Shop.UI.shopAdmin
{
    public partial class deliveryList : adminPageBase
    {
        public int trNum;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initDelivery();
            }
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID="p8";
        }
        /// <summary>
        /// 初始化配送列表
        /// </summary>
        private void initDelivery()
        {
            DeliveryManagerBLL deliveryBll = new DeliveryManagerBLL();
            DataTable dtb = new DataTable();
            dtb = deliveryBll.GetDataTable();
            repDelivery.DataSource = dtb;
            repDelivery.DataBind();
        }
        /// <summary>
        /// 改变默认选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void chkDefault_CheckedChanged(object sender, EventArgs e)
        {
            string strSql = string.Empty;
            CheckBox chk = (CheckBox)sender;
            // The checkbox's CssClass carries the delivery ID.
            string strID = chk.CssClass;
            if (chk.Checked == true)
            {
                DeliveryManagerBLL deliveryBll = new DeliveryManagerBLL();
                TransactionManager tran = new TransactionManager();
                try
                {
                    tran.BeginTransaction();
                    // Clears every default first and then sets the chosen row, inside a
                    // transaction that is rolled back on failure. When both updates succeed,
                    // exactly the chosen row is the default.
                    strSql = "update shop_deliveryManager set isDefault = 0";
                    deliveryBll.ExecuteNonQuery(strSql);
                    strSql = "update shop_deliveryManager set isDefault =1 where deliveryID='" + strID + "'";
                    deliveryBll.ExecuteNonQuery(strSql);
                    tran.Commit();
                    writeMessage("修改默认成功");
                    writeLog("修改配送默认值");
                }
                catch
                {
                    tran.Rollback();
                }
            }
            // Rebinds even when the box was unchecked. Unchecking writes nothing, so the list
            // shows the stored default again.
            initDelivery();
        }
        /// <summary>
        /// 删除配送信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            LinkButton lbtn = (LinkButton)sender;
            // The link button's CommandName carries the delivery ID.
            string deliveryID = lbtn.CommandName;
            DeliveryManagerBLL deliveryBll = new DeliveryManagerBLL();
            try
            {
                deliveryBll.Delete(deliveryID);
                // Fee rows for the delivery are deleted with a parameterized condition after the
                // method itself.
                new DeliveryFeeBLL().Delete("deliveryID=@deliveryID", new SqlParameter("@deliveryID", deliveryID));
                writeMessage("删除成功");
                writeLog("删除配送");
            }
            catch
            {
                writeMessage("删除失败");
                writeLog("删除失败");
            }
            // Redirecting to the same URL reloads the list and keeps a browser refresh from
            // repeating the delete.
            Response.Redirect(Request.RawUrl);
        }
    }

}
