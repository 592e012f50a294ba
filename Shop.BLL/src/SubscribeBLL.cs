using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;
using Common.Utility;
namespace Shop.BLL
{
	/// <summary>
	/// SubscribeBLL 订阅邮箱表
	/// </summary>
	public class SubscribeBLL
	{
	
		#region "Private Member"
		/// <summary>
		/// The data-access object is created once for each instance of this class, when the
		/// instance is built, through the factory. Every method below forwards to this one object,
		/// so the store it reaches is the one the factory picks.
		/// </summary>
		private readonly ISubscribe dal = DataAccess.CreateSubscribeDAL();
		#endregion

		#region "Create, Insert, Update, Delete"
		
		/// <summary>
		/// 插入记录。
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Insert(Subscribe entity)
		{
			int iResult = 0;
			iResult = dal.Insert(entity);
			// The value returned is whatever the data layer reports. The zero set above is always
			// overwritten before it is returned.
			return iResult;
		}
		/// <summary>
		/// 插入记录。
		/// </summary>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Insert(List<Subscribe> entityList)
		{
			int iResult = 0;
			// The whole list is handed to the data layer in one call. This class does not check
			// the list for null, empty or duplicate entries.
			iResult = dal.Insert(entityList);
			return iResult;
		}
		
		/// <summary>
		/// 插入记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Insert(TransactionManager trans, Subscribe entity)
		{
			int iResult = 0;
			// The caller owns the TransactionManager. This class never commits or rolls it back,
			// so the insert is kept or undone only by what the caller does next.
			iResult = dal.Insert(trans, entity);
			return iResult;
		}
				
		/// <summary>
		/// 插入记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Insert(TransactionManager trans, List<Subscribe> entityList)
		{
			int iResult = 0;
			// The list insert uses the caller's transaction, so every row in the batch falls under
			// that caller's commit or rollback.
			iResult = dal.Insert(trans,entityList);
			return iResult;
		}
		
		/// <summary>
		/// 更新记录。
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Update(Subscribe entity)
		{
			int iResult = 0;
			// The count returned comes straight from the data layer. A caller that needs to know
			// whether the row existed should read this value.
			iResult = dal.Update(entity);
			return iResult;
		}
		/// <summary>
		/// 更新记录。
		/// </summary>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Update(List<Subscribe> entityList)
		{
			int iResult = 0;
			// The list overload forwards the list without changing it. Any ordering or splitting
			// into batches is left to the data layer.
			iResult = dal.Update(entityList);
			return iResult;
		}
		
		/// <summary>
		/// 更新记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Update(TransactionManager trans, Subscribe entity)
		{
			int iResult = 0;
			// The update is run inside the caller's transaction. Until the caller commits, other
			// work in that transaction can see the change.
			iResult = dal.Update(trans, entity);
			return iResult;
		}
				
		/// <summary>
		/// 更新记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Update(TransactionManager trans, List<Subscribe> entityList)
		{
			int iResult = 0;
			// The whole list is updated under one caller-owned transaction. This class adds no
			// commit or rollback of its own.
			iResult = dal.Update(trans,entityList);
			return iResult;
		}
		
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Delete(Subscribe entity)
		{
			int iResult = 0;
			iResult = dal.Delete(entity);
			// The entity itself is handed on, so the data layer decides which of its values pick
			// the row to delete.
			return iResult;
		}
		
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="p_strKey"></param>
		/// <returns></returns>
		public int Delete(string p_strKey)
		{
			int iResult = 0;
			// The key is passed on as a plain string. This class does not trim or validate it.
			iResult = dal.Delete(p_strKey);
			return iResult;
		}
		
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
			int iResult = 0;
			// The where text and its parameters are forwarded together. Values should travel in
			// paras rather than being joined into p_strWhere.
			iResult = dal.Delete(p_strWhere, paras);
			return iResult;
		}
		
		
		/// <summary>
		/// This is the transaction form of deleting by entity. The caller keeps ownership of trans.
		/// </summary>
		public int Delete(TransactionManager trans, Subscribe entity)
		{
			int iResult = 0;
			iResult = dal.Delete(trans, entity);
			return iResult;
		}
				
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="p_strKey"></param>
		/// <returns></returns>
		public int Delete(TransactionManager trans, string p_strKey)
		{
			int iResult = 0;
			// The delete by key joins the caller's transaction and can be undone by a rollback
			// there.
			iResult = dal.Delete(trans, p_strKey);
			return iResult;
		}
		
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
		{
			int iResult = 0;
			// The delete by condition runs in the caller's transaction. The parameters are
			// forwarded unchanged.
			iResult = dal.Delete(trans,  p_strWhere, paras);
			return iResult;
		}
				
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Delete(List<Subscribe> entityList)
		{
			int iResult = 0;
			// The list is forwarded as given. This class does not check for null or empty input.
			iResult = dal.Delete(entityList);
			return iResult;
		}
		
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Delete(TransactionManager trans, List<Subscribe> entityList)
		{
			int iResult = 0;
			// All the deletes in the list share the caller's transaction.
			iResult = dal.Delete(trans,entityList);
			return iResult;
		}
		
		/// <summary>
		/// 清空表记录
		/// </summary>
		/// <returns></returns>
		public int Clear()
		{
			int iResult = 0;
			// This removes the table's records through the data layer. Nothing here asks for
			// confirmation or restricts the call.
			iResult = dal.Clear();
			return iResult;
		}
		/// <summary>
		///  清空表记录
		/// </summary>
		/// <param name="trans"></param>
		/// <returns></returns>
		public int Clear(TransactionManager trans)
		{
			int iResult = 0;
			// The clear runs inside the caller's transaction, so it is kept only if the caller
			// commits.
			iResult = dal.Clear(trans);
			return iResult;
		}		
		
		

		#endregion

		#region "GetEntities, GetDataTable"

		/// <summary>
		/// 获取所有符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		public void GetAll(List<Subscribe> entityList)
        {
            // The caller supplies the list and the data layer fills it, so the results come back
            // through the argument. An empty filter and an empty order are passed, so no condition
            // is added here.
            this.dal.Find(entityList, "", "");
        }

		/// <summary>
		/// 获取所有符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="orderBy"></param>
		public void GetAll(List<Subscribe> entityList, string orderBy)
        {
            // Only the order text comes from the caller. The filter is passed as an empty string.
            this.dal.Find(entityList, "", orderBy);
        }
		/// <summary>
		/// 获取所有符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		public void GetAll(TransactionManager trans, List<Subscribe> entityList)
		{
            // This is the same as GetAll, but the read is run through the caller's transaction.
            this.dal.Find(trans, entityList, "", "");
		}

		/// <summary>
		/// 获取所有符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <param name="orderBy"></param>
		public void GetAll(TransactionManager trans, List<Subscribe> entityList, string orderBy)
		{
            // The read runs through the caller's transaction, with an empty filter and the
            // caller's order.
            this.dal.Find(trans, entityList, "", orderBy);
		}
		
		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="p_strWhere"></param>
		public void Find(Subscribe entity, string p_strWhere)
		{
			// The entity given is filled in place by the data layer. There is no return value that
			// shows whether anything matched.
			this.dal.Find(entity, p_strWhere);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		public void Find(Subscribe entity, string p_strWhere, params SqlParameter[] paras)
		{
            // Values for the condition travel as SqlParameter objects next to the where text.
            this.dal.Find(entity, p_strWhere, paras);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		public void Find(List<Subscribe> entityList, string p_strWhere)
        {
            // The order is passed as an empty string, so this class asks for no particular row
            // order.
            this.dal.Find(entityList, p_strWhere, "");
        }

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="orderBy"></param>
		public void Find(List<Subscribe> entityList, string p_strWhere, string orderBy)
        {
            this.dal.Find(entityList, p_strWhere, orderBy);
        }

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		public void Find(List<Subscribe> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // An empty order string is put in before the parameters, so the call matches the data
            // layer's signature that takes an order.
            this.dal.Find(entityList, p_strWhere, "", paras);
        }

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="orderBy"></param>
		/// <param name="paras"></param>
		public void Find(List<Subscribe> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The filter, the order and the parameters are all forwarded unchanged.
            this.dal.Find(entityList, p_strWhere, orderBy, paras);
        }

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entity"></param>
		/// <param name="p_strWhere"></param>
		public void Find(TransactionManager trans, Subscribe entity, string p_strWhere)
		{
            // The entity is filled inside the caller's transaction, so the read can see changes
            // that are not yet committed there.
            this.dal.Find(trans, entity, p_strWhere);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entity"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		public void Find(TransactionManager trans, Subscribe entity, string p_strWhere, params SqlParameter[] paras)
		{
            this.dal.Find(trans, entity, p_strWhere, paras);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		public void Find(TransactionManager trans, List<Subscribe> entityList, string p_strWhere)
		{
            // This reads with the caller's transaction and adds no ordering.
            this.dal.Find(trans, entityList, p_strWhere, "");
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="orderBy"></param>
		public void Find(TransactionManager trans, List<Subscribe> entityList, string p_strWhere, string orderBy)
		{
            this.dal.Find(trans, entityList, p_strWhere, orderBy);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		public void Find(TransactionManager trans, List<Subscribe> entityList, string p_strWhere, params SqlParameter[] paras)
		{
            // The empty order string keeps the arguments lined up with the data layer's full
            // signature.
            this.dal.Find(trans, entityList, p_strWhere, "", paras);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="orderBy"></param>
		/// <param name="paras"></param>
		public void Find(TransactionManager trans, List<Subscribe> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
            this.dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}

		/// <summary>
		/// 获取符合条件的数据集。
		/// </summary>
		/// <param name="p_strWhere"></param>
		/// <returns></returns>
		public DataTable GetDataTable(string p_strWhere)
		{
            // A fresh table is made on every call, so callers never share the result.
            DataTable dt = new DataTable();
            this.dal.GetDataTable(dt, p_strWhere, "");
            return dt;
		}
		/// <summary>
		/// 获取符合条件的数据集。
		/// </summary>
		/// <param name="p_strWhere"></param>
		/// <param name="p_strOrderBy"></param>
		/// <returns></returns>
		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
            DataTable dt = new DataTable();
            this.dal.GetDataTable(dt, p_strWhere, p_strOrderBy);
            return dt;
		}
		/// <summary>
		/// 获取符合条件的数据集。
		/// </summary>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
            DataTable dt = new DataTable();
            // An empty order is passed along with the caller's parameters.
            this.dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
		}

		/// <summary>
		/// 获取符合条件的数据集。
		/// </summary>
		/// <param name="p_dt"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="p_strOrderBy"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
            // The p_dt argument is filled and returned; a new table is used when it is null.
            DataTable dt = p_dt ?? new DataTable();

            this.dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
		}
		/// <summary>
		/// 获取符合条件的数据集。
		/// </summary>
		/// <returns></returns>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // An empty filter and an empty order are passed here.
            this.dal.GetDataTable(dt, "", "");
            return dt;
        }
        /// <summary>
        /// 公共分页方法
        /// </summary>
        /// <param name="p_strTableName"></param>
        /// <param name="p_strFields"></param>
        /// <param name="p_strKey"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_iCurrentPage"></param>
        /// <param name="p_iPageSize"></param>
        /// <param name="p_dt"></param>
        /// <param name="p_iTotalRows"></param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The rows go into the caller's p_dt, and the total count comes back through
            // p_iTotalRows. Both the table name and the field list are text supplied by the
            // caller.
            this.dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        /// <summary>
        /// sqlserver2000分页方法
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="p_iPageSize"></param>
        /// <param name="p_iCurPage"></param>
        /// <param name="p_iTotalRows"></param>
        /// <param name="p_strOrder"></param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage,out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The table made on the line above is replaced by the one the data layer returns.
            dt = this.dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out  p_iTotalRows, p_strOrder);
            return dt;
        }
		#endregion

		#region "FillEntities, FillDataTable"		
		/// <summary>
		/// 根据SQL语句获取数据集。
		/// </summary>
		/// <param name="p_strSql"></param>
		/// <returns></returns>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // The SQL text is run exactly as given. The returned table replaces the one made just
            // before it.
            dt = this.dal.FillDataTable(p_strSql);
            return dt;
        }
		
		/// <summary>
		/// 根据SQL语句获取数据集。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="p_strSql"></param>
		/// <returns></returns>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
		{
            DataTable dt = new DataTable();
            // The query runs through the caller's transaction.
            dt = this.dal.FillDataTable(trans, p_strSql);
            return dt;
		}

		/// <summary>
		/// 根据SQL语句获取数据集。
		/// </summary>
		/// <param name="p_strSql"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
            DataTable dt = new DataTable();
            // The parameters go with the SQL text, so values do not need to be built into the
            // string.
            dt = this.dal.FillDataTable(p_strSql, paras);
            return dt;
		}
		
		/// <summary>
		/// 根据SQL语句获取数据集。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="p_strSql"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
            DataTable dt = new DataTable();
            dt = this.dal.FillDataTable(trans, p_strSql, paras);
            return dt;
		}

		/// <summary>
        /// 执行単表SQL语句，不返回结果集
		/// </summary>
		/// <param name="cmdText"></param>
		/// <returns></returns>
        public int ExecuteNonQuery(string cmdText)
        {
            // The result is the value the data layer returns for the command.
            int iResult = 0;
            iResult = this.dal.ExecuteNonQuery(cmdText);
            return iResult;
        }

		/// <summary>
		/// 执行単表SQL语句，不返回结果集
		/// </summary>
		/// <param name="cmdText"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
		{
            int iResult = 0;
            iResult = this.dal.ExecuteNonQuery(cmdText,paras);
            return iResult;
		}
		
		/// <summary>
		/// 执行単表SQL语句，不返回结果集
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="cmdText"></param>
		/// <returns></returns>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText)
		{
            int iResult = 0;
            // The command takes part in the caller's transaction, and this class leaves commit and
            // rollback to the caller.
            iResult = this.dal.ExecuteNonQuery(trans,cmdText);
            return iResult;
		}
		
		/// <summary>
		/// 执行単表SQL语句，不返回结果集
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="cmdText"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
            int iResult = 0;
            iResult = this.dal.ExecuteNonQuery(trans, cmdText, paras);
            return iResult;
		}
		
		/// <summary>
		/// 执行単表SQL语句，返回结果集的第一行第一列
		/// </summary>
		/// <param name="cmdText"></param>
		/// <returns></returns>
		public object ExecuteScalar(string cmdText)
		{
            object obj = null;
            // The result is the data layer's object returned as it is. It can be null, so callers
            // should check before they cast it.
            obj = this.dal.ExecuteScalar(cmdText);
            return obj;
		}

		/// <summary>
		/// 执行単表SQL语句，返回结果集的第一行第一列
		/// </summary>
		/// <param name="cmdText"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
		{
            object obj = null;
            obj = this.dal.ExecuteScalar(cmdText, paras);
			return obj;
		}
		
		/// <summary>
		/// 执行単表SQL语句，返回结果集的第一行第一列
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="cmdText"></param>
		/// <returns></returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText)
		{
            object obj = null;
            // The scalar read runs in the caller's transaction.
            obj = this.dal.ExecuteScalar(trans,cmdText);
			return obj;
		}

		/// <summary>
		/// 执行単表SQL语句，返回结果集的第一行第一列
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="cmdText"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
            object obj = null;
            obj = this.dal.ExecuteScalar(trans, cmdText, paras);
			return obj;
		}
        /// <summary>
        /// IsExist判断参数中的SQL记录集是否存在记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool IsExist(string strWhere)
        {
            bool isExist = false;
            // The condition text is forwarded unchanged, and the result is true or false as the
            // data layer reports it.
            isExist = this.dal.IsExist(strWhere);
            return isExist;
        }
        /// <summary>
        /// IsExist判断参数中的SQL记录集是否存在记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool isExist = false;
            isExist = this.dal.IsExist(strWhere,paras);
            return isExist;
        }
        /// <summary>
        /// IsExist判断参数中的SQL记录集是否存在记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool isExist = false;
            // The existence check runs through the caller's transaction, so it sees that
            // transaction's own uncommitted rows.
            isExist = this.dal.IsExist(trans,strWhere);
            return isExist;
        }
        /// <summary>
        /// IsExist判断参数中的SQL记录集是否存在记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool IsExist(TransactionManager trans,string strWhere, params SqlParameter[] paras)
        {
            bool isExist = false;
            isExist = this.dal.IsExist(trans,strWhere, paras);
            return isExist;
        }
        
        #endregion
    }
}
