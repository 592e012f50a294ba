/*
 * Gives the rest of the program one entry point for reading and writing SiteSubject rows by
 * handing every request to an ISiteSubject data object that DataAccess.CreateSiteSubjectDAL builds
 * when this class is created. Each public method makes exactly one call on that object and returns
 * its result, adding at most a null guard on a caller-supplied DataTable. Most operations come in
 * pairs, one of them taking a TransactionManager so several calls can share a transaction the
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
	/// 站点专著 业务类
	/// </summary>  
	public class SiteSubjectBLL
	{
		#region 属性
		/// <summary>
		/// Created once per instance by the factory and readonly afterwards; every method routes
		/// through this single object, so which concrete data class is used depends only on
		/// DataAccess.CreateSiteSubjectDAL.
		/// </summary>
		private readonly ISiteSubject dal = DataAccess.CreateSiteSubjectDAL();
		#endregion

		#region 增加数据

		/// <summary>
		/// 增加一行数据
		/// </summary>
		public int Insert( SiteSubject entity )
		{
			// The count from the data layer is returned as is; no validation of the entity happens
			// at this level.
			int Rows = 0;
			Rows = dal.Insert(entity);
			return Rows;
		}
		/// <summary>
		/// 增加多行数据
		/// </summary>
		public int Insert( List<SiteSubject> entityList )
		{
			// The list is handed over in one call, so the treatment of an empty list or a batch
			// that fails partway is decided by the data layer.
			int Rows = 0;
			Rows = dal.Insert(entityList);
			return Rows;
		}
		/// <summary>
		/// 增加一行数据
		/// </summary>
		public int Insert( TransactionManager trans, SiteSubject entity )
		{
			// trans is forwarded untouched; this class never commits or rolls it back, leaving
			// that to the code that created the TransactionManager.
			int Rows = 0;
			Rows = dal.Insert(trans, entity );
			return Rows;
		}
		/// <summary>
		/// 增加多行数据
		/// </summary>
		public int Insert( TransactionManager trans, List<SiteSubject> entityList )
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
		public int Update( SiteSubject entity )
		{
			// Update mirrors Insert in its four shapes (single or list, with or without a
			// transaction), each returning the data layer's count unchanged.
			int Rows = 0;
			Rows = dal.Update(entity);
			return Rows;
		}
		/// <summary>
		/// 更新多行数据
		/// </summary>
		public int Update( List<SiteSubject> entityList )
		{
			int Rows = 0;
			Rows = dal.Update(entityList);
			return Rows;
		}
		/// <summary>
		/// 更新一行数据
		/// </summary>
		public int Update( TransactionManager trans, SiteSubject entity )
		{
			int Rows = 0;
			Rows = dal.Update(trans, entity );
			return Rows;
		}
		/// <summary>
		/// 更新多行数据
		/// </summary>
		public int Update( TransactionManager trans, List<SiteSubject> entityList )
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
		public int Delete( SiteSubject entity )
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
			// Deletes by key text only; the string goes through unchanged, so it must be in
			// whatever form the data layer compares the key against.
			int Rows = 0;
			Rows = dal.Delete(p_strKey );
			return Rows;
		}
		/// <summary>
		/// 删除多行数据
		/// </summary>
		public int Delete( string p_strWhere, params SqlParameter[] paras )
		{
			// p_strWhere is forwarded verbatim alongside paras, so parameter names used in the
			// condition must match the names in the array.
			int Rows = 0;
			Rows = dal.Delete(p_strWhere, paras );
			return Rows;
		}
		/// <summary>
		/// 删除一行数据
		/// </summary>
		public int Delete( TransactionManager trans, SiteSubject entity )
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
			// Runs the conditional delete under trans, letting it be grouped with other calls that
			// share the same TransactionManager.
			int Rows = 0;
			Rows = dal.Delete(trans, p_strWhere, paras );
			return Rows;
		}
		/// <summary>
		/// 删除多行数据
		/// </summary>
		public int Delete( List<SiteSubject> entityList )
		{
			int Rows = 0;
			Rows = dal.Delete(entityList);
			return Rows;
		}
		/// <summary>
		/// 删除多行数据
		/// </summary>
		public int Delete( TransactionManager trans, List<SiteSubject> entityList )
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
			// No condition is taken; the count returned is whatever the data layer reports for
			// emptying the table.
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
		public void GetAll( List<SiteSubject> entityList )
		{
			// GetAll is Find with empty condition and ordering strings; casting null to
			// SqlParameter[] makes the params argument a null array instead of an array with a
			// single null element.
			dal.Find(entityList,"", "", (SqlParameter[])null );
		}
		/// <summary>
		/// 得到所有的对象
		/// </summary>
		public void GetAll( List<SiteSubject> entityList, string orderBy )
		{
			// The ordering text goes through raw, while the condition slot still receives an empty
			// string.
			dal.Find(entityList,"", orderBy, (SqlParameter[])null );
		}
		/// <summary>
		/// 得到所有的对象
		/// </summary>
		public void GetAll( TransactionManager trans, List<SiteSubject> entityList )
		{
			dal.Find(trans, entityList,"", "", (SqlParameter[])null );
		}
		/// <summary>
		/// 得到所有的对象
		/// </summary>
		public void GetAll( TransactionManager trans, List<SiteSubject> entityList, string orderBy )
		{
			dal.Find(trans, entityList,"", orderBy, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以Model的对象形式返回一行数据
		/// </summary>
		public void Find( SiteSubject entity, string p_strWhere )
		{
			// Results come back through the entity the caller passes in; the method returns
			// nothing of its own.
			dal.Find( entity, p_strWhere, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以Model的对象形式返回一行数据
		/// </summary>
		public void Find( SiteSubject entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( entity, p_strWhere, paras );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( List<SiteSubject> entityList, string p_strWhere )
		{
			// The data layer fills the caller's list; nothing here creates or empties it, so items
			// already in it are handed over as they are.
			dal.Find(entityList, p_strWhere,"", (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( List<SiteSubject> entityList, string p_strWhere, string orderBy )
		{
			dal.Find(entityList, p_strWhere,orderBy, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( List<SiteSubject> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			// An empty string takes the orderBy position when only parameters are supplied.
			dal.Find(entityList, p_strWhere ,"", paras);
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( List<SiteSubject> entityList, string p_strWhere , string orderBy, params SqlParameter[] paras )
		{
			dal.Find(entityList, p_strWhere, orderBy, paras);
		}
		/// <summary>
		/// 用指定的条件查询数据，以Model的对象形式返回一行数据
		/// </summary>
		public void Find( TransactionManager trans, SiteSubject entity, string p_strWhere )
		{
			dal.Find(trans, entity, p_strWhere, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以Model的对象形式返回一行数据
		/// </summary>
		public void Find( TransactionManager trans, SiteSubject entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find(trans, entity, p_strWhere, paras );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( TransactionManager trans, List<SiteSubject> entityList, string p_strWhere )
		{
			dal.Find(trans, entityList, p_strWhere,"", (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( TransactionManager trans, List<SiteSubject> entityList, string p_strWhere, string orderBy )
		{
			dal.Find(trans, entityList, p_strWhere,orderBy, (SqlParameter[])null );
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( TransactionManager trans, List<SiteSubject> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find(trans, entityList, p_strWhere ,"", paras);
		}
		/// <summary>
		/// 用指定的条件查询数据，以List[T]的对象形式返回多行数据
		/// </summary>
		public void Find( TransactionManager trans, List<SiteSubject> entityList, string p_strWhere , string orderBy, params SqlParameter[] paras )
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		/// <summary>
		/// 获取查询的DataTable
		/// </summary>
		public DataTable GetDataTable( string p_strWhere )
		{
			// Each call builds its own table for the data layer to fill, so separate calls never
			// return the same table.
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
            // A null argument is replaced with a new table so the data layer always has one to
            // fill; a table supplied by the caller is filled in place and returned as the same
            // object.
            p_dt = p_dt ?? new DataTable();
            dal.GetDataTable(p_dt, p_strWhere, p_strOrderBy, paras);
            return p_dt;
        }
		/// <summary>
		/// 获取整个表的数据
		/// </summary>
		public DataTable GetDataTable()
		{
			// Passes empty condition and order text, the same shape GetAll uses for entity lists.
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
			// This form does not guard against a null p_dt: the caller's table goes directly to
			// the data layer, and the total row count is returned through the out parameter.
			dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);	
		}
		/// <summary>
		/// 获取分页查询的DataTable
		/// </summary>
		public DataTable GetPageDataTable( string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder )
		{
			DataTable p_dt = new DataTable();
			// The data layer's returned table replaces the empty one made on the previous line and
			// is what the caller receives; p_iTotalRows is set by the same call.
			p_dt = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows, p_strOrder);
			return p_dt;
		}
		#endregion
		#region 扩展功能
		/// <summary>
		/// Takes a complete SQL statement rather than a condition on this table, and returns the
		/// table the data layer produces for it.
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
			// Returns the affected-row count the data layer gives for arbitrary SQL text.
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
			// The value is returned as a plain object with no conversion; the caller decides how
			// to cast it.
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
			// Existence is decided entirely by the data layer from the condition text; this class
			// builds no query.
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
