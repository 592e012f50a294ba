/*
 * Runs the schema and seed scripts against the database chosen in step3. Page_Load takes both
 * connection strings from Session and the database type from the query string. On the first GET
 * reached from step3, it runs four steps in a fixed order: clean-up, tables, views and data. Each
 * step reads a file under ~/install and opens its own connection with strConn. Progress goes to
 * tbContent and lblCount. A step that throws stops the rest, shows its message and passes both
 * connection strings to DelDB.deleteDB. btnNext appears only when every step finished.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Shop.UI.install
{
    public partial class step4 : System.Web.UI.Page
    {
        /// <summary>
        /// Static, so one value is shared by every request in the application rather than held per
        /// page. Each Page_Load reassigns it from Session before any step reads it.
        /// </summary>
        public static string strConn = string.Empty;
        string strDbHostConn = string.Empty;
        string strDbType = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, postbacks included, so btnNext_Click still has strDbType.
            // Convert.ToString turns a missing Session entry into an empty string.
            strConn = Convert.ToString(Session["con"]);
            strDbHostConn = Convert.ToString(Session["host"]);
            strDbType = Server.UrlDecode(Request.QueryString["dbtype"]);

            if (!IsPostBack)
            {
                #region 绕过验证
                // Same referrer rule as step3, but the expected page is step3. No return follows,
                // because Response.Redirect(string) ends the response.
                if (Request.UrlReferrer == null)
                {
                    Response.Redirect("index.aspx");
                }
                else
                {
                    string url = Request.UrlReferrer.AbsolutePath;
                    if (!url.Contains("install/step3.aspx"))
                    {
                        Response.Redirect("index.aspx");
                    }
                }
                #endregion
                try
                {
                    if (strDbType == "MSSQL")
                    {
                        // The count of 3 covers tables, views and data; the clean-up step that
                        // runs before them is not counted.
                        lblCount.Text = "共有任务 3 个，已完成 0 个...";

                        // Each call runs only if the one before returned normally. The four share
                        // nothing but strConn and the page's output controls.
                        delDataMSSql();
                        CreateDataTableMSSql();
                        CreateOtherMSSql();
                        initDataMSSql();
                    }
                    else if (strDbType == "MySql")
                    {
                        lblCount.Text = "共有任务 3 个，已完成 0 个...";

                        delDataMySql();
                        CreateDataTableMySql();
                        CreateOtherMySql();
                        initDataMySql();
                    }
                    // Reached only when no step threw.
                    btnNext.Visible = true;
                }
                catch (Exception ex)
                {
                    lblCount.Text = ex.Message;
                    // The message replaces the progress text. The administrator string passed here
                    // is empty when step3 did not create a database.
                    DelDB.deleteDB(strDbHostConn, strConn);
                }
            }
        }

        #region SQLServer
        /// <summary>
        /// Reads del.txt whole and runs it as one batch. Any error from that batch is swallowed,
        /// but errors reading the file or opening the connection still propagate to Page_Load.
        /// </summary>
        private void delDataMSSql()
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(Server.MapPath("~/install/sql/mssql/del.txt"), System.Text.Encoding.UTF8);
            string strSql = "";
            strSql = sr.ReadToEnd();
            sr.Close();

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(strConn))
            {
                try
                {
                    conn.Open();
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, conn);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {

                    }
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }

        private void CreateDataTableMSSql()
        {
            string strSql = "";
            System.IO.StreamReader sr = new System.IO.StreamReader(Server.MapPath("~/install/sql/mssql/table.txt"), System.Text.Encoding.UTF8);
            strSql = sr.ReadToEnd();
            sr.Close();

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(strConn))
            {
                // Splits on the exact text " go " (lowercase, one space each side), so the script
                // must separate batches that way. For example, "create table a (x int) go create
                // table b (y int)" becomes two commands. Multiline has no effect on a pattern
                // without ^ or $.
                string[] strSqlArray = Regex.Split(strSql, " go ", RegexOptions.Multiline);
                conn.Open();
                foreach (string strResult in strSqlArray)
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strResult, conn);
                    try
                    {
                        // Each piece runs on its own over the one open connection. The first
                        // failure logs a line and rethrows with the message only; pieces already
                        // run stay in place.
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException sqlEx)
                    {
                        tbContent.Text += "创建数据表失败...\r\n";
                        throw new Exception(sqlEx.Message);
                    }
                }
                // Written only after every piece succeeded.
                tbContent.Text += "创建数据表成功...\r\n";
                lblCount.Text = "共有任务 3 个，已完成 1 个...";
            }
        }

        private void CreateOtherMSSql()
        {
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(Server.MapPath("~/install/sql/mssql/view.txt"), System.Text.Encoding.UTF8);
                string strSql = "";
                strSql = sr.ReadToEnd();
                sr.Close();

                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(strConn))
                {
                    // Same split rule as the table script: batches are separated by " go ".
                    string[] strSqlArray = Regex.Split(strSql, " go ", RegexOptions.Multiline);
                    conn.Open();
                    foreach (string strResult in strSqlArray)
                    {
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strResult, conn);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (System.Data.SqlClient.SqlException sqlEx)
                        {
                            tbContent.Text += "创建数据视图失败...\r\n";
                            throw new Exception(sqlEx.Message);
                        }
                    }
                    tbContent.Text += "创建数据视图成功...\r\n";
                    lblCount.Text = "共有任务 3 个，已完成 2 个...";
                }
            }
            catch (Exception ex)
            {
                // Wraps any error, including file and connection errors, in a new Exception that
                // keeps only the message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Streams Data.txt line by line, collecting lines until one that trims to exactly GO or
        /// go. It then runs the collected text as one command on the same connection.
        /// </summary>
        private void initDataMSSql()
        {
            string strMsg = "正在初始化数据...\r\n";
            tbContent.Text += strMsg;

            string filePath = Server.MapPath("~/install/initSql/Data.txt");

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(strConn))
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn;
                conn.Open();

                System.IO.StreamReader sr = new System.IO.StreamReader(filePath, System.Text.Encoding.UTF8);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                string s = "";
                while (s != null)
                {
                    s = sr.ReadLine();
                    if (s == null)
                        break;
                    if (s.Trim() != "GO" && s.Trim() != "go")
                    {
                        // Lines are appended with no separator, so a statement spread over several
                        // lines depends on its own spacing, e.g. lines "a " and "b" join as "a b".
                        sb.Append(s);
                    }
                    else
                    {
                        try
                        {
                            cmd.CommandText = sb.ToString();
                            cmd.ExecuteNonQuery();
                            // The buffer is reset only after success; any text after the last GO
                            // line is never executed.
                            sb.Length = 0;
                        }
                        catch
                        {
                            sr.Close();
                            // Closes the reader, then rethrows with throw;, which keeps the
                            // original exception and stack trace.
                            throw;

                        }                      
                    }
                }
                sr.Close();
            }

            strMsg = "初始化数据已完成...\r\n";
            tbContent.Text += strMsg;

            lblCount.Text = "共有任务 3 个，已完成 3 个...";
        }
        #endregion

        #region MySql
        private void delDataMySql()
        {
            // Same as the SQL Server clean-up, but with mysql/del.txt; any error from the batch is
            // swallowed.
            System.IO.StreamReader sr = new System.IO.StreamReader(Server.MapPath("~/install/sql/mysql/del.txt"), System.Text.Encoding.UTF8);
            string strSql = "";
            strSql = sr.ReadToEnd();
            sr.Close();

            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(strConn))
            {
                try
                {
                    conn.Open();
                    MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(strSql, conn);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {

                    }
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }

        private void CreateDataTableMySql()
        {
            string strSql = "";
            System.IO.StreamReader sr = new System.IO.StreamReader(Server.MapPath("~/install/sql/mysql/table.txt"), System.Text.Encoding.UTF8);
            strSql = sr.ReadToEnd();
            sr.Close();

            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(strConn))
            {
                // Splits on every semicolon, including any inside quoted text. The piece after the
                // last semicolon is run as a command too.
                string[] strSqlArray = Regex.Split(strSql, ";", RegexOptions.Multiline);
                conn.Open();
                foreach (string strResult in strSqlArray)
                {
                    MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(strResult, conn);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (MySql.Data.MySqlClient.MySqlException sqlEx)
                    {
                        tbContent.Text += "创建数据表失败...\r\n";
                        throw new Exception(sqlEx.Message);
                    }
                }
                tbContent.Text += "创建数据表成功...\r\n";
                lblCount.Text = "共有任务 3 个，已完成 1 个...";
            }
        }

        private void CreateOtherMySql()
        {
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(Server.MapPath("~/install/sql/mysql/view.txt"), System.Text.Encoding.UTF8);
                string strSql = "";
                strSql = sr.ReadToEnd();
                sr.Close();

                using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(strConn))
                {
                    // Same semicolon split as the MySQL table script.
                    string[] strSqlArray = Regex.Split(strSql, ";", RegexOptions.Multiline);
                    conn.Open();
                    foreach (string strResult in strSqlArray)
                    {
                        MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(strResult, conn);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (MySql.Data.MySqlClient.MySqlException sqlEx)
                        {
                            tbContent.Text += "创建数据视图失败...\r\n";
                            throw new Exception(sqlEx.Message);
                        }
                    }
                    tbContent.Text += "创建数据视图成功...\r\n";
                    lblCount.Text = "共有任务 3 个，已完成 2 个...";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reads the same Data.txt as initDataMSSql, so both database types share one GO-separated
        /// data file.
        /// </summary>
        private void initDataMySql()
        {
            string strMsg = "正在初始化数据...\r\n";
            tbContent.Text += strMsg;

            string filePath = Server.MapPath("~/install/initSql/Data.txt");

            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(strConn))
            {
                MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand();
                cmd.Connection = conn;
                conn.Open();

                System.IO.StreamReader sr = new System.IO.StreamReader(filePath, System.Text.Encoding.UTF8);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                string s = "";
                while (s != null)
                {
                    s = sr.ReadLine();
                    if (s == null)
                        break;
                    if (s.Trim() != "GO" && s.Trim() != "go")
                    {
                        sb.Append(s);
                    }
                    else
                    {
                        try
                        {
                            cmd.CommandText = sb.ToString();
                            cmd.ExecuteNonQuery();
                            sb.Length = 0;
                        }
                        catch
                        {
                            sr.Close();
                            throw;

                        }
                    }
                }
                sr.Close();
            }

            strMsg = "初始化数据已完成...\r\n";
            tbContent.Text += strMsg;

            lblCount.Text = "共有任务 3 个，已完成 3 个...";

        }
        #endregion

        /// <summary>
        /// Page_Load has already reloaded strDbType from the query string on this postback; it is
        /// URL-encoded again for step5.
        /// </summary>
        protected void btnNext_Click(object sender, EventArgs e)
        {
            Response.Redirect("step5.aspx?dbtype=" + Server.UrlEncode(strDbType));
        }
    }
}
