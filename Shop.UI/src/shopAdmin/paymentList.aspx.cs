/*
 * Lists payment methods and handles row actions: setting the default, moving a row up or down, and
 * deleting. The checkbox's CssClass carries its paymentID, while the image buttons carry the
 * paymentID in CommandName and the current orderIndex in CssClass. Each data-changing handler ends
 * by rebinding through initPayment, or by redirecting so the first-load path rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
	/// <summary>
	/// 支付列表页类
	/// </summary>
    public partial class paymentList : adminPageBase
    {
        public int trNum = 0;

		/// <summary>
		/// 页面加载
		/// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
            // Bound only on the first request; on postbacks the handlers below rebind after
            // changing data.
            if (!IsPostBack)
            {
                initPayment();
            }
            // Runs on every request; because Page_Load fires before control event handlers, it
            // executes before any handler on the same postback calls writeMessage.
            showMessageBox();
        }

		/// <summary>
		/// 页面初始化
		/// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Assigned after base.OnPreInit returns, so this value replaces whatever the base set
            // during its own pre-init.
            adminPowerID = "p8"; //管理员强制通过
        }

        /// <summary>
        /// 初始化支付列表
        /// </summary>
        private void initPayment()
        {
            string strSql = string.Empty;
            PaymentBLL pb = new PaymentBLL();

            DataTable dt = new DataTable();


            // Rows come back with the highest orderIndex first, which is the display order the up
            // and down handlers rely on.
            dt = pb.GetDataTable(strSql, "orderIndex desc");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Three interface modes are collapsed to alipay for display only: the change is
                // made in the bound DataTable and never written back, so a row stored as
                // alipayDouble shows as alipay.
                if ((dt.Rows[i]["interfaceMode"].ToString() == "alipayDB")
                    || (dt.Rows[i]["interfaceMode"].ToString() == "alipayDouble")
                    || (dt.Rows[i]["interfaceMode"].ToString() == "alipayIn"))
                {
                    dt.Rows[i]["interfaceMode"] = "alipay";
                }
            }

            this.repPayment.DataSource = dt;
            this.repPayment.DataBind();
        }

		/// <summary>
		/// 启用停用按钮单击
		/// </summary>
        protected void chkDefault_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            string strPaymentID = cb.CssClass;
            string strSql = string.Empty;
            string strDefaultSql = string.Empty;

            TransactionManager transactionMgr = new TransactionManager();
            PaymentBLL pb = new PaymentBLL();

            // Checking a row clears the flag on every payment, then sets it on this one. Both
            // statements share a transaction, so if either fails the rollback keeps the previous
            // default rather than leaving none. The exception is swallowed without a message.
            if (cb.Checked)
            {
                strSql = "update shop_payment set isDefault=0";
                strDefaultSql = "update shop_payment set isDefault=1 where paymentID='" + strPaymentID.Replace("'", "''") + "'";


                transactionMgr.BeginTransaction();
                try
                {
                    pb.ExecuteNonQuery(transactionMgr, strSql);
                    pb.ExecuteNonQuery(transactionMgr, strDefaultSql);

                    transactionMgr.Commit();
                }
                catch
                {
                    transactionMgr.Rollback();
                }
            }
            else//原来是启用状态
            {
                // Unchecking clears the flag on all rows, not only this one, and runs outside a
                // transaction, leaving no default payment.
                strSql = "update shop_payment set isDefault=0";
                pb.ExecuteNonQuery(strSql);
            }

            initPayment();
        }

		/// <summary>
		/// 向下按钮单击
		/// </summary>
        protected void ibtnDown_Click(object sender, ImageClickEventArgs e)
        {
            string id = ((ImageButton)sender).CommandName.Trim();
            // A non-numeric CssClass makes Convert.ToInt32 throw before any query runs.
            int id_order = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());

            string strSql = string.Empty;
            PaymentBLL apb = new PaymentBLL();
            string strCondition = string.Empty;
            DataTable dt = new DataTable();

            strCondition = " 1=1 ";
            // Finds the neighbour with the largest orderIndex below the clicked row, the row shown
            // just beneath it; with indexes 5, 3, 1, clicking down on 3 selects the row holding 1.
            strSql = "select top 1 paymentID,orderIndex from shop_payment where " + strCondition + " and orderIndex <" + id_order + " order by orderIndex desc";


            dt = apb.FillDataTable(strSql);

            if (dt.Rows.Count > 0)
            {
                TransactionManager transactionMgr = new TransactionManager();
                transactionMgr.BeginTransaction();
                try
                {
                    //更新上级的顺序号
                    apb.ExecuteNonQuery(transactionMgr, "update shop_payment set orderIndex = " + dt.Rows[0]["orderIndex"] + " where paymentID='" + id.Replace("'", "''") + "'");
                    // The neighbour takes the clicked row's old index, so in the example the
                    // clicked row ends with 1 and the neighbour with 3; a failure rolls both
                    // updates back silently.
                    apb.ExecuteNonQuery(transactionMgr, "update shop_payment set orderIndex = " + id_order + " where paymentID='" + dt.Rows[0]["paymentID"].ToString().Replace("'", "''") + "'");

                    transactionMgr.Commit();

                }
                catch
                {
                    transactionMgr.Rollback();
                }
            }
            else
            {
                writeMessage("已经是最后了。");
            }
            initPayment();
        }

		/// <summary>
		/// 向上按钮单击
		/// </summary>
        protected void ibtnUP_Click(object sender, ImageClickEventArgs e)
        {
            string id = ((ImageButton)sender).CommandName.Trim();
            int id_order = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());


            string strSql = string.Empty;
            PaymentBLL apb = new PaymentBLL();
            string strCondition = string.Empty;
            DataTable dt = new DataTable();

            strCondition = " 1=1 ";
            // Mirror of the down handler: picks the smallest orderIndex above the clicked one, so
            // with 5, 3, 1 clicking up on 3 swaps it with 5.
            strSql = "select top 1 paymentID,orderIndex from shop_payment where " + strCondition + " and orderIndex >" + id_order + " order by orderIndex asc";


            dt = apb.FillDataTable(strSql);

            if (dt.Rows.Count > 0)
            {
                TransactionManager transactionMgr = new TransactionManager();
                transactionMgr.BeginTransaction();
                try
                {
                    //更新上级的顺序号
                    apb.ExecuteNonQuery(transactionMgr, "update shop_payment set orderIndex = " + dt.Rows[0]["orderIndex"] + " where paymentID='" + id.Replace("'", "''") + "'");
                    apb.ExecuteNonQuery(transactionMgr, "update shop_payment set orderIndex = " + id_order + " where paymentID='" + dt.Rows[0]["paymentID"].ToString().Replace("'", "''") + "'");

                    transactionMgr.Commit();

                }
                catch
                {
                    transactionMgr.Rollback();
                }
            }
            else
            {
                writeMessage("已经是最前面了。");
            }
            initPayment();
        }

		/// <summary>
		/// 删除按钮单击
		/// </summary>
        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            string id = ((LinkButton)sender).CommandName.Trim();

            PaymentBLL pb = new PaymentBLL();
            // Success counts only when exactly one row was removed; zero or several are reported
            // as failure.
            int delNum = pb.Delete(id);

            if (delNum == 1)
            {
                writeMessage("删除成功！");
                writeLog("删除支付方式[" + id + "]成功！");
            }
            else
            {
                writeMessage("删除失败！");
                writeLog("删除支付方式[" + id + "]失败！");
            }
            // Redirecting to the same URL ends this response and issues a fresh GET, whose
            // first-load path rebinds the list without the deleted row.
            Response.Redirect(Request.RawUrl);
        }
        
    }
}
