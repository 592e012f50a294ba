using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.Model;
using Shop.DALFactory;
using Shop.IDAL;
using Common.Utility;
///<summary>
///表或视图 [SmsSet] 的业务逻辑
///</summary>
///<description>SmsSet数据表业务逻辑类</description>
namespace Shop.BLL
{
	/// <summary>
	/// Business logic for the SMS settings records. Inserts, updates, deletes, clears, queries and
	/// raw commands all pass straight to the data layer. Each one has an overload that runs inside
	/// a caller's transaction.
	/// </summary>
	public class SmsSetBLL
	{
		/// <summary>
		/// The data layer object comes from the factory once for each instance of this class.
		/// </summary>
		private readonly ISmsSet dal=DataAccess.CreateSmsSetDAL();

		#region API默认方法
		public int Insert(SmsSet entity)
		{
			int insertCount = 0;
			// Returns the count the data layer reports, without checking it.
			insertCount = dal.Insert(entity);
			return insertCount;
		}
		public int Insert(List<SmsSet> entityList)
		{
			int insertCount = 0;
			// The whole list is handed over in one call, so how many rows get inserted, and what
			// happens when one fails, is decided by the data layer.
			insertCount = dal.Insert(entityList);
			return insertCount;
		}
		public int Insert(TransactionManager trans, SmsSet entity)
		{
			int insertCount = 0;
			// Runs in the caller's transaction, so a rollback by the caller undoes the insert.
			insertCount = dal.Insert(trans, entity);
			return insertCount;
		}
		public int Insert(TransactionManager trans, List<SmsSet> entityList)
		{
			int insertCount = 0;
			// Inserts the list inside the caller's transaction. This lets all rows be committed or
			// rolled back together.
			insertCount = dal.Insert(trans, entityList);
			return insertCount;
		}
		public int Update(SmsSet entity)
		{
			int iRows = 0;
			// Returns the affected row count. Zero can mean that no row matched the entity.
			iRows = dal.Update(entity);
			return iRows;
		}
		public int Update(List<SmsSet> entityList)
		{
			int iRows = 0;
			// The whole list is handed over in one call, and the data layer's total is returned.
			iRows = dal.Update(entityList);
			return iRows;
		}
		public int Update(TransactionManager trans, SmsSet entity)
		{
			int iRows = 0;
			iRows = dal.Update(trans, entity);
			return iRows;
		}
		public int Update(TransactionManager trans, List<SmsSet> entityList)
		{
			int iRows = 0;
			// Updates the list inside the caller's transaction, so one rollback undoes every row.
			iRows = dal.Update(trans, entityList);
			return iRows;
		}
		public int Delete(SmsSet entity)
		{
			int delCount = 0;
			// Which row is deleted is worked out by the data layer from the entity.
			delCount = dal.Delete(entity);
			return delCount;
		}
		public int Delete(string p_strKey)
		{
			int delCount = 0;
			// The key goes to the data layer as a string. Any conversion to the column's type
			// happens there.
			delCount = dal.Delete(p_strKey);
			return delCount;
		}
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
			int delCount = 0;
			// The condition and its parameters pass through together, so their parameter names
			// must match.
			delCount = dal.Delete(p_strWhere, paras);
			return delCount;
		}
		public int Delete(TransactionManager trans, SmsSet entity)
		{
			int delCount = 0;
			// Deletes inside the caller's transaction. Until the caller commits, a rollback
			// restores the row.
			delCount = dal.Delete(trans, entity);
			return delCount;
		}
		public int Delete(TransactionManager trans, string p_strKey)
		{
			int delCount = 0;
			// Deletes by key inside the caller's transaction.
			delCount = dal.Delete(trans, p_strKey);
			return delCount;
		}
		public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
		{
			int delCount = 0;
			// Deletes by condition inside the caller's transaction. The parameter names must match
			// the condition.
			delCount = dal.Delete(trans, p_strWhere, paras);
			return delCount;
		}
		public int Delete(List<SmsSet> entityList)
		{
			int delCount = 0;
			// The whole list is handed to the data layer in one call.
			delCount = dal.Delete(entityList);
			return delCount;
		}
		public int Delete(TransactionManager trans, List<SmsSet> entityList)
		{
			int delCount = 0;
			// Deletes the list inside the caller's transaction so all rows can be rolled back
			// together.
			delCount = dal.Delete(trans, entityList);
			return delCount;
		}
		public int Clear()
		{
			int iRows = 0;
			// Passes the clear to the data layer with no condition. Returns the row count it
			// reports.
			iRows = dal.Clear();
			return iRows;
		}
		public int Clear(TransactionManager trans)
		{
			int iRows = 0;
			// Clears inside the caller's transaction, so the caller can still roll it back.
			iRows = dal.Clear(trans);
			return iRows;
		}
		public void GetAll(List<SmsSet> entityList)
		{
			// Fills the caller's list in place. Empty condition and order strings, and null
			// parameters, are passed to the data layer.
			dal.Find(entityList,"", "", null);
		}
		public void GetAll(List<SmsSet> entityList,string orderBy)
		{
			dal.Find(entityList,"", orderBy, null);
		}
		public void GetAll(TransactionManager trans, List<SmsSet> entityList)
		{
			// The transaction comes first, as in every other overload that takes one.
			dal.Find(trans,entityList,"", "", null);
		}
		public void GetAll(TransactionManager trans, List<SmsSet> entityList,string orderBy)
		{
			dal.Find(trans, entityList,"", orderBy, null);
		}

		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">查询条件语句.如:唯一性属性=value</param>
		public void Find(SmsSet entity, string p_strWhere)
		{
			// Fills the given entity in place. Null means no parameters.
			dal.Find(entity,p_strWhere, null);
		}
		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">查询条件语句.如:唯一性属性=value</param>
		public void Find(SmsSet entity, string p_strWhere, params SqlParameter[] paras)
		{
			// The parameter names in the condition must match the names in the parameters.
			dal.Find(entity, p_strWhere, paras);
		}
		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">不带Where的sql表达式</param>
		public void Find(List<SmsSet> entityList, string p_strWhere)
		{
			// An empty order string is sent, so any sorting is left to the data layer.
			dal.Find(entityList, p_strWhere, "", null);
		}
		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">不带Where的sql表达式</param>
		public void Find(List<SmsSet> entityList, string p_strWhere,string orderBy)
		{
			dal.Find(entityList, p_strWhere, orderBy, null);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="strWhere">带@p的sql表达式 例如"name=@p1,age=@p2 where aa=@p3" 其中"@p1,@p2"是不确定个数的 @p3是固定的</param>
		public void Find(List<SmsSet> entityList, string p_strWhere,params SqlParameter[] paras)
		{
			// This overload has parameters but no order, so an empty order string is sent in
			// between.
			dal.Find(entityList, p_strWhere,"", paras);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="strWhere">带@p的sql表达式 例如"name=@p1,age=@p2 where aa=@p3" 其中"@p1,@p2"是不确定个数的 @p3是固定的</param>
		public void Find(List<SmsSet> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			dal.Find(entityList, p_strWhere,orderBy, paras);
		}
		/// <summary>
		/// 根据条件查询,
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">查询条件语句.如:唯一性属性=value</param>
		public void Find(TransactionManager trans, SmsSet entity, string p_strWhere)
		{
			// Runs in the caller's transaction and fills the given entity.
			dal.Find(trans,entity,p_strWhere, null);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">带@p的sql表达式 例如"name=@p1,age=@p2 where aa=@p3" 其中"@p1,@p2"是不确定个数的 @p3是固定的</param>
		public void Find(TransactionManager trans, SmsSet entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans, entity, p_strWhere, paras);
		}
		/// <summary>
		/// 根据条件查询,
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">不带Where的sql表达式 例如name=@p1,age=@p2 where aa=@p3</param>
		public void Find(TransactionManager trans, List<SmsSet> entityList, string p_strWhere)
		{
			// Empty order and null parameters, inside the caller's transaction.
			dal.Find(trans, entityList, p_strWhere,"", null);
		}
		/// <summary>
		/// 根据条件查询,
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">不带Where的sql表达式 例如name=@p1,age=@p2 where aa=@p3</param>
		public void Find(TransactionManager trans, List<SmsSet> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(trans, entityList, p_strWhere,orderBy, null);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">不带Where的sql表达式 例如name=@p1,age=@p2 where aa=@p3</param>
		/// <param name="SqlParameter[]">SqlParameter数组</param>
		public void Find(TransactionManager trans, List<SmsSet> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			// An empty order string is sent between the condition and the parameters.
			dal.Find(trans, entityList, p_strWhere,"", paras);
		}
		/// <summary>
		/// 根据条件查询,该方法会自动推断出strSql中参数的类型 对SqlParameter[]的使用有个严格的格式要求 请参考DBHelper类里的ExecuteNonQuery方法
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">不带Where的sql表达式 例如name=@p1,age=@p2 where aa=@p3</param>
		/// <param name="SqlParameter[]">SqlParameter数组</param>
		public void Find(TransactionManager trans, List<SmsSet> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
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
			DataTable dt = new DataTable();
			// A new table is created for each call, so callers never share a table.
			dal.GetDataTable(dt, p_strWhere,"", null);
			return dt;
		}
		public DataTable GetDataTable(string p_strWhere,string p_strOrderBy)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere,p_strOrderBy, null);
			return dt;
		}
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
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
			// An empty condition, an empty order and no parameters are passed to the data layer.
			dal.GetDataTable(dt, "","", null);
			return dt;

		}
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
			int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// The caller supplies the table to fill, and the data layer sets the total row count.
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
			DataTable dt = new DataTable();
			// The data layer's table replaces the one created on the line above. Page size comes
			// before the current page here, which is the reverse of the other paging overload.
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
			// Returns the raw value, which callers must check for null before they cast it.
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
			// The check runs in the caller's transaction, so it can see that transaction's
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
			// The data layer's table replaces the one created on the line above.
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
			// Runs the caller's SQL with its parameters inside the caller's transaction.
			dt = dal.FillDataTable(trans, p_strSql, paras);
			return dt;
		}
		#endregion
	}
}
