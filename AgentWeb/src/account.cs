using System.Data.OleDb;
using System.Collections;


namespace AgentWeb
{
	/// <summary>
	/// Account 的摘要说明。
	/// </summary>
	//账户类
	public class Account:dbGlobal
	{
		/// <summary>
		/// Holds a copy of IDvalue taken in the constructor; later changes to IDvalue are not seen
		/// here.
		/// </summary>
		public string keyValue=null;		//外部访问登录用户的ID

		protected Hashtable Accountinfo=new Hashtable();//保存账户信息

		//构造函数
		public Account()			
		{
			TableName="Account";			
			keyword="AccountID";
			// TableName and keyword must be set before this call.
			ColumnInit(TableName);			//调用父类的ColumnInit()函数
			keyValue=IDvalue;		
		}		//end function		   
   			
	}//end class
}//end namespace
