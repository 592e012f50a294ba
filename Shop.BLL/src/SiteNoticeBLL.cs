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
	/// SiteNoticeBLL 站内短信
	/// </summary>
	public class SiteNoticeBLL
	{
	
		#region "Private Member"
		/// <summary>
		/// A single data-access object is created per instance through the factory. Every call in
		/// this class is forwarded to it.
		/// </summary>
		private readonly ISiteNotice dal = DataAccess.CreateSiteNoticeDAL();
		#endregion

		#region "Create, Insert, Update, Delete"
		
		/// <summary>
		/// 插入记录。
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Insert(SiteNotice entity)
		{
			int iResult = 0;
			// The value is whatever the data layer returns. The zero set above is always replaced
			// before it is returned.
			iResult = dal.Insert(entity);
			return iResult;
		}
		/// <summary>
		/// 插入记录。
		/// </summary>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Insert(List<SiteNotice> entityList)
		{
			int iResult = 0;
			// The list goes to the data layer as one argument. Null, empty or duplicate entries
			// are not checked here.
			iResult = dal.Insert(entityList);
			return iResult;
		}
		
		/// <summary>
		/// 插入记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Insert(TransactionManager trans, SiteNotice entity)
		{
			int iResult = 0;
			// The caller owns the transaction. Nothing here commits or rolls it back.
			iResult = dal.Insert(trans, entity);
			return iResult;
		}
				
		/// <summary>
		/// 插入记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Insert(TransactionManager trans, List<SiteNotice> entityList)
		{
			int iResult = 0;
			// The list insert shares the caller's transaction, so a rollback there undoes the
			// whole batch.
			iResult = dal.Insert(trans,entityList);
			return iResult;
		}
		
		/// <summary>
		/// 更新记录。
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Update(SiteNotice entity)
		{
			int iResult = 0;
			// The count comes straight from the data layer, and callers read it to learn whether a
			// row changed.
			iResult = dal.Update(entity);
			return iResult;
		}
		/// <summary>
		/// 更新记录。
		/// </summary>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Update(List<SiteNotice> entityList)
		{
			int iResult = 0;
			// The list is forwarded without change.
			iResult = dal.Update(entityList);
			return iResult;
		}
		
		/// <summary>
		/// 更新记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Update(TransactionManager trans, SiteNotice entity)
		{
			int iResult = 0;
			// The update joins the caller's transaction.
			iResult = dal.Update(trans, entity);
			return iResult;
		}
				
		/// <summary>
		/// 更新记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Update(TransactionManager trans, List<SiteNotice> entityList)
		{
			int iResult = 0;
			// Each update in the list falls under the caller's commit or rollback.
			iResult = dal.Update(trans,entityList);
			return iResult;
		}
		
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Delete(SiteNotice entity)
		{
			int iResult = 0;
			// The data layer decides which of the entity's values pick the row to delete.
			iResult = dal.Delete(entity);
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
			// The key string is not trimmed or validated here.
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
			// The where text and its parameters travel together. Values belong in paras.
			iResult = dal.Delete(p_strWhere, paras);
			return iResult;
		}
		
		
		/// <summary>
		/// This is the transaction form of deleting by entity. trans remains owned by the caller.
		/// </summary>
		public int Delete(TransactionManager trans, SiteNotice entity)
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
			// The delete by key can be undone by a rollback of the caller's transaction.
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
			iResult = dal.Delete(trans,  p_strWhere, paras);
			return iResult;
		}
				
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Delete(List<SiteNotice> entityList)
		{
			int iResult = 0;
			// The list is forwarded as given, with no check for null or empty input.
			iResult = dal.Delete(entityList);
			return iResult;
		}
		
		/// <summary>
		/// 删除记录。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <returns></returns>
		public int Delete(TransactionManager trans, List<SiteNotice> entityList)
		{
			int iResult = 0;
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
			// This removes the table's records through the data layer with no further checks here.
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
			// The clear is kept only if the caller commits the transaction.
			iResult = dal.Clear(trans);
			return iResult;
		}		
		
		

		#endregion

		#region "GetEntities, GetDataTable"

		/// <summary>
		/// 获取所有符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		public void GetAll(List<SiteNotice> entityList)
        {
            // The list is filled in place with an empty filter and an empty order, so the results
            // come back through the argument.
            this.dal.Find(entityList, "", "");
        }

		/// <summary>
		/// 获取所有符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="orderBy"></param>
		public void GetAll(List<SiteNotice> entityList, string orderBy)
        {
            // The caller's order is used and the filter is an empty string.
            this.dal.Find(entityList, "", orderBy);
        }
		/// <summary>
		/// 获取所有符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		public void GetAll(TransactionManager trans, List<SiteNotice> entityList)
		{
            // The read runs through the caller's transaction.
            this.dal.Find(trans, entityList, "", "");
		}

		/// <summary>
		/// 获取所有符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <param name="orderBy"></param>
		public void GetAll(TransactionManager trans, List<SiteNotice> entityList, string orderBy)
		{
            this.dal.Find(trans, entityList, "", orderBy);
		}
		
		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="p_strWhere"></param>
		public void Find(SiteNotice entity, string p_strWhere)
		{
			// The entity is filled in place. Nothing is returned to show whether a match was
			// found.
			this.dal.Find(entity, p_strWhere);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		public void Find(SiteNotice entity, string p_strWhere, params SqlParameter[] paras)
		{
            this.dal.Find(entity, p_strWhere, paras);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		public void Find(List<SiteNotice> entityList, string p_strWhere)
        {
            this.dal.Find(entityList, p_strWhere, "");
        }

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="orderBy"></param>
		public void Find(List<SiteNotice> entityList, string p_strWhere, string orderBy)
        {
            this.dal.Find(entityList, p_strWhere, orderBy);
        }

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		public void Find(List<SiteNotice> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The empty order string keeps the argument positions in line with the data layer's
            // signature.
            this.dal.Find(entityList, p_strWhere, "", paras);
        }

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="orderBy"></param>
		/// <param name="paras"></param>
		public void Find(List<SiteNotice> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            this.dal.Find(entityList, p_strWhere, orderBy, paras);
        }

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entity"></param>
		/// <param name="p_strWhere"></param>
		public void Find(TransactionManager trans, SiteNotice entity, string p_strWhere)
		{
            // The read can see changes in the caller's transaction that are not yet committed.
            this.dal.Find(trans, entity, p_strWhere);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entity"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="paras"></param>
		public void Find(TransactionManager trans, SiteNotice entity, string p_strWhere, params SqlParameter[] paras)
		{
            this.dal.Find(trans, entity, p_strWhere, paras);
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		public void Find(TransactionManager trans, List<SiteNotice> entityList, string p_strWhere)
		{
            this.dal.Find(trans, entityList, p_strWhere, "");
		}

		/// <summary>
		/// 获取符合条件的实体对象。
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="entityList"></param>
		/// <param name="p_strWhere"></param>
		/// <param name="orderBy"></param>
		public void Find(TransactionManager trans, List<SiteNotice> entityList, string p_strWhere, string orderBy)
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
		public void Find(TransactionManager trans, List<SiteNotice> entityList, string p_strWhere, params SqlParameter[] paras)
		{
            // An empty order string is put in before the parameters.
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
		public void Find(TransactionManager trans, List<SiteNotice> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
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
            // A new table is made for each call.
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
            // p_dt is filled and returned; a new table is used when it is null.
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
            // The rows fill the caller's p_dt, and the total comes back through p_iTotalRows. The
            // table name and the fields are caller text.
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
            // The data layer's returned table replaces the empty one made above.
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
            // The SQL is run as given, and the returned table replaces the placeholder.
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
            // The parameters go along with the SQL text.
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
            // The command joins the caller's transaction.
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
            // The result may be null, so callers should check it before they cast.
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
            // The condition is forwarded unchanged, and the data layer gives the boolean result.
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
            // The check runs inside the caller's transaction.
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
