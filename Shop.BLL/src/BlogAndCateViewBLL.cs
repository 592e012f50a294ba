using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.Model;
using Shop.DALFactory;
using Shop.IDAL;
using Common.Utility;
///<summary>
///表或视图 [BlogAndCateView] 的业务逻辑
///</summary>
///<description>BlogAndCateView数据表业务逻辑类</description>
namespace Shop.BLL
{
	/// <summary>
	/// Business logic for the blog post and category view. Every member hands its arguments
	/// unchanged to the data layer, so rules about conditions, paging and parameters are set there.
	/// This class only offers reading, paging, raw commands and existence checks.
	/// </summary>
	public class BlogAndCateViewBLL
	{
		/// <summary>
		/// The data layer object comes from the factory once for each instance of this class. All
		/// calls on that instance share it.
		/// </summary>
		private readonly IBlogAndCateView dal=DataAccess.CreateBlogAndCateViewDAL();

		#region API默认方法
		/// <summary>
		/// Fills the caller's list in place and returns nothing. The condition and the order are
		/// passed as empty strings and the parameters as null, so the data layer decides what an
		/// empty condition selects.
		/// </summary>
		public void GetAll(List<BlogAndCateView> entityList)
		{
			dal.Find(entityList,"", "", null);
		}
		/// <summary>
		/// Same as the overload above, but the caller's order text is passed through as it stands.
		/// </summary>
		public void GetAll(List<BlogAndCateView> entityList,string orderBy)
		{
			dal.Find(entityList,"", orderBy, null);
		}
		/// <summary>
		/// Runs inside the caller's transaction. The caller owns the transaction and decides when
		/// to commit or roll it back.
		/// </summary>
		public void GetAll(TransactionManager trans, List<BlogAndCateView> entityList)
		{
			dal.Find(trans,entityList,"", "", null);
		}
		public void GetAll(TransactionManager trans, List<BlogAndCateView> entityList,string orderBy)
		{
			dal.Find(trans, entityList,"", orderBy, null);
		}

		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">查询条件语句.如:唯一性属性=value</param>
		public void Find(BlogAndCateView entity, string p_strWhere)
		{
			// Null stands for "no parameters". The data layer fills the single entity it is given
			// instead of returning a new one.
			dal.Find(entity,p_strWhere, null);
		}
		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">查询条件语句.如:唯一性属性=value</param>
		public void Find(BlogAndCateView entity, string p_strWhere, params SqlParameter[] paras)
		{
			// The parameter names in the condition must match the names in the parameters passed
			// here, or the data layer's command cannot bind them.
			dal.Find(entity, p_strWhere, paras);
		}
		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">不带Where的sql表达式</param>
		public void Find(List<BlogAndCateView> entityList, string p_strWhere)
		{
			// An empty order string is passed, so any sorting is left to the data layer.
			dal.Find(entityList, p_strWhere, "", null);
		}
		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">不带Where的sql表达式</param>
		public void Find(List<BlogAndCateView> entityList, string p_strWhere,string orderBy)
		{
			dal.Find(entityList, p_strWhere, orderBy, null);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="strWhere">带@p的sql表达式 例如"name=@p1,age=@p2 where aa=@p3" 其中"@p1,@p2"是不确定个数的 @p3是固定的</param>
		public void Find(List<BlogAndCateView> entityList, string p_strWhere,params SqlParameter[] paras)
		{
			// This overload takes parameters but no order, so it sends an empty order string in
			// between.
			dal.Find(entityList, p_strWhere,"", paras);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="strWhere">带@p的sql表达式 例如"name=@p1,age=@p2 where aa=@p3" 其中"@p1,@p2"是不确定个数的 @p3是固定的</param>
		public void Find(List<BlogAndCateView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			dal.Find(entityList, p_strWhere,orderBy, paras);
		}
		/// <summary>
		/// 根据条件查询,
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">查询条件语句.如:唯一性属性=value</param>
		public void Find(TransactionManager trans, BlogAndCateView entity, string p_strWhere)
		{
			// The transaction comes first to match the data layer's signature. Null means the
			// condition carries no parameters.
			dal.Find(trans,entity,p_strWhere, null);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">带@p的sql表达式 例如"name=@p1,age=@p2 where aa=@p3" 其中"@p1,@p2"是不确定个数的 @p3是固定的</param>
		public void Find(TransactionManager trans, BlogAndCateView entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans, entity, p_strWhere, paras);
		}
		/// <summary>
		/// 根据条件查询,
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">不带Where的sql表达式 例如name=@p1,age=@p2 where aa=@p3</param>
		public void Find(TransactionManager trans, List<BlogAndCateView> entityList, string p_strWhere)
		{
			// Empty order and null parameters are passed, as in the overload without a
			// transaction.
			dal.Find(trans, entityList, p_strWhere,"", null);
		}
		/// <summary>
		/// 根据条件查询,
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">不带Where的sql表达式 例如name=@p1,age=@p2 where aa=@p3</param>
		public void Find(TransactionManager trans, List<BlogAndCateView> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(trans, entityList, p_strWhere,orderBy, null);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">不带Where的sql表达式 例如name=@p1,age=@p2 where aa=@p3</param>
		/// <param name="SqlParameter[]">SqlParameter数组</param>
		public void Find(TransactionManager trans, List<BlogAndCateView> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			// Sends an empty order string between the condition and the parameters.
			dal.Find(trans, entityList, p_strWhere,"", paras);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">不带Where的sql表达式 例如name=@p1,age=@p2 where aa=@p3</param>
		/// <param name="SqlParameter[]">SqlParameter数组</param>
		public void Find(TransactionManager trans, List<BlogAndCateView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			dal.Find(trans, entityList, p_strWhere,orderBy, paras);
		}

		#endregion

		#region 构成DataTable的方法
		/// <summary>
		/// 不带参数的查询构成DataTable
		/// </summary>
		/// <param name="p_strWhere">不带Where的Sql表达式 如:"a=1,b=2 where aa=3,bb=4"</param>
		/// <returns>DataTable</returns>
		public DataTable GetDataTable(string p_strWhere)
		{
			// A new table is created for each call and filled by the data layer, so callers never
			// share a table.
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere,"", null);
			return dt;
		}
		public DataTable GetDataTable(string p_strWhere,string p_strOrderBy)
		{
			DataTable dt = new DataTable();
			// The order text is passed to the data layer unchanged.
			dal.GetDataTable(dt, p_strWhere,p_strOrderBy, null);
			return dt;
		}
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			// With parameters but no order, an empty order string is sent.
			dal.GetDataTable(dt, p_strWhere,"", paras);
			return dt;
		}
		/// <summary>
		/// 带参数的构成DataTable
		/// </summary>
		/// <param name="p_dt">DataTable</param>
		/// <param name="p_strWhere">带@的Sql表达式 </param>
		/// <param name="paras">参数</param>
		/// <returns>DataTable</returns>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
			// The table filled and returned is p_dt, or a new one when p_dt is null.
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy,paras);
			return dt;
		}
		/// <summary>
		/// 得到表全部数据
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
			// An empty condition and an empty order are passed, with no parameters.
			dal.GetDataTable(dt, "","", null);
			return dt;

		}
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
			int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// Paging arguments pass through unchanged. The caller supplies the table to fill, and
			// the data layer sets the total row count.
			dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere,
				p_iCurrentPage,  p_iPageSize, p_dt, out  p_iTotalRows);
		}

		#endregion

		#region 专门为页面落地查询提供的方法
		/// <summary>
		/// 专门为页面落地查询提供的方法
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			// The table returned is the one the data layer gives back, which replaces the one
			// created on the line above. Note that page size comes before the current page here,
			// which is the reverse of the other paging overload.
			DataTable dt = new DataTable();
			dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return dt;
		}
		
		#endregion

		#region 不常用的方法,尽量少用.
		/// <summary>
		/// 执行非查询的指令,对insert,update语句特别有用
		/// </summary>
		/// <param name="cmdText">SQL指令</param>
		/// <returns>受影响的行数</returns>
		public int ExecuteNonQuery(string cmdText)
		{
			int iRows = 0;
			// Returns the affected row count exactly as the data layer reports it.
			iRows = dal.ExecuteNonQuery(cmdText, null);
			return iRows;
		}
		/// <summary>
		/// 执行非查询的指令,对insert,update语句特别有用
		/// </summary>
		/// <param name="cmdText">SQL指令</param>
		/// <param name="paras">参数</param>
		/// <returns>受影响的行数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
		{
			int iRows = 0;
			iRows = dal.ExecuteNonQuery(cmdText, paras);
			return iRows;
		}
		/// <summary>
		/// 执行非查询的指令,对insert,update语句特别有用
		/// </summary>
		/// <param name="cmdText">SQL指令</param>
		/// <returns>受影响的行数</returns>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText)
		{
			int iRows = 0;
			// The command runs in the caller's transaction, so its effects depend on whether the
			// caller commits.
			iRows = dal.ExecuteNonQuery(trans, cmdText, null);
			return iRows;
		}
		/// <summary>
		/// 执行非查询的指令,对insert,update语句特别有用
		/// </summary>
		/// <param name="cmdText">SQL指令</param>
		/// <param name="paras">参数</param>
		/// <returns>受影响的行数</returns>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			int iRows = 0;
			iRows = dal.ExecuteNonQuery(trans, cmdText, paras);
			return iRows;
		}
		/// <summary>
		/// 执行查询返回第一行第一个值
		/// </summary>
		/// <param name="cmdText">SQL指令</param>
		/// <returns>object</returns>
		public object ExecuteScalar(string cmdText)
		{
			object oValue = null;
			// Returns the data layer's value unchanged, so callers must check it for null before
			// they cast it.
			oValue = dal.ExecuteScalar(cmdText, null);
			return oValue;
		}
		/// <summary>
		/// 执行查询返回第一行第一个值
		/// </summary>
		/// <param name="cmdText">SQL指令</param>
		/// <param name="paras">参数</param>
		/// <returns>object</returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
		{
			object oValue = null;
			oValue = dal.ExecuteScalar(cmdText, paras);
			return oValue;
		}
		/// <summary>
		/// 执行查询返回第一行第一个值
		/// </summary>
		/// <param name="cmdText">SQL指令</param>
		/// <returns>object</returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText)
		{
			object oValue = null;
			oValue = dal.ExecuteScalar(trans, cmdText, null);
			return oValue;
		}
		/// <summary>
		/// 执行查询返回第一行第一个值
		/// </summary>
		/// <param name="cmdText">SQL指令</param>
		/// <param name="paras">参数</param>
		/// <returns>object</returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			object oValue = null;
			oValue = dal.ExecuteScalar(trans, cmdText, paras);
			return oValue;
		}
		#endregion

		#region 检测某字段值是否存在
		/// <summary>
		/// 检测某字段值是否存在
		/// </summary>
		/// <param name="cmdText">检测语句,并返回一个singlerow melt</param>
		/// <returns>bool</returns>
		public bool IsExist(string strWhere)
		{
			bool isExist = false;
			// The answer comes entirely from the data layer. Null means the condition has no
			// parameters.
			isExist = dal.IsExist(strWhere, null);
			return isExist;
		}
		/// <summary>
		/// 检测某字段值是否存在
		/// </summary>
		/// <param name="cmdText">检测语句,并返回一个singlerow melt</param>
		/// <returns>bool</returns>
		public bool IsExist(string strWhere, params SqlParameter[] paras)
		{
			bool isExist = false;
			isExist = dal.IsExist(strWhere, paras);
			return isExist;
		}
		/// <summary>
		/// 检测某字段值是否存在
		/// </summary>
		/// <param name="cmdText">检测语句,并返回一个singlerow melt</param>
		/// <returns>bool</returns>
		public bool IsExist(TransactionManager trans, string strWhere)
		{
			bool isExist = false;
			// The check runs inside the caller's transaction, so it can see that transaction's
			// uncommitted changes.
			isExist = dal.IsExist(trans, strWhere, null);
			return isExist;
		}
		/// <summary>
		/// 检测某字段值是否存在
		/// </summary>
		/// <param name="cmdText">检测语句,并返回一个singlerow melt</param>
		/// <returns>bool</returns>
		public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
		{
			bool isExist = false;
			isExist = dal.IsExist(trans, strWhere, paras);
			return isExist;
		}
		#endregion

		#region ??
		/// <summary>
		/// 通用db查询
		/// </summary>
		/// <param name="p_strSql">查询语句</param>
		/// <returns>DataTable</returns>
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable dt = new DataTable();
			// The whole SQL text comes from the caller. The table the data layer returns replaces
			// the one created on the line above.
			dt = dal.FillDataTable(p_strSql, null);
			return dt;
		}
		/// <summary>
		/// 通用db查询
		/// </summary>
		/// <param name="p_strSql">查询语句</param>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
		{
			DataTable dt = new DataTable();
			// Same as above, but run inside the caller's transaction.
			dt = dal.FillDataTable(trans, p_strSql, null);
			return dt;
		}
		/// <summary>
		/// 通用db查询
		/// </summary>
		/// <param name="p_strSql">查询语句</param>
		/// <param name="paras">sqlparameter</param>
		/// <returns>DataTable</returns>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(p_strSql,paras);
			return dt;
		}
		/// <summary>
		/// 通用db查询
		/// </summary>
		/// <param name="p_strSql">查询语句</param>
		/// <param name="paras">sqlparameter</param>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			// The caller's parameters go with the caller's SQL text, and the data layer's table is
			// returned.
			dt = dal.FillDataTable(trans, p_strSql, paras);
			return dt;
		}
		#endregion
	}
}
