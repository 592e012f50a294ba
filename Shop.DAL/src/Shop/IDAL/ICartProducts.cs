/*
 * Specifies the persistence contract for CartProducts rows, so business code can be written
 * against it and bound to a SQL Server implementation. Writes, and most reads, are offered as
 * overload pairs, one without and one with a TransactionManager as first argument. This lets a
 * sequence of calls share a transaction the caller manages. Conditions travel as a where-clause
 * string plus SqlParameter values, and because those are params arrays a caller may pass none.
 */
using System.Data.SqlClient;
using Common.Utility;
using Shop.Model;

namespace Shop.IDAL
{
	public interface ICartProducts
	{
		#region IDBHelper 成员
		#region 写
		int Insert(CartProducts entity);
		int Insert(System.Collections.Generic.List<CartProducts> entityList);
		int Insert(TransactionManager p_trans, CartProducts entity);
		int Insert(TransactionManager p_trans, System.Collections.Generic.List<CartProducts> entityList);
		int Update(CartProducts entity);
		int Update(System.Collections.Generic.List<CartProducts> entityList);
		int Update(TransactionManager p_trans, CartProducts entity);
		int Update(TransactionManager p_trans, System.Collections.Generic.List<CartProducts> entityList);
		int Delete(CartProducts entity);
		/// <summary>
		/// A lone string argument binds to this key overload and not to the where-clause overload
		/// that follows, as C# ranks a normal-form match above an expanded params one; pass an
		/// empty SqlParameter array to reach the clause form.
		/// </summary>
		int Delete(string p_strKey);
		int Delete(string p_strWhere, params SqlParameter[] parameters);
		int Delete(TransactionManager p_trans, CartProducts entity);
		int Delete(TransactionManager p_trans, string p_strKey);
		int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters);
		int Delete(System.Collections.Generic.List<CartProducts> entityList);
		int Delete(TransactionManager p_trans, System.Collections.Generic.List<CartProducts> entityList);
		int Clear();
		int Clear(TransactionManager p_trans);
		#endregion
		#region 读
		/// <summary>
		/// Takes a SqlDataReader the caller has already obtained, so unlike Find it carries no
		/// where clause or transaction; the list form below receives a List&lt;CartProducts&gt;
		/// argument instead of returning a list.
		/// </summary>
		void FillEntity(CartProducts entity, SqlDataReader rd);
		void FillEntity(System.Collections.Generic.List<CartProducts> entityList, SqlDataReader rd);
		void Find(CartProducts entity, string p_strWhere, params SqlParameter[] parameters);
		void Find(System.Collections.Generic.List<CartProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters);
		void Find(TransactionManager p_trans, CartProducts entity, string p_strWhere, params SqlParameter[] parameters);
		void Find(TransactionManager p_trans, System.Collections.Generic.List<CartProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters);
		void GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters);
		void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, System.Data.DataTable p_dt, out int p_iTotalRows);
		System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder);
		System.Data.DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters);
		System.Data.DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters);
		int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters);
		int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters);
		object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters);
		object ExecuteScalar(string cmdText, params SqlParameter[] parameters);
		bool IsExist(string strWhere, params SqlParameter[] parameters);
		bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters);
		#endregion
		#endregion
	}
}
