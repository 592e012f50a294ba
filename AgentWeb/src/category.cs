using System.Data.OleDb;

namespace AgentWeb
{
	/// <summary>
	/// Category 的摘要说明。
	/// </summary>
	public class Category:dbGlobal	//继承 dbGlobal  
	{		
		public Category()
		{			
			TableName="Category";		//初始化父类成员变量
			keyword="CategoryID";	
			// The literal must match TableName set above.
			this.ColumnInit("Category");
		}//end construct  
		
	}//end classs
}//end namespace
