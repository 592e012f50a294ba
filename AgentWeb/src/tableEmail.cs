/*
 * Queries the Email table, keyed by EmailID, where state 0 marks a mailbox not yet activated and
 * state 1 an active one, and it also reads the Product rows of category 1. Results come back as
 * DataSets filled by an adapter that handles its own connection, as open readers that close their
 * connection when the caller closes them, or as a flag from checkActive. The lookups and searches
 * follow the same pattern as tableDomain: key is spliced into the SQL as a column name, and values
 * bind to positional '?' parameters.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace AgentWeb
{
	public class tableEmail:dbGlobal
	{
		public tableEmail()
		{
			TableName="Email";
			keyword="EmailID";
			ColumnInit(TableName);
		}
		public DataSet getEmailInfo()
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Returns only activated mailboxes (state 1).
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from Email where state=1 order by EmailID",myCon);

			try
			{
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		public DataSet getProEmailInfo()
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Reads Product rather than Email: every row with intCategory 1, ordered by ProductID.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from Product where intCategory=1 order by ProductID",myCon);
			try
			{
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		//查询某用户的所有邮箱
		public DataSet getUserEmailInfo(string UserID)
		{	//此处来自管理员审核ok.aspx或者添加主机单元添加邮箱单元
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Returns every mailbox of this user, in any state.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from Email where UserID=? order by EmailID",myCon);
			MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",UserID);

			try
			{
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		//Email关键字查询<email active.aspx>
		public DataSet getEmailInfo(string key,string kvalue)
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// key becomes the column name in the SQL; only state 1 rows that match kvalue exactly
			// are returned.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from Email where "+key+"=? and  state=1 order by EmailID",myCon);
			MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",kvalue);
			try
			{	//此处为将查找结果填入dataset
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		//待激活邮箱的关键字查询<email active.aspx>
		public DataSet getEmailInfo(string kvalue,int sta)
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			OleDbDataAdapter MyDataAdapter;
			string ss;
			// Overload choice depends on the second argument's type: an int selects this search,
			// and a string selects the exact-key lookup above. Values other than 0 and 1 leave ss
			// null, so all states are searched.
			if(sta==0) //state值为0，表示邮箱暂未激活
				ss=" state=0 and ";
			else if(sta==1)
				ss=" state=1 and ";
			else ss=null;
			//SQL LIKE 语法
			try
			{
				// With ss null the text reads 'where ( UserID LIKE ...', so there is no state
				// filter.
				MyDataAdapter=new OleDbDataAdapter("select * from Email where "+ss+"( UserID LIKE ? or chrdomain LIKE ? or dtCreate LIKE ?) order by EmailID",myCon);
				string like="%"+kvalue+"%";
				MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",like);
				MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",like);
				MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",like);
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		public DataSet getunActiveEmailInfo(string key,string kvalue)
		{
			//查找某属性值，以严格匹配的方式,state为0 邮箱未开通
			//此处key用email ID，state='0'
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Besides the bound match, this excludes rows whose key column equals the text '0'.
			// For example, key 'EmailID' with kvalue '7' returns mailbox 7 only while its state is
			// 0.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from Email where "+key+"=? and "+key+"<>'0' and state=0 order by EmailID",myCon);
			MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",kvalue);
			
			try
			{
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		public OleDbDataReader EmailInfo(string ID)
		{
			OleDbConnection myCon=db_Base.setConnect();
			OleDbDataReader MyDataRead;
			// Closing the returned reader also closes the connection, because of CloseConnection.
			OleDbCommand MyComm=new OleDbCommand("select * from Email where EmailID=?",myCon);
			MyComm.Parameters.AddWithValue("?",ID);
			//此处key用email ID
			try
			{
				myCon.Open();
				MyDataRead=MyComm.ExecuteReader(CommandBehavior.CloseConnection);
				return MyDataRead;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		
		public DataSet getunActiveEmailInfo()
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Returns every not-yet-activated mailbox (state 0), in EmailID order.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from Email where state=0 order by EmailID",myCon);

			try
			{
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		//检查此邮箱是否已激活
		public bool checkActive(string ID)
		{
			OleDbConnection myCon=db_Base.setConnect();
			// Returns true only when the state read is '1'. When no row matches, sta stays null
			// and Equals throws.
			OleDbCommand MyComm=new OleDbCommand("select state from Email where EmailID=?",myCon);
			MyComm.Parameters.AddWithValue("?",ID);
			OleDbDataReader MyDataRead=null;
			string  sta=null;
			try
			{
				myCon.Open();
				MyDataRead=MyComm.ExecuteReader();
				while(MyDataRead.Read())
					sta=MyDataRead[0].ToString();
					// This if is not part of the while body despite its indent; it runs once,
					// after the loop, on the last state read.
					if(sta.Equals("1"))
					return true;
				else
					return false; 
				
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally
			{
				if(myCon!=null)
					myCon.Close();
				if(MyComm!=null)
					MyComm.Dispose();
				if(MyDataRead!=null)
					MyDataRead.Close();
			}
		}
		//获取最后生成的邮箱信息
		public OleDbDataReader getLastEmailInfo()
		{
			OleDbDataReader MyDataRead;
			OleDbConnection myCon=db_Base.setConnect();
			// Reads the row with the highest EmailID, the most recently numbered mailbox.
			OleDbCommand MyComm=new OleDbCommand("select * from Email where EmailID=(select max(EmailID) from email)",myCon);
			try
			{
				myCon.Open();
				MyDataRead=MyComm.ExecuteReader(CommandBehavior.CloseConnection);
				return MyDataRead;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
	}
}
