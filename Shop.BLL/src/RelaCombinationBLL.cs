/*
 * Gives insert, update, delete and query access to RelaCombination records by handing each call to
 * a data-access object, which DataAccess.CreateRelaCombinationDAL makes when the instance is
 * constructed. Every method is a thin pass-through: counts, tables, scalars and flags come
 * straight from the data layer, and entities or lists passed in are handed over for it to fill.
 * Overloads without a parameter array pass null, and those without an order pass an empty string.
 * Each TransactionManager variant forwards trans as the first argument, so a caller can run
 * several of these calls against the same trans object.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.Model;
using Shop.DALFactory;
using Common.Utility;

namespace Shop.BLL
{
	/// <summary>
	/// The dal field is its only state, and no method adds checks or transformations of its own.
	/// </summary>
	public class RelaCombinationBLL
	{

		// 增加 INSERT
		public int Insert( RelaCombination entity )
		{
			// The int is whatever the data layer's Insert returns for this entity, passed back
			// unchanged.
			int result = 0;
			result = dal.Insert( entity );
			return result;
		}

		public int Insert( List<RelaCombination> entityList )
		{
			int result = 0;
			// The whole list goes to the data layer in one call, and the single int it returns
			// comes back as the result.
			result = dal.Insert( entityList );
			return result;
		}

		public int Insert( TransactionManager trans, RelaCombination entity )
		{
			int result = 0;
			result = dal.Insert( trans, entity );
			return result;
		}

		public int Insert( TransactionManager trans, List<RelaCombination> entityList )
		{
			int result = 0;
			result = dal.Insert( trans, entityList );
			return result;
		}

		// 更新 UPDATE 
		/******必须在对应的实体中设置主键*********/
		public int Update( RelaCombination entity )
		{
			int result = 0;
			// Update's result is the data layer's return value, unchanged, as for Insert.
			result = dal.Update( entity );
			return result;
		}

		public int Update( List<RelaCombination> entityList )
		{
			int result = 0;
			result = dal.Update( entityList );
			return result;
		}

		public int Update( TransactionManager trans, RelaCombination entity )
		{
			int result = 0;
			result = dal.Update( trans, entity );
			return result;
		}

		public int Update( TransactionManager trans, List<RelaCombination> entityList )
		{
			int result = 0;
			result = dal.Update( trans, entityList );
			return result;
		}

		// DELETE
		public int Delete( RelaCombination entity )
		{
			int result = 0;
			// The entity itself is handed to the data layer, which decides how to identify the
			// record to remove.
			result = dal.Delete( entity );
			return result;
		}

		public int Delete( string p_strKey )
		{
			int result = 0;
			// A call with one string always binds here, as a key, rather than to the where-clause
			// overload with an empty parameter array, because C# prefers the non-expanded form.
			// Deleting by a condition without parameters therefore needs an explicit array
			// argument.
			result = dal.Delete( p_strKey );
			return result;
		}

		public int Delete( string p_strWhere, params SqlParameter[] paras )
		{
			int result = 0;
			// The where string and parameters go to the data layer as given; a null paras here is
			// forwarded as null.
			result = dal.Delete( p_strWhere, paras );
			return result;
		}

		public int Delete( TransactionManager trans, RelaCombination entity )
		{
			int result = 0;
			result = dal.Delete( trans, entity );
			return result;
		}

		public int Delete( TransactionManager trans, string p_strKey )
		{
			int result = 0;
			// With a TransactionManager the same rule applies: a single string after trans is
			// taken as a key, not as a where clause.
			result = dal.Delete( trans, p_strKey );
			return result;
		}

		public int Delete( TransactionManager trans, string p_strWhere, params SqlParameter[] paras )
		{
			int result = 0;
			result = dal.Delete( trans, p_strWhere, paras );
			return result;
		}

		public int Delete( List<RelaCombination> entityList )
		{
			int result = 0;
			// The whole list goes to the data layer in a single call, and one int comes back.
			result = dal.Delete( entityList );
			return result;
		}

		public int Delete( TransactionManager trans, List<RelaCombination> entityList )
		{
			int result = 0;
			result = dal.Delete( trans, entityList );
			return result;
		}

		public int Clear()
		{
			int result = 0;
			// Clear sends no filter or key at all, only an optional trans, and returns the data
			// layer's int.
			result = dal.Clear();
			return result;
		}

		public int Clear( TransactionManager trans )
		{
			int result = 0;
			result = dal.Clear( trans );
			return result;
		}


		// GET ALL
		public void GetAll( List<RelaCombination> entityList )
		{
			// GetAll sends an empty filter and empty order, where Find sends the caller's filter;
			// the list is filled in place.
			dal.Find( entityList, "", "", null );
		}

		public void GetAll( List<RelaCombination> entityList, string orderBy )
		{
			dal.Find( entityList, "", orderBy, null );
		}

		public void GetAll( TransactionManager trans, List<RelaCombination> entityList )
		{
			dal.Find( trans, entityList, "", "", null );
		}

		public void GetAll( TransactionManager trans, List<RelaCombination> entityList, string orderBy )
		{
			dal.Find( trans, entityList, "", orderBy, null );
		}

		public void Find( RelaCombination entity, string p_strWhere )
		{
			// The single entity is passed in to be filled, so the caller reads the result from the
			// same object afterwards.
			dal.Find( entity, p_strWhere, null );
		}

		public void Find( RelaCombination entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( entity, p_strWhere, paras );
		}

		public void Find( List<RelaCombination> entityList, string p_strWhere )
		{
			dal.Find( entityList, p_strWhere, "", null );
		}

		public void Find( List<RelaCombination> entityList, string p_strWhere, string orderBy )
		{
			dal.Find( entityList, p_strWhere, orderBy, null );
		}

		public void Find( List<RelaCombination> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( entityList, p_strWhere, "", paras );
		}

		public void Find( List<RelaCombination> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
			// This is the most general list overload; the shorter ones send "" for the order or
			// null for the parameters.
			dal.Find( entityList, p_strWhere, orderBy, paras );
		}

		public void Find( TransactionManager trans, RelaCombination entity, string p_strWhere )
		{
			dal.Find( trans, entity, p_strWhere, null );
		}

		public void Find( TransactionManager trans, RelaCombination entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( trans, entity, p_strWhere, paras );
		}

		public void Find( TransactionManager trans, List<RelaCombination> entityList, string p_strWhere )
		{
			dal.Find( trans, entityList, p_strWhere, "", null );
		}

		public void Find( TransactionManager trans, List<RelaCombination> entityList, string p_strWhere, string orderBy )
		{
			dal.Find( trans, entityList, p_strWhere, orderBy, null );
		}

		public void Find( TransactionManager trans, List<RelaCombination> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( trans, entityList, p_strWhere, "", paras );
		}

		public void Find( TransactionManager trans, List<RelaCombination> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
			dal.Find( trans, entityList, p_strWhere, orderBy, paras );
		}

		public DataTable GetDataTable(string p_strWhere)
		{
			DataTable dt = new DataTable();
			// A new table is created, filled by the data layer, and returned.
			dal.GetDataTable(dt, p_strWhere , "", null);
			return dt;
		}

		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere , p_strOrderBy, null);
			return dt;
		}
		
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere , "", paras);
			return dt;
		}
		
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere , string p_strOrderBy, params SqlParameter[] paras)
		{
			// A non-null p_dt is filled and returned as the same instance; null gets a new table.
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt, p_strWhere , p_strOrderBy, paras);
			return dt;
		}

		public DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, "", "", null);
			return dt;
		}

		// GetPageDataTable
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// Note the argument order: current page comes before page size here but after it in
			// the overload below.
			dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}

		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			DataTable dt = new DataTable();
			// The table returned is the one the data layer produces, and p_iTotalRows is set by
			// that same call.
			dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return dt;
		}

		//FillDataTable
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable result = new DataTable();
			// The caller supplies a complete SQL statement, not a filter, and the data layer's
			// table is returned.
			result = dal.FillDataTable( p_strSql, null);
			return result;
		}

		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
		{
			DataTable result = new DataTable();
			result = dal.FillDataTable( trans, p_strSql, null);
			return result;
		}

		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
			DataTable result = new DataTable();
			result = dal.FillDataTable( p_strSql, paras);
			return result;
		}

		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
			DataTable result = new DataTable();
			result = dal.FillDataTable( trans, p_strSql, paras);
			return result;
		}


		// ExecuteNonQuery
		public int ExecuteNonQuery(string cmdText)
		{
			int result = 0;
			// The data layer's integer result is returned unchanged.
			result = dal.ExecuteNonQuery(cmdText, null);
			return result;
		}

		public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
		{
			int result = 0;
			result = dal.ExecuteNonQuery(cmdText, paras);
			return result;
		}

		public int ExecuteNonQuery(TransactionManager trans, string cmdText)
		{
			int result = 0;
			result = dal.ExecuteNonQuery(trans, cmdText, null);
			return result;
		}

		public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			int result = 0;
			result = dal.ExecuteNonQuery(trans, cmdText, paras);
			return result;
		}


		// ExecuteScalar
		public object ExecuteScalar(string cmdText)
		{
			object result = null;
			// The scalar comes back as the data layer's raw object, so callers convert it
			// themselves.
			result = dal.ExecuteScalar(cmdText, null);
			return result;
		}

		public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
		{
			object result = null;
			result = dal.ExecuteScalar(cmdText, paras);
			return result;
		}

		public object ExecuteScalar(TransactionManager trans, string cmdText)
		{
			object result = null;
			result = dal.ExecuteScalar(trans, cmdText, null);
			return result;
		}

		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			object result = null;
			result = dal.ExecuteScalar(trans, cmdText, paras);
			return result;
		}

		// IsExist
		public bool IsExist(string strWhere)
		{
			bool result = false;
			// The flag comes straight from the data layer, which receives the where string with
			// null parameters.
			result = dal.IsExist(strWhere, null);
			return result;
		}

		public bool IsExist(string strWhere, params SqlParameter[] paras)
		{
			bool result = false;
			result = dal.IsExist(strWhere, paras);
			return result;
		}

		public bool IsExist(TransactionManager trans, string strWhere)
		{
			bool result = false;
			result = dal.IsExist(trans, strWhere, null);
			return result;
		}

		public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
		{
			bool result = false;
			result = dal.IsExist(trans, strWhere, paras);
			return result;
		}


		#region 构造函数
		/// <summary>
		/// Field initializers run before the empty constructor body, so dal is set before any
		/// method can be called on a new instance.
		/// </summary>
		IRelaCombination dal = DataAccess.CreateRelaCombinationDAL();
		
		public RelaCombinationBLL()
		{
		}
		#endregion


	}
}
