/*
 * Gives the rest of the program one entry point for reading and writing SenderInfo rows by handing
 * every request to an ISenderInfo data object that DataAccess.CreateSenderInfoDAL builds when this
 * class is created. Each public method makes exactly one call on that object and returns its
 * result, adding at most a null guard on a caller-supplied DataTable. Most operations come in
 * pairs, one of them taking a TransactionManager so several calls can run under a transaction the
 * caller owns. The shorter overloads fill the missing arguments with empty condition or ordering
 * text and a null parameter array, and the DataTable methods create the table that the data layer
 * fills.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.DALFactory;
using Shop.IDAL;

namespace Shop.BLL
{
	/// <summary>
	/// 发件人配置 业务类
	/// </summary>  
	public class SenderInfoBLL
	{
		#region 属性
		/// <summary>
		/// Built once per BLL instance by the factory and never reassigned because it is readonly;
		/// every method below goes through this one object, so which concrete data class actually
		/// runs is decided entirely by DataAccess.CreateSenderInfoDAL.
		/// </summary>
		private readonly ISenderInfo dal = DataAccess.CreateSenderInfoDAL();
		#endregion

		#region 增加数据

		/// <summary>
		/// 增加一行数据
		/// </summary>
		public int Insert( SenderInfo entity )
		{
			// The row count comes straight from the data layer and is returned unchanged; this
			// layer neither checks the entity nor adjusts the count.
			int Rows = 0;
			Rows = dal.Insert(entity);
			return Rows;
		}
		/// <summary>
		/// 增加多行数据
		/// </summary>
		public int Insert( List<SenderInfo> entityList )
		{
			// The whole list goes to the data layer in one call, so how an empty list or a partly
			// failing batch is counted is settled there, not here.
			int Rows = 0;
			Rows = dal.Insert(entityList);
			return Rows;
		}
		/// <summary>
		/// 增加一行数据
		/// </summary>
		public int Insert( TransactionManager trans, SenderInfo entity )
		{
			// The TransactionManager is passed through as given; nothing in this class commits or
			// rolls it back, so that stays with whoever created it.
			int Rows = 0;
			Rows = dal.Insert(trans, entity );
			return Rows;
		}
		/// <summary>
		/// 增加多行数据
		/// </summary>
		public int Insert( TransactionManager trans, List<SenderInfo> entityList )
		{
			int Rows = 0;
			Rows = dal.Insert(trans, entityList );
			return Rows;
		}
		#endregion

		#region 更新数据

		/// <summary>
		/// 更新一行数据
		/// </summary>
		public int Update( SenderInfo entity )
		{
			// Update follows the same four shapes as Insert (single or list, with or without a
			// transaction), each returning the data layer's count unchanged.
			int Rows = 0;
			Rows = dal.Update(entity);
			return Rows;
		}
		/// <summary>
		/// 更新多行数据
		/// </summary>
		public int Update( List<SenderInfo> entityList )
		{
			int Rows = 0;
			Rows = dal.Update(entityList);
			return Rows;
		}
		/// <summary>
		/// 更新一行数据
		/// </summary>
		public int Update( TransactionManager trans, SenderInfo entity )
		{
			int Rows = 0;
			Rows = dal.Update(trans, entity );
			return Rows;
		}
		/// <summary>
		/// 更新多行数据
		/// </summary>
		public int Update( TransactionManager trans, List<SenderInfo> entityList )
		{
			int Rows = 0;
			Rows = dal.Update(trans, entityList );
			return Rows;
		}
		#endregion

		#region 删除数据

		/// <summary>
		/// 删除一行数据
		/// </summary>
		public int Delete( SenderInfo entity )
		{
			int Rows = 0;
			Rows = dal.Delete(entity);
			return Rows;
		}
		/// <summary>
		/// 删除一行数据
		/// </summary>
		public int Delete( string p_strKey )
		{
			// Deletes by key text alone; the string is forwarded untouched, so its format must
			// suit whatever key the data layer matches on.
			int Rows = 0;
			Rows = dal.Delete(p_strKey );
			return Rows;
		}
		/// <summary>
		/// 删除多行数据
		/// </summary>
		public int Delete( string p_strWhere, params SqlParameter[] paras )
		{
			// The condition text is forwarded verbatim together with paras, so any parameter names
			// written in p_strWhere have to match the names carried in the array.
			int Rows = 0;
			Rows = dal.Delete(p_strWhere, paras );
			return Rows;
		}
		/// <summary>
		/// 删除一行数据
		/// </summary>
		public int Delete( TransactionManager trans, SenderInfo entity )
		{
			int Rows = 0;
			Rows = dal.Delete(trans, entity );
			return Rows;
		}
		/// <summary>
		/// 删除一行数据
		/// </summary>
		public int Delete( TransactionManager trans, string p_strKey )
		{
			int Rows = 0;
			Rows = dal.Delete(trans, p_strKey );
			return Rows;
		}
		/// <summary>
		/// 删除多行数据
		/// </summary>
		public int Delete( TransactionManager trans, string p_strWhere, params SqlParameter[] paras )
		{
			// Same as the form without a transaction, but the delete runs under trans, so it can
			// be grouped with other calls made with that same object.
			int Rows = 0;
			Rows = dal.Delete(trans, p_strWhere, paras );
			return Rows;
		}
		/// <summary>
		/// 删除多行数据
		/// </summary>
		public int Delete( List<SenderInfo> entityList )
		{
			int Rows = 0;
			Rows = dal.Delete(entityList);
			return Rows;
		}
		/// <summary>
		/// 删除多行数据
		/// </summary>
		public int Delete( TransactionManager trans, List<SenderInfo> entityList )
		{
			int Rows = 0;
			Rows = dal.Delete(trans, entityList);
			return Rows;
		}
		/// <summary>
		/// 清空表所有数据
		/// </summary>
		public int Clear()
		{
			// Clear takes no condition at all; the returned count is whatever the data layer
			// reports for emptying the table.
			int Rows = 0;
			Rows = dal.Clear();
			return Rows;
		}
		/// <summary>
		/// 清空表所有数据
		/// </summary>
		public int Clear( TransactionManager trans )
		{
			int Rows = 0;
			Rows = dal.Clear( trans );
			return Rows;
		}
		#endregion

		#region 检索数据

		/// <summary>
		/// 得到所有的对象
		/// </summary>
		public void GetAll( List<SenderInfo> entityList )
		{
			// GetAll is Find with empty strings for both condition and ordering; the cast types
			// the null as SqlParameter[], so the params argument arrives as a null array rather
			// than an array holding one null element.
			dal.Find(entityList,"", "", (SqlParameter[])null );
		}
		/// <summary>
		/// 得到所有的对象
		/// </summary>
		public void GetAll( List<SenderInfo> entityList, string orderBy )
		{
			// orderBy is passed on as raw text, while the condition slot still gets an empty
			// string.
			dal.Find(entityList,"", orderBy, (SqlParameter[])null );
		}
		/// <summary>
		/// 得到所有的对象
		/// </summary>
		public void GetAll( TransactionManager trans, List<SenderInfo> entityList )
		{
			dal.Find(trans, entityList,"", "", (SqlParameter[])null );
		}
		/// <summary>
		/// 得到所有的对象
		/// </summary>
		public void GetAll( TransactionManager trans, List<SenderInfo> entityList, string orderBy )
		{
			dal.Find(trans, entityList,"", orderBy, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以Model的对象形式返回一行数据
		/// </summary>
		public void Find( SenderInfo entity, string p_strWhere )
		{
			// The row comes back through the entity the caller supplies; the method itself returns
			// nothing, so the caller's instance is what gets filled.
			dal.Find( entity, p_strWhere, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以Model的对象形式返回一行数据
		/// </summary>
		public void Find( SenderInfo entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( entity, p_strWhere, paras );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( List<SenderInfo> entityList, string p_strWhere )
		{
			// Matches are put into the caller's list by the data layer; no list is created here,
			// and a list that already holds items is handed over as it is.
			dal.Find(entityList, p_strWhere,"", (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( List<SenderInfo> entityList, string p_strWhere, string orderBy )
		{
			dal.Find(entityList, p_strWhere,orderBy, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( List<SenderInfo> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			// With parameters but no ordering, an empty string fills the orderBy slot.
			dal.Find(entityList, p_strWhere ,"", paras);
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( List<SenderInfo> entityList, string p_strWhere , string orderBy, params SqlParameter[] paras )
		{
			dal.Find(entityList, p_strWhere, orderBy, paras);
		}
		/// <summary>
		/// 用指定的条件查询数据，以Model的对象形式返回一行数据
		/// </summary>
		public void Find( TransactionManager trans, SenderInfo entity, string p_strWhere )
		{
			dal.Find(trans, entity, p_strWhere, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以Model的对象形式返回一行数据
		/// </summary>
		public void Find( TransactionManager trans, SenderInfo entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find(trans, entity, p_strWhere, paras );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( TransactionManager trans, List<SenderInfo> entityList, string p_strWhere )
		{
			dal.Find(trans, entityList, p_strWhere,"", (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( TransactionManager trans, List<SenderInfo> entityList, string p_strWhere, string orderBy )
		{
			dal.Find(trans, entityList, p_strWhere,orderBy, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( TransactionManager trans, List<SenderInfo> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find(trans, entityList, p_strWhere ,"", paras);
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( TransactionManager trans, List<SenderInfo> entityList, string p_strWhere , string orderBy, params SqlParameter[] paras )
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		/// <summary>
		/// 获取查询的DataTable
		/// </summary>
		public DataTable GetDataTable( string p_strWhere )
		{
			// A new table is made on every call and filled by the data layer, so two calls never
			// share a returned table.
			DataTable p_dt = new DataTable();
			dal.GetDataTable( p_dt, p_strWhere,"", (SqlParameter[])null);
			return p_dt;
		}
		/// <summary>
		/// 获取查询的DataTable
		/// </summary>
		public DataTable GetDataTable( string p_strWhere, string p_strOrderBy )
		{
			DataTable p_dt = new DataTable();
			dal.GetDataTable( p_dt, p_strWhere,p_strOrderBy, (SqlParameter[])null);
			return p_dt;
		}
		/// <summary>
		/// 获取查询的DataTable
		/// </summary>
		public DataTable GetDataTable( string p_strWhere, params SqlParameter[] paras)
		{
			DataTable p_dt = new DataTable();
			dal.GetDataTable(p_dt, p_strWhere ,"",paras);
			return p_dt;
		}
        /// <summary>
        /// 获取查询的DataTable
        /// </summary>
        public DataTable GetDataTable( DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // A null table is swapped for a new one so the data layer always gets a table to fill;
            // a non-null table is filled in place and that same object is returned.
            if (p_dt == null) p_dt = new DataTable();
            dal.GetDataTable(p_dt, p_strWhere, p_strOrderBy, paras);
            return p_dt;
        }
		/// <summary>
		/// 获取整个表的数据
		/// </summary>
		public DataTable GetDataTable()
		{
			// Passes empty condition and order text, the same call shape GetAll uses for entity
			// lists.
			DataTable p_dt = new DataTable();
			dal.GetDataTable(p_dt, "", "",(SqlParameter[])null);
			return p_dt;
		}
		/// <summary>
		/// 获取分页查询的DataTable
		/// </summary>
		public void GetPageDataTable( string p_strTableName, string p_strFields, 	
			string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize,
			DataTable p_dt, out int p_iTotalRows )
		{
			// Unlike the GetDataTable overload above, there is no null guard here: the caller's
			// p_dt goes straight to the data layer, and the total row count comes back through the
			// out parameter.
			dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);	
		}
		/// <summary>
		/// 获取分页查询的DataTable
		/// </summary>
		public DataTable GetPageDataTable( string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder )
		{
			DataTable p_dt = new DataTable();
			// The table returned is the one the data layer hands back, which takes the place of
			// the empty table made just above; p_iTotalRows is set by the same call.
			p_dt = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows, p_strOrder);
			return p_dt;
		}
		#endregion
		#region 扩展功能
		/// <summary>
		/// Runs a full SQL statement given as text rather than a condition on this table, and
		/// returns the data layer's table.
		/// </summary>
		public DataTable FillDataTable( string p_strSql )
		{
			DataTable p_dt = new DataTable();
			p_dt = dal.FillDataTable(p_strSql, (SqlParameter[])null);
			return p_dt;
		}
		/// <summary>
		/// 在事务中使用.
		/// </summary>
		public DataTable FillDataTable( TransactionManager trans, string p_strSql )
		{
			DataTable p_dt = new DataTable();
			p_dt = dal.FillDataTable(trans, p_strSql, (SqlParameter[])null);
			return p_dt;
		}
		/// <summary>
		/// Same as the text-only form, with paras supplied for the statement.
		/// </summary>
		public DataTable FillDataTable( string p_strSql, params SqlParameter[] paras )
		{
			DataTable p_dt = new DataTable();
			p_dt = dal.FillDataTable(p_strSql, paras);
			return p_dt;
		}
		/// <summary>
		/// 在事务中使用.
		/// </summary>
		public DataTable FillDataTable( TransactionManager trans, string p_strSql, params SqlParameter[] paras )
		{
			DataTable p_dt = new DataTable();
			p_dt = dal.FillDataTable(trans, p_strSql, paras);
			return p_dt;
		}
		/// <summary>
		/// 执行sql，如果成功，返回受影响的行数。
		/// </summary>
		public int ExecuteNonQuery( string cmdText)
		{
			// Returns the affected-row count the data layer reports for arbitrary SQL text.
			int Rows = 0;
			Rows = dal.ExecuteNonQuery( cmdText, (SqlParameter[])null);
			return Rows;
		}
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
		{
			int Rows = 0;
			Rows = dal.ExecuteNonQuery(cmdText, paras);
			return Rows;
		}
		/// <summary>
		/// 在事务中使用.
		/// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
		{
			int Rows = 0;
			Rows = dal.ExecuteNonQuery(trans, cmdText, (SqlParameter[])null);
			return Rows;
		}
		/// <summary>
		/// 在事务中使用.
		/// </summary>
		public int  ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			int Rows = 0;
			Rows = dal.ExecuteNonQuery(trans, cmdText, paras);
			return Rows;
		}
		/// <summary>
		/// 执行sql返回一个单值. 。
		/// </summary>
        public object ExecuteScalar(string cmdText)
		{
			// The single value comes back as object with no conversion here; callers cast or
			// convert it themselves.
			object o = null;
			o = dal.ExecuteScalar(cmdText, (SqlParameter[])null);
			return o;
		}
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
		{
			object o = null;
			o = dal.ExecuteScalar(cmdText, paras);
			return o;
		}
		/// <summary>
		/// 在事务中使用.
		/// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
		{
			object o = null;
			o = dal.ExecuteScalar(trans, cmdText, (SqlParameter[])null);
			return o;
		}
		/// <summary>
		/// 在事务中使用.
		/// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			object o = null;
			o = dal.ExecuteScalar(trans, cmdText, paras);
			return o;
		}
		/// <summary>
		/// 判断是否存在.
		/// </summary>
		public bool IsExist( string strWhere)
		{
			// Answers whether any row meets the condition by delegating to the data layer; no
			// query text is built in this class.
			bool bolIsExist = false;
			bolIsExist = dal.IsExist(strWhere, (SqlParameter[])null);
			return bolIsExist;
		}
		/// <summary>
		/// 判断是否存在.
		/// </summary>
		public bool IsExist( string strWhere, params SqlParameter[] paras)
		{
			bool bolIsExist = false;
			bolIsExist = dal.IsExist( strWhere, paras);
			return bolIsExist;
		}
		/// <summary>
		/// 判断是否存在.
		/// </summary>
		public bool IsExist( TransactionManager trans, string strWhere)
		{
			bool bolIsExist = false;
			bolIsExist = dal.IsExist(trans, strWhere, (SqlParameter[])null);
			return bolIsExist;
		}
		/// <summary>
		/// 判断是否存在.
		/// </summary>
		public bool IsExist( TransactionManager trans, string strWhere, params SqlParameter[] paras)
		{
			// Transaction form of the existence check, so the lookup runs under the caller's
			// trans.
			bool bolIsExist = false;
			bolIsExist = dal.IsExist(trans, strWhere, paras);
			return bolIsExist;
		}
		#endregion
	}
}
