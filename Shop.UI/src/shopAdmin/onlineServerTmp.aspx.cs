/*
 * Admin page for choosing the online-service template. initPage binds all templates as radio
 * buttons whose CssClass holds the template ID. lbtnSave_Click renders the chosen template into
 * the stylesheet and script under ~/kf/floatqqnew, expanding one snippet per online server. It
 * then marks that template, in a transaction, as the only one with isUse set.
 */
using Shop.BLL;
using Shop.Model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public class onlineServerTmp : adminPageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected Repeater repTmp;
        protected LinkButton lbtnSave;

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
            adminPowerID = "p1";
        }

        private void initPage()
        {
            OnlineTemplateBLL bll = new OnlineTemplateBLL();
            DataTable dtTmp = bll.GetDataTable();
            repTmp.DataSource = dtTmp;
            repTmp.DataBind();
        }
        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            string qqCssPath = Server.MapPath("~/kf/floatqqnew/qq.css");
            string qqJsPath = Server.MapPath("~/kf/floatqqnew/qq.js");
            // Passing false opens each file for overwrite, so both files are truncated as soon as
            // they are opened.
            StreamWriter qqCssWriter = new StreamWriter(qqCssPath, false);
            StreamWriter qqJsWriter = new StreamWriter(qqJsPath, false);

            string strTmpID = string.Empty;
            foreach (RepeaterItem item in repTmp.Items)
            {
                RadioButton rbtnTmp = item.FindControl("rbtnTmp") as RadioButton;
                // Only the first checked radio button is taken; with none checked, strTmpID stays
                // empty.
                if (rbtnTmp.Checked)
                {
                    strTmpID = rbtnTmp.CssClass.Trim();
                    break;
                }
            }
            TransactionManager tranMag = new TransactionManager();
            try
            {
                //执行业务
                OnlineServerBLL serverBLL = new OnlineServerBLL();
                DataTable dtServers = serverBLL.GetDataTable();
                OnlineTemplateBLL tmpBLL = new OnlineTemplateBLL();
                OnlineTemplate model = new OnlineTemplate();
                tmpBLL.Find(model, "tmpID='" + strTmpID + "'");
                string strCss = model.CssContent.Trim();
                string strTmp = model.TmpContent.Trim();
                string strReplace = model.ReplaceTmp;
                string strServers = string.Empty;
                foreach (DataRow row in dtServers.Rows)
                {
                    // Each server's code, with double quotes escaped as \", replaces the
                    // placeholder token in ReplaceTmp, and the snippets are joined with CRLF. E.g.
                    // servers A and B with the snippet "x{Jaltara}y" give "xAy\r\nxBy\r\n", which
                    // then fills the same token in the main template.
                    strServers += strReplace.Replace("{Jaltara}", row["cServerCode"].ToString().Trim().Replace("\"", "\\\"")) + "\r\n";
                }
                strTmp = strTmp.Replace("{Jaltara}", strServers);

                qqCssWriter.Write(strCss);
                qqCssWriter.Flush();
                qqCssWriter.Close();
                qqJsWriter.Write(strTmp);
                qqJsWriter.Flush();
                qqJsWriter.Close();

                // The files are already written at this point, so a rollback only undoes the isUse
                // flags. Clearing every template before setting the chosen one leaves only that
                // template marked in use once the commit succeeds.
                string strSql = "update shop_onlineTemplate set isUse=0";
                tranMag.BeginTransaction();
                tmpBLL.ExecuteNonQuery(tranMag, strSql);
                strSql = "update shop_onlineTemplate set isUse=1 where tmpID='" + strTmpID + "'";
                tmpBLL.ExecuteNonQuery(tranMag, strSql);
                tranMag.Commit();

                writeMessage("保存成功");
                writeLog("更新在线客服成功，模板ID：" + strTmpID);
            }
            catch
            {
                tranMag.Rollback();
                writeMessage("保存失败");
                writeLog("更新在线客服失败，模板ID：" + strTmpID);
            }
            Response.Redirect(Request.RawUrl);
        }
    }
}
