/*
 * Gives callers every stored operation on ProductColor records by forwarding each call to an
 * IProductColor data-access object, which the data-access factory supplies when the class is
 * instantiated. Each public method makes exactly one call on that object and returns its result,
 * either directly, through a caller-supplied list, entity or table, or through an out parameter.
 * Where a caller omits a where or order argument, the method fills that position with an empty
 * string. Overloads with a TransactionManager hand it to the matching data-layer overload and
 * leave its lifetime to the caller.
 */
using System.Data;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.BLL
{
	/// <summary>
	/// ProductColorBLLÀà¡£
	/// </summary>
	public class ProductColorBLL
	{
		/// <summary>
		/// The field is assigned once, by its initializer, and readonly prevents later replacement.
		/// All calls on one ProductColorBLL instance share this IProductColor object, and every new
		/// instance calls the factory again.
		/// </summary>
		private readonly IProductColor dal=Shop.DALFactory.DataAccess.CreateProductColorDAL();
		
		#region Add
		/// <summary>
		/// 添加
		/// </summary>
		public int Insert(ProductColor entity)
		{
            int iResult = 0;
            // Nothing is checked or changed before the data layer sees the entity. The caller gets
            // exactly the integer IProductColor.Insert returns.
            iResult = this.dal.Insert(entity); 
			return iResult;
		}

        /// <summary>
		/// 添加
		/// </summary>
		public int Insert(List<ProductColor> entityList)
        {
            int iResult = 0;
            // The list is forwarded whole, so the handling of an empty list or a failing element
            // rests with the data layer's list overload.
            iResult = this.dal.Insert(entityList);
            return iResult;
		}

        /// <summary>
        /// 添加
        /// </summary>
        public int Insert(TransactionManager trans, ProductColor entity)
        {
            int iResult = 0;
            // The TransactionManager is only passed along. The caller that created it must also
            // finish it, since this class never does.
            iResult = this.dal.Insert(trans, entity);
            return iResult;
        }

        /// <summary>
        /// 添加
        /// </summary>
        public int Insert(TransactionManager trans, List<ProductColor> entityList)
        {
            int iResult = 0;
            iResult = this.dal.Insert(trans, entityList);
            return iResult;
        }

		#endregion 
		
		#region Update
		/// <summary>
		/// 更新
		/// </summary>
		public int Update(ProductColor entity)
		{
			int iResult=0;
            // Update holds no rules of its own; the value returned is the data layer's answer for
            // this entity.
            iResult = this.dal.Update(entity);
            return iResult;
		}

        /// <summary>
		/// 更新
		/// </summary>
		public int Update(List<ProductColor> entityList)
        {
            int iResult = 0;
            iResult = this.dal.Update(entityList);
            return iResult;
		}

        /// <summary>
        /// 更新
        /// </summary>
        public int Update(TransactionManager trans, ProductColor entity)
        {
            int iResult = 0;
            // This is the single-entity update under the caller's transaction, with both arguments
            // forwarded in the same order.
            iResult = this.dal.Update(trans, entity);
            return iResult;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public int Update(TransactionManager trans, List<ProductColor> entityList)
        {
            int iResult = 0;
            // The whole batch goes through one data-layer call, and the single integer returned
            // covers the entire list.
            iResult = this.dal.Update(trans, entityList);
            return iResult;
        }

		#endregion 
		
		#region Delete
		
		/// <summary>
		/// 删除
		/// </summary>
		public int Delete(ProductColor entity)
		{
			int iResult=0;
            // The entity object is handed over as is, so which of its fields select the row to
            // delete is decided by the data layer.
            iResult = this.dal.Delete(entity);
            return iResult;
		}
		
		/// <summary>
		/// 删除
		/// </summary>
		public int Delete(string p_strKey)
        {
            int iResult = 0;
            // Delete(text) with just one string binds here, not to the where-clause overload
            // below: C# prefers an overload applicable in normal form to a params method in
            // expanded form. Pass an explicit empty SqlParameter array to reach the where-clause
            // overload without parameters.
            iResult = this.dal.Delete(p_strKey);
            return iResult;
		}
		
		/// <summary>
		/// 删除
		/// </summary>
        public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // The where text and the parameters are forwarded together without being combined or
            // escaped here.
            iResult = this.dal.Delete(p_strWhere, paras);
            return iResult;
		}

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, ProductColor entity)
        {
            int iResult = 0;
            iResult = this.dal.Delete(trans, entity);
            return iResult;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int iResult = 0;
            // With a transaction the same binding rule applies: Delete(trans, text) reaches this
            // key overload.
            iResult = this.dal.Delete(trans, p_strKey);
            return iResult;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // This is the transactional, parameterized delete: the TransactionManager, the where
            // text and the parameter array all go to the data layer unchanged.
            iResult = this.dal.Delete(trans, p_strWhere, paras);
            return iResult;
        }
        /// <summary>
		/// 删除
		/// </summary>
        public int Delete(List<ProductColor> entityList)
        {
            int iResult = 0;
            // The result is one integer for the whole list, as reported by IProductColor.Delete.
            iResult = this.dal.Delete(entityList);
            return iResult;
		}

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, List<ProductColor> entityList)
        {
            int iResult = 0;
            iResult = this.dal.Delete(trans, entityList);
            return iResult;
        }
		#endregion
		
		#region Clear
		/// <summary>
		/// 清空
		/// </summary>
		public int Clear()
		{
			int iResult=0;
            // Clear has no filter argument. Its effect is set entirely by IProductColor.Clear, and
            // its integer is returned as received.
            iResult = this.dal.Clear();
            return iResult;
		}

        /// <summary>
        /// 清空
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int iResult = 0;
            // Passing a TransactionManager lets the clear be grouped with other writes that the
            // caller controls.
            iResult = this.dal.Clear(trans);
            return iResult;
        }
		#endregion
		
		#region Get
        /// <summary>
        /// 检索全部数据
        /// </summary>
        public void GetAll(List<ProductColor> entityList)
        {
            // The list the caller supplies is filled in place. The data layer's Find receives
            // empty strings for both the where and the order arguments.
            this.dal.Find(entityList, "", "");
        }

        /// <summary>
        /// 检索全部数据
        /// </summary>
        public void GetAll(List<ProductColor> entityList, string orderBy)
        {
            // The caller's order text is used, while the where position stays an empty string.
            this.dal.Find(entityList, "", orderBy);
        }

        /// <summary>
        /// 检索全部数据
        /// </summary>
        public void GetAll(TransactionManager trans, List<ProductColor> entityList)
        {
            // This transactional GetAll puts empty strings in both positions and passes the
            // TransactionManager first.
            this.dal.Find(trans, entityList, "", "");
        }

        /// <summary>
        /// 检索全部数据
        /// </summary>
        public void GetAll(TransactionManager trans, List<ProductColor> entityList, string orderBy)
        {
            this.dal.Find(trans, entityList, "", orderBy);
        }
		#endregion
		
		#region Search
        /// <summary>
        /// 检索单个对象
        /// </summary>
        public void Find(ProductColor entity, string p_strWhere)
        {
            // No value is returned. The caller's ProductColor object is given to the data layer,
            // and results are read from that object afterwards.
            this.dal.Find(entity, p_strWhere);
        }

        /// <summary>
        /// 检索单个对象
        /// </summary>
        public void Find(ProductColor entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // The where text and the parameter array go to the data layer with the entity to be
            // filled.
            this.dal.Find(entity, p_strWhere, paras);
        }
		
		/// <summary>
		/// 数据检索
		/// </summary>
        public void Find(List<ProductColor> entityList, string p_strWhere)
        {
            // Find(list, where) binds to this overload, not the params one, and the empty string
            // stands in for the missing order text.
            this.dal.Find(entityList, p_strWhere, "");
		}

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(List<ProductColor> entityList, string p_strWhere, string orderBy)
        {
            this.dal.Find(entityList, p_strWhere, orderBy);
        }
		
		/// <summary>
		/// 数据检索
		/// </summary>
        public void Find(List<ProductColor> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // With parameters but no order, the empty string occupies the order slot of the
            // four-argument data-layer Find.
            this.dal.Find(entityList, p_strWhere, "", paras);
		}

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(List<ProductColor> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // All four arguments pass through without change.
            this.dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 检索单个对象
        /// </summary>
        public void Find(TransactionManager trans, ProductColor entity, string p_strWhere)
        {
            this.dal.Find(trans, entity, p_strWhere);
        }

        /// <summary>
        /// 检索单个对象
        /// </summary>
        public void Find(TransactionManager trans, ProductColor entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(TransactionManager trans, List<ProductColor> entityList, string p_strWhere)
        {
            // This is the transactional list search with no order; an empty string fills the order
            // position.
            this.dal.Find(trans, entityList, p_strWhere, "");
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(TransactionManager trans, List<ProductColor> entityList, string p_strWhere, string orderBy)
        {
            this.dal.Find(trans, entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(TransactionManager trans, List<ProductColor> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // With a transaction and parameters but no order, the empty string again fills the
            // order slot.
            this.dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(TransactionManager trans, List<ProductColor> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Every argument, including the transaction, reaches the matching data-layer overload
            // unchanged.
            this.dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
		#endregion
		
		#region GetDataTable
		/// <summary>
		/// 检索满足条件记录
		/// </summary>
		public DataTable GetDataTable(string p_strWhere)
		{
			// Each call builds its own DataTable, lets the data layer fill it, and returns that
			// same instance.
			DataTable dtResult=new DataTable();
            this.dal.GetDataTable(dtResult, p_strWhere, "");
            return dtResult;
		}
		
		/// <summary>
		/// 检索满足条件记录
		/// </summary>
		public DataTable GetDataTable(string p_strWhere,string p_strOrderBy)
		{
			DataTable dtResult=new DataTable();
            // This differs from the previous overload only in passing the caller's order text
            // instead of an empty string.
            this.dal.GetDataTable(dtResult, p_strWhere, p_strOrderBy);
            return dtResult;
		}
		
		/// <summary>
		/// 检索满足条件记录
		/// </summary>
        public DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            // With parameters and no order, the empty string fills the order position.
            this.dal.GetDataTable(dtResult, p_strWhere, "", paras);
            return dtResult;
		}
		
        /// <summary>
        /// Only this overload accepts a table from the caller. GetDataTable(t, w, o) fills and
        /// returns t itself, while a null first argument makes the null-coalescing operator supply
        /// a new table. Whether earlier rows in t survive depends on the data layer.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dtResult = p_dt ?? new DataTable();
            this.dal.GetDataTable(dtResult, p_strWhere, p_strOrderBy, paras);
            return dtResult;
		}
		
		/// <summary>
		/// 检索所有记录
		/// </summary>
		public DataTable GetDataTable()
		{
			DataTable dtResult=new DataTable();
            // Empty strings go in both the where and the order positions; only the new table is
            // supplied here.
            this.dal.GetDataTable(dtResult, "", "");
            return dtResult;
		}
		#endregion
		
		#region GetPageDataTable
		/// <summary>
		/// 分页检索
		/// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The current page comes before the page size here, but the overload below takes the
            // page size first. For page 2 of 50-row pages, pass 2, 50 here and 50, 2 below. The
            // total row count is returned through the out parameter.
            this.dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}
		
		/// <summary>
		/// 分页检索
		/// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
			DataTable dtResult=new DataTable();
            // The caller receives the table the data layer's GetPageDataTable returns, and the
            // total row count arrives through p_iTotalRows.
            dtResult = this.dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dtResult;
		}
		#endregion
		
		#region FillDataTable
		/// <summary>
		/// 执行查询
		/// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
			DataTable dtResult=new DataTable();
            // The SQL text is forwarded exactly as written, and the resulting table comes from
            // IProductColor.FillDataTable.
            dtResult = this.dal.FillDataTable(p_strSql);
            return dtResult;
		}

        /// <summary>
        /// 执行查询
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dtResult = new DataTable();
            dtResult = this.dal.FillDataTable(trans, p_strSql);
            return dtResult;
        }

        /// <summary>
        /// 执行查询
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            dtResult = this.dal.FillDataTable(p_strSql, paras);
            return dtResult;
        }

        /// <summary>
        /// 执行查询
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            // The text, the parameters and the caller's TransactionManager are all passed on, and
            // the data layer's table is returned.
            dtResult = this.dal.FillDataTable(trans, p_strSql, paras);
            return dtResult;
        }
		#endregion
		
		#region ExecutNonQuery
		/// <summary>
		/// ExecutNonQuery
		/// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
			int iResult=0;
            // The command text goes through unchanged, and the integer the data layer reports is
            // returned.
            iResult = this.dal.ExecuteNonQuery(cmdText);
            return iResult;
		}
		
		/// <summary>
		/// ExecutNonQuery
		/// </summary>
        public int ExecuteNonQuery(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
			int iResult=0;
            // Supplying SqlParameter objects keeps values out of the command text itself; both are
            // handed over together.
            iResult = this.dal.ExecuteNonQuery(cmdText, paras);
            return iResult;
		}

        /// <summary>
        /// ExecutNonQuery
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int iResult = 0;
            iResult = this.dal.ExecuteNonQuery(trans, cmdText);
            return iResult;
        }

        /// <summary>
        /// ExecutNonQuery
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // This transactional, parameterized form forwards its three arguments in the same
            // order.
            iResult = this.dal.ExecuteNonQuery(trans, cmdText, paras);
            return iResult;
        }
		#endregion
		
		#region ExecuteScalar
		/// <summary>
		/// ExecuteScalar
		/// </summary>
		public object ExecuteScalar(string cmdText)
		{
			object iResult=null;
            // The value is returned as an object without conversion, so callers must check and
            // cast it themselves.
            iResult = this.dal.ExecuteScalar(cmdText);
            return iResult;
		}
		
		/// <summary>
		/// ExecuteScalar
		/// </summary>
        public object ExecuteScalar(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
			object iResult=null;
            iResult = this.dal.ExecuteScalar(cmdText, paras);
            return iResult;
		}

        /// <summary>
        /// ExecuteScalar
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object iResult = null;
            iResult = this.dal.ExecuteScalar(trans, cmdText);
            return iResult;
        }

        /// <summary>
        /// ExecuteScalar
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object iResult = null;
            // The transaction, command text and parameters go to the data layer together, and its
            // object result is returned as received.
            iResult = this.dal.ExecuteScalar(trans, cmdText, paras);
            return iResult;
        }
		#endregion
		
		#region IsExist
		/// <summary>
		/// IsExist
		/// </summary>
		public bool IsExist(string strWhere)
		{
			bool bResult=false;
            // Whether a match exists is decided by IProductColor.IsExist on the where text; the
            // false above is replaced by that answer.
            bResult = this.dal.IsExist(strWhere);
            return bResult;
		}
		
		/// <summary>
		/// IsExist
		/// </summary>
        public bool IsExist(string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
			bool bResult=false;
            bResult = this.dal.IsExist(strWhere, paras);
            return bResult;
		}

        /// <summary>
        /// IsExist
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool bResult = false;
            bResult = this.dal.IsExist(trans, strWhere);
            return bResult;
        }

        /// <summary>
        /// IsExist
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            bool bResult = false;
            // This parameterized existence check, run under the caller's transaction, returns the
            // data layer's boolean unchanged.
            bResult = this.dal.IsExist(trans, strWhere, paras);
            return bResult;
        }
		#endregion
	}
}
