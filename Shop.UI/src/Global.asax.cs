/*
 * At startup, once web.config holds a non-empty connStr, reads the site info, current template,
 * SMS, empty-record and SMTP settings from the database into Application state and the mail
 * settings. It also records web.config's write time, so that each request can tell whether the
 * file has changed since startup. After such a change, Application_BeginRequest answers with a
 * self-refreshing 503 page and unloads the application. Application_EndRequest turns a redirect
 * issued in that window into a page that opens the target after three seconds.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI
{
    /// <summary>
    /// 网站启动：安装完成后（web.config 中已有 connStr），把页面和模板读取的站点设置装入 Application。
    /// 安装前没有 connStr，这里什么也不做，只有安装向导 install/index.aspx 可用。
    /// install/step7 写入 connStr 后网站重新启动，再次执行这里。
    /// </summary>
    public class Global : HttpApplication
    {
        /// <summary>
        /// web.config 在本次启动时的修改时间
        /// </summary>
        private static DateTime configTime;

        protected void Application_Start(object sender, EventArgs e)
        {
            // The write time is taken before the connStr check, so change detection also works
            // during installation, when step7 writes connStr into web.config.
            configTime = File.GetLastWriteTimeUtc(Path.Combine(HttpRuntime.AppDomainAppPath, "web.config"));

            ConnectionStringSettings conn = ConfigurationManager.ConnectionStrings["connStr"];
            // Returning here leaves every Application key below unset (null), which basePage
            // allows for for appTheme.
            if (conn == null || conn.ConnectionString == "")
            {
                return;
            }

            //网站基本信息
            SiteBaseInfo siteInfo = new SiteBaseInfo();
            new SiteBaseInfoBLL().Find(siteInfo, "");
            Application["siteName"] = siteInfo.WebsiteName;
            Application["siteURL"] = siteInfo.SiteURL;
            Application["logo"] = siteInfo.LogoURL;
            Application["cuTextSymbol"] = siteInfo.CurrencyText + " " + siteInfo.CurrencySymbol;
            Application["isCoupon"] = siteInfo.OpenCoupon;
            Application["isDiscount"] = siteInfo.OpenDiscount;
            Application["isMagnify"] = siteInfo.OpenMagnify;
            Application["isMessage"] = siteInfo.IsMessage;
            Application["Jxcurl"] = siteInfo.JxcUrl;
            Application["Jxcadmin"] = siteInfo.AdminID;
            Application["Jxcpwd"] = siteInfo.AdminPwd;

            //当前模板
            SiteTemplates template = new SiteTemplates();
            new SiteTemplatesBLL().Find(template, "isCurrent=1");
            Application["template"] = template.TemplateName;
            Application["appTheme"] = template.AppTheme;

            //短信设置
            SmsSet sms = new SmsSet();
            new SmsSetBLL().Find(sms, "");
            Application["newOrderSms"] = sms.OrderNotify;
            Application["newMemberSms"] = sms.MemberNotify;
            Application["newMessageSms"] = sms.MessageNotify;
            Application["newPaySms"] = sms.PayNotify;
            Application["managerMobil"] = sms.ManagerMobi;

            //空记录提示
            ErrorNullPage errorNull = new ErrorNullPage();
            new ErrorNullPageBLL().Find(errorNull, "");
            Application["NullText"] = errorNull.NullMessage;

            //邮件设置（与 shopAdmin/smtpSet 保存时相同）
            SmtpSet smtp = new SmtpSet();
            new SmtpSetBLL().Find(smtp, "");
            // ToInt falls back to 0, so a blank or non-numeric port such as "abc" reaches setSmtp
            // as 0.
            Mail.setSmtp(smtp.SmptServer, smtp.SmptPort.ToInt(), smtp.YourName, smtp.YourEmail, smtp.SmptUser, smtp.SmptPwd);
        }

        /// <summary>
        /// web.config 改动后（install/step7 写入 connStr）网站会重新启动。Mono 的 FastCGI 服务器在卸载旧的应用程序时
        /// 会丢掉正在做的请求和刚到的请求（浏览器得到空白页或一直等待），而 step7 写完 web.config 立即转到 step7.aspx?write=1。
        /// 所以 web.config 改动之后、重新启动之前，旧的应用程序不再处理请求：转向改为几秒钟后再打开新地址，
        /// 其他请求回一个“正在重新启动”的页面，几秒钟后重新打开同一地址。
        /// </summary>
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            if (configChanged())
            {
                Response.StatusCode = 503;
                Response.AppendHeader("Retry-After", "3");
                // With "3" alone the meta refresh reloads the same address after three seconds,
                // when a new application can answer it.
                writeRestarting("3");
                // CompleteRequest skips the rest of the pipeline, so the page handler never runs
                // in the old application; EndRequest still runs but sees 503, not 302.
                CompleteRequest();
                //不等文件监视发现改动：直接卸载旧的应用程序，下一个请求由新的应用程序处理
                HttpRuntime.UnloadAppDomain();
            }
        }

        protected void Application_EndRequest(object sender, EventArgs e)
        {
            // Only a redirect made after web.config changed is rewritten. This is the step7 case,
            // where one request writes the file and then redirects, so no later BeginRequest could
            // intercept it.
            if (Response.StatusCode == 302 && configChanged())
            {
                string url = Response.RedirectLocation;
                // Clear drops the redirect body and the null RedirectLocation drops the Location
                // header, so the browser gets a plain 200 page instead of following the 302 at
                // once.
                Response.Clear();
                Response.RedirectLocation = null;
                Response.StatusCode = 200;
                writeRestarting("3;url=" + url);
            }
        }

        private static bool configChanged()
        {
            return File.GetLastWriteTimeUtc(Path.Combine(HttpRuntime.AppDomainAppPath, "web.config")) != configTime;
        }

        private void writeRestarting(string strRefresh)
        {
            Response.ContentType = "text/html";
            Response.Write("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />"
                + "<meta http-equiv=\"refresh\" content=\"" + HttpUtility.HtmlAttributeEncode(strRefresh) + "\" /></head>"
                + "<body>网站正在重新启动，请稍候……</body></html>");
        }
    }
}
