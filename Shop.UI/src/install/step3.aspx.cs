/*
 * Runs the database step of a web installer. It first checks that the visitor came from step2. It
 * then validates the form and either creates a new SQL Server database and login with
 * administrator credentials, or only tests a connection to an existing database. btCreate_Click
 * drives the work: checkData gates it, getIP resolves a host name, and when creation is chosen
 * CreateDBMSSql must run before CreateDBUserMSSql, because the second grants access inside the
 * database the first makes. The two connection strings live in instance fields only for the
 * request and reach step4 through Session, with the database type in the query string.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using Common.Utility;
using System.Data.SqlClient;

namespace Shop.UI.install
{
    public partial class step3 : System.Web.UI.Page
    {
        /// <summary>
        /// Administrator connection string. btCreate_Click builds it only when chkCreate is
        /// checked, and CreateDBUserMSSql replaces it. Otherwise it stays empty, so Session["host"]
        /// is then an empty string.
        /// </summary>
        string strDbHost = string.Empty;
        /// <summary>
        /// Connection string for the application's own login on the target database, handed to
        /// step4 as Session["con"]. A page object lives for one request, so neither field keeps its
        /// value across a postback by itself.
        /// </summary>
        string strConn = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The referrer check runs only on the first GET; a postback from this page's own
            // button skips it.
            if (!IsPostBack)
            {
                #region 绕过验证
                // A request with no Referer header, or one whose referring path does not contain
                // install/step2.aspx, goes back to index.aspx. Response.Redirect(string) also ends
                // the response.
                if (Request.UrlReferrer == null)
                {
                    Response.Redirect("index.aspx");
                    return;
                }
                else
                {
                    // AbsolutePath leaves out the query string, and Contains accepts any path
                    // holding the text, e.g. /shop/install/step2.aspx passes.
                    string url = Request.UrlReferrer.AbsolutePath;
                    if (!url.Contains("install/step2.aspx"))
                    {
                        Response.Redirect("index.aspx");
                    }
                }
                #endregion
            }
        }

        private string getIP(string strHostAddress)
        {
            strHostAddress = strHostAddress.ToLower().Replace("http://", "");
            System.Net.IPHostEntry HostEntry = Dns.GetHostEntry(strHostAddress);
            System.Net.IPAddress HostIP = HostEntry.AddressList[0];
            return HostIP.ToString();
        }

        protected void btCreate_Click(object sender, EventArgs e)
        {
            // checkData returns true when any field fails, so a true result stops here with the
            // field labels already filled in.
            if (checkData()) return;
            string strServer = tbServer.Text.Trim().ToLower();
            try
            {
                // A value that is neither an IP address nor the literal "(local)" is treated as a
                // host name and resolved. The same test then runs again on the result, and only
                // the resolved address goes into the connection strings built below.
                if (!strServer.IsIP() && strServer != "(local)")
                {
                    strServer = getIP(strServer);
                }

                if (!strServer.IsIP() && strServer != "(local)")
                {
                    throw new Exception("数据库服务器不正确");
                }

                //创建数据库
                if (chkCreate.Checked)
                {
                    if (ddlDbType.SelectedValue.Trim() == "MSSQL")
                    {
                        strDbHost = "Data Source=" + strServer;
                        strDbHost += ";Initial Catalog=master;User ID=" + tbSa.Text.Trim() + ";Password=" + tbPwd.Text.Trim();
                        using(SqlConnection conn =new SqlConnection(strDbHost))
                        {
                            // Connects to master with the administrator login and counts databases
                            // with the requested name. A count of 1 means the name is taken, and
                            // the install stops before anything is created.
                            string sql = "select count(*) from sysdatabases where name = @name";
                            using(SqlCommand cmd = new SqlCommand(sql,conn))
                            {
                                cmd.Parameters.AddWithValue("@name", tbDBName.Text.Trim());
                                conn.Open();
                                string strIs = cmd.ExecuteScalar().ToString();
                                if (strIs.Equals("1"))
                                {
                                    throw new Exception("数据库名已存在");
                                }

                                //数据库连接字符串
                                strConn = "Data Source=" + strServer;
                                // Built before creation so it is ready for Session. It points at
                                // the new database with the login that CreateDBUserMSSql is about
                                // to create.
                                strConn += ";Initial Catalog=" + tbDBName.Text.Trim() + ";User ID=" + tbDBUser.Text.Trim() + ";Password=" + tbDBPwd.Text.Trim();
                                //创建数据库和用户
                                CreateDBMSSql();
                                // Order matters: the login gets access inside the database, so the
                                // database has to exist first.
                                CreateDBUserMSSql();
                            }
                        }

                    }
                    else if (ddlDbType.SelectedValue.Trim() == "MySql")
                    {
                        throw new Exception("暂不支持MySql数据库");

                    }
                }
                else
                {
                    if (ddlDbType.SelectedValue.Trim() == "MSSQL")
                    {
                        strConn = "Data Source=" + strServer;
                        strConn += ";Initial Catalog=" + tbDBName.Text.Trim() + ";User ID=" + tbDBUser.Text.Trim() + ";Password=" + tbDBPwd.Text.Trim();

                        // Without creation, opening and closing a connection with the application
                        // credentials is the only check. A bad server, name, login or password
                        // throws and is reported by the catch below.
                        using (SqlConnection conn = new SqlConnection(strConn))
                        {
                            conn.Open();
                        }
                    }
                    else if (ddlDbType.SelectedValue.Trim() == "MySql")
                    {
                        throw new Exception("暂不支持MySql数据库");

                    }
                }

            }
            catch (Exception ex)
            {
                // On any failure the create box is cleared and the message shown. Nothing is
                // stored in Session, the user stays on this page, and objects created before the
                // failure are left as they are.
                chkCreate.Checked = false;
                lblMeg.Text = "*错误信息：" + ex.Message;

                return;
            }
            // the connection strings go on in the session, not in the URL
            Session["con"] = strConn;
            // This is the last value of strDbHost: empty when no database was created, otherwise
            // the administrator string aimed at the new database that CreateDBUserMSSql leaves
            // behind.
            Session["host"] = strDbHost;
            // Only the database type travels in the query string, URL-encoded; step4 reads it back
            // under the same key.
            Response.Redirect("step4.aspx?dbtype=" + Server.UrlEncode(ddlDbType.SelectedValue.Trim()));

        }

        /// <summary>
        /// Wraps a name in square brackets as a SQL Server identifier and doubles any closing
        /// bracket inside it, e.g. my]db becomes [my]]db].
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        #region MSSQLServer
        /// <summary>
        /// Creates the database through the administrator connection in strDbHost. Its files go in
        /// a DB folder beside the install folder, which is created if missing. Each file's size
        /// equals its maxsize: 100MB for data and 30MB for the log.
        /// </summary>
        private void CreateDBMSSql()
        {
            string DBName = tbDBName.Text.Trim();

            System.IO.DirectoryInfo dir = new DirectoryInfo(Server.MapPath("../DB"));
            if (!dir.Exists)
            {
                dir.Create();
            }

            using (SqlConnection conn = new SqlConnection(strDbHost))
            {
                // File paths are the mapped folder plus the database name, with _data.mdf or
                // _log.ldf appended. Single quotes in the path are doubled because it sits inside
                // a T-SQL string literal, while the logical names go through QuoteName because
                // they are identifiers.
                string dbfile1 = Server.MapPath("../DB/") + DBName;
                string sql = "CREATE DATABASE " + QuoteName(DBName) + " ON PRIMARY(name=" + QuoteName(DBName + "_data") + ", filename = '" + dbfile1.Replace("'", "''") + "_data.mdf', size=100MB,maxsize=100MB, filegrowth=10%)log on(name=" + QuoteName(DBName + "_log") + ", filename='" + dbfile1.Replace("'", "''") + "_log.ldf',size=30MB,maxsize=30MB,filegrowth=1)";

                conn.Open();
                // This batch walks sysprocesses for every session attached to the named database
                // and runs kill on each. When no database of that name exists, db_id returns NULL,
                // the cursor is empty and nothing is killed.
                string strSql = " declare @dbname sysname                  ";
                // The name is embedded as a string literal, so single quotes are doubled, e.g.
                // o'db becomes 'o''db'.
                strSql += " set @dbname='" + DBName.Replace("'", "''") + "'                        ";
                strSql += " declare @s nvarchar(1000)                ";
                strSql += " declare tb cursor local for              ";
                strSql += " select s='kill '+cast(spid as varchar)   ";
                strSql += " from sysprocesses                ";
                strSql += " where dbid=db_id(@dbname)                ";
                strSql += " open tb                                  ";
                strSql += " fetch next from tb into @s               ";
                strSql += " while @@fetch_status=0                   ";
                strSql += " begin                                    ";
                strSql += " exec(@s)                                 ";
                strSql += " fetch next from tb into @s               ";
                strSql += " end                                      ";
                strSql += " close tb                                 ";
                strSql += " deallocate tb                            ";
                using (System.Data.SqlClient.SqlCommand cmpc = new System.Data.SqlClient.SqlCommand(strSql, conn))
                {
                    try
                    {
                        cmpc.ExecuteNonQuery();
                        // One command object serves both statements: the kill batch runs first,
                        // then its text is swapped for CREATE DATABASE on the same open
                        // connection.
                        cmpc.CommandText = sql;
                        cmpc.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Rewrapping keeps only the message text; the original exception type and
                        // stack trace are dropped.
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        // Runs whether or not creation succeeded, and clears every SqlClient
                        // connection pool in the process, not just this connection's.
                        System.Data.SqlClient.SqlConnection.ClearAllPools();
                    }
                }
            }
        }

        /// <summary>
        /// Recreates the application login and makes it owner of the new database. It uses two
        /// connections: login work on the server-level connection first, then grants inside the new
        /// database. It ends with strDbHost pointing at the new database instead of master.
        /// </summary>
        private void CreateDBUserMSSql()
        {
            string UserName = tbDBUser.Text.Trim();
            string PassWord = tbDBPwd.Text.Trim();

            using (System.Data.SqlClient.SqlConnection conn = new SqlConnection(strDbHost))
            {
                conn.Open();
                // Dropping first means an existing login of the same name is replaced, and gets
                // the password entered on this form.
                string strSql = "sp_droplogin @userName";
                System.Data.SqlClient.SqlCommand cmd = new SqlCommand(strSql, conn);
                cmd.Parameters.AddWithValue("@userName", UserName);
                try
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException)
                    {
                        //登录名不存在时删除失败，直接新建
                    }
                    // sp_addlogin takes the login name, the password and a default database, here
                    // the new database's name.
                    strSql = "sp_addlogin @userName, @passWord, @dbName";
                    cmd = new SqlCommand(strSql, conn);
                    cmd.Parameters.AddWithValue("@userName", UserName);
                    cmd.Parameters.AddWithValue("@passWord", PassWord);
                    cmd.Parameters.AddWithValue("@dbName", tbDBName.Text.Trim());
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // Closes this connection before the second phase opens its own; the later
                    // Dispose from the using block does nothing more.
                    conn.Dispose();
                }

                // Overwrites strDbHost with the administrator login aimed at the new database;
                // btCreate_Click then stores this value in Session["host"]. It uses the server
                // text as typed, not the address getIP resolved.
                strDbHost = "Data Source=" + tbServer.Text.Trim();
                strDbHost += ";Initial Catalog=" + tbDBName.Text.Trim() + ";User ID=" + tbSa.Text.Trim() + ";Password=" + tbPwd.Text.Trim();
                using (System.Data.SqlClient.SqlConnection connp = new SqlConnection(strDbHost))
                {
                    try
                    {
                        connp.Open();
                        // Passing the login name twice gives the database user the same name as
                        // the login. The user must exist before sp_addrolemember can add it to
                        // db_owner.
                        strSql = "sp_grantdbaccess @userName, @userName";
                        cmd = new SqlCommand(strSql, connp);
                        cmd.Parameters.AddWithValue("@userName", UserName);
                        cmd.ExecuteNonQuery();
                        strSql = "sp_addrolemember 'db_owner', @userName";
                        cmd = new SqlCommand(strSql, connp);
                        cmd.Parameters.AddWithValue("@userName", UserName);
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        connp.Dispose();
                    }
                }
            }

        }


        #endregion

        #region MYSQL
        /// <summary>
        /// Creates a MySQL database through strDbHost. The name is quoted with backticks and any
        /// backtick inside it is doubled, e.g. a`b becomes `a``b`.
        /// </summary>
        private void CreateDBMySql()
        {
            string DBName = tbDBName.Text.Trim();

            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(strDbHost))
            {
                string dbfile1 = Server.MapPath("../DB/") + DBName;
                string sql = "CREATE DATABASE `" + DBName.Replace("`", "``") + "`";

                conn.Open();
                using (MySql.Data.MySqlClient.MySqlCommand cmpc = new MySql.Data.MySqlClient.MySqlCommand(sql, conn))
                {
                    try
                    {
                        cmpc.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the user, password and server from the form and opens a connection with strDbHost.
        /// Any failure is rethrown as a plain Exception carrying only the message.
        /// </summary>
        private void CreateDBUserMySql()
        {
            try
            {
                string UserName = tbDBUser.Text.Trim();
                string PassWord = tbDBPwd.Text.Trim();
                string strHost = tbServer.Text.Trim();

                using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(strDbHost))
                {
                    conn.Open();
                    string strSql = "insert into mysql.user(Host,User,Password) values('" + strHost + "','" + UserName + "','" + PassWord + "');";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }


        #endregion

        /// <summary>
        /// Clears every error label, then checks each field and fills the matching label. It
        /// returns true when something is wrong, not when the data is valid. Every check runs even
        /// after an earlier one fails, so all problems show at once. The administrator login and
        /// password are required only when creating a database.
        /// </summary>
        public bool checkData()
        {
            lblServer.Text = "";
            lblSa.Text = "";
            lblPwd.Text = "";
            lblDBName.Text = "";
            lblDBPwd.Text = "";
            lblDBPwdTow.Text = "";
            lblDBUser.Text = "";
            lblDbType.Text = "";
            bool HaveProblems = false;

            // Index 0 of the type list counts as no selection.
            if (ddlDbType.SelectedIndex == 0)
            {
                lblDbType.Text = "*请选择数据库类型";
                HaveProblems = true;
            }
            if (tbServer.Text.IsNullOrEmpty())
            {
                lblServer.Text = "*不能为空";
                HaveProblems = true;
            }
            if (chkCreate.Checked)
            {
                if (tbSa.Text.IsNullOrEmpty())
                {
                    lblSa.Text = "*不能为空";
                    HaveProblems = true;
                }
                if (tbSa.Text.IsOverlength(50))
                {
                    lblSa.Text = "*超长了";
                    HaveProblems = true;
                }
                if (tbPwd.Text.IsNullOrEmpty())
                {
                    lblPwd.Text = "*不能为空";
                    HaveProblems = true;
                }
                if (tbPwd.Text.IsOverlength(50))
                {
                    lblPwd.Text = "*超长了";
                    HaveProblems = true;
                }
            }

            if (tbDBName.Text.IsNullOrEmpty())
            {
                lblDBName.Text = "*不能为空";
                HaveProblems = true;
            }
            if (tbDBName.Text.IsOverlength(50))
            {
                lblDBName.Text = "*超长了";
                HaveProblems = true;
            }

            // The application password may be empty: only its length and its match with the
            // confirmation are checked. The match compares trimmed values, so leading or trailing
            // spaces are ignored.
            if (tbDBPwd.Text.IsOverlength(50))
            {
                lblDBPwd.Text = "*超长了";
                HaveProblems = true;
            }

            if (tbDBPwd.Text.Trim() != tbDBPwdTow.Text.Trim())
            {
                lblDBPwdTow.Text = "*确认密码不正确";
                HaveProblems = true;
            }
            // The user name is trimmed before this test.
            if (tbDBUser.Text.Trim().IsNullOrEmpty())
            {
                lblDBUser.Text = "*不能为空";
                HaveProblems = true;
            }

            return HaveProblems;
        }
    }
}
