/*
 * Wraps a remote email provisioning client (the Email type) and copies its results into the local
 * Email table over OleDb. activeEmail and Renew fill the emailinfo hashtable, call the remote
 * client and parse its response with ReceiveXML. They then record the outcome in isSuccess and
 * sendXML, and only on success write the returned values back through setstate or RenewEmail. The
 * connection, command and reader are instance fields shared by every database method, and each
 * call overwrites them. emailinfo is filled with Hashtable.Add, so an instance supports one
 * activeEmail or Renew call; a second call adds duplicate keys and throws.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Collections;
using com.todayisp.NowClient;

namespace AgentWeb
{
	/// <summary>
	/// EmailClient 的摘要描述。
	/// </summary>
	public class EmailClient : dbGlobal
	{
        /// <summary>
        /// Each database method reassigns rds, cmd and conn, so the finally blocks close whichever
        /// objects the latest call created.
        /// </summary>
        protected OleDbDataReader rds;
        protected OleDbCommand cmd;
        protected OleDbConnection conn;
		/// <summary>
		/// Remote client; getresponseXML and getsendXML read from it reflect the last request made
		/// through it.
		/// </summary>
		protected Email email = new Email();
		/// <summary>
		/// Request arguments for the remote call, filled with Add, so its keys must not already be
		/// present.
		/// </summary>
		protected Hashtable emailinfo = new Hashtable();
		protected Hashtable resdataHash = new Hashtable();
		protected string receiveXML = null;
		public string sendXML = null;
		protected string ErrStr = null;
		/// <summary>
		/// Set by activeEmail and Renew from the parsed response and read back through checkRegist.
		/// </summary>
		protected bool isSuccess = false;
		public EmailClient() 
		{ 
		}

		/// <summary>
		/// Creates the mailbox remotely. When the response reports success, it stores the returned
		/// IDEmail, expiry, password and server in the local row whose EmailID is id. It returns
		/// the response text from ReceiveXML.getXML whether or not the call succeeded.
		/// </summary>
		public string activeEmail(string id,string domain ,string pass,string prod,string period)
		{
			string idemail = null,exdate = null,pwd = null, server = null;
			try
			{
                emailinfo.Add("domain", domain);
                emailinfo.Add("password", pass);
                emailinfo.Add("product", prod);
				emailinfo.Add("period", period);
				email.createEmail(emailinfo);
				ReceiveXML receiveXML1 = new ReceiveXML(email.getresponseXML());
				sendXML = email.getsendXML();
				isSuccess = receiveXML1.isSuccess();
				receiveXML = receiveXML1.getXML(email.getresponseXML());
				if(isSuccess)
				{
					resdataHash = receiveXML1.getResData();
                    // The Hashtable indexer returns null for an absent key, so a successful
                    // response missing any of these four entries makes ToString throw, and the
                    // catch rewraps it.
                    idemail = resdataHash["IDEmail"].ToString();
                    exdate = resdataHash["dtExpired"].ToString();
                    pwd = resdataHash["Password"].ToString();
                    server = resdataHash["chrMailServer"].ToString();
                    setstate(id, idemail, exdate, server, pwd);
				}
				return receiveXML;
			}
            catch (Exception e)
            {
				// Callers receive a plain Exception carrying only the message text of the
				// original.
				throw new Exception(e.Message);
				} 
				finally
				{
                // These are null if no database work ran on this instance; otherwise they are the
                // objects setstate created.
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
                if (rds != null) rds.Close();
            }
		}
		
		/// <summary>
		/// Marks the row active (state=1) and stores the remote account data. OleDb binds ?
		/// placeholders by position, not by name, so the AddWithValue calls must stay in
		/// placeholder order. Null values become empty strings, while id is bound as given.
		/// </summary>
		protected void setstate(string id,string idemail,string exdate,string server,string pass)
		{
            conn = db_Base.setConnect();
            cmd = new OleDbCommand("update Email set IDEmail=?,exdate=?,serverName=?, Pwd=?,state=1 where EmailID=?", conn);
            cmd.Parameters.AddWithValue("?", idemail ?? "");
            cmd.Parameters.AddWithValue("?", exdate ?? "");
            cmd.Parameters.AddWithValue("?", server ?? "");
            cmd.Parameters.AddWithValue("?", pass ?? "");
            cmd.Parameters.AddWithValue("?", id);
			try
			{
                conn.Open();
                cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
				}
				finally
				{
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
            }
		}
		
		/// <summary>
		/// This overload records the remote ID and expiry and adds prod to the stored period value,
		/// leaving state unchanged. The same positional binding rule applies.
		/// </summary>
		public void setstate(string id,string idemail,string exdate,string prod)
		{
			conn = db_Base.setConnect();
            cmd = new OleDbCommand("update Email set IDEmail=?,exdate=?, period=period+? where EmailID=?", conn);
            cmd.Parameters.AddWithValue("?", idemail ?? "");
            cmd.Parameters.AddWithValue("?", exdate ?? "");
            cmd.Parameters.AddWithValue("?", prod ?? "");
            cmd.Parameters.AddWithValue("?", id);
			try
			{
                conn.Open();
                cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
				}
				finally
				{
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
            }
		}
		
		/// <summary>
		/// Reads the mailbox's remote ID, domain and current expiry, then asks the remote service
		/// to renew it for period. On success it extends the local row through RenewEmail. It
		/// returns the response XML either way.
		/// </summary>
		public string Renew(string ID,string period)
		{
			string [] arr;
			conn = db_Base.setConnect();
			cmd = new OleDbCommand("select IDEmail,chrDomain,exdate from Email where EmailID=?", conn);
			cmd.Parameters.AddWithValue("?", ID);
			try
			{
                conn.Open();
				rds = cmd.ExecuteReader();
				while (rds.Read())
				{
					// Normalises the expiry to a zero-padded year-month-day by splitting the first
					// ten characters on '-'. Example: "YYYY-3-5 0:00:00" splits into YYYY, 3 and
					// "5 0". The month becomes 03, and the first two day characters, trimmed,
					// become 05, giving "YYYY-03-05". A value shorter than ten characters, or a
					// day part shorter than two, makes Substring throw.
					string dt = rds["exdate"].ToString().Substring(0,10);
                     arr=dt.Split(new char[]{'-'});
                     if(arr[1].Length<2) //月份
                     {
                         arr[1]="0"+arr[1];
                     }
                    if((arr[2].Substring(0,2)).Trim().Length<2)  //日
                    {
                        arr[2]="0"+arr[2].Substring(0,2).Trim();
                    }
                    // Each row read adds the same keys, so a second matching row makes Add throw.
                    // With no row, emailinfo stays empty and renewEmail is still called.
                    emailinfo.Add("id", rds["IDEmail"].ToString());
                    emailinfo.Add("domain", rds["chrDomain"].ToString());
					emailinfo.Add("period",period);
					emailinfo.Add("dtexpired",(arr[0]+"-"+arr[1]+"-"+arr[2]).Trim());//到期时间		

				}
				email.renewEmail(emailinfo);
				ReceiveXML receiveXML1 = new ReceiveXML(email.getresponseXML());
				sendXML = email.getsendXML();
				isSuccess = receiveXML1.isSuccess();
                // These are closed before RenewEmail because RenewEmail replaces the conn and cmd
                // fields with new objects. The finally then closes those new ones again.
                if (isSuccess) { rds.Close(); conn.Close(); cmd.Dispose(); RenewEmail(period, ID); }
				return receiveXML1.getXML(email.getresponseXML());
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
				}
				finally
				{
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
                if (rds != null) rds.Close();
            }
		}
		
		/// <summary>
		/// Adds period years to exdate with the Jet DATEADD 'yyyy' interval and adds the same
		/// number to the period column. Example: period "2" moves the expiry two years later and
		/// raises period by 2. period is bound twice because each ? is its own positional
		/// parameter.
		/// </summary>
		private void RenewEmail(string period, string ID)
		{
            conn = db_Base.setConnect();
            cmd = new OleDbCommand("update Email set exdate=DATEADD('yyyy', ?, exdate),period=period+? where EmailID=?", conn);
            cmd.Parameters.AddWithValue("?", period);
            cmd.Parameters.AddWithValue("?", period);
            cmd.Parameters.AddWithValue("?", ID);
			try
			{
                conn.Open();
                cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
				}
				finally
				{
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
            }
		}
		
		/// <summary>
		/// Reports the outcome of the last activeEmail or Renew call on this instance; it is false
		/// until one succeeds.
		/// </summary>
		public bool checkRegist()
		{
			return isSuccess;
		}
		/// <summary>
		/// Returns the RemoteID of the product with this ProductID. If several rows match it
		/// returns the last one read, and if none match it returns null.
		/// </summary>
		public string tt(string ID)
		{
			string RemoteID = null;
            conn = db_Base.setConnect();
            cmd = new OleDbCommand("select RemoteID from Product where ProductID=?", conn);
            cmd.Parameters.AddWithValue("?", ID);
			try
			{
                conn.Open();
				rds = cmd.ExecuteReader();
				while (rds.Read())
				{
					RemoteID = rds[0].ToString();
				}
                conn.Close();
				return RemoteID;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		/// <summary>
		/// Looks up the remote ID of the local mailbox, queries the remote service for it and
		/// returns the parsed response data. If no row matches, idEmail stays null and is passed to
		/// emailInfo as it is.
		/// </summary>
		public Hashtable getRemotEmailInfo(string ID)
		{
			string idEmail = null;
            conn = db_Base.setConnect();
            cmd = new OleDbCommand("select IDEmail from Email where EmailID=?", conn);
            cmd.Parameters.AddWithValue("?", ID);
			try
			{
                conn.Open();
				rds = cmd.ExecuteReader();
				while (rds.Read())
				{
					idEmail = rds[0].ToString();
				}
				email.emailInfo(idEmail);
				ReceiveXML receiveXML1 = new ReceiveXML(email.getresponseXML());
                conn.Close();
				return receiveXML1.getResData();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

      
       
	}
}
