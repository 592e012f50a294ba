/*
 * Handles administrator accounts stored in the Manager table. It checks a name and password, reads
 * an account's adminID and Flag, and changes a password after verifying the old one. Every query
 * uses positional OleDb parameters, and each method opens its own connection from
 * db_Base.setConnect. modifyPass delegates the write to setPass, which runs on a second connection
 * while the verifying reader is still open.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Web.UI.WebControls;

namespace AgentWeb
{
	/// <summary>
	/// manager 的摘要描述。
	/// </summary>
	public class Manager : dbGlobal
	{
        /// <summary>
        /// Holds the reader from the latest query; getAdminInfo hands this same reader to its
        /// caller.
        /// </summary>
        protected OleDbDataReader DReader = null;

        public string ManagerLoginID = null;
		/// <summary>
		/// Sets TableName and keyword before ColumnInit, which receives that table name.
		/// </summary>
		public Manager() 
		{
            TableName = "Manager";
            keyword = "adminID";
            ColumnInit(TableName);
        }
       

		/// <summary>
		/// 檢查管理員帳號與密碼
		/// </summary>
		/// <param name="AdminName">帳號</param>
		/// <param name="AdminPwd">密碼</param>
		/// <returns>True or False</returns>
		public bool AdminCheck(string AdminName, string AdminPwd)
		{
			// Becomes true once at least one row matches both name and password. Null arguments
			// are compared as empty strings.
			bool retValue=false;
			OleDbConnection oleDbConnection1=db_Base.setConnect();
           
            string sqlcmd = "select * from Manager where chrName=? and Pwd=?";

            OleDbCommand dbcmd = new OleDbCommand(sqlcmd, oleDbConnection1);
            dbcmd.Parameters.AddWithValue("?", AdminName ?? "");
            dbcmd.Parameters.AddWithValue("?", AdminPwd ?? "");
			try
			{
                oleDbConnection1.Open();
				DReader = dbcmd.ExecuteReader();
				while (DReader.Read())
				{
					retValue = true;
				}
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
				finally
				{
                if (oleDbConnection1 != null)
                {
                    dbcmd.Dispose();
                    oleDbConnection1.Close();
                }
			}
			return retValue;
		}
	
		/// <summary>
		/// 取得管理員帳號資訊
		/// </summary>
		/// <param name="IDstr">管理員帳號</param>
		/// <returns>資料讀取器</returns>
		public OleDbDataReader getAdminInfo(string IDstr)
		{
			// Returns a reader opened with CloseConnection. The caller must close it, which also
			// closes the connection.
			string strExec="select adminID,Flag from Manager where chrName=?";
			OleDbConnection oleDbConnection1=db_Base.setConnect();
			OleDbCommand dbcmd =new OleDbCommand(strExec,oleDbConnection1);
			dbcmd.Parameters.AddWithValue("?", IDstr ?? "");
			try
			{
				oleDbConnection1.Open();
				DReader = dbcmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			
			return DReader;
		}
			
		/// <summary>
		/// 修改管理員密碼
		/// </summary>
		/// <param name="userid">帳號ID</param>
		/// <param name="opass">原始密碼</param>
		/// <param name="npass">新密碼</param>
		/// <returns></returns>
		public bool modifyPass(string userid,string opass,string npass)
		{
			// opass, userid and npass must be non-null because each is trimmed. The method returns
			// true only if a row with this adminID and old password exists.
			bool chkstate=false;
			string chkpass=opass.Trim();
			OleDbConnection oleDbConnection1= db_Base.setConnect();

            string sqlcmd = "select * from Manager where adminID=? and Pwd=?";
            OleDbCommand dbcmd = new OleDbCommand(sqlcmd, oleDbConnection1);
            dbcmd.Parameters.AddWithValue("?", userid.Trim());
            dbcmd.Parameters.AddWithValue("?", chkpass);
			try
			{
                oleDbConnection1.Open();
				DReader = dbcmd.ExecuteReader();
				while(DReader.Read())
				{
					chkstate=true;
					// Runs once per matching row; each update is a separate command on its own
					// connection.
					setPass(userid,npass);
				}
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
				finally
				{
                if (oleDbConnection1 != null)
                {
                    dbcmd.Dispose();
                    oleDbConnection1.Close();
                }
			}
			return chkstate;
		}

        /// <summary>
        /// 设置密码
        /// </summary>
        /// <param name="userid">ID</param>
        /// <param name="Npass">NPassword</param>
        private void setPass(string userid, string Npass)
        {
            // Only the new password is trimmed here. userid is bound as passed, without the trim
            // that modifyPass applied for its check.
            string newpass = Npass.Trim();
            OleDbConnection oleDbConnection1 = db_Base.setConnect();

            string sqlcmd = "update Manager set Pwd=? where adminID=?";
            OleDbCommand dbcmd = new OleDbCommand(sqlcmd, oleDbConnection1);
            dbcmd.Parameters.AddWithValue("?", newpass);
            dbcmd.Parameters.AddWithValue("?", userid);

            try
            {
                oleDbConnection1.Open();
                dbcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
                }
                finally
                {
                if (oleDbConnection1 != null)
                    oleDbConnection1.Close();
                if (dbcmd != null)
                    dbcmd.Dispose();
            }
        }
    }
}
