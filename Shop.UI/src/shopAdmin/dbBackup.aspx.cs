using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml.Linq;

using Shop.Model;
using Shop.BLL;
using Common.Utility;
using System.IO;

namespace Shop.UI.shopAdmin
{
    public partial class dbBackup : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // "#" is not a date specifier, so it is copied as it is; the default name is "#"
                // followed by the six digits of yyMMdd.
                this.tbFileName.Text = DateTime.Now.ToString("#yyMMdd");
            }
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Permission ID for this page, set before Load just as on the other admin pages.
            adminPowerID = "p9";
        }

        protected void lbtnBackUp_Click(object sender, EventArgs e)
        {
            createSql();
            ZipClass zip = new ZipClass();
            string pwd = string.Empty;
            string pwd2 = string.Empty;
            string fileName = this.tbFileName.Text.Trim();
            pwd = this.tbPwd.Text.Trim();
            pwd2 = this.tbPwd2.Text.Trim();
            // On a mismatch it returns without redirecting, so the alert script in litScript is
            // rendered on this response.
            if (pwd != pwd2)
            {
                litScript.Text = "<script>alert('确认压缩密码和压缩密码不一致');</script>";
                return;
            }
            try
            {
                // An empty password selects the overload without a password.
                if (pwd.IsNullOrEmpty())
                {
                    zip.ZipDerctory(Server.MapPath("./sjkbackup/temp/"), Server.MapPath("./sjkbackup/" + fileName + @".zip.cs"));
                }
                else
                {
                    zip.ZipDerctory(Server.MapPath("./sjkbackup/temp/"), Server.MapPath("./sjkbackup/" + fileName + @".zip.cs"), pwd);
                }
                writeMessage("\u5907\u4efd\u6570\u636e\u5e93\u6210\u529f");
                writeLog("\u5907\u4efd\u6570\u636e\u5e93\u6210\u529f\uff01");
            }
            catch
            {
                writeMessage("\u5907\u4efd\u6570\u636e\u5e93\u5931\u8d25");
                writeLog("\u5907\u4efd\u6570\u636e\u5e93\u5931\u8d25\uff01");
            }
            finally
            {
                // Runs after success or failure and deletes only the top-level files; any
                // subfolders under temp stay.
                DirectoryInfo dir = new DirectoryInfo(Server.MapPath("./sjkbackup/temp/"));
                FileInfo[] files = dir.GetFiles();
                if (files != null && files.Length > 0)
                {
                    foreach (FileInfo file in files)
                    {
                        File.Delete(file.FullName);
                    }
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Creates the temp folder if it is missing, then writes each listed table's rows to
        /// &lt;table&gt;.sql, replacing any older file, in UTF-16 (Encoding.Unicode).
        /// </summary>
        private void createSql()
        {
            SiteBaseInfoBLL bll = new SiteBaseInfoBLL();
            DataTable dt = new DataTable();
            string selectSql = string.Empty;
            string fileName = string.Empty;
            string tabName = string.Empty;
            string path = string.Empty;
            path = @"./sjkbackup/temp/";
            path = Server.MapPath(path);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            XElement xmlObj = XElement.Load(Server.MapPath("systemXml/TableName.xml"));
            string strValue = string.Empty;

            // Takes the "text" attribute of every "name" element at any depth; a name element
            // without that attribute makes .Value throw.
            var query = from x in xmlObj.Descendants("name")
                        select new { name = x.Attribute("text").Value };


            foreach (var obj in query)
            {

                // Blank names are skipped, so no file is created for them.
                if (obj.name.Trim() == "")
                {
                    continue;
                }
                dt.Clear();
                tabName = obj.name.Trim();
                fileName = path + tabName + ".sql";
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.Unicode);

                selectSql = "select * from " + tabName;
                dt = bll.FillDataTable(selectSql);
                foreach (DataRow dr in dt.Rows)
                {
                    StringBuilder sb = new StringBuilder();
                    string strColumnNames = string.Empty;
                    string strColumnValues = string.Empty;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        strColumnNames += dc.ColumnName + ",";
                        // Int32, Single, Double, Boolean and Decimal columns are written without
                        // quotes. True becomes 1 and False becomes 0, and DBNull, whose ToString
                        // is "", becomes NULL. A row of (5, true, null) gives "5,1,NULL".
                        if (dc.DataType == typeof(Int32) || dc.DataType == typeof(Single) || dc.DataType == typeof(Double) || dc.DataType == typeof(Boolean) || dc.DataType == typeof(Decimal))
                        {
                            switch (dr[dc.ColumnName].ToString())
                            {
                                case "True":
                                    strColumnValues += "1,";
                                    break;
                                case "False":
                                    strColumnValues += "0,";
                                    break;
                                case "":
                                    strColumnValues += "NULL,";
                                    break;
                                default:
                                    strColumnValues += dr[dc.ColumnName] + ",";
                                    break;
                            }
                        }
                        else
                        {
                            // All other types, including dates and Int64, are quoted with single
                            // quotes doubled, so O'Brien becomes 'O''Brien'; DBNull here becomes
                            // '' rather than NULL.
                            strValue = dr[dc.ColumnName].ToString();
                            strValue = strValue.Replace("'", "''");
                            strColumnValues = strColumnValues + "'" + strValue + "',";
                        }
                    }
                    // Removes the trailing comma left by the loop above.
                    strColumnNames = strColumnNames.Trim(',');
                    strColumnValues = strColumnValues.Trim(',');
                    sb.Append("insert into " + tabName + dt.TableName + " (");
                    sb.Append(strColumnNames);
                    sb.Append(") values(" + strColumnValues + ");");


                    sw.WriteLine(sb.ToString());

                }
                // Closes each table's file before the next table starts.
                sw.Close();

            }

        }
    }
}
