/*
 * Queries the G_register table, keyed by resgisID, where state 0 marks a record not yet active and
 * state 1 an active one. It returns DataSets, single open readers or an active flag. GetDomainInfo
 * instead reads category-22 rows of the Product table and builds a display table of HTML
 * fragments. DataSet methods let the adapter open and close the connection during Fill, while
 * reader methods open it themselves and pass CommandBehavior.CloseConnection, so closing the
 * reader closes the connection. Methods with a key argument splice it into the SQL as a column
 * name and bind only the value.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace AgentWeb
{
	public class tableDomain : dbGlobal
	{
		public tableDomain()
		{	//TableName,keyword默认值
			// Defaults for the inherited table name and key column, set before ColumnInit runs.
			TableName="G_register";
			keyword="resgisID";
			ColumnInit(TableName);
		}
		//获取未分配域名，state为0
		public DataSet getunActiveDomainInfo()
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Returns only not-yet-active rows (state 0), oldest resgisID first.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from G_register where state=0 order by resgisID",myCon);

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
		///GetDomainInfo
		public DataTable GetDomainInfo() 
		{
			// The loop below reads fields by position 0 to 4 in this SELECT order, so reordering
			// these columns changes what lands in each output cell.
			string strComm="select ProductID,chrProduct,Price,chrDesc,chrPic from Product where intCategory=22 order by ProductID";

			OleDbConnection myCon=db_Base.setConnect();
			myCon.Open();
			OleDbDataReader DReader;
			OleDbCommand strSQL=new OleDbCommand(strComm,myCon);
			DReader=strSQL.ExecuteReader();

			try
			{
				DataTable dt =new DataTable();
				// The first and last headers are blank, for the picture and link cells. Their
				// lengths differ because a DataTable needs distinct column names.
				dt.Columns.Add(new DataColumn("        ",typeof(string)));
				dt.Columns.Add(new DataColumn("域名名称",typeof(string)));
				dt.Columns.Add(new DataColumn("域名简介",typeof(string)));
				dt.Columns.Add(new DataColumn("注册价格",typeof(string)));
				dt.Columns.Add(new DataColumn("      ",typeof(string)));
				while(DReader.Read())
				{
					DataRow dr=dt.NewRow();
					// Builds an img tag from chrPic (index 4), with a path relative to ../admin/.
					dr[0]="<img src=../admin/"+DReader.GetString(4)+" width=100 height=40>";
					dr[1]=DReader.GetString(1);
					dr[2]=DReader.GetString(3);
					// GetInt32 needs Price stored as a 32-bit integer; a price of 80 becomes
					// '80元/年/个'.
					dr[3]=DReader.GetInt32(2)+"元/年/个";
					// Links to the detail page with ProductID (index 0) in the query string.
					dr[4]="<a href=detail.aspx?prod="+DReader.GetInt32(0)+" target=_blank>>>详细</a>";
					dt.Rows.Add(dr);
				}
				return dt;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally
			{
				DReader.Close();
				myCon.Close();
			}

		}
		public DataSet getDomain(string kvalue,int sta)
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			OleDbDataAdapter MyDataAdapter;
			string ss;
			// sta chooses the state filter: 0 or 1 adds ' state=N and ', and any other value
			// leaves ss null. A null ss concatenates as empty text, so every state is searched.
			if(sta==0)
				ss=" state=0 and ";
			else if(sta==1)
				ss=" state=1 and ";
			else ss=null;
			//使用LIKE，提供域名部分匹配功能
			try
			{
				// With sta=1 and kvalue 'abc', this becomes: where state=1 and ( UserID LIKE
				// '%abc%' or chrdomain LIKE '%abc%' or dtCreate LIKE '%abc%' ).
				MyDataAdapter=new OleDbDataAdapter("select * from G_register where"+ss+" ( UserID LIKE ? or chrdomain LIKE ? or dtCreate LIKE ? ) order by resgisID",myCon);
				string like="%"+kvalue+"%";
				// There are three identical values because the three LIKE placeholders bind by
				// position.
				MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",like);
				MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",like);
				MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",like);
				MyDataAdapter.Fill(MyDataSet);
				return MyDataSet;
			}
			catch(Exception e)
			{
				throw new Exception (e.Message);
			}
		}
		
		//state为0,即未注册
		public DataSet getunActiveDomainInfo(string key,string kvalue)
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// key becomes the column name in the SQL text; only kvalue is bound, and only state 0
			// rows are returned.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from G_register where "+key+"=? and state=0 order by resgisID",myCon);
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
		public DataSet getDomainInfo()
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Returns only active rows (state 1).
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from G_register where state=1 order by resgisID",myCon);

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
		//getDomainInfo 用于用户查询域名
		public DataSet getDomainInfo(string userid)
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Limited to active rows, unlike getUserDomainInfo, which returns the user's rows in
			// every state.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from G_register where userid=? and state=1 order by resgisID",myCon);
			MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",userid);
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
		//getDomainInfo重载方法 用于按ID 来源查询
		public DataSet getDomainInfo(string key,string kvalue)
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from G_register where "+key+"=?  and state=1 order by resgisID",myCon);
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
		public OleDbDataReader domaininfo(string ID)
		{	//用于管理员查询某ID域名信息
			OleDbConnection myCon=db_Base.setConnect();
			OleDbDataReader MyDataRead;
			// Closing the returned reader also closes the connection, because of CloseConnection.
			OleDbCommand MyComm=new OleDbCommand("select * from G_register where resgisID=?",myCon);
			MyComm.Parameters.AddWithValue("?",ID);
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
		//检查该域名是否已经被激活
		public bool checkActive(string ID)
		{
			OleDbConnection myCon=db_Base.setConnect();
			// Returns true only when the state read is '1'. If no row has this resgisID, sta stays
			// null, so Equals throws and the catch rethrows it as a plain Exception.
			OleDbCommand MyComm=new OleDbCommand("select state from G_register where resgisID=?",myCon);
			MyComm.Parameters.AddWithValue("?",ID);
			OleDbDataReader MyDataRead=null;
			string  sta=null;
			try
			{
				myCon.Open();
				MyDataRead=MyComm.ExecuteReader();
				while(MyDataRead.Read())
					sta=MyDataRead[0].ToString();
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

		public DataSet getUserDomainInfo(string userid)
		{
			OleDbConnection myCon=db_Base.setConnect();
			DataSet MyDataSet=new DataSet();
			// Returns every state for this user.
			OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("select * from G_register where userid=? order by resgisID",myCon);
			MyDataAdapter.SelectCommand.Parameters.AddWithValue("?",userid);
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
		//获取最后生成的域名信息
		public OleDbDataReader getLastDomainInfo()
		{
			OleDbConnection myCon=db_Base.setConnect();
			OleDbDataReader MyDataRead;
			// Reads the row with the highest resgisID, the most recently numbered record.
			OleDbCommand MyComm=new OleDbCommand("select * from G_register where resgisID=(select max(resgisID) from G_register)",myCon);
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
