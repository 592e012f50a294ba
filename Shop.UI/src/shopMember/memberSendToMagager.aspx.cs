/*
 * Member page for sending a message to the shop manager. Both buttons build a SiteMessage from the
 * session memberID and the form, store it, put a one-shot HTML notice in Session["sendMsgInfo"]
 * and redirect to the same URL. The next GET load shows that notice once and then removes it.
 * Draft stores status 0; Send stores status 1 and, when hiddenID holds a message id, also sets
 * that message to status 3 in the same transaction.
 */
using System;
using System.Collections.Generic;
using Shop.Model;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI.shopMember
{
    public partial class memberSendToMagager : memberBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Removing the key after reading it keeps the notice from showing again on later
                // loads.
                if (Session["sendMsgInfo"] != null)
                {
                    string msg = Session["sendMsgInfo"].ToString().Trim();
                    Session.Remove("sendMsgInfo");
                    litScript.Text = msg;
                }
                initMessage();
            }
        }

        #region InitPage
        private void initMessage()
        {
            // A missing msg parameter gives an empty body; the value is HTML-decoded before it
            // goes into the text box.
            string msg = Request.QueryString["msg"] ?? "";
            msg = Server.HtmlDecode(msg);
            tbContent.Text = msg;
        }
        #endregion

        #region 保存草稿
        protected void lbtnDraft_Click(object sender, EventArgs e)
        {
            SiteMessage modelMessage = new SiteMessage();
            SiteMessageBLL bllMessage = new SiteMessageBLL();
            string strSender = string.Empty;
            string strReceiver = string.Empty;
            string subject = string.Empty;
            string content = string.Empty;

            // A missing session memberID gives an empty sender instead of an exception.
            strSender = (Session["memberID"] ?? "").ToString();
            strReceiver = "manager";
            content = tbContent.Text.Trim();
            subject = tbTitle.Text.Trim();

            // A sender whose ID is manager would be writing to itself; Response.Redirect ends the
            // request here, so nothing is inserted.
            if (strSender.Equals(strReceiver))
            {
                Session["sendMsgInfo"] = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>receiver not found.</div>";
                Response.Redirect(Request.RawUrl);
            }

            modelMessage.Sender = strSender;
            modelMessage.Receiver = strReceiver;
            modelMessage.MessageSubject = subject;
            modelMessage.MessageContent= content;
            modelMessage.PostDate = DateTime.Now;
            modelMessage.MessageStatus = 0;  //草稿

            // Only a return value of 1 from Insert counts as success.
            if (1 == bllMessage.Insert(modelMessage))
            {
                Session["sendMsgInfo"] = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>success!</div>";
            }
            else
            {
                Session["sendMsgInfo"] = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>fail!</div>";
            }

            Response.Redirect(Request.RawUrl);
        }
        #endregion

        #region 发送
        protected void lbtnSend_Click(object sender, EventArgs e)
        {
            SiteMessage modelMessage = new SiteMessage();
            SiteMessageBLL bllMessage = new SiteMessageBLL();
            string strSender = string.Empty;
            string strReceiver = string.Empty;
            string subject = string.Empty;
            string content = string.Empty;
            string hidID = string.Empty;

            strSender = (Session["memberID"] ?? "").ToString();
            // The receiver box only feeds the self-send check; the stored receiver is always
            // manager.
            strReceiver = tbReceiver.Text.Trim();
            content = tbContent.Text.Trim();
            subject = tbTitle.Text.Trim();
            hidID = hiddenID.Value;

            if (strSender.Equals(strReceiver))
            {
                Session["sendMsgInfo"] = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>receiver not found.</div>";
                Response.Redirect(Request.RawUrl);
            }

            modelMessage.Sender = strSender;
            modelMessage.Receiver = "manager";
            modelMessage.MessageSubject = subject;
            modelMessage.MessageContent = content;
            modelMessage.PostDate = DateTime.Now;
            modelMessage.MessageStatus = 1;  //发送

            bool isSuccess = false;

            // A non-empty hidden ID means this message replies to an existing one.
            if (hidID!="")
            {
                string strText = string.Empty;
                TransactionManager tranMgr = new TransactionManager();
                try
                {
                    // The parsed number, not the raw field, goes into the SQL, and long.Parse runs
                    // inside the try, so a non-numeric ID is reported as a failure. Status 3 marks
                    // the original message, and the update and the insert commit together.
                    strText = "update  shop_siteMessage set messageStatus=3 where GUIDCode=" + long.Parse(hidID);//回复
                    tranMgr.BeginTransaction();
                    bllMessage.ExecuteNonQuery(tranMgr, strText);
                    bllMessage.Insert(tranMgr, modelMessage);
                    tranMgr.Commit();
                    Session["sendMsgInfo"] = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>success!</div>";
                    isSuccess = true;
                }
                catch
                {
                    Session["sendMsgInfo"] = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>fail!</div>";
                    isSuccess = false;
                }
            }
            else
            {

                try
                {
                    // Without a reply ID the message is inserted on its own, outside any
                    // transaction, and any exception is reported as a failure.
                    bllMessage.Insert(modelMessage);
                    Session["sendMsgInfo"] = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>success!</div>";
                    isSuccess = true;
                }
                catch
                {
                    Session["sendMsgInfo"] = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>fail!</div>";
                    isSuccess = false;
                }
            }

            if (isSuccess)
            {
                // These Application keys are the ones smsSet stores after the SMS settings are
                // saved.
                string managerMobi = Application["managerMobil"].ToString();
                if ((bool)Application["newMessageSms"])
                {
                    if (managerMobi != "")
                    {
                    }
                }
            }

            // The redirect runs whatever the outcome, so the next GET load shows the notice.
            Response.Redirect(Request.RawUrl);
        }
        #endregion
    }
}
