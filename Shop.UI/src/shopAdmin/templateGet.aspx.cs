/*
 * Admin page that packages a site template for download. The user picks a template name bound from
 * SiteTemplatesBLL. The click handler copies App_Themes/<name> into a download folder, writes a
 * SQL script of that template's rows beside the folder, and copies the template's DLL from bin
 * next to it. CreateSql turns each template row of shop_siteTemplates and shop_webLayout into an
 * insert statement, so the rows can be recreated in another database.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.IO;
using Shop.BLL;
using Shop.Model;
using System.Data;

namespace Shop.UI.shopAdmin
{
    public partial class templateGet : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SiteTemplatesBLL bllSite = new SiteTemplatesBLL();
                DataTable dt = bllSite.GetDataTable();

                ddlFile.DataSource = dt;
                ddlFile.DataTextField = "templateName";
                ddlFile.DataValueField = "templateName";
                ddlFile.DataBind();
                // The placeholder sits at index 0 with value -1, and linbFile_Click rejects index
                // 0.
                ddlFile.Items.Insert(0, new ListItem("--请选择--", "-1"));

            }
        }
        protected void linbFile_Click(object sender, EventArgs e)
        {
            if (ddlFile.SelectedIndex == 0)
            {
                lblFile.Text = "*请选择模板名称";
                return;
            }
            try
            {
                string strTemplateName = ddlFile.SelectedValue.Trim();
                string root= Server.MapPath("~/");
                // Example: for template blue this folder is download/blue/blue, and the script and
                // DLL become download/blue/blue.sql and download/blue/blue.dll in its parent
                // folder.
                string downloadFilePath = root + "download/" + strTemplateName + "/" + strTemplateName;
                string templetPath = root + "App_Themes/" + strTemplateName;
                CopyFolder(templetPath, downloadFilePath);
                // File.Copy below is called without overwrite, so a DLL left by an earlier export
                // is deleted first.
                if (File.Exists(downloadFilePath + ".dll"))
                {
                    File.Delete(downloadFilePath + ".dll");
                }
                CreateSql(strTemplateName, downloadFilePath + ".sql");
                File.Copy(root + "bin/" + strTemplateName + ".dll", downloadFilePath + ".dll");
            }
            catch
            {
            }
            // Any exception in the steps above is dropped, so a partial export keeps the files
            // written so far; the page redirects either way.
            Response.Redirect(Request.RawUrl);
        }


        /// <summary>
        /// Recursively mirrors a folder: it creates the target, recurses into each subfolder, then
        /// copies each file and replaces any existing one. Exceptions are swallowed at every level,
        /// so a failure stops that folder's copy without notice and the caller carries on.
        /// </summary>
        private static void CopyFolder(string from, string to)
        {
            try
            {
                //如果目标路径不存在,则创建目标路径
                if (!Directory.Exists(to))
                {
                    Directory.CreateDirectory(to);
                }

                // 得到原文件根目录下的所有文件夹
                foreach (string fromSub in Directory.GetDirectories(from))
                {
                    CopyFolder(fromSub + "/", to + "/" + Path.GetFileName(fromSub) + "/");

                }
                string toFile;
                foreach (string fromFile in Directory.GetFiles(from))
                {
                    toFile = to + "/" + Path.GetFileName(fromFile);

                    if (File.Exists(toFile))
                    {
                        File.Delete(toFile);
                    }

                    File.Copy(fromFile, toFile, true);
                }
            }
            catch
            {
            }
        }

        private void CreateSql(string strTemplateName,string strPath)
        {
            string[] sqlArr = { "shop_siteTemplates", "shop_webLayout"};

            StringBuilder sBuilder = new StringBuilder();
            // Single quotes are doubled so the name can sit inside a quoted SQL literal.
            string strSafeName = strTemplateName.Replace("'", "''");
           
            foreach (string sql in sqlArr)
            {
                string strText = string.Empty;
                if (sql == "shop_webLayout")
                {
                    // Layout rows are ordered by page, position and index, so the script inserts
                    // them in a stable order.
                    strText = "select * from [" + sql + "] where templateName='" + strSafeName + "' order by webName asc,modulePosition asc,orderIndex asc";
                }
                else
                {
                    strText = "select * from [" + sql + "] where templateName='" + strSafeName + "'";
                }
                DataTable dt = (new AdminBLL()).FillDataTable(strText);

                string sqlVal= string.Empty;
                foreach (DataRow dr in dt.Rows)
                {
                    string sqlKey = string.Empty;
                    string sqlValue = string.Empty;
                    foreach (DataColumn col in dt.Columns)
                    {
                        // GUIDCode is left out of both the column list and the value list, so the
                        // target database supplies it.
                        if (col.ColumnName == "GUIDCode")
                        {
                            continue;
                        }
                        sqlKey += col.ColumnName + ",";
                        // Numeric and bool columns go in unquoted. Bools arrive as True or False
                        // from ToString and become 1 and 0, and database nulls become null.
                        if (col.DataType == typeof(int) || col.DataType == typeof(float) || col.DataType == typeof(double) || col.DataType == typeof(bool) || col.DataType == typeof(decimal))
                        {
                            switch (dr[col.ColumnName].ToString())
                            {
                                case "True":
                                    sqlValue += "1,";
                                    break;
                                case "False":
                                    sqlValue += "0,";
                                    break;
                                default:
                                    sqlValue += (dr.IsNull(col.ColumnName) ? "null" : dr[col.ColumnName].ToString()) + ",";
                                    break;

                            }

                        }
                        else if (col.DataType == typeof(Byte[]))
                        {
                            Byte[] bArr = dr[col.ColumnName] as Byte[];
                            string s = "0x" + BitConverter.ToString(bArr).Replace("-", "");
                            sqlValue += "'" + s + "',";
                        }
                        else
                        {
                            // Other columns are quoted, with single quotes doubled; a database
                            // null gives an empty string here, so it is written as ''.
                            sqlVal = dr[col.ColumnName].ToString();
                            sqlVal = sqlVal.Replace("'","''");
                            sqlValue += "'" + sqlVal + "',";
                        }
                       
                    }

                    // Each field added a trailing comma, which Trim strips. Example: a row with
                    // text a'b, int 5 and bool true yields values('a''b',5,1).
                    sqlKey = sqlKey.Trim(',');
                    sqlValue = sqlValue.Trim(',');

                    sBuilder.Append("insert into " + sql+" (");
                    sBuilder.Append(sqlKey);
                    sBuilder.Append(") values(" + sqlValue + ")"); 


                    sBuilder.AppendLine("");
                    // Each insert is followed by a go line, the batch separator that SQL Server
                    // tools understand.
                    sBuilder.AppendLine("go");
                }
            }
            // The script overwrites any existing file and is written as UTF-16.
            StreamWriter sw2 = new StreamWriter(strPath, false, System.Text.Encoding.Unicode);
            sw2.Write(sBuilder.ToString());
            sw2.Flush();
            sw2.Close();
        }
    }
}
