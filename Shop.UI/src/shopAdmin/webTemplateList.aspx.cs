/*
 * Lists the site templates and lets an admin with power p5 make one of them current. The flag is
 * switched in a single transaction, the Application values are refreshed, and the home page is
 * republished. Each outcome is kept with writeMessage and shown after a redirect back to the same
 * URL.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// 模板列表：列出 shop_siteTemplates 中的模板及其编辑页面，把选中的模板设为网站当前模板并重新发布首页
    /// </summary>
    public partial class webTemplateList : adminPageBase
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initTemplate();
            }
            showMessageBox();
        }

        private void initTemplate()
        {
            repTemplate.DataSource = new SiteTemplatesBLL().GetDataTable("", "templateName asc");
            repTemplate.DataBind();
        }

        //设为当前模板
        protected void lbtnCurrent_Click(object sender, EventArgs e)
        {
            // The button's CommandName carries the template name. Looking the name up first
            // rejects one that is no longer in the table.
            string strTemplate = ((LinkButton)sender).CommandName.Trim();
            SiteTemplatesBLL bll = new SiteTemplatesBLL();
            SiteTemplates template = new SiteTemplates();
            bll.Find(template, "templateName=@templateName", new SqlParameter("@templateName", strTemplate));
            if (template.TemplateName.IsNullOrEmpty())
            {
                writeMessage("模板不存在！");
                Response.Redirect(Request.RawUrl);
                return;
            }
            TransactionManager tran = new TransactionManager();
            try
            {
                tran.BeginTransaction();
                // Both updates run inside one transaction. On success only the chosen template is
                // flagged; on failure, Rollback keeps the previous flags.
                bll.ExecuteNonQuery(tran, "update shop_siteTemplates set isCurrent=0");
                bll.ExecuteNonQuery(tran, "update shop_siteTemplates set isCurrent=1 where templateName=@templateName", new SqlParameter("@templateName", template.TemplateName));
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                writeMessage("设置失败！");
                Response.Redirect(Request.RawUrl);
                return;
            }
            // Application is shared by all requests, so other pages pick up the new template and
            // theme without reading the table again.
            Application["template"] = template.TemplateName;
            Application["appTheme"] = template.AppTheme;
            // The home page is republished because its static file is rendered from the current
            // template.
            createHTML.createIndexHTML();
            writeMessage("已设为当前模板，首页已重新发布！");
            writeLog("设置当前模板" + template.TemplateName + "成功");
            Response.Redirect(Request.RawUrl);
        }
    }
}
