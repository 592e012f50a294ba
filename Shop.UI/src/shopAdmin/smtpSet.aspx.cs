/*
 * Admin page for the stored SMTP settings, requiring admin power p8 set in OnPreInit. On first
 * load it copies the settings row into the form when exactly one row exists. On save it replaces
 * the table's contents with one new row inside a transaction, passes the values to Mail.setSmtp,
 * and writes a message and a log entry. It then redirects to its own URL so the page reloads with
 * the stored values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Common.Utility;
using Shop.Model;
using Shop.BLL;
using System.Collections.Generic;

namespace Shop.UI.shopAdmin
{
    //smtp设置类
    public class smtpSet : adminPageBase 
    {
        protected HtmlForm form1;
        protected RadioButtonList rbtnConfig;
        protected TextBox tbEmail;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox tbUser;
        protected TextBox tbServer;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected TextBox tbPort;
        protected TextBox tbSmtpUser;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected TextBox tbSmtpPwd;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected LinkButton lbtnSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //填充表格内容
                InitPage();
            }

            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // The required power code is assigned after base.OnPreInit has run.
            adminPowerID = "p8";
        }

        #region 方法-初始化页面
        private void InitPage()
        {
            SmtpSetBLL bllObj = new SmtpSetBLL();
            List<SmtpSet> list = new List<SmtpSet>();
            bllObj.GetAll(list);
            // Only a single stored row fills the form; with zero or several rows the fields stay
            // empty.
            if (list.Count == 1)
            {
                tbPort.Text = list[0].SmptPort.Trim();
                rbtnConfig.SelectedValue = list[0].SendType.Trim();
                tbEmail.Text = list[0].YourEmail.Trim();
                tbServer.Text = list[0].SmptServer.Trim();
                tbSmtpUser.Text = list[0].SmptUser.Trim();
                tbSmtpPwd.Text = list[0].SmptPwd.Trim();            
                tbUser.Text = list[0].YourName.Trim();
            }
        }
        #endregion

        #region 按钮-保存--事件代码
        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            SmtpSet smtpObj = new SmtpSet();
            SmtpSetBLL smtpBLLObj = new SmtpSetBLL();
            TransactionManager tran = new TransactionManager();

            smtpObj.SmptPort = tbPort.Text.Trim();
            smtpObj.SendType = rbtnConfig.SelectedValue.Trim();
            smtpObj.YourEmail = tbEmail.Text.Trim();
            smtpObj.YourName = tbUser.Text.Trim();
            smtpObj.SmptPwd = tbSmtpPwd.Text.Trim();
            smtpObj.SmptServer = tbServer.Text.Trim();
            smtpObj.SmptUser = tbSmtpUser.Text.Trim();

            try
            {            
                tran.BeginTransaction();

                //清空数据
                smtpBLLObj.ExecuteNonQuery(tran, "truncate table shop_smtpSet");

                //写入shop_smtpSet表
                smtpBLLObj.Insert(tran, smtpObj);
                tran.Commit();

                // The port text is converted with the ToInt extension before being passed on.
                Mail.setSmtp(smtpObj.SmptServer, smtpObj.SmptPort.ToInt(), smtpObj.YourName
                    , smtpObj.YourEmail, smtpObj.SmptUser, smtpObj.SmptPwd);

                writeMessage("保存成功");
                writeLog("保存SMTP设置成功");
            }
            catch
            {
                tran.Rollback();
                writeMessage("保存失败");
                writeLog("保存SMTP设置失败");
            }

            // Redirecting to the same URL turns the postback into a fresh GET, so Page_Load
            // refills the form from the database.
            Response.Redirect(Request.RawUrl);
        }
        #endregion
    }
}
