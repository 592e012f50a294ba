/*
 * Runs the final install step. On first view it accepts only a referrer of step6 or step7. It then
 * writes the connection string held in Session["con"] into web.config's connStr entry and
 * redirects to itself with write=1. That second request skips the config write and calls
 * createHTML.createAll. Errors are shown in lblErr.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using Shop.UI.shopAdmin;

namespace Shop.UI.install
{
    public partial class step7 : System.Web.UI.Page
    {

        #region 变量
        string strCon = string.Empty;
        #endregion

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // Redirect with false does not end the response, so each return is what stops
                    // the rest of Page_Load from running.
                    if (Request.UrlReferrer == null)
                    {
                        Response.Redirect("index.aspx", false);
                        return;
                    }
                    else
                    {
                        string strCheckPage = Request.UrlReferrer.AbsolutePath;
                        if (!strCheckPage.Contains("install/step6.aspx") && !strCheckPage.Contains("install/step7.aspx"))
                        {
                            Response.Redirect("index.aspx", false);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    lblErr.Text = "错误：" + ex.Message;
                }
            }

            // write=1 comes from the redirect in SetServerName, so createAll runs after web.config
            // has been saved.
            if ("1" == (Request.QueryString["write"] ?? "0"))
            {
                try
                {
                    createHTML.createAll();
                }
                catch (Exception ex)
                {
                    lblErr.Text = "错误：" + ex.Message;
                }
            }
            else
            {
                strCon = Convert.ToString(Session["con"]);
                // Without a connection string from the earlier steps, nothing is written and the
                // page just renders.
                if (string.IsNullOrEmpty(strCon))
                {
                    return;
                }
                SetServerName();
            }
        }
        #endregion

        #region SetServerName() 修改connectingString
        private void SetServerName()
        {
            try
            {
                XmlDocument xml_doc = new XmlDocument();
                xml_doc.Load(Server.MapPath("~/web.config"));
                XmlNode xml_node = xml_doc.SelectSingleNode("//connectionStrings");
                // A path starting with // searches the whole document, not only the
                // connectionStrings node.
                XmlElement xml_ele = (XmlElement)xml_node.SelectSingleNode("//add[@name='connStr']");
                if (xml_ele != null)
                {
                    xml_ele.SetAttribute("connectionString", strCon);
                }
                else
                {
                    XmlElement xml_new = xml_doc.CreateElement("add");
                    xml_new.SetAttribute("name", "connStr");
                    xml_new.SetAttribute("connectionString", strCon);
                    xml_new.SetAttribute("providerName", "System.Data.SqlClient");
                    xml_node.AppendChild(xml_new);
                }
                // Saving web.config makes ASP.NET restart the application.
                xml_doc.Save(Server.MapPath("~/web.config"));

                Response.Redirect("step7.aspx?write=1", false);
            }
            catch (Exception ex)
            {
                // A missing connectionStrings node or a denied write both land here, and disabling
                // btnNext stops the wizard from going on.
                lblErr.Text = "错误：" + ex.Message + "<br/>错误可能是：修改web.config被拒绝，解决方法：一、修改web.config的访问权限；二、手动修改web.config文件的数据库配置。";
                btnNext.Enabled = false;
            }
        }
        #endregion

        protected void btnNext_Click(object sender, EventArgs e)
        {
            // Redirect without false ends the current response at once.
            Response.Redirect("~/shopAdmin/index.aspx");
        }
    }
}
