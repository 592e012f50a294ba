/*
 * Reads and updates the users table and its linked contact rows through OLE DB. It checks a user
 * ID and password, changes passwords, links the newest contact row to a user, and looks up or
 * searches users joined with their contact data. Passwords are trimmed and MD5-hashed with
 * FormsAuthentication before they are compared or stored, so UserPwd holds hex digests. Each
 * method gets its own connection from db_Base.setConnect, while the DReader field is shared and is
 * replaced by every method that reads. getUserInfo and UserInfo return open readers whose
 * connection closes only when the caller closes the reader.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Data;
using System.Data.OleDb;
using System.Configuration;

namespace AgentWeb
{
	public class Users:dbGlobal
	{
	
		/// <summary>
		/// Holds the reader opened by the latest reading method; the readers returned by
		/// getUserInfo and UserInfo are this same field, so a later call on the same instance
		/// replaces it.
		/// </summary>
		protected OleDbDataReader DReader;
		/// <summary>
		/// Filled only by getLastUserInfo with the highest UserID; it stays null until that runs,
		/// and also when the table has no rows.
		/// </summary>
		public string UserLoginID=null;
		
		public Users()//初始化构造函数
		{
			// The table name and key column must be set before ColumnInit, which receives the
			// table name.
			TableName="Users";
			keyword="UserID";
			ColumnInit(TableName);
		}
		
		/// <summary>
		/// Links the newest user (highest UserID) to the newest contact (highest ContactID), so it
		/// relies on both rows having just been inserted. For example, with users up to 105 and
		/// contacts up to 42, contact 42 gets UserID 105.
		/// </summary>
		public void UpdateContact()
		{
			string Conid=null;
			int i=0;
			string SQLstr="select max(UserID) from users";
			OleDbConnection myCon=db_Base.setConnect();
			OleDbCommand myComm=new OleDbCommand(SQLstr,myCon);
			
			try
			{
				myCon.Open();
				DReader=myComm.ExecuteReader();
				while(DReader.Read()) 
					Conid=DReader[0].ToString();				
				// The reader is closed before the second command runs on the same connection,
				// because an OLE DB connection serves one open reader at a time.
				DReader.Close();
				SQLstr="update Contact set UserID="+Conid+" where ContactID=(select max(ContactID) from Contact)";
				myComm=new OleDbCommand(SQLstr,myCon);
				i=myComm.ExecuteNonQuery();

			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally
			{
				DReader.Close();		
				myComm.Dispose();
				myCon.Dispose();
			}
		}
		//以下代码 在购买主机.aspx文件中用到	2004/07/31
		public void UpdateContact(string userid)
		{
			OleDbConnection myCon=db_Base.setConnect();
			// Targets the same newest contact row as the parameterless overload, but the caller
			// supplies the user ID, bound to the single '?'.
			string SQLstr="update Contact set UserID=? where ContactID=(select max(ContactID) from Contact)";
			OleDbCommand myComm=new OleDbCommand(SQLstr,myCon);
			myComm.Parameters.AddWithValue("?",userid);
			
			try
			{
				myCon.Open();
				myComm.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally
			{
				myComm.Dispose();
				myCon.Dispose();
			}
		}

		public bool UserCheck(string UserName,string UserPwd)
			
		{
			return Check(UserName,UserPwd);
		}
		
		/// <summary>
		/// Returns true when at least one users row matches the trimmed ID and the MD5 digest of
		/// the trimmed password. For example, ' abc ' and 'abc' hash the same, so surrounding
		/// spaces never matter.
		/// </summary>
		private bool Check(string UserName,string UserPwd)
			//用户登录核对
		{
			
			bool flagError=false;
			string requestPwd=FormsAuthentication.HashPasswordForStoringInConfigFile
				(UserPwd.Trim(),"md5");
			//出自Users.aspx 用户名此处就是用户的ID
			OleDbConnection myCon=db_Base.setConnect();
			// OLE DB binds '?' placeholders by position, not by name, so the parameters must be
			// added in SQL order: UserID, then UserPwd.
			OleDbCommand myCommand=new OleDbCommand("select * from users where UserID=? and UserPwd=?",myCon);
			myCommand.Parameters.AddWithValue("?",UserName.Trim());
			myCommand.Parameters.AddWithValue("?",requestPwd);
			try
			{
				myCon.Open();
				DReader = myCommand.ExecuteReader();
				while (DReader.Read()) flagError = true;
				
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally
			{
				if (myCon!=null)
				{
					myCommand.Dispose();
					myCon.Close();
				}
			}
			return flagError;
		}
		public bool checkcontact(string userid) 		
		{	//?检查用户是否已经填写联系信息
			// Returns false only when the user's row has ContactID '0'. A missing user or a
			// non-zero ContactID both leave the initial true.
			bool ans=true;
			OleDbConnection myCon=db_Base.setConnect();
			String SQLcheck="select ContactID from users where userid=?";
			OleDbCommand CheckComm=new OleDbCommand(SQLcheck,myCon);
			CheckComm.Parameters.AddWithValue("?",userid);
			
			try
			{
				myCon.Open();
				DReader=CheckComm.ExecuteReader();
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			while(DReader.Read())
				if(DReader[0].ToString()=="0")
					ans=false;
			if(myCon!=null)
			{
				CheckComm.Dispose();
				DReader.Close();
				myCon.Close();
			}
			return ans; 
		}
		//用户信息
		public OleDbDataReader getUserInfo(string IDstr)
		//用户登录页
		{	//返回有关用户信息
			// This is an inner join on ContactID, so a user whose ContactID matches no contact row
			// yields no rows. Because of CloseConnection, the caller must close the returned
			// reader to release the connection.
			string SQLstr="select users.ContactID,users.spacle,users.intMoney,users.userLevel,users.intActive,users.userid,users.createTime,contact.[name],contact.mname,contact.org,contact.morg,contact.street,contact.street1,contact.city,contact.sp,contact.cc,contact.pc,contact.voice,contact.fax,contact.email from users,contact where users.ContactID=contact.ContactID and users.userid=?";
			OleDbConnection myCon=db_Base.setConnect();
			OleDbCommand myCommand=new OleDbCommand(SQLstr,myCon);
			myCommand.Parameters.AddWithValue("?",IDstr);
			try
			{
				myCon.Open();
				DReader=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			return DReader;
		}
		//查询所有用户信息
		public DataSet allUserInfo()
		{		
			string SQLstr="select users.ContactID,users.spacle,users.userid," +
				"users.intMoney,users.createTime,contact.[name],contact.mname,contact.org,contact.morg,contact.street," +
				"contact.street1,contact.city,contact.sp,contact.cc,contact.pc,contact.voice,contact.fax,contact.email " +
				"from users,contact where users.ContactID=contact.ContactID";
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Fill opens a closed connection itself and closes it afterwards, so no explicit Open
			// is needed here.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter(SQLstr,myCon);
			try
			{
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally{
			   MyDataAdapter.Dispose();
				myCon.Close();
				myCon.Dispose();
			}
		}
		public DataSet allUserInfo(string kvalue)
		{		
			string SQLstr="select users.ContactID,users.spacle,users.userid," +
				"users.intMoney,users.createTime,contact.[name],contact.mname,contact.org,contact.morg,contact.street," +
				"contact.street1,contact.city,contact.sp,contact.cc,contact.pc,contact.voice,contact.fax,contact.email " +
				"from users,contact where users.ContactID=contact.ContactID and "+
				"(users.UserID LIKE ? or contact.morg LIKE ?"+
				" or contact.mname LIKE ? or contact.city LIKE ?"+
				" or contact.email LIKE ?"+
				" or contact.name LIKE ? )" ;
				
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter(SQLstr,myCon);
			// The keyword becomes a contains pattern, e.g. 'abc' becomes '%abc%'. It is added six
			// times because each of the six LIKE placeholders binds positionally.
			string like="%"+kvalue+"%";
			for(int n=0;n<6;n++)
				MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",like);
			try
			{
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally{
			   MyDataAdapter.Dispose();
				myCon.Close();
				myCon.Dispose();
			   }
			   
		}
		//获取该用户名或ID的用户信息提供给psword.aspx文件验证以及administer文件显示密码提示
		public OleDbDataReader UserInfo(string IDstr)
		{	//实际在administer文件中用到了
			// Returns only userid and spacle for one user; closing the reader also closes its
			// connection.
			string SQLstr="select userid,spacle from users where userid=?";
			OleDbConnection myCon=db_Base.setConnect();
			OleDbCommand myCommand=new OleDbCommand(SQLstr,myCon);
			myCommand.Parameters.AddWithValue("?",IDstr);
			
			try
			{
				myCon.Open();
				DReader=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			return DReader;
		}
		//修改用户密码	modifyPass在psword.aspx 页打开时间比较长时用到
									 	
		public bool modifyPass(string userid,string opass,string npass)
		{
			// Checks the old password the same way Check does. For each matching row it calls
			// setPass, which opens a second connection while this reader is still open. The result
			// is true only when the old password matched.
			bool flagError=false;
			string requestPwd=FormsAuthentication.HashPasswordForStoringInConfigFile
				(opass.Trim(),"md5");
			//出自psword.aspx 用户名此处就是用户的ID
			OleDbConnection myCon=db_Base.setConnect();
			OleDbCommand myCommand=new OleDbCommand("select * from users where UserID=? and UserPwd=?",myCon);
			myCommand.Parameters.AddWithValue("?",userid.Trim());
			myCommand.Parameters.AddWithValue("?",requestPwd);
			try
			{
				myCon.Open();

				DReader = myCommand.ExecuteReader();

				while (DReader.Read()) {
				//判断输入的原始密码正确
					flagError= true;
					//用以下核心代码来更新数据库里的用户登录密码。
					setPass(userid,npass);
				}
			}
			catch(System.Exception e)
			{
				throw new Exception(e.Message);

			}
			finally
			{
				if (myCon!=null)
				{
					myCommand.Dispose();
					myCon.Close();
				}
			}
			return flagError;
		}
		private void setPass(string userid,string Npass)
		//修改密码
		{
			string requestPwd=FormsAuthentication.HashPasswordForStoringInConfigFile
				(Npass.Trim(),"md5");
			OleDbConnection myCon=db_Base.setConnect();
			// Parameters follow the SQL text: the new MD5 digest first, then UserID. The digest
			// matches what Check and modifyPass compare against.
			OleDbCommand myCommand=new OleDbCommand("update users set UserPwd=? where UserID=?",myCon);
			myCommand.Parameters.AddWithValue("?",requestPwd);
			myCommand.Parameters.AddWithValue("?",userid);
			try
			{
				myCon.Open();
				myCommand.ExecuteNonQuery();
			}
			catch(System.Exception e)
			{
				throw new Exception(e.Message);
			}
			finally
			{
				if (myCon!=null)
					myCon.Close();
				if (myCommand!=null)
					myCommand.Dispose();
			}
		}
		/// <summary>
		/// Returns nothing; the highest UserID is left in UserLoginID for the caller to read
		/// afterwards.
		/// </summary>
		public void getLastUserInfo()
		{	// add users ok.aspx用到
			OleDbConnection myCon=db_Base.setConnect();
			OleDbCommand myCommand=new OleDbCommand("select * from users where userid=(select max(UserID) from Users)",myCon);
			try
			{
				myCon.Open();
				DReader=myCommand.ExecuteReader();
				while(DReader.Read())
					UserLoginID=DReader["UserID"].ToString();			
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally
			{
				if (myCon!=null)
					myCon.Close();
			}		
		}
		public void sendEmail(string to,string body)
		{
			// Sender, subject and format come from the From, EmailSubject and Format app settings.
			// If Format is absent, ToString throws NullReferenceException before any mail is sent.
			string from=ConfigurationSettings.AppSettings["From"];
			string strSubject=ConfigurationSettings.AppSettings["EmailSubject"];
			string strFormat=ConfigurationSettings.AppSettings["Format"].ToString();
			SendMail(to,from,strSubject,body,strFormat);
		}
	}
}
