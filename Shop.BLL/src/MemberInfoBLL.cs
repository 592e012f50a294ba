/*
 * Gives callers every stored operation on MemberInfo records by handing each call to an
 * IMemberInfo data-access object, which the data-access factory supplies when the class is
 * instantiated. Each public method makes exactly one call on that object. It passes its arguments
 * through unchanged, or supplies empty strings where the caller left out a where or order
 * argument, and returns the data layer's result as its own. Overloads that take a
 * TransactionManager pass it to the matching data-layer overload; this class never opens, commits
 * or ends it. Results come back as return values, by filling a list, entity or table the caller
 * supplies, or through an out parameter.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.BLL
{
	/// <summary>
	/// MemberInfoBLLÀà¡£
	/// </summary>
	public class MemberInfoBLL
	{
        /// <summary>
        /// The initializer calls the factory once per MemberInfoBLL instance, and readonly stops
        /// the field from being reassigned later. Every method on that instance therefore reaches
        /// the same IMemberInfo implementation, while each new instance asks the factory again.
        /// </summary>
        private readonly IMemberInfo dal = Shop.DALFactory.DataAccess.CreateMemberInfoDAL();
		
		#region Add
		/// <summary>
		/// 添加
		/// </summary>
		public int Insert(MemberInfo entity)
		{
			int iResult=0;
            // No validation or defaulting happens at this level. Any checks on the MemberInfo must
            // be made by the caller or by the data layer, and the integer returned is exactly what
            // IMemberInfo.Insert reports.
            iResult = this.dal.Insert(entity); 
			return iResult;
		}

        /// <summary>
		/// 添加
		/// </summary>
		public int Insert(List<MemberInfo> entityList)
        {
            int iResult = 0;
            // The whole list goes to the data layer as one argument instead of being looped over
            // here. How an empty list or a failing item is handled is decided entirely by the data
            // layer's list overload.
            iResult = this.dal.Insert(entityList);
            return iResult;
		}

        /// <summary>
        /// 添加
        /// </summary>
        public int Insert(TransactionManager trans, MemberInfo entity)
        {
            int iResult = 0;
            // The TransactionManager is passed through untouched. The caller keeps ownership of it
            // and must finish it after this call returns, because nothing in this class ends it.
            iResult = this.dal.Insert(trans, entity);
            return iResult;
        }

        /// <summary>
        /// 添加
        /// </summary>
        public int Insert(TransactionManager trans, List<MemberInfo> entityList)
        {
            int iResult = 0;
            // This is the batch insert under the caller's transaction. The integer returned is the
            // data layer's single result for the whole list, not one value per item.
            iResult = this.dal.Insert(trans, entityList);
            return iResult;
        }

		#endregion 
		
		#region Update
		/// <summary>
		/// 更新
		/// </summary>
		public int Update(MemberInfo entity)
		{
			int iResult=0;
            // Like Insert, Update adds no logic of its own. Callers see exactly the value
            // IMemberInfo.Update returns for the entity.
            iResult = this.dal.Update(entity);
            return iResult;
		}

        /// <summary>
		/// 更新
		/// </summary>
		public int Update(List<MemberInfo> entityList)
        {
            int iResult = 0;
            iResult = this.dal.Update(entityList);
            return iResult;
		}

        /// <summary>
        /// 更新
        /// </summary>
        public int Update(TransactionManager trans, MemberInfo entity)
        {
            int iResult = 0;
            iResult = this.dal.Update(trans, entity);
            return iResult;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public int Update(TransactionManager trans, List<MemberInfo> entityList)
        {
            int iResult = 0;
            // The list and the transaction are forwarded together, so every item in the batch goes
            // through one data-layer call under the caller's TransactionManager.
            iResult = this.dal.Update(trans, entityList);
            return iResult;
        }

		#endregion 
		
		#region Delete
		
		/// <summary>
		/// 删除
		/// </summary>
		public int Delete(MemberInfo entity)
		{
			int iResult=0;
            // The entity itself is handed over, so the data layer decides which of its properties
            // identify the row to remove.
            iResult = this.dal.Delete(entity);
            return iResult;
		}
		
		/// <summary>
		/// 删除
		/// </summary>
		public int Delete(string p_strKey)
        {
            int iResult = 0;
            // A call with one string argument, such as Delete(text), binds here and not to the
            // where-clause overload below, because C# prefers a method that applies in normal form
            // over a params method in expanded form. To run a where clause without parameters,
            // pass an explicit empty SqlParameter array.
            iResult = this.dal.Delete(p_strKey);
            return iResult;
		}
		
		/// <summary>
		/// 删除
		/// </summary>
        public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // The where text and the parameter array reach the data layer together and unchanged,
            // so the SqlParameter objects supplied must be the ones the where text refers to.
            iResult = this.dal.Delete(p_strWhere, paras);
            return iResult;
		}

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, MemberInfo entity)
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
            // The same binding rule holds with a transaction: Delete(trans, text) lands on this
            // key overload, not on the where-clause overload that follows.
            iResult = this.dal.Delete(trans, p_strKey);
            return iResult;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            iResult = this.dal.Delete(trans, p_strWhere,paras);
            return iResult;
        }
        /// <summary>
		/// 删除
		/// </summary>
        public int Delete(List<MemberInfo> entityList)
        {
            int iResult = 0;
            // The list goes over in one call, and the single integer returned is the data layer's
            // result for the whole batch.
            iResult = this.dal.Delete(entityList);
            return iResult;
		}

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, List<MemberInfo> entityList)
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
            // Clear takes no filter at all. Its scope is fixed by IMemberInfo.Clear, and the
            // integer it reports is returned unchanged.
            iResult = this.dal.Clear();
            return iResult;
		}

        /// <summary>
        /// 清空
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int iResult = 0;
            // The transactional Clear lets a caller combine clearing with other writes under one
            // TransactionManager it controls.
            iResult = this.dal.Clear(trans);
            return iResult;
        }
		#endregion
		
		#region Get
        /// <summary>
        /// 检索全部数据
        /// </summary>
        public void GetAll(List<MemberInfo> entityList)
        {
            // GetAll fills the list the caller passes in instead of returning a new one. It does
            // this by calling the data layer's Find with empty strings in both the where and the
            // order positions.
            this.dal.Find(entityList, "", "");
        }

        /// <summary>
        /// 检索全部数据
        /// </summary>
        public void GetAll(List<MemberInfo> entityList, string orderBy)
        {
            // Only the order text comes from the caller here; the where position is still an empty
            // string.
            this.dal.Find(entityList, "", orderBy);
        }

        /// <summary>
        /// 检索全部数据
        /// </summary>
        public void GetAll(TransactionManager trans, List<MemberInfo> entityList)
        {
            this.dal.Find(trans, entityList, "", "");
        }

        /// <summary>
        /// 检索全部数据
        /// </summary>
        public void GetAll(TransactionManager trans, List<MemberInfo> entityList, string orderBy)
        {
            // This is the transactional form of the ordered GetAll: empty where text, the caller's
            // order text, and the TransactionManager passed first.
            this.dal.Find(trans, entityList, "", orderBy);
        }
		#endregion
		
		#region Search
        /// <summary>
        /// 检索单个对象
        /// </summary>
        public void Find(MemberInfo entity, string p_strWhere)
        {
            // The method returns nothing. The data layer is handed the caller's MemberInfo object
            // for the lookup, so results are read from that same object after the call.
            this.dal.Find(entity, p_strWhere);
        }

        /// <summary>
        /// 检索单个对象
        /// </summary>
        public void Find(MemberInfo entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // This parameterized single-object lookup forwards the where text and the SqlParameter
            // array unchanged.
            this.dal.Find(entity, p_strWhere, paras);
        }
		
		/// <summary>
		/// 数据检索
		/// </summary>
        public void Find(List<MemberInfo> entityList, string p_strWhere)
        {
            // Find(list, where) binds to this overload rather than to the params one, because
            // normal form wins over expanded form. The empty string fills the order position.
            this.dal.Find(entityList, p_strWhere, "");
		}

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(List<MemberInfo> entityList, string p_strWhere, string orderBy)
        {
            this.dal.Find(entityList, p_strWhere, orderBy);
        }
		
		/// <summary>
		/// 数据检索
		/// </summary>
        public void Find(List<MemberInfo> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // When parameters are given without an order, the empty string takes the order slot so
            // the four-argument data-layer Find can be used.
            this.dal.Find(entityList, p_strWhere, "",paras);
		}

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(List<MemberInfo> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // The where text, order text and parameters all pass through as given; nothing is
            // combined or escaped at this level.
            this.dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 检索单个对象
        /// </summary>
        public void Find(TransactionManager trans, MemberInfo entity, string p_strWhere)
        {
            this.dal.Find(trans, entity, p_strWhere);
        }

        /// <summary>
        /// 检索单个对象
        /// </summary>
        public void Find(TransactionManager trans, MemberInfo entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(TransactionManager trans, List<MemberInfo> entityList, string p_strWhere)
        {
            // This is the transactional list search without ordering. The empty string fills the
            // order position, as in the non-transactional overload.
            this.dal.Find(trans, entityList, p_strWhere, "");
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(TransactionManager trans, List<MemberInfo> entityList, string p_strWhere, string orderBy)
        {
            this.dal.Find(trans, entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(TransactionManager trans, List<MemberInfo> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        public void Find(TransactionManager trans, List<MemberInfo> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // All five arguments, including the transaction, are passed straight to the matching
            // data-layer overload.
            this.dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
		#endregion
		
		#region GetDataTable
		/// <summary>
		/// 检索满足条件记录
		/// </summary>
		public DataTable GetDataTable(string p_strWhere)
		{
			// A fresh DataTable is created, filled by the data layer, and returned as the same
			// instance. Each call therefore yields a table that no other caller holds.
			DataTable dtResult=new DataTable();
            this.dal.GetDataTable(dtResult, p_strWhere, "");
            return dtResult;
		}
		
		/// <summary>
		/// 检索满足条件记录
		/// </summary>
		public DataTable GetDataTable(string p_strWhere,string p_strOrderBy)
		{
			// This is the same as the previous overload, except that the caller's order text is
			// passed instead of an empty string.
			DataTable dtResult=new DataTable();
            this.dal.GetDataTable(dtResult, p_strWhere, p_strOrderBy);
            return dtResult;
		}
		
		/// <summary>
		/// 检索满足条件记录
		/// </summary>
        public DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            // With parameters and no order, the empty string takes the order position of the
            // four-argument data-layer call.
            this.dal.GetDataTable(dtResult, p_strWhere, "",paras);
            return dtResult;
		}
		
        /// <summary>
        /// This overload is the only one that lets the caller reuse a table. GetDataTable(t, w, o)
        /// fills and returns t itself, while GetDataTable(null, w, o) gets a new table through the
        /// null-coalescing operator. Whether rows already in t are kept is up to the data layer.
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
            // Both the where and the order arguments are empty strings; only the new table comes
            // from this method.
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
            // The argument order differs between the two paging overloads. Here the current page
            // comes before the page size, while the overload below takes the page size first. For
            // page 3 of 20-row pages, pass 3, 20 here but 20, 3 below. The total row count comes
            // back only through the out parameter.
            this.dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}
		
		/// <summary>
		/// 分页检索
		/// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
			DataTable dtResult=new DataTable();
            // The caller receives whatever table the data layer's GetPageDataTable returns. The
            // total row count is delivered through p_iTotalRows in the same call.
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
            // The SQL text is passed on exactly as given. The table handed back is the one
            // produced by IMemberInfo.FillDataTable.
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
            // This parameterized query runs under the caller's transaction; the text, the
            // parameters and the TransactionManager are all forwarded unchanged.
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
            // The command text goes through unmodified, and the integer returned is the data
            // layer's result for that command.
            iResult = this.dal.ExecuteNonQuery(cmdText);
            return iResult;
		}
		
		/// <summary>
		/// ExecutNonQuery
		/// </summary>
        public int ExecuteNonQuery(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
			int iResult=0;
            // Parameters travel with the command text, so values can be supplied as SqlParameter
            // objects instead of being written into the string.
            iResult = this.dal.ExecuteNonQuery(cmdText,paras);
            return iResult;
		}

        /// <summary>
        /// ExecutNonQuery
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int iResult = 0;
            iResult = this.dal.ExecuteNonQuery(trans,cmdText);
            return iResult;
        }

        /// <summary>
        /// ExecutNonQuery
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // This is the transactional, parameterized form: all three arguments go to
            // IMemberInfo.ExecuteNonQuery in the same order.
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
            // The result is typed object, so callers must test and convert it themselves. This
            // method returns the data layer's value without casting it.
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
            // The transaction, command text and parameters are forwarded together, and the
            // returned object is passed back as received.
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
            // The existence check is decided entirely by IMemberInfo.IsExist on the where text
            // given. The initial false is only replaced by that call's answer.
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
            // This transactional, parameterized existence check forwards all its arguments and
            // returns the data layer's boolean unchanged.
            bResult = this.dal.IsExist(trans, strWhere, paras);
            return bResult;
        }
		#endregion
	}
}
