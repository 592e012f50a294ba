/*
 * Gives read access to ProBraCatManView records by handing every call to a data-access object,
 * which DataAccess.CreateProBraCatManViewDAL creates when the instance is built. Each overload
 * fills in defaults before it delegates: an empty filter or order string, or a null parameter
 * array, wherever the caller supplied none. The TransactionManager variants pass the caller's
 * trans through as the first argument of the matching data-layer call. Results come back in two
 * ways: caller-supplied entities and lists are filled, while tables, scalars, counts and flags are
 * returned exactly as the data layer produced them. There are no typed insert, update or delete
 * methods; only ExecuteNonQuery runs arbitrary command text.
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
	/// The only state is the dal field, so results land in arguments or return values and never in
	/// fields of this class.
	/// </summary>
	public class ProBraCatManViewBLL
	{

		// GET ALL
		public void GetAll( List<ProBraCatManView> entityList )
		{
			// GetAll differs from Find only in sending an empty filter string. The list is passed
			// in to be filled rather than returned, so the caller keeps the reference it supplied.
			dal.Find( entityList, "", "", null );
		}

		public void GetAll( List<ProBraCatManView> entityList, string orderBy )
		{
			dal.Find( entityList, "", orderBy, null );
		}

		public void GetAll( TransactionManager trans, List<ProBraCatManView> entityList )
		{
			dal.Find( trans, entityList, "", "", null );
		}

		public void GetAll( TransactionManager trans, List<ProBraCatManView> entityList, string orderBy )
		{
			dal.Find( trans, entityList, "", orderBy, null );
		}

		public void Find( ProBraCatManView entity, string p_strWhere )
		{
			dal.Find( entity, p_strWhere, null );
		}

		/// <summary>
		/// A call with just an entity and a where string binds to the two-argument overload above,
		/// which passes null. C# prefers the non-expanded form, so it never reaches this one with
		/// an empty array.
		/// </summary>
		public void Find( ProBraCatManView entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( entity, p_strWhere, paras );
		}

		public void Find( List<ProBraCatManView> entityList, string p_strWhere )
		{
			dal.Find( entityList, p_strWhere, "", null );
		}

		public void Find( List<ProBraCatManView> entityList, string p_strWhere, string orderBy )
		{
			dal.Find( entityList, p_strWhere, orderBy, null );
		}

		/// <summary>
		/// Passing a literal null as the third argument matches both the string orderBy overload
		/// and this array overload in normal form, so the call is ambiguous and will not compile;
		/// cast the null to pick one.
		/// </summary>
		public void Find( List<ProBraCatManView> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( entityList, p_strWhere, "", paras );
		}

		public void Find( List<ProBraCatManView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
			dal.Find( entityList, p_strWhere, orderBy, paras );
		}

		/// <summary>
		/// The transaction variants mirror the non-transaction ones above, adding trans in front of
		/// the same arguments.
		/// </summary>
		public void Find( TransactionManager trans, ProBraCatManView entity, string p_strWhere )
		{
			dal.Find( trans, entity, p_strWhere, null );
		}

		public void Find( TransactionManager trans, ProBraCatManView entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( trans, entity, p_strWhere, paras );
		}

		public void Find( TransactionManager trans, List<ProBraCatManView> entityList, string p_strWhere )
		{
			dal.Find( trans, entityList, p_strWhere, "", null );
		}

		public void Find( TransactionManager trans, List<ProBraCatManView> entityList, string p_strWhere, string orderBy )
		{
			dal.Find( trans, entityList, p_strWhere, orderBy, null );
		}

		public void Find( TransactionManager trans, List<ProBraCatManView> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( trans, entityList, p_strWhere, "", paras );
		}

		public void Find( TransactionManager trans, List<ProBraCatManView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
			dal.Find( trans, entityList, p_strWhere, orderBy, paras );
		}

		public DataTable GetDataTable(string p_strWhere)
		{
			DataTable dt = new DataTable();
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
		
		/// <summary>
		/// When p_dt is non-null, the caller's own table is filled and returned, so existing
		/// columns or rows it holds reach the data layer; a null p_dt gets a fresh table.
		/// </summary>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere , string p_strOrderBy, params SqlParameter[] paras)
		{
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
			// Here the current page comes before the page size, whereas the overload below takes
			// page size first; swapping them silently returns the wrong page. The rows go into the
			// caller's p_dt and the total count comes back through the out parameter.
			dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}

		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			DataTable dt = new DataTable();
			// The returned table is whatever the data layer hands back, and the out row count is
			// set by that same call.
			dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return dt;
		}

		//FillDataTable
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable result = new DataTable();
			// FillDataTable takes complete SQL text rather than a filter, and returns the data
			// layer's table as is.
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
			// The integer is the data layer's result, passed back unchanged.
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
			// The object is passed back exactly as the data layer returned it, with no conversion.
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
			// The where string goes to the data layer with null parameters; the flag comes back
			// unchanged.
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
		/// The field initializer runs before the empty constructor body, so each BLL instance gets
		/// its own data-access object from the factory.
		/// </summary>
		IProBraCatManView dal = DataAccess.CreateProBraCatManViewDAL();
		
		public ProBraCatManViewBLL()
		{
		}
		#endregion


	}
}
