/*
 * Sends HTML email over SMTP using settings held in static properties, which setSmtp fills and
 * every send method reads. Each of the four send methods builds the same UTF-8 message from
 * semicolon-separated To and CC lists, a subject, a body and a priority. They differ in two ways:
 * the static pair authenticates with UserID and Pwd while the instance pair assigns no
 * credentials, and one of each pair sends synchronously while the other only starts an
 * asynchronous send. Because the settings are static, one setSmtp call affects all later sends in
 * the application domain.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Net;
using Common.Utility;

namespace Shop.UI
{
    /// <summary>
    /// The instance methods keep no state of their own and read the static settings, so any new
    /// Mail() behaves the same as any other.
    /// </summary>
    public class Mail
    {
        /// <summary>
        /// SMTP server for email hosting
        /// </summary>
        public static string ServerMail
        {
            get;
            set;
        }

        /// <summary>
        /// SMTP user for email hosting
        /// </summary>
        public static string UserID
        {
            get;
            set;
        }

        /// <summary>
        /// SMTP account for email sending
        /// </summary>
        public static string Pwd
        {
            get;
            set;
        }

        /// <summary>
        /// Smtp port
        /// </summary>
        public static int Port
        {
            get;
            set;
        }

        /// <summary>
        /// Account for site sending email
        /// </summary>
        public static string SendMail { get; set; }

        /// <summary>
        /// User name for email sending
        /// </summary>
        public static string SendUserName { get; set; }

        /// <summary>
        /// 设置SMTP服务器
        /// </summary>
        /// <param name="strServer">SMTP服务器地址</param>
        /// <param name="strUserID">邮箱用户名</param>
        /// <param name="strPwd">邮箱密码</param>
        public static void setSmtp(string strServer, int port, string strUserName, string strFromMail, string strUserID, string strPwd)
        {
            // setSmtp must run before any send. Until then SendMail is null, which makes the
            // MailAddress constructor throw, and Port is 0, which SmtpClient.Port rejects with
            // ArgumentOutOfRangeException. Mind the argument order: strUserName becomes the sender
            // display name, strFromMail the sender address and strUserID the login.
            ServerMail = strServer;
            Port = port;
            SendMail = strFromMail;
            Pwd = strPwd;
            SendUserName = strUserName;
            UserID = strUserID;

        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="strToEmails"></param>
        /// <param name="strSubject"></param>
        /// <param name="strEmailContent"></param>
        /// <param name="iPriority">邮件优先级，0普通，1低，2高</param>
        /// <returns></returns>
        public static bool SendToEmail(string strToEmails, string strCCEmails, string strSubject, string strEmailContent, int iPriority)
        {
            // Returns true or throws: a failed Send is rethrown, so false is never returned.
            bool blnResult = false;
            MailMessage mailMessage = new MailMessage();

            //收信人
            foreach (string item in strToEmails.Split(';'))
                mailMessage.To.Add(item);

            //抄送人
            if (!strCCEmails.IsNullOrEmpty())
            {
                foreach (string item in strCCEmails.Split(';'))
                    mailMessage.CC.Add(item);
            }

            //Send From
            mailMessage.From = new System.Net.Mail.MailAddress(SendMail, SendUserName, System.Text.Encoding.UTF8);

            //邮件标题
            mailMessage.Subject = strSubject;
            mailMessage.SubjectEncoding = System.Text.Encoding.UTF8;

            //邮件内容
            mailMessage.Body = strEmailContent;
            mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
            mailMessage.IsBodyHtml = true;
            // The integer maps straight onto MailPriority, where Normal is 0, Low 1 and High 2;
            // other values pass the cast unchecked.
            mailMessage.Priority = (MailPriority)iPriority;
            // The parameterless constructor reads defaults from the application's system.net
            // mailSettings configuration; the Credentials, Port and Host set next replace those
            // values.
            SmtpClient client = new SmtpClient();
            client.Credentials = new NetworkCredential(UserID, Pwd);
            client.Port = Port;
            client.Host = ServerMail;
            try
            {
                // Send blocks until the SMTP server accepts the message or the attempt fails.
                client.Send(mailMessage);
                blnResult = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return blnResult;
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="strToEmails"></param>
        /// <param name="strSubject"></param>
        /// <param name="strEmailContent"></param>
        /// <param name="iPriority">邮件优先级，0普通，1低，2高</param>
        /// <returns></returns>
        public static bool SendToAsyncEmail(string strToEmails, string strCCEmails, string strSubject, string strEmailContent, int iPriority)
        {
            bool blnResult = false;
            MailMessage mailMessage = new MailMessage();

            //收信人
            foreach (string item in strToEmails.Split(';'))
                mailMessage.To.Add(item);

            //抄送人
            if (!strCCEmails.IsNullOrEmpty())
            {
                foreach (string item in strCCEmails.Split(';'))
                    mailMessage.CC.Add(item);
            }

            //Send From
            mailMessage.From = new System.Net.Mail.MailAddress(SendMail, SendUserName, System.Text.Encoding.UTF8);

            //邮件标题
            mailMessage.Subject = strSubject;
            mailMessage.SubjectEncoding = System.Text.Encoding.UTF8;

            //邮件内容
            mailMessage.Body = strEmailContent;
            mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
            mailMessage.IsBodyHtml = true;
            mailMessage.Priority = (MailPriority)iPriority;
            SmtpClient client = new SmtpClient();
            client.Credentials = new NetworkCredential(UserID, Pwd);
            client.Port = Port;
            client.Host = ServerMail;
            // SendAsync hands this object back as UserState in the client's SendCompleted event,
            // so a completion handler can tell which message finished.
            object userState = mailMessage;
            try
            {
                // SendAsync returns once sending has started, so true means started, not
                // delivered. Failures during delivery surface only through SendCompleted and never
                // reach this catch.
                client.SendAsync(mailMessage, userState);
                blnResult = true;
            }
            catch
            {
                // Only errors thrown while starting the send become false.
                blnResult = false;
            }
            return blnResult;
        }

        /// <summary>
        /// 发送邮件 使用本地服务器
        /// </summary>
        /// <param name="strToEmails"></param>
        /// <param name="strSubject"></param>
        /// <param name="strEmailContent"></param>
        /// <param name="iPriority">邮件优先级，0普通，1低，2高</param>
        /// <returns></returns>
        public bool SendMailLocalhost(string strToEmails, string strCCEmails, string strSubject, string strEmailContent, int iPriority)
        {
            // Unlike SendToEmail, this method assigns no Credentials, so any authentication comes
            // only from the mailSettings configuration that the SmtpClient constructor reads.
            bool blnResult = false;
            MailMessage mailMessage = new MailMessage();

            //收信人
            foreach (string item in strToEmails.Split(';'))
                mailMessage.To.Add(item);

            //抄送人
            if (!strCCEmails.IsNullOrEmpty())
            {
                foreach (string item in strCCEmails.Split(';'))
                    mailMessage.CC.Add(item);
            }

            //Send From
            mailMessage.From = new System.Net.Mail.MailAddress(SendMail, SendUserName, System.Text.Encoding.UTF8);

            //邮件标题
            mailMessage.Subject = strSubject;
            mailMessage.SubjectEncoding = System.Text.Encoding.UTF8;

            //邮件内容
            mailMessage.Body = strEmailContent;
            mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
            mailMessage.IsBodyHtml = true;
            mailMessage.Priority = (MailPriority)iPriority;
            SmtpClient client = new SmtpClient();
            client.Host = ServerMail;
            client.Port = Port;
            try
            {
                client.Send(mailMessage);
                blnResult = true;
            }
            catch
            {
                // Any send failure is swallowed and reported as false, so the caller gets no
                // exception detail.
                blnResult = false;
            }
            return blnResult;
        }

        /// <summary>
        /// 发送邮件 使用本地服务器
        /// </summary>
        /// <param name="strToEmails"></param>
        /// <param name="strSubject"></param>
        /// <param name="strEmailContent"></param>
        /// <param name="iPriority">邮件优先级，0普通，1低，2高</param>
        /// <returns></returns>
        public bool SendMailAsyncLocalhost(string strToEmails, string strCCEmails, string strSubject, string strEmailContent, int iPriority)
        {
            // Combines both differences: no credentials, as in SendMailLocalhost, and an
            // asynchronous start, as in SendToAsyncEmail.
            bool blnResult = false;
            MailMessage mailMessage = new MailMessage();

            //收信人
            foreach (string item in strToEmails.Split(';'))
                mailMessage.To.Add(item);

            //抄送人
            if (!strCCEmails.IsNullOrEmpty())
            {
                foreach (string item in strCCEmails.Split(';'))
                    mailMessage.CC.Add(item);
            }

            //Send From
            mailMessage.From = new System.Net.Mail.MailAddress(SendMail, SendUserName, System.Text.Encoding.UTF8);

            //邮件标题
            mailMessage.Subject = strSubject;
            mailMessage.SubjectEncoding = System.Text.Encoding.UTF8;

            //邮件内容
            mailMessage.Body = strEmailContent;
            mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
            mailMessage.IsBodyHtml = true;
            mailMessage.Priority = (MailPriority)iPriority;
            SmtpClient client = new SmtpClient();
            client.Host = ServerMail;
            client.Port = Port;
            object userState = mailMessage;
            try
            {
                // As in SendToAsyncEmail, true only means the send was started.
                client.SendAsync(mailMessage, userState);
                blnResult = true;
            }
            catch
            {
                blnResult = false;
            }
            return blnResult;
        }
    }
}
