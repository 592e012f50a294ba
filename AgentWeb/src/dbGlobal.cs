/*
 * Gives table classes a generic record store. A subclass sets TableName and keyword and calls
 * ColumnInit, which lists the table's columns in alTable. init loads the row whose key equals an
 * ID into the SaveMap Hashtable, and callers then change values with setKeys. savehash writes
 * SaveMap back as an UPDATE when an ID was given or as an INSERT otherwise, and DeleteHash removes
 * the row. The class also offers helpers for random numbers, MD5 hashing, renaming contact keys
 * and sending mail.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.Mail;
namespace AgentWeb
{
	/// <summary>
	/// dbGlobal 的摘要说明。
	/// 其子类继承本类,但是必须初始化成员变量TableName,keyword,初始化函数下必须调用ColumnInit(string TableName)
	/// </summary>
	public class dbGlobal
	{
		/// <summary>
		/// setKeys sets this and init and savehash clear it, so savehash writes nothing unless a
		/// value was set after the last load or save.
		/// </summary>
		protected bool isChange=false;	//判断是否增加或更新数据

		/// <summary>
		/// A non-null value makes savehash run an UPDATE and is required by DeleteHash; init sets
		/// it from its argument, which may be null for a new record.
		/// </summary>
		protected string IDvalue=null;	//对应表中的关键字字段的值	
		protected string keyword=null;	//对应表中关键字的字段名
		protected string TableName=null;	//数据保存在哪张表

		protected string returnStr=null;	//返回插入及修改的信息
	
		//建立统一数据操作类对象
		protected dbBase db_Base=new dbBase();
	    //数据库栏位(属性)表
		protected ArrayList alTable=new ArrayList();
        //哈希数组放数要修改的项名和值(对应数据库数据表的栏位名称，和内容)
		public Hashtable SaveMap=new Hashtable();	
		//创建stringbuilder对象
		protected StringBuilder sb=new StringBuilder();
		protected StringBuilder sb1=new StringBuilder();

		//default construct
		public dbGlobal()
		{
			
		}

		//操作SaveMap
		//添加修改表元素名　和　对应的值到SaveMap
		public void setKeys(string key,string Kvalue)	
		{	
			// Calls with a null key or value are ignored, and an existing key is overwritten
			// rather than added.
			if(key!=null && Kvalue!=null){
				SaveMap[key]=Kvalue;
				isChange=true;
			}
							
		}

		/// <summary>
		/// Clears SaveMap only when the table passed in is non-empty; every call here passes
		/// SaveMap itself.
		/// </summary>
		public void ClearKeys(Hashtable hash){	
			int conResult=hash.Count;
			if(conResult >0)
				SaveMap.Clear();
		}

		//判断哈希数组是否还有值,有值则必须要更新或插入数据.
		public bool CheckHashTable(Hashtable hash){
			// Counts SaveMap rather than the argument.
			int conResult=0;
			if((conResult=SaveMap.Count)>0)
				return true;
			else
				return false;			
		}

		
		/// <summary>
		/// //查询varTableName表格中列的集合   
		/// </summary>
		/// <param name="varTableName"></param>
		/// <param name="Con"></param>
		/// <returns></returns>
		private DataTable GetTableColumn(string varTableName,OleDbConnection Con)
		{ 		
			DataTable Columns = new DataTable();
		
			try
			{   
				Con.Open();	         
	            // The restriction array (catalog, schema, table, column) filters by table name
	            // only and returns one schema row per column.
	            Columns= Con.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new Object[] {null, null, varTableName, null});	
			}
			catch (Exception err)
			{  
				throw err;
			}//		 
			finally{
				Con.Close();
			}
		
			return Columns; 
		}//

		//取得数据库数据表的栏位名放入arrayList（alTable）
		//同时如果有关键字(primary key)则执行update语句，否则执行insert语句
		public void init(OleDbConnection conn,string IDstr)	
		{	
			// Set before the query so that savehash later chooses between UPDATE and INSERT from
			// it.
			IDvalue=IDstr;
			int i=0;	
			ColumnInit(TableName);	//调用ColumnInit()找出对应的栏位
	
			OleDbCommand cmd=new OleDbCommand("select * from "+TableName +" where "+keyword+"=?",conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",IDstr==null?"":IDstr));
			OleDbDataReader rds=null;

			try
			{
				conn.Open();
				rds=cmd.ExecuteReader();
										
				// Each column of every matching row goes through setKeys as a string; a DBNull
				// becomes an empty string.
				while(rds.Read())	//读取数据库表的内容
				{	
					for(i=0;i<alTable.Count;i++)	
						setKeys((string)alTable[i],rds[(string)alTable[i]].ToString());	//将数据库表的值放入哈希数组SaveMap
				}
			}//end try

			catch(Exception ex){
				throw ex;
			}//end catch

			finally{
				if(conn != null){
					conn.Close();
					cmd.Dispose();	
					if(rds!=null)
						rds.Close();
					// Clearing isChange stops the values just loaded from counting as changes.
					isChange=false;	//保存好记录状态
				}	//end if
			}//end finally			
		}//end function 


	
	public void savehash(OleDbConnection Conn){		
			if (!isChange)		//如果记录没有变化,直接返回
				return;
			// The choice depends only on IDvalue, so an ID that matched no row in init still
			// produces an UPDATE, which then changes no rows.
			if(IDvalue != null)	//如果有主键则修改记录,否则返回执行插入语句
			{
				if(CheckHashTable(SaveMap)){				
					this.upDate(Conn);
					returnStr="updating!";
					ClearKeys(SaveMap);
				}
			}
			else
			{
				if(CheckHashTable(SaveMap))
				{
					this.insert(Conn);
					returnStr="inserting!";
					ClearKeys(SaveMap);
				}
			}
			isChange=false;	
		}//end funciton save

		public void DeleteHash(OleDbConnection Conn){		
			if (IDvalue !=null)		//如果IDvalue符合提交条件则执行
				this.Delete(Conn);
			else
			{
				
			}
		}



		//执行插入操作,只插入非null值
		private void insert(OleDbConnection Conn){
			
			// Builds "insert into T(c1,c2)values(?,?)" in SaveMap's enumeration order and fills
			// values in the same pass, so each parameter lines up with its column by position.
			bool First=true;
			int iRow=0;		//插入是的行数	
			string key=null,Kvalue=null;	
			StringBuilder sb=new StringBuilder();
			StringBuilder sb1=new StringBuilder();
			ArrayList values=new ArrayList();

			sb.Append("insert into "); //生成insert语句	
			sb.Append(TableName);
			sb.Append("(");
			sb1.Append("values(");
			
			IDictionaryEnumerator sentry=SaveMap.GetEnumerator();
			while(sentry.MoveNext()){
				
				key=sentry.Key.ToString();
				Kvalue=sentry.Value.ToString();
					
				if(Kvalue==null)
					continue;

				if (!First){ 
					sb.Append(","); 
					sb1.Append(",");

				} 
				else 
					First=false; 

				sb.Append(key); 
				sb1.Append("?"); 
				values.Add(Kvalue);
			}//end function while
						
			sb.Append(")"); 
			sb1.Append(")"); 
			sb.Append(sb1);
			
			string SQLstr= sb.ToString();
			OleDbCommand cmd=new OleDbCommand(SQLstr,Conn);
			for(int i=0;i<values.Count;i++)
				cmd.Parameters.Add(new OleDbParameter("@p"+i,values[i]));
			try{
				Conn.Open();	//执行插入语句
				iRow=cmd.ExecuteNonQuery();
			}//end function try

			catch(Exception ex){				
				throw ex;
			}//end function catch

			finally{
				if(Conn!= null){
					Conn.Close();
					cmd.Dispose();
				}//end function if
			}//end function finally
					
		}//end fucntion insert


		//对记录执行更改操作
		private void upDate(OleDbConnection Conn){
			int Row=0;
			bool First=true;
			string key=null,value=null;
			StringBuilder sb=new StringBuilder();
			ArrayList values=new ArrayList();

			sb.Append("Update ");
			sb.Append(TableName);
			sb.Append(" set ");
			// Removes the key column from SaveMap so it is left out of the SET list; its value
			// comes from IDvalue for the WHERE clause, and SaveMap no longer holds it afterwards.
			this.unsetKeys(keyword);	//关键字作为where条件语句所以不需要更新
			
			IDictionaryEnumerator sentry=SaveMap.GetEnumerator();			
			while(sentry.MoveNext())
			{
				key=sentry.Key.ToString();
				value=SaveMap[key].ToString();
				
				if(value ==null)
					continue;
				if (!First) 
					sb.Append(","); 
				else 
					First=false; 
				sb.Append(key);
				sb.Append(" =?");
				values.Add(value);
			}

			sb.Append(" where ");
			sb.Append(keyword + "=?");
			
			string SQLstr= sb.ToString();	//生成update语句
			OleDbCommand cmd=new OleDbCommand(SQLstr,Conn);
			for(int i=0;i<values.Count;i++)
				cmd.Parameters.Add(new OleDbParameter("@p"+i,values[i]));
			// Added last because the WHERE placeholder is the last ? in the text.
			cmd.Parameters.Add(new OleDbParameter("@ID",IDvalue));
			try{
				Conn.Open();	//执行update语句
				Row=cmd.ExecuteNonQuery();
			}//end function try

			catch(Exception ex){
				throw ex;
			}//end function catch

			finally{
				if(Conn!= null){
					Conn.Close();
					cmd.Dispose();
				}//end function if
			}//end function finally
		}//end function upDate


		private void Delete(OleDbConnection Conn){
			int Row=0;
			// The table and key names are concatenated into the text; only the key value is bound
			// as a parameter.
			string SQLstr="delete from "+TableName+ " where "+keyword+"=?";
			
			OleDbCommand cmd=new OleDbCommand(SQLstr,Conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",IDvalue));
			try{
				Conn.Open();	//执行语句			
				Row=cmd.ExecuteNonQuery();
			}//end function try

			catch(Exception ex){
				throw ex;
			}//end function catch

			finally{
				Conn.Close();
				cmd.Dispose();				
			}//end function finally
		}//end function Delete	

		//找出对应表的栏位名放入ArrayLIst(alTable)
		//成员变量TableName，keyword在子类初始化
		public void ColumnInit(string Table){
			// Replaces alTable with one entry per column name; GetTableColumn opens and closes the
			// connection itself.
			OleDbConnection conn=db_Base.setConnect();
			DataTable dt=GetTableColumn(Table,conn);
			alTable.Clear();
			foreach(DataRow r in dt.Rows){
				alTable.Add(r["COLUMN_NAME"].ToString());
			}
			conn.Dispose();
		}//end function

		/**************操作HashTable的函数*******************/
		public void unsetKeys(string key){	//从SaveMap删除某一元素
			if(key!=null)
				SaveMap.Remove(key) ;
		}//
		//获取某一元素名称(属性名)对于的值.
		public string getKeysValue(string key){	
			// Throws NullReferenceException for an absent key, because the indexer returns null.
			return SaveMap[key].ToString();
		}
			
		//生成0到99999之间的随机数
		public string CRandom(){
			byte[] bytes=new byte[4];
			new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(bytes);
			// Reduces a random unsigned 32-bit value modulo 100000, giving 0 to 99999 as text; for
			// example, 4294967295 gives 67295.
			return (BitConverter.ToUInt32(bytes,0)%100000).ToString() ;
		}//
		//加密函数
		public string Security(string str){
			// Returns the MD5 digest of str as a hex string.
			return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str,"md5");
		}


		//外部访问保存表内数据哈希数组
		public Hashtable table(){
			return SaveMap;
		}
		
		//修改主机表内该主机的信息
		public Hashtable ContactFormateDate()
		{
			// Renames six keys: name_M to mname, org_name to org, org_name_m to morg, street_m to
			// street1, province to sp and country to cc. These match the contact keys that
			// DomainClient sends, and the method returns SaveMap itself. A missing source key
			// throws on ToString, and an existing target key throws on Add.
			string tmpstr=null;
			//修改字段名让其适应动网系统
			tmpstr=SaveMap["name_M"].ToString();
			SaveMap.Remove("name_M");
			SaveMap.Add("mname",tmpstr);

			tmpstr=SaveMap["org_name"].ToString();
			SaveMap.Remove("org_name");
			SaveMap.Add("org",tmpstr);

			tmpstr=SaveMap["org_name_m"].ToString();
			SaveMap.Remove("org_name_m");
			SaveMap.Add("morg",tmpstr);

			tmpstr=SaveMap["street_m"].ToString();
			SaveMap.Remove("street_m");
			SaveMap.Add("street1",tmpstr);

			tmpstr=SaveMap["province"].ToString();
			SaveMap.Remove("province");
			SaveMap.Add("sp",tmpstr);

			tmpstr=SaveMap["country"].ToString();
			SaveMap.Remove("country");
			SaveMap.Add("cc",tmpstr);

			return SaveMap;
		}
		//mail发送函数
		protected void  SendMail(string To,string From,string Subject,string Body,string Format){
			// A Format of "True" selects HTML and any other text selects plain text; send failures
			// come back as a plain Exception with the original message.
			try{
				 
			MailMessage myMailMessage = new MailMessage();
			// message最终发送到的email地址
			myMailMessage.To = To;
			// message发送者email地址，根据个人邮箱而定义
			myMailMessage.From = From;
			// message的标题
			myMailMessage.Subject = Subject;
			// message的内容	
			myMailMessage.Body = Body;
			// message的格式类型：MailFormat.Text (txt格式) or MailFormat.Html (html格式)

			if (Format== "True" ){ myMailMessage.BodyFormat = MailFormat.Html ;}
			else { myMailMessage.BodyFormat = MailFormat.Text;}
			// 发送message

			SmtpMail.Send(myMailMessage);
			}
			catch(Exception ex){
				throw new Exception(ex.Message);
			}
		}

	}//end calss
}//end namespace
