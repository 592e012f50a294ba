/*
 * Drives domain registration, renewal, name-server change and contact lookups against a remote
 * domain service through the com.sytario.NowClient.Domain object, and keeps the local database
 * reached through the inherited db_Base in step. Each public operation first reads the G_register
 * row keyed by resgisID into one of the instance Hashtables, and for contacts it also reads the
 * linked G_contact row. It then calls the matching Domain method and wraps the response XML in
 * ReceiveXML to read the success flag or the data. Local rows change only after a successful
 * response. The Hashtables, connection, command, reader and result flags are instance fields
 * shared by all methods. So a second operation on the same instance throws wherever Hashtable.Add
 * meets a key that is already present.
 */
using System; 
using System.Web.UI; 
using System.Data.OleDb;
using System.Collections;
using com.sytario.NowClient;
namespace AgentWeb
{
	/// <summary>
	/// Domain 的摘要说明。
	/// </summary>
	
	public class DomainClient:dbGlobal
	{
		/// <summary>
		/// Each method that opens a reader reassigns this field and closes it in its own finally
		/// block, so no reader stays open between calls.
		/// </summary>
		protected OleDbDataReader rds=null;		//重复使用的变量,用于从数据库取值
		protected OleDbCommand cmd=null;		//重复使用的OleDbCommand,用于执行语句
		/// <summary>
		/// Every database method replaces this with a fresh connection from db_Base.setConnect()
		/// and closes it in its finally block.
		/// </summary>
		protected OleDbConnection conn=null;		//重复使用的OleDbConnect对象

		//建立域名客户端对象
		protected com.sytario.NowClient.Domain domain=new com.sytario.NowClient.Domain();			

		/// <summary>
		/// setAdminKey fills this from the admin's G_contact row, and CreateDomain builds all three
		/// admin contacts from it.
		/// </summary>
		protected Hashtable adminhash=new Hashtable();		//保存管理联系人主机资料
		/// <summary>
		/// setRegistKey fills this from the registrant's G_contact row; CreateDomain turns it into
		/// the registrant contact.
		/// </summary>
		protected Hashtable registhash=new Hashtable();		//保存注册人主机资料
		/// <summary>
		/// Holds the parameters for the remote call, whose keys depend on the operation (domain,
		/// chrNS1, chrNS2, period, exdate, newns1, newns2, contactid); most writers use Add, so a
		/// key left by an earlier operation makes the next Add throw.
		/// </summary>
		protected Hashtable domaininfo=new Hashtable();		//保存域名信息
		/// <summary>
		/// Filled only through setContactInfo; updateRemoteContact and CreateContact send it
		/// without reading any contact data from the database.
		/// </summary>
		protected Hashtable contactinfo=new Hashtable();	//保存联系人资料
		protected Hashtable resdataHash=new Hashtable();	//保存从域名系统返回的域名资料
		/// <summary>
		/// CreateDomain sets this from the response, and both RemoteID methods search it, so it
		/// must be set before they run.
		/// </summary>
		protected string receiveXML=null;		//返回值
		
		protected string domainstr=null;		//域名
		protected int Period=0;	
		public string sendXML=null;
		/// <summary>
		/// Holds "OK", or the text "null" when no "admin" text was found in the response; the admin
		/// call overwrites the registrant's result.
		/// </summary>
		protected string ErrStr=null;
		
		/// <summary>
		/// Reflects the last CreateDomain, renewDomain or updateNS response and is exposed through
		/// checkRegist; it stays false if none of them has run.
		/// </summary>
		protected bool isSuccess=false;
		protected string msg=null;
		protected string code=null;
		protected string contactid=null;
		protected string responseXML=null;

		public DomainClient()
		{
		}


		/// <summary>
		/// Registers the domain with one registrant and three admin contacts, all three built from
		/// the same adminhash, and returns the response XML. It relies on ActiveDomain having
		/// filled domainstr, domaininfo, registhash and adminhash first.
		/// </summary>
		private string CreateDomain(string ID)
		{			
			com.sytario.NowClient.Contact regist=domain.createContact(domainstr,registhash);
			com.sytario.NowClient.Contact admin1=domain.createContact(domainstr,adminhash);
			com.sytario.NowClient.Contact admin2=domain.createContact(domainstr,adminhash);
			com.sytario.NowClient.Contact admin3=domain.createContact(domainstr,adminhash);
			
			try{
				domain.createDomain(domaininfo,regist,admin1,admin2,admin3);
				com.sytario.NowClient.ReceiveXML rxml=new com.sytario.NowClient.ReceiveXML(domain.getresponseXML());
				
				sendXML=domain.getsendXML();
				// receiveXML must be set at this point, because both RemoteID calls below parse
				// contact IDs out of it.
				receiveXML=rxml.getXML(domain.getresponseXML());

				//设定保存联系人的远程ID到G_contact表中
				ErrStr=setRegistRemoteID(ID);
				// Both IDs are written to the database before success is checked, so the contact
				// rows change even on a failed registration; only setState depends on success.
				ErrStr=setAdminRemoteID(ID);

				isSuccess=rxml.isSuccess();	
				if(isSuccess)
					setState(ID);
			
				return receiveXML;
			}

			catch(Exception ex){
				// Callers receive a plain Exception that carries only the original message,
				// whatever type was thrown.
				throw new Exception(ex.Message);
			}
		}	//end function 


		//返回发送的XML字符串
		public string sendXMLstr(){
			return sendXML;
		}	//end function 

		//注册域名
		public string ActiveDomain(string ID){
			// The order matters: CreateDomain reads domainstr and the Hashtables that these three
			// loaders fill.
			try{	
				//注册一个域名需要域名和联系人2部分资料,分别从G_Register,G_contact表中取得
				setDomainKey(ID);	
				setRegistKey(ID);
				setAdminKey(ID);

				return CreateDomain(ID);
			}
			catch(Exception ex){
				throw new Exception(ex.Message) ;
			}
			

		}//end function

		//从G_Register 表中取得域名,域名服务器,试用年限
		private void setDomainKey(string ID){
			// Copies chrdomain, chrNS1, chrNS2 and period into domaininfo. With no matching row
			// nothing is added and domainstr stays null; a second matching row throws on the
			// repeated "domain" Add.
			conn=db_Base.setConnect();
			// OleDb binds ? placeholders by position, so the name "@ID" does not affect the match.
			cmd=new OleDbCommand("select * from G_register where resgisID=?",conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

			try{

				conn.Open();				

				rds=cmd.ExecuteReader();
				
				while(rds.Read()){
					domaininfo.Add("domain",rds["chrdomain"].ToString()) ;
					domainstr=rds["chrdomain"].ToString() ;

					domaininfo.Add("chrNS1",rds["chrNS1"].ToString());
					domaininfo.Add("chrNS2",rds["chrNS2"].ToString());
					domaininfo.Add("period",rds["period"].ToString());
				}//end while		
			}

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{			
				if(conn!=null)
					conn.Close();
				if(rds!=null)
					rds.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}//end function setKey()

		

		//从G_contact中取得registrant的资料
		private void setRegistKey(string ID){
			conn=db_Base.setConnect();
			// The subquery takes the registration's RegisID as the contact ID, so the contact is
			// found through the registration row.
			cmd=new OleDbCommand("select * from G_contact where contactid=(select RegisID from G_register where resgisID=?)" ,conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

			try{
				
				conn.Open();				
				
				rds=cmd.ExecuteReader();
				while(rds.Read()){

					registhash.Add("name",rds["name"].ToString());
					registhash.Add("mname",rds["mname"].ToString());
					registhash.Add("morg",rds["morg"].ToString());
					registhash.Add("org",rds["org"].ToString());
					registhash.Add("street1",rds["street1"].ToString());
					registhash.Add("street",rds["street"].ToString());
					registhash.Add("city",rds["city"].ToString());
					registhash.Add("sp",rds["sp"].ToString());
					registhash.Add("cc",rds["cc"].ToString());
					registhash.Add("pc",rds["pc"].ToString());
					registhash.Add("voice",rds["voice"].ToString());
					registhash.Add("fax",rds["fax"].ToString());
					registhash.Add("email",rds["email"].ToString());
					// The mobile value is not read from the row; every registrant gets this same
					// fixed literal.
					registhash.Add("mobile","1350000000");
				}//end while
	
			}

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{			
				if(conn!=null)
					conn.Close();
				if(rds!=null)
					rds.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}//end function

		//从G_contact中取得admin的资料
		private void setAdminKey(string ID){
			// Works like setRegistKey but follows the registration's adminID into adminhash.
			conn=db_Base.setConnect();
			cmd=new OleDbCommand("select * from G_contact where contactid=(select adminID from G_register where resgisID=?)" ,conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

			try{
				
				conn.Open();				
				
				rds=cmd.ExecuteReader();
				while(rds.Read()){

					adminhash.Add("name",rds["name"].ToString());
					adminhash.Add("mname",rds["mname"].ToString());
					adminhash.Add("morg",rds["morg"].ToString());
					adminhash.Add("org",rds["org"].ToString());
					adminhash.Add("street1",rds["street1"].ToString());
					adminhash.Add("street",rds["street"].ToString());
					adminhash.Add("city",rds["city"].ToString());
					adminhash.Add("sp",rds["sp"].ToString());
					adminhash.Add("cc",rds["cc"].ToString());
					adminhash.Add("pc",rds["pc"].ToString());
					adminhash.Add("voice",rds["voice"].ToString());
					adminhash.Add("fax",rds["fax"].ToString());
					adminhash.Add("email",rds["email"].ToString());
					adminhash.Add("mobile","1350000000");
				}//end while
	
			}

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{			
				if(conn!=null)
					conn.Close();
				if(rds!=null)
					rds.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}//end function


		//也可以从外部设置主机的属性
		public void setContactInfo(string key,string kvalue){
			// Uses Add, so setting the same key twice on one instance throws ArgumentException.
			contactinfo.Add(key,kvalue);
		}//end funcion

		//更改状态标志
		private  void setState(string ID){
			conn=db_Base.setConnect();
			cmd=new OleDbCommand("update G_register set state=1 where resgisID=?" ,conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

			try{
				//更改状态位
				conn.Open();
				cmd.ExecuteNonQuery();
			}

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{			
				if(conn!=null)
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}

		//保存注册人联系人的远程ID到G_contact表数数据库中
		private string setRegistRemoteID(string DomainID){
			

			// Parses the text between the first '>' after the first "admin" and the next '<' as an
			// integer; for "...admin>42<..." that gives 42, and the registrant row is then set to
			// 41. int.Parse throws if that text is not a number.
			int start=receiveXML.IndexOf("admin");
			if (start<0)
				return "null";

			int middle=receiveXML.IndexOf(">",start);
			int end=receiveXML.IndexOf("<",middle);
			int RemoteID=int.Parse(receiveXML.Substring(middle+1,end-middle-1));

			conn=db_Base.setConnect();
			// The integer is concatenated into the SQL text, while the registration ID is bound as
			// a parameter.
			cmd=new OleDbCommand("update G_Contact set RemoteID=" + (RemoteID-1) + 
					" where ContactID=(select RegisID from G_register where resgisID=?)" ,conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",DomainID));
								
			try{

				conn.Open();
				cmd.ExecuteNonQuery();
				return "OK";
			}
			catch(Exception ex){
				throw new Exception(ex.Message);
			}
			finally{
				if(conn !=null )
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}//end funciton


		//保存管理人联系人的远程ID到G_contact表数据库中
		private string setAdminRemoteID(string DomainID){
			

			// Parses the same number from the same position as setRegistRemoteID, but stores it
			// unchanged on the admin contact.
			int start=receiveXML.IndexOf("admin");
			if (start<0)
				return "null";

			int middle=receiveXML.IndexOf(">",start);
			int end=receiveXML.IndexOf("<",middle);
			int RemoteID=int.Parse(receiveXML.Substring(middle+1,end-middle-1));		

			conn=db_Base.setConnect();
			cmd=new OleDbCommand("update G_Contact set RemoteID=" + (RemoteID) +" where ContactID=(select adminID from G_register where resgisID=?)",conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",DomainID));
								
			try{

				conn.Open();
				cmd.ExecuteNonQuery();
				return "OK";
			}
			catch(Exception ex){
				throw new Exception(ex.Message);
			}
			finally{
				if(conn !=null )
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}//end funciton

		
		//续费域名函数
		public string Renew(string ID,string period){
			// period must be whole years as text, because updatePeriod runs int.Parse on it after
			// a successful renewal.
			return renewDomain(ID,period);
		}

		/// <summary>
		/// Sends domain, period and the normalised expiry date to the remote renewDomain call and
		/// returns the response XML whether or not it succeeded; on success it also extends the
		/// local record.
		/// </summary>
		private string renewDomain(string ID,string period){
			conn=db_Base.setConnect();
			cmd=new OleDbCommand("select chrdomain,exdate from G_register where resgisID=?",conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

					try{
						
						conn.Open();
						rds=cmd.ExecuteReader();

						while(rds.Read()){
							//格式化传来的日期
							string tempstr=rds["exdate"].ToString().Substring(0,10);
							// Takes the first ten characters of exdate as year-month-day and pads
							// the month and day to two digits. For example, "YYYY-3-5 0:00:00"
							// splits into YYYY, 3 and "5 0", which becomes YYYY-03-05.
							string[] tempdate=tempstr.Split('-');
							if (tempdate[1].Length<2)
								tempdate[1]="0" + tempdate[1];
							// The day part may include the start of the time, so only its first
							// two characters, trimmed, are measured; a two-digit day is kept as it
							// is, and the final Trim removes a trailing space.
							if (tempdate[2].Substring(0,2).Trim().Length<2)
								tempdate[2]="0" + tempdate[2].Substring(0,2).Trim();


							domaininfo.Add("domain",rds["chrdomain"].ToString());
							//建立要转的年数
							domaininfo.Add("period",period );
							//建立当前到期日的年／月／日
							domaininfo.Add("exdate",(tempdate[0] + "-" + tempdate[1] + "-" + tempdate[2]).Trim());
						}
						// The reader and connection are closed before the remote call; the finally
						// block closes them again.
						rds.Close();
						conn.Close();

						domain.renewDomain(domaininfo);
						com.sytario.NowClient.ReceiveXML rxml=new com.sytario.NowClient.ReceiveXML(domain.getresponseXML());						
						
						sendXML=domain.getsendXML();
						isSuccess=rxml.isSuccess();
						// The local expiry and period change only after the remote service reports
						// success.
						if (isSuccess==true)
							//修改注册表的续费日期以及period
							updatePeriod(period,ID);

						return rxml.getXML(domain.getresponseXML());

					}

					catch(Exception ex){
						throw new Exception(ex.Message);
					}

					finally{
						if(rds!=null)
							rds.Close();
						if(conn!=null)
							conn.Close();
						if(cmd!=null)
							cmd.Dispose();
					}

		}//end function renewDomain


		private void updatePeriod(string period,string ID){
			conn=db_Base.setConnect();			
			// Adds the years both to exdate (through Access's DATEADD with 'yyyy') and to Period.
			// The ? placeholders are bound in order as years, years, resgisID; for period "2",
			// exdate moves two years ahead and Period grows by 2.
			cmd=new OleDbCommand("update G_register set exdate=DATEADD('yyyy', ?, exdate),Period=Period+? where resgisID=?",conn); 
			// If int.Parse throws here, the remote renewal has already succeeded but the local row
			// stays unchanged.
			int years=int.Parse(period);
			cmd.Parameters.Add(new OleDbParameter("@years",years));
			cmd.Parameters.Add(new OleDbParameter("@period",years));
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));
			try{
				conn.Open();
				cmd.ExecuteNonQuery();

			}//end if

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{
				if (conn!=null)
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
			}

		}//end function updatePeriod

		//更改域名服务器
		public string updateNS(string ID,string DNS1,string DNS2){
			// Sends the domain with newns1 and newns2 to modifyDomain and copies them into
			// G_register only on success; it returns the response XML.
			conn=db_Base.setConnect();
			cmd=new OleDbCommand("select chrdomain from G_register where resgisID=?",conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

					try{
						
						conn.Open();
						rds=cmd.ExecuteReader();

						while(rds.Read()){
							domaininfo.Add("domain",rds["chrdomain"].ToString());
							//设置新的域名服务器
							domaininfo.Add("newns1",DNS1 );
							domaininfo.Add("newns2",DNS2 );
						}
						rds.Close();
						conn.Close();

						domain.modifyDomain(domaininfo);
						com.sytario.NowClient.ReceiveXML rxml=new com.sytario.NowClient.ReceiveXML(domain.getresponseXML());
						//确定是否成功更改域名
						isSuccess=rxml.isSuccess();
						sendXML=domain.getsendXML();
						//如果成功则更改数据库中记录						
						if (isSuccess==true)
							updatechrNS(ID,DNS1,DNS2);						

						return rxml.getXML(domain.getresponseXML());
					}

					catch(Exception ex){
						throw new Exception (ex.Message);
					}

					finally{
						if(conn!=null)
							conn.Close();
						if(cmd!=null)
							cmd.Dispose();
						if(rds!=null)
							rds.Close();
					}

		}//end function updateNS

		//当成功改变域名服务器后立即更改本地的数据库
		public void updatechrNS(string ID,string NS1,string NS2){
			// Null servers are stored as empty strings; the parameters are added in the
			// placeholder order NS1, NS2, resgisID.
			conn=db_Base.setConnect();
			cmd=new OleDbCommand("update G_register set chrNS1=?,chrNS2=? where resgisID=?",conn);
			cmd.Parameters.Add(new OleDbParameter("@NS1",NS1==null?"":NS1));
			cmd.Parameters.Add(new OleDbParameter("@NS2",NS2==null?"":NS2));
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

			try{
		
				conn.Open();
				cmd.ExecuteNonQuery();

			}

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{
				if(conn!=null)
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
			}

		}//end function updatechrNS


		//根据用户的要求选择域名主机更改或者管理人联系人,type=registrant/admin
		public bool updateRemoteContact(string type,string ID){
			// type must be exactly "registrant" or "admin"; any other value leaves sqlstr null, so
			// the command has no text to execute.
			string sqlstr = null;
			string remoteID=null;
			// This local variable hides the field of the same name, so the field set by
			// setDomainKey is left unchanged.
			string domainstr=null;
			if (type.Equals("registrant"))
				sqlstr="select G_contact.RemoteID,G_register.chrdomain from G_contact,G_register where G_contact.contactid=G_register.regisid and G_contact.contactid=(select RegisID from G_register where resgisID=?)";

			if (type.Equals("admin"))
				sqlstr="select G_contact.RemoteID,G_register.chrdomain from G_contact,G_register where G_contact.contactid=G_register.adminid and G_contact.contactid=(select adminID from G_register where resgisID=?)"; 

			conn=db_Base.setConnect();
			cmd=new OleDbCommand(sqlstr,conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

			try{
					conn.Open();
					rds=cmd.ExecuteReader();

					// With several rows only the last row's values are kept; with none, remoteID
					// and domainstr stay null and are still sent.
					while(rds.Read()){
						remoteID=rds[0].ToString();
						domainstr=rds[1].ToString();

					}

					// Throws if domaininfo already holds "domain" from an earlier operation on
					// this instance.
					domaininfo.Add("domain",domainstr);
					//建立contact对象并使用已经设置好主机资料
					com.sytario.NowClient.Contact contact=new com.sytario.NowClient.Contact(contactinfo);
					//根据域名,修改主机的类型,修改主机的远程ID修改主机
					domain.updateContact(domaininfo,remoteID,type,contact);
					//判断是否修改成功
					com.sytario.NowClient.ReceiveXML rxml=new com.sytario.NowClient.ReceiveXML(domain.getresponseXML());
					// No local record changes here; only the remote success flag is returned.
					return rxml.isSuccess();
				}//end function try

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{
				if(conn!=null)
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
				if(rds!=null)
					rds.Close();
			}

		}//end function updateContact

		//检查主机是否成功注册的标志
		public bool checkRegist() {

			return isSuccess;
		}//end function

		//查看注册人主机资料
		public Hashtable getRegistRemotContact(string ID){
			// Uses the indexer, so repeated calls overwrite "domain" and "contactid" instead of
			// throwing; "contactid" carries the registrant's RemoteID. Returns the data that
			// ReceiveXML parses from the infoContact response.
			conn=db_Base.setConnect();
			cmd=new OleDbCommand("select G_contact.RemoteID,G_register.chrdomain from G_contact,G_register where " +
				"G_contact.contactid=G_register.RegisID and  G_contact.contactid=(select RegisID from G_register where resgisID=?)",conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

			try{
					conn.Open();
					rds=cmd.ExecuteReader();

					while(rds.Read()){
						domaininfo["domain"]=rds[1].ToString();
						domaininfo["contactid"]=rds[0].ToString();
					}

					domain.infoContact(domaininfo);					
					com.sytario.NowClient.ReceiveXML rxml=new com.sytario.NowClient.ReceiveXML(domain.getresponseXML());
					return rxml.getResData();
				}//end function try

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{
				if(rds!=null)
					rds.Close();
				if(conn!=null)
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}//end function getRemotContact

		//查看管理人主机资料
		public Hashtable getAdminRemotContact(string ID){
			// Does the same lookup as getRegistRemotContact, but follows AdminID.
			conn=db_Base.setConnect();
			cmd=new OleDbCommand("select G_contact.RemoteID,G_register.chrdomain from G_contact,G_register where " +
				"G_contact.contactid=G_register.AdminID and  G_contact.contactid=(select AdminID from G_register where resgisID=?)",conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));

			try{
					conn.Open();
					rds=cmd.ExecuteReader();

					while(rds.Read()){
						domaininfo["domain"]=rds[1].ToString();
						domaininfo["contactid"]=rds[0].ToString();
					}
					domain.infoContact(domaininfo);					
					com.sytario.NowClient.ReceiveXML rxml=new com.sytario.NowClient.ReceiveXML(domain.getresponseXML());
					return rxml.getResData();
				}//end function try

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{
				if(rds!=null)
					rds.Close();
				if(conn!=null)
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}//end function getRemotContact

		//创建主机资料
		public bool CreateContact() {
			// Sends the setContactInfo fields under a fixed domain literal; nothing is stored
			// locally, and only the success flag is returned.
			domain.createContact("test.com",contactinfo);			
			//判断是否创建成功
			com.sytario.NowClient.ReceiveXML rxml=new com.sytario.NowClient.ReceiveXML(domain.getresponseXML());
			return rxml.isSuccess();
		}//end function CreateContact

		//返回远程域名系统的域名资料及域名服务器资料
		public Hashtable getRemotDomainInfo(string ID){
			// Stays null when no G_register row matches, and is passed to infoDomain as it is.
			string remotestr=null;
			conn=db_Base.setConnect();
						
			cmd=new OleDbCommand("select chrdomain from G_register where resgisID=?",conn);
			cmd.Parameters.Add(new OleDbParameter("@ID",ID));
			

			try{
					conn.Open();
					rds=cmd.ExecuteReader();

					while(rds.Read()){
						remotestr=rds[0].ToString();						

					}
                    //向域名system发送查询域名
					domain.infoDomain(remotestr);
					//取得返回的域名资料
					com.sytario.NowClient.ReceiveXML rxml=new com.sytario.NowClient.ReceiveXML(domain.getresponseXML());
					return rxml.getResData();
				}//end function try

			catch(Exception ex){
				throw new Exception(ex.Message);
			}

			finally{
				if(rds!=null)
					rds.Close();
				if(conn!=null)
					conn.Close();
				if(cmd!=null)
					cmd.Dispose();
			}
		}//end function getRemotDomainInfo

		
		

	}//end class
}//end namespace
