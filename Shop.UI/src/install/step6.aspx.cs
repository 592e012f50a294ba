/*
 * Second-to-last install step: it can load sample data and assets into the new shop. On first
 * load, Page_Load sends the visitor back to index.aspx unless the referrer is step5. On every
 * request it reads the connection string from session and the database type from the query string.
 * The Next button runs Data.sql against SQL Server or MySQL, copies the sample folders into the
 * site root, creates the static-page folders and goes on to step7. Skip goes straight to step7,
 * passing the database type along.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Text;

namespace Shop.UI.install
{
    public partial class step6 : Page
    {
        #region 数据连接字符串
        /// <summary>
        /// These fields start empty on each request because a new page instance serves every
        /// request, so Page_Load must refill them before any button handler reads them.
        /// </summary>
        string strConn = string.Empty;
        string strDbHostConn = string.Empty;
        string strDbType = string.Empty;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing referrer usually means the address was typed in directly or the
                // browser sent no Referer header; either way the installer restarts at index.aspx.
                if (Request.UrlReferrer == null)
                {
                    Response.Redirect("index.aspx");
                }
                else
                {
                    string strUrlReferrer = Request.UrlReferrer.AbsolutePath;
                    // This is a substring test on the path, so any URL ending in
                    // install/step5.aspx passes regardless of the folder above it.
                    if (!strUrlReferrer.Contains("install/step5.aspx"))
                    {
                        Response.Redirect("index.aspx");
                    }
                }
            }


            // This runs on postbacks too, which is what lets btnNext_Click and btnSkip_Click see
            // the values. A missing session entry gives an empty string rather than null.
            strConn = Convert.ToString(Session["con"]);
            strDbHostConn = Convert.ToString(Session["host"]);
            // The value must be exactly "MSSQL" or "MySql" (case-sensitive). Any other value skips
            // both scripts, but the folders are still copied.
            strDbType = Server.UrlDecode(Request.QueryString["dbtype"]);
        }

        /// <summary>
        /// 安装成功后跳转到step7.aspx界面
        /// </summary>
        protected void btnNext_Click(object sender, EventArgs e)
        {
            //执行Data.sql脚本
            try
            {
                // If this file does not exist, no SQL runs and the method goes straight on to
                // copying folders.
                string sqlFile = Server.MapPath("~/install/Experience/Data.sql");
                //执行Data.sql脚本

                #region 执行SQl文件
                if (strDbType == "MSSQL")
                {

                    using (SqlConnection conn = new SqlConnection(strConn))
                    {
                        SqlCommand myCommand = new SqlCommand();
                        myCommand.Connection = conn;
                        conn.Open();

                        if (System.IO.File.Exists(sqlFile))
                        {
                            StreamReader StrSQLReader = new StreamReader(sqlFile, Encoding.UTF8);
                            string strSQL = "";
                            //执行SQL文件
                            while (strSQL != null)
                            {
                                // Each non-blank line is sent as one command, so every statement
                                // in Data.sql must sit on a single line. A statement split across
                                // lines would be sent in fragments.
                                strSQL = StrSQLReader.ReadLine();
                                if (strSQL != null && strSQL.Trim() != "")
                                {
                                    try
                                    {
                                        myCommand.CommandText = strSQL;
                                        myCommand.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        // The first failing line stops the script and reaches the
                                        // outer catch. Lines already executed stay applied because
                                        // no transaction wraps them.
                                        throw ex;
                                    }
                                }
                            }
                            StrSQLReader.Close();
                        }
                    }
                }
                #endregion

                #region MySql体验版本需要执行试用数据脚本
                //MySql数据库环境下执行体验数据脚本
                //执行Data.sql脚本

                #region 执行SQl文件
                if (strDbType == "MySql")
                {

                    // Same line-by-line run as the SQL Server branch, using the MySQL client.
                    using (MySqlConnection conn = new MySqlConnection(strConn))
                    {
                        MySqlCommand myCommand = new MySqlCommand();
                        myCommand.Connection = conn;
                        conn.Open();

                        if (System.IO.File.Exists(sqlFile))
                        {
                            StreamReader StrSQLReader = new StreamReader(sqlFile, Encoding.UTF8);
                            string strSQL = "";
                            //执行SQL文件
                            while (strSQL != null)
                            {
                                strSQL = StrSQLReader.ReadLine();
                                if (strSQL != null && strSQL.Trim() != "")
                                {
                                    try
                                    {
                                        myCommand.CommandText = strSQL;
                                        myCommand.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }
                                }
                            }
                            StrSQLReader.Close();
                        }
                    }
                }
                #endregion

                #endregion

                #region 移动文件 对体验版本
                //移动upload文件夹
                string strSrcUpload = Server.MapPath("~/install/Experience/upload");
                string strDestUpload = Server.MapPath("~/upload");

                // Files with matching names are overwritten. Files already in the destination that
                // are not in the source are left in place.
                CopyFolder(strSrcUpload, strDestUpload);
                //移动flash文件夹

                string strSrcFlash = Server.MapPath("~/install/Experience/flash");
                string strDestFlash = Server.MapPath("~/flash");

                CopyFolder(strSrcFlash, strDestFlash);
                //移动Images文件夹

                string strSrcImages = Server.MapPath("~/install/Experience/images");
                string strDestImages = Server.MapPath("~/images");

                CopyFolder(strSrcImages, strDestImages);
                //移动App_Themes文件夹

                string strSrcAPP_Themes = Server.MapPath("~/install/Experience/App_Themes");
                string strDestAPP_Themes = Server.MapPath("~/App_Themes");

                CopyFolder(strSrcAPP_Themes, strDestAPP_Themes);

                string strSrcCss = Server.MapPath("~/install/Experience/css");
                string strDestCss = Server.MapPath("~/css");

                CopyFolder(strSrcCss, strDestCss);

                string strSrcNotices = Server.MapPath("~/install/Experience/notices");
                string strDestNotices = Server.MapPath("~/notices");

                CopyFolder(strSrcNotices, strDestNotices);
                #endregion

            }
            catch (Exception e1)
            {
                // The page stays here with the message shown. Any rows inserted or files copied
                // before the error remain.
                lblMsg.Text = "安装过程中出错，错误信息：" + e1.Message;
                return;
            }

            //在主目录下创建目录：制作静态页目录products，notices，blogs，helpers
            System.IO.Directory.CreateDirectory(Server.MapPath("~/products"));
            // CreateDirectory does nothing if the folder exists, as ~/notices will after the copy
            // above.
            System.IO.Directory.CreateDirectory(Server.MapPath("~/notices"));
            System.IO.Directory.CreateDirectory(Server.MapPath("~/blogs"));
            System.IO.Directory.CreateDirectory(Server.MapPath("~/helpers"));

            // The database type is passed on in the query string so step7 can read it the same way
            // this page does.
            Response.Redirect("step7.aspx?dbtype=" + Server.UrlEncode(strDbType));

        }

        /// <summary>
        /// Creates the destination first, then recurses into each subfolder before copying files.
        /// For example, from/a/b.jpg ends up at to/a/b.jpg. If from does not exist, GetDirectories
        /// throws after the destination has already been created.
        /// </summary>
        private static void CopyFolder(string from, string to)
        {
            try
            {
                if (!Directory.Exists(to))
                {
                    Directory.CreateDirectory(to);
                }

                // 子文件夹
                foreach (string sub in Directory.GetDirectories(from))
                {
                    // GetDirectories returns paths without a trailing slash, so GetFileName yields
                    // the subfolder's own name, which is then appended to the destination path.
                    CopyFolder(sub + "/", to + "/" + Path.GetFileName(sub) + "/");
                }

                // 文件
                foreach (string file in Directory.GetFiles(from))
                {
                    string toFilePath = to + "/" + Path.GetFileName(file);
                    if (File.Exists(toFilePath))
                    {
                        File.Delete(toFilePath);
                    }
                    File.Copy(file, toFilePath, true);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Skipping leaves the database and site folders untouched.
        /// </summary>
        protected void btnSkip_Click(object sender, EventArgs e)
        {
            Response.Redirect("step7.aspx?dbtype=" + Server.UrlEncode(strDbType));
        }
    }
}
