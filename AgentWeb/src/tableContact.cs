/*
 * Updates rows of the Users table. One UpdateUser overload attaches the newest Contact row to the
 * newest user, and the other sets one user's money and active values. Both first read
 * max(ContactID) from Contact on the connection kept in the shared conn field, then reuse that
 * open connection for the update. setCT and setSession only store values on the instance.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Collections;

namespace AgentWeb
{
	/// <summary>
	/// table_Contact 的摘要描述。
	/// </summary>
	public class tableContact:dbGlobal
	{
        protected OleDbConnection conn;
        protected OleDbCommand cmd;
        protected OleDbDataReader rds;
        public string keyValue = null;
		protected Hashtable ctinfo = new Hashtable();
		
		public tableContact() 
		{
			TableName="Contact";
			keyword="ContactID";
			ColumnInit(TableName);
			// Copied from IDvalue at construction; setSession does not refresh it.
			keyValue=IDvalue;
		}

        /// <summary>
        /// 修改会员资料
        /// </summary>
        public void UpdateUser()
        {
            // Pairs the highest ContactID with the highest UserID, so it must run right after both
            // rows are inserted. If Contact has no rows, contactID stays null.
            string contactID=null;
            int res=0;
            string queryStr="select max(ContactID) from Contact";
            conn = db_Base.setConnect();
            cmd =new OleDbCommand(queryStr,conn);
            try
            {
                conn.Open();
                rds=cmd.ExecuteReader();
                }
            catch(Exception e)
            {
                throw e;
            }
            while(rds.Read())
            {
                contactID=rds[0].ToString();
            }
            rds.Close();
            // Runs on the connection left open by the first query, then closes it in the finally.
            queryStr="update Users set ContactID=? where UserID=(select max(UserID) from Users)";
            cmd=new OleDbCommand(queryStr,conn);
            cmd.Parameters.AddWithValue("?", contactID);
            try
            {
                res=cmd.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// 修改会员资料
        /// </summary>
        /// <param name="money">增加的资金</param>
        /// <param name="active">是否有效</param>
        /// <param name="id">用户的ID</param>
        public void UpdateUser(string money,string active,string id)
        {
            // Opens the connection with the max(ContactID) query, then runs the update on it.
            string contactID=null;
            int res=0;
            string queryStr="select max(ContactID) from Contact";
            conn = db_Base.setConnect();
            cmd =new OleDbCommand(queryStr,conn);
            try
            {
                conn.Open();
                rds=cmd.ExecuteReader();
                }
            catch(Exception e)
            {
                throw e;
            }
            while(rds.Read())
            {
                contactID=rds[0].ToString();
            }
            rds.Close();
            // intMoney is set to money, replacing the stored value, and intActive to active, for
            // the user with this UserID. Only money, active and id are bound, in placeholder
            // order.
            queryStr="update Users set intMoney=?,intActive=? where UserID=?";
            cmd=new OleDbCommand(queryStr,conn);
            cmd.Parameters.AddWithValue("?", money);
            cmd.Parameters.AddWithValue("?", active);
            cmd.Parameters.AddWithValue("?", id);
            try
            {
                res=cmd.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Hashtable.Add throws on a repeated key, so each key can be set only once per instance.
        /// </summary>
        public void setCT(string key,string kvalue)
        {
            ctinfo.Add(key,kvalue);
        }

        /// <summary>
        /// Changes IDvalue and keyword; keyValue keeps its constructor value.
        /// </summary>
        public void setSession(string strValue)
        {
            IDvalue = strValue;
            keyword = "ContactID";
        }
    
	}
}
