/*
 * Maintains domain contact records in G_Contact and links them to registrations in G_register.
 * Callers fill the ctinfo hashtable through setCT, then call upDateContact to write those fields
 * to the registrant or admin contact of a registration. getContactInfo reads those contacts back.
 * updateDomainRegID and updateDomainAdminID attach the highest ContactID to the registration with
 * the highest resgisID, so they must run right after the matching rows are inserted.
 */
using System;
using System.Web;
using System.Data;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Collections;
using System.Text;

namespace AgentWeb
{
	/// <summary>
	/// contact_getInfo 的摘要描述。
	/// </summary>
	public class domainContact : dbGlobal
	{
        /// <summary>
        /// Shared by every method and overwritten by each call.
        /// </summary>
        protected OleDbConnection conn;
        protected OleDbCommand cmd;
        protected OleDbDataReader rds;
        /// <summary>
        /// Copied from IDvalue once, in the constructor; setSession later changes IDvalue but not
        /// this field.
        /// </summary>
        public string keyValue = null;
		protected Hashtable ctinfo = new Hashtable();
		public domainContact() 
		{
			TableName="G_Contact";
            keyword = "ContactID";
            ColumnInit(TableName);
            keyValue = IDvalue;
        }
       
        /// <summary>
        /// Hashtable.Add throws on a repeated key, so each column can be set only once per
        /// instance.
        /// </summary>
        public void setCT(string key,string kvalue)
        {
            ctinfo.Add(key,kvalue);
        }

        public void setSession(string strValue)
        {
            IDvalue = strValue;
            keyword = "ContactID";
        }

		public void updateDomainRegID(string ID)
		{
			string contactID = null;
			// Takes the highest ContactId; if G_Contact has no rows, contactID stays null.
			string queryStr = "select max(ContactId) from G_Contact";
			conn = db_Base.setConnect();
			cmd = new OleDbCommand(queryStr, conn);
			try
			{
                conn.Open();
				rds = cmd.ExecuteReader();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
				}
			while (rds.Read())
			{
				contactID = rds[0].ToString();
			}
			rds.Close();
			// The contact and the registration are both chosen by maximum ID, not by any argument.
			// The update reuses the connection the first query left open.
			queryStr = "update G_register set RegisID=? where resgisID=(select max(resgisID) from G_register)";
            cmd = new OleDbCommand(queryStr, conn);
            cmd.Parameters.AddWithValue("?", contactID);
			try
			{
				cmd.ExecuteNonQuery();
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

		public void updateDomainAdminID(string ID)
		{
			string contactID=null;
			string queryStr = "select max(ContactId) from G_contact";
			conn = db_Base.setConnect();
			cmd = new OleDbCommand(queryStr, conn);
			try
			{
                conn.Open();
				rds = cmd.ExecuteReader();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
				}
			while (rds.Read())
			{
				contactID = rds[0].ToString();
			}
			rds.Close();
			// Same steps as updateDomainRegID, but the highest ContactId goes into AdminID.
			queryStr = "update G_register set AdminID=? where resgisID=(select max(resgisID) from G_register)";
            cmd = new OleDbCommand(queryStr, conn);
            cmd.Parameters.AddWithValue("?", contactID);
			try
			{
				cmd.ExecuteNonQuery();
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
        /// 获取联系人资料
        /// </summary>
        /// <param name="type">联系人类别</param>
        /// <param name="ID">所属域名ID</param>
        /// <returns>数据集</returns>
		public OleDbDataReader getContactInfo(string type, string ID)
		{
			string queryStr=null;
			// Only "registrant" and "admin" choose a query. Any other type leaves queryStr null,
			// so executing the command fails and surfaces as an Exception from the catch. type
			// must be non-null because Equals is called on it.
			if (type.Equals("registrant"))
				queryStr="select * from G_contact where ContactID=(select RegisID from G_register where resgisID=?)";
			else if (type.Equals("admin"))
                queryStr = "select * from G_contact where ContactID=(select AdminID from G_register where resgisID=?)";
			
            conn = db_Base.setConnect();
            cmd = new OleDbCommand(queryStr, conn);
            cmd.Parameters.AddWithValue("?", ID);
			try
			{
                conn.Open();
				rds = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				// The reader is returned open. CloseConnection is passed, so closing the reader
				// also closes conn, and the caller owns the reader.
				return rds;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
				}
		}

        /// <summary>
        /// 修改联系人资料
        /// </summary>
        /// <param name="DomainID">域名ID</param>
        /// <param name="type">联系人类别</param>
        public void upDateContact(OleDbConnection Conn, string DomainID, string type)
        {
            int re = 0;
            bool state = true;
            string fdName = null;
            string value1 = null;
            ArrayList parms = new ArrayList();
            StringBuilder queryStr = new StringBuilder();
            queryStr.Append("Update ");
            queryStr.Append(TableName);
            queryStr.Append(" set ");
            // Clauses are written in the Hashtable's enumeration order, and each value is added to
            // parms at the same moment. This keeps the positional ? parameters lined up with their
            // columns whatever that order is. Keys go into the SQL verbatim as column names.
            IDictionaryEnumerator enumerator = ctinfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                fdName = enumerator.Key.ToString();
                value1 = ctinfo[fdName].ToString();
                if (value1 == null)
                {
                    continue;
                }
                else
                {
                    if (!state)
                        queryStr.Append(",");
                    else
                        state = false;
                    queryStr.Append(fdName);
                    queryStr.Append(" =?");
                    parms.Add(value1);
                }
            }
            // Example: ctinfo holding chrName and chrTel, type "admin" and DomainID "5" give
            // "Update G_Contact set chrName =?,chrTel =? where ContactID=(select adminID from
            // G_register where resgisID=?)", with parameters name, tel and 5 and the two columns
            // in enumeration order. An empty ctinfo leaves the statement without assignments, and
            // any other type leaves it without a condition.
            queryStr.Append(" where ");
            if (type.Equals("registrant"))
            {
                queryStr.Append("ContactID=(select RegisID from G_register where resgisID=?)");
                parms.Add(DomainID);
            }
            if (type.Equals("admin"))
            {
                queryStr.Append("ContactID=(select adminID from G_register where resgisID=?)");
                parms.Add(DomainID);
            }
			
            string query = queryStr.ToString();

            cmd = new OleDbCommand(query, Conn);
            foreach (object parm in parms)
                cmd.Parameters.AddWithValue("?", parm);
            try
            {
                // Conn must be closed on entry because it is opened here; the finally closes it
                // again.
                Conn.Open();
                re = cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
				throw e;
				}
				finally
				{
                if (Conn != null)
                {
                    Conn.Close();
                    cmd.Dispose();
                }
			}
        }

	}
}
