/*
 * Builds an OLE DB connection string from appSettings when constructed, and hands out connections
 * that use it. When dbType equals "MSSQL" the string targets SQL Server; any other value targets
 * an Access file through the Jet provider. setConnect returns an unopened connection, which
 * callers open and close themselves.
 */
using System;
using System.Configuration;
using System.Data.OleDb;
using System.Web;
namespace AgentWeb
{
	/// <summary>
	/// dbBase 的摘要说明。
	/// UI层的类负责处理web界面的要求并没有业务逻辑,访问逻辑层的类.
	/// 逻辑层(effectroom)的类负责处理结算,计算等业务逻辑,访问数据层的类.
	/// 数据层(dataroom)的类负责对数据库表格的访问.如连接,执行增删改查的工作.
	/// </summary>
	//数据操作层的基础类,只负责建立数据库的连接.
	public class dbBase
	{			
		private OleDbConnection conn =null;

		public string ErrMsg=null;	//ErrMsg保存错误信息

		protected string dbType=null;		//定义数据库的类型，由（配置文件）web.config文件取得,如:oledb,sqlserver
		protected string dbServer=null;	//定义数据库的服务名
		protected string dbName =null;  	//数据库名
		protected string dbUser=null;		//访问数据库user id
		protected string dbPwd=null;		//访问数据库password
		public string dbPath=null;		//数据库的路径

		//默认构造函数
		public dbBase()
		{
			dbType = ConfigurationSettings.AppSettings["dbType"];  //从配置文件中读取数据库连接类型
			setDBInfo();
		}//end default construct		

		//属性随数据库不同修改
		private void setDBInfo()	
		{
			if(dbType=="MSSQL")	
				setSqlDbInfo();
			else
				setAccessDbInfo();
		}//End Function		

		private void setSqlDbInfo()			
		{			
			dbServer=ConfigurationSettings.AppSettings["dbServer"];
			dbName=ConfigurationSettings.AppSettings["dbName"];
			dbUser=ConfigurationSettings.AppSettings["dbUser"];
			dbPwd=ConfigurationSettings.AppSettings["dbPwd"];			

			dbPath="Provider=SQLOLEDB.1;Data Source=" + dbServer + ";Uid=" + dbUser + ";Pwd=" + dbPwd + ";Database=" + dbName;	//连接SQL Server的连接字符串		
		}//end Function				

		private  void setAccessDbInfo()        		
		{	
			string accessDbPath=ConfigurationSettings.AppSettings["accessDbPath"];
			dbUser=ConfigurationSettings.AppSettings["dbUser"];
			dbPwd=ConfigurationSettings.AppSettings["dbPwd"];			
			
			// MapPath resolves the configured file relative to the parent of the current request's
			// path, so this branch needs a current HttpContext.
			dbPath="Provider=Microsoft.Jet.OLEDB.4.0;Password=" + dbPwd+";User ID=" + dbUser +";Data Source="+HttpContext.Current.Server.MapPath("../"+accessDbPath);		//设置Data Source为ACCESS数据库的物理路径
				
		}//End Function	
		
		
		/// <summary>
		/// If creating the connection fails, the message goes to ErrMsg and the method returns the
		/// connection from the previous call, or null on the first call.
		/// </summary>
		public OleDbConnection setConnect(){
			try{
				conn=new OleDbConnection(dbPath);			
			}
			catch(Exception e){
				ErrMsg="连接错误："+"\n"+ e.Message;
			}
			return conn;
		}
	}//end class
}//end namespace
