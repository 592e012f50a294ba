/*
 * Admin page for SMS account settings and notification switches. On first load initPage copies the
 * stored row into the form. Save validates with checkData, replaces the whole shop_smsSet table
 * with one new row inside a single transaction, and after commit copies the switches and the
 * manager mobile into Application state, where the member message page reads them. Read shows the
 * balance returned by smsPost.getBalance.
 */
using System;
using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class smsSet : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
            }
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p8";
        }

        #region initPage
        /// <summary>
        /// Reads the row matched by GUIDCode=1; when no row is found or its SMSUserID is empty, the
        /// form keeps its blank and unchecked defaults.
        /// </summary>
        private void initPage()
        {
            string SMSUserID = string.Empty;
            string SMSPwd = string.Empty;
            string managerMobi = string.Empty;
            bool orderNotify = false;
            bool memberNotify = false;
            bool messageNotify = false;
            bool payNotify = false;

            SmsSetBLL bllSms = new SmsSetBLL();
            SmsSet modelSms = new SmsSet();
            bllSms.Find(modelSms, "GUIDCode=1");
            if (!modelSms.SMSUserID.IsNullOrEmpty())
            {
                SMSUserID = modelSms.SMSUserID.Trim();
                SMSPwd = modelSms.SMSPwd.Trim();
                managerMobi = modelSms.ManagerMobi.Trim();
                orderNotify = modelSms.OrderNotify;
                memberNotify = modelSms.MemberNotify;
                messageNotify = modelSms.MessageNotify;
                payNotify = modelSms.PayNotify;

                tbSMSUserID.Text = SMSUserID;
                tbSMSPwd.Text = SMSPwd;
                tbManagerMobi.Text = managerMobi;
                chbOrderNotify.Checked = orderNotify;
                chbMemberNotify.Checked = memberNotify;
                chbMessageNotify.Checked = messageNotify;
                chbPayNotify.Checked = payNotify;
            }
        }
        #endregion

        #region 保存
        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            string SMSUserID = string.Empty;
            string SMSPwd = string.Empty;
            string managerMobi = string.Empty;
            bool orderNotify = false;
            bool memberNotify =false;
            bool messageNotify = false;
            bool payNotify = false;

            // On failed validation the method returns without redirecting, so the postback
            // re-renders with checkData's error labels visible.
            if (!checkData())
            {
                return;
            }

            // Values are trimmed the same way checkData trimmed them, so what is stored is exactly
            // what was validated.
            SMSUserID = tbSMSUserID.Text.Trim();
            SMSPwd = tbSMSPwd.Text.Trim();
            managerMobi = tbManagerMobi.Text.Trim();
            orderNotify = chbOrderNotify.Checked;
            memberNotify = chbMemberNotify.Checked;
            messageNotify = chbMessageNotify.Checked;
            payNotify = chbPayNotify.Checked;

            SmsSet modelSms=new SmsSet();
            modelSms.SMSUserID=SMSUserID;
            modelSms.SMSPwd=SMSPwd;
            modelSms.ManagerMobi=managerMobi;
            modelSms.OrderNotify=orderNotify;
            modelSms.MemberNotify=memberNotify;
            modelSms.MessageNotify=messageNotify;
            modelSms.PayNotify=payNotify;

            // Truncating before the insert, in the same transaction, keeps the table at one
            // settings row; if the insert fails, the rollback restores the old row.
            string strText = "truncate table shop_smsSet";
            SmsSetBLL bllSms = new SmsSetBLL();
            TransactionManager tranMgr=new TransactionManager();
            try
            {
                tranMgr.BeginTransaction();
                bllSms.ExecuteNonQuery(tranMgr,strText);
                bllSms.Insert(tranMgr, modelSms);
                tranMgr.Commit();
                writeMessage("保存成功");
                writeLog("保存SMS设置成功");
                // Application state changes only after Commit succeeds, so the cached switches and
                // mobile match what was stored.
                Application["newOrderSms"] = modelSms.OrderNotify;
                Application["newMemberSms"] = modelSms.MemberNotify;
                Application["newMessageSms"] = modelSms.MessageNotify;
                Application["newPaySms"] = modelSms.PayNotify;
                Application["managerMobil"] = modelSms.ManagerMobi.Trim();
            }
            catch
            {
                tranMgr.Rollback();
                writeMessage("保存失败");
                writeLog("保存SMS设置失败");
            }

            // The redirect runs on success and on failure, turning the postback into a fresh GET
            // that reloads the saved values through initPage.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Clears all three error labels first, then runs every check without stopping early, so
        /// each bad field gets its own message. The ID and password must be non-empty and pass
        /// IsOverlength(30); the mobile field may be empty but is limited by IsOverlength(200).
        /// </summary>
        private bool checkData()
        {
            lblSMSUserID.Text = "";
            lblSMSPwd.Text = "";
            lblManagerMobi.Text = "";
            bool bResult = true;

            string SMSUserID = tbSMSUserID.Text.Trim();
            string SMSPwd = tbSMSPwd.Text.Trim();
            string managerMobi = tbManagerMobi.Text.Trim();

            if (SMSUserID.IsNullOrEmpty())
            {
                lblSMSUserID.Text = "*不能空";
                bResult = false;
            }
            if (SMSUserID.IsOverlength(30))
            {
                lblSMSUserID.Text = "*超长了";
                bResult = false;
            }

            if (SMSPwd.IsNullOrEmpty())
            {
                lblSMSPwd.Text = "*不能空";
                bResult = false;
            }
            if (SMSPwd.IsOverlength(30))
            {
                lblSMSPwd.Text = "*超长了";
                bResult = false;
            }

            if (managerMobi.IsOverlength(200))
            {
                lblManagerMobi.Text = "*超长了";
                bResult = false;
            }

            return bResult;
        }
        #endregion

        #region
        protected void lbtnRead_Click(object sender, EventArgs e)
        {
            lblBalance.Text = smsPost.getBalance();
        }
        #endregion
    }
}
