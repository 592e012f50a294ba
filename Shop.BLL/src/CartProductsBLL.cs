/*
 * Every read and write on cart-product rows goes through this object, and each method hands its
 * arguments unchanged to a data-access object built once per instance by the data-access factory.
 * Each method returns whatever that object gives back. Writes return an int, queries either fill a
 * list, entity or DataTable supplied by the caller or return a table, and existence checks return
 * a bool. Most operations come in pairs: one plain version and one that takes a TransactionManager
 * and passes it straight on. The data-access object is the only state kept, so the calls need no
 * particular order.
 */
using System.Data;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.DALFactory;
using Shop.Model;
using SqlClient = System.Data.SqlClient;

namespace Shop.BLL
{
	public class CartProductsBLL
	{
		/// <summary>
		/// Obtained from the data-access factory when the object is constructed and never replaced,
		/// since the field is readonly; each CartProductsBLL instance holds its own, and every
		/// method below routes through it.
		/// </summary>
		private readonly Shop.IDAL.ICartProducts dal = Shop.DALFactory.DataAccess.CreateCartProductsDAL();
		public CartProductsBLL()
		{
		}
        #region 数据存储BLL 层代码
        #region 操作数据库中的 CartProducts 数据表 的增、删、改相关操作

        /// <summary>
        /// Returns the data layer's int unchanged; the 0 assigned first is always overwritten, so
        /// this method adds no result of its own and does no check on entity.
        /// </summary>
        public int Insert(Shop.Model.CartProducts entity)
        {
            int flag = 0;
            flag = this.dal.Insert(entity);
            return flag;
        }
        /// <summary>
        /// The whole list goes to the data layer in a single call; how an empty list or a failure
        /// partway through is handled is decided there, and the int it gives back is returned as
        /// is.
        /// </summary>
        public int Insert(List<Shop.Model.CartProducts> entityList)
        {
            int flag = 0;
            flag = this.dal.Insert(entityList);
            return flag;
        }
        /// <summary>
        /// Same as the single-entity Insert except that trans is forwarded, so the insert runs
        /// through the TransactionManager the caller already holds.
        /// </summary>
        public int Insert(TransactionManager trans, Shop.Model.CartProducts entity)
        {
            int flag = 0;
            flag = this.dal.Insert(trans, entity);
            return flag;
        }
        public int Insert(TransactionManager trans, List<Shop.Model.CartProducts> entityList)
        {
            int flag = 0;
            flag = this.dal.Insert(trans, entityList);
            return flag;
        }
        /// <summary>
        /// The data layer picks the row to change from entity's values; this method only relays the
        /// call and its int result.
        /// </summary>
        public int Update(Shop.Model.CartProducts entity)
        {
            int flag = 0;
            flag = this.dal.Update(entity);
            return flag;
        }
        public int Update(List<Shop.Model.CartProducts> entityList)
        {
            int flag = 0;
            flag = this.dal.Update(entityList);
            return flag;
        }
        public int Update(TransactionManager trans, Shop.Model.CartProducts entity)
        {
            int flag = 0;
            flag = this.dal.Update(trans, entity);
            return flag;
        }
        public int Update(TransactionManager trans, List<Shop.Model.CartProducts> entityList)
        {
            int flag = 0;
            flag = this.dal.Update(trans, entityList);
            return flag;
        }
        /// <summary>
        /// The data layer works out which row to remove from entity; nothing is checked or changed
        /// here.
        /// </summary>
        public int Delete(Shop.Model.CartProducts entity)
        {
            int flag = 0;
            flag = this.dal.Delete(entity);
            return flag;
        }
        /// <summary>
        /// A call with one string argument binds here rather than to the filter overload below,
        /// because C# prefers a method that applies without expanding params. A filter passed with
        /// no SqlParameter is therefore treated as a key: Delete("x") comes here, while Delete("x",
        /// p) goes to the next overload.
        /// </summary>
        public int Delete(string p_strKey)
        {
            int flag = 0;
            flag = this.dal.Delete(p_strKey);
            return flag;
        }
        /// <summary>
        /// Reached only when something follows p_strWhere in the call; paras is forwarded so the
        /// data layer can bind the values that p_strWhere refers to.
        /// </summary>
        public int Delete(string p_strWhere, params SqlClient.SqlParameter[] paras)
        {
            int flag = 0;
            flag = this.dal.Delete(p_strWhere, paras);
            return flag;
        }
        public int Delete(TransactionManager trans, Shop.Model.CartProducts entity)
        {
            int flag = 0;
            flag = this.dal.Delete(trans, entity);
            return flag;
        }
        /// <summary>
        /// The same key-versus-filter binding holds with trans: Delete(trans, text) lands here, and
        /// a filter needs at least one parameter to reach the overload below.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int flag = 0;
            flag = this.dal.Delete(trans, p_strKey);
            return flag;
        }
        public int Delete(TransactionManager trans, string p_strWhere, params SqlClient.SqlParameter[] paras)
        {
            int flag = 0;
            flag = this.dal.Delete(trans, p_strWhere, paras);
            return flag;
        }
        /// <summary>
        /// The whole list is relayed in one call; the returned int comes from the data layer
        /// unchanged.
        /// </summary>
        public int Delete(List<Shop.Model.CartProducts> entityList)
        {
            int flag = 0;
            flag = this.dal.Delete(entityList);
            return flag;
        }
        public int Delete(TransactionManager trans, List<Shop.Model.CartProducts> entityList)
        {
            int flag = 0;
            flag = this.dal.Delete(trans, entityList);
            return flag;
        }
        /// <summary>
        /// Takes no filter or key; what gets removed is left entirely to the data layer's Clear.
        /// </summary>
        public int Clear()
        {
            int flag = 0;
            flag = this.dal.Clear();
            return flag;
        }
        public int Clear(TransactionManager trans)
        {
            int flag = 0;
            flag = this.dal.Clear(trans);
            return flag;
        }
        #endregion

        #region 实体类持久层查询方法

        /// <summary>
        /// Passes empty filter and order text to the same Find that the filtered overloads use, so
        /// GetAll differs from Find only in those two arguments; rows reach the caller through
        /// entityList, since nothing is returned.
        /// </summary>
        public void GetAll(List<Shop.Model.CartProducts> entityList)
        {
            this.dal.Find(entityList, "", "");
        }
        public void GetAll(List<Shop.Model.CartProducts> entityList, string orderBy)
        {
            this.dal.Find(entityList, "", orderBy);
        }
        public void GetAll(TransactionManager trans, List<Shop.Model.CartProducts> entityList)
        {
            this.dal.Find(trans, entityList, "", "");
        }
        public void GetAll(TransactionManager trans, List<Shop.Model.CartProducts> entityList, string orderBy)
        {
            this.dal.Find(trans, entityList, "", orderBy);
        }
        /// <summary>
        /// Fills the caller's entity in place rather than returning one; what state it is left in
        /// when no row matches depends on the data layer.
        /// </summary>
        public void Find(Shop.Model.CartProducts entity, string p_strWhere)
        {
            this.dal.Find(entity, p_strWhere);
        }
        public void Find(Shop.Model.CartProducts entity, string p_strWhere, params SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(entity, p_strWhere, paras);
        }
        /// <summary>
        /// Forwards an empty order text, so this behaves the same as the orderBy overload called
        /// with "".
        /// </summary>
        public void Find(List<Shop.Model.CartProducts> entityList, string p_strWhere)
        {
            this.dal.Find(entityList, p_strWhere, "");
        }
        public void Find(List<Shop.Model.CartProducts> entityList, string p_strWhere, string orderBy)
        {
            this.dal.Find(entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// A string third argument binds to the orderBy overload above, while SqlParameter values
        /// bind here. So Find(list, w, "Id") passes order text, and Find(list, w, p) passes p as a
        /// parameter with an empty order.
        /// </summary>
        public void Find(List<Shop.Model.CartProducts> entityList, string p_strWhere, params SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(entityList, p_strWhere, "", paras);
        }
        public void Find(List<Shop.Model.CartProducts> entityList, string p_strWhere, string orderBy, params SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// The trans overloads mirror the ones above one for one, placing the TransactionManager
        /// ahead of the other arguments and forwarding it unchanged.
        /// </summary>
        public void Find(TransactionManager trans, Shop.Model.CartProducts entity, string p_strWhere)
        {
            this.dal.Find(trans, entity, p_strWhere);
        }
        public void Find(TransactionManager trans, Shop.Model.CartProducts entity, string p_strWhere, params SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, List<Shop.Model.CartProducts> entityList, string p_strWhere)
        {
            this.dal.Find(trans, entityList, p_strWhere, "");
        }
        public void Find(TransactionManager trans, List<Shop.Model.CartProducts> entityList, string p_strWhere, string orderBy)
        {
            this.dal.Find(trans, entityList, p_strWhere, orderBy);
        }
        public void Find(TransactionManager trans, List<Shop.Model.CartProducts> entityList, string p_strWhere, params SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        public void Find(TransactionManager trans, List<Shop.Model.CartProducts> entityList, string p_strWhere, string orderBy, params SqlClient.SqlParameter[] paras)
        {
            this.dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        #endregion

        #region 数据表持久层查询方法

        /// <summary>
        /// A fresh DataTable is made on every call and filled by the data layer, so separate calls
        /// never share a table.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable p_dt = new DataTable();
            this.dal.GetDataTable(p_dt, p_strWhere, "");
            return p_dt;
        }
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable p_dt = new DataTable();
            this.dal.GetDataTable(p_dt, p_strWhere, p_strOrderBy);
            return p_dt;
        }
        /// <summary>
        /// One argument binds to GetDataTable(string) and a second string binds to the orderBy
        /// overload; only SqlParameter arguments reach this one, which forwards an empty order
        /// text.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlClient.SqlParameter[] paras)
        {
            DataTable p_dt = new DataTable();
            this.dal.GetDataTable(p_dt, p_strWhere, "", paras);
            return p_dt;
        }
        /// <summary>
        /// The table filled and returned is the caller's p_dt, so the caller sees the rows in the
        /// table it passed.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlClient.SqlParameter[] paras)
        {
            // A null p_dt is replaced by a new table made here, so a caller that passes null must
            // read the return value to get the rows.
            DataTable p_dt2 = p_dt ?? new DataTable();
            this.dal.GetDataTable(p_dt2, p_strWhere, p_strOrderBy, paras);
            return p_dt2;
        }
        /// <summary>
        /// Gives the same result as GetDataTable(string) called with "", because both pass empty
        /// order text to the same data-layer method.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable p_dt = new DataTable();
            this.dal.GetDataTable(p_dt, "", "");
            return p_dt;
        }
        #endregion

        #region 分页查询
        /// <summary>
        /// Here the caller names the table, fields and key and supplies the DataTable to fill, and
        /// the total comes back through p_iTotalRows. Page number comes before page size in this
        /// overload, while the next overload takes size first, so switching between them means
        /// reordering arguments.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            this.dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // The table made here is replaced by the one the data layer returns, so the caller
            // receives that table, not this one.
            DataTable pagingdt = new DataTable();
            pagingdt = this.dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return pagingdt;
        }
        #endregion

        #region DataReader查询方式
        /// <summary>
        /// As with the paging query, the new DataTable is discarded once the data layer's table is
        /// assigned; p_strSql is complete SQL text handed over as is.
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable p_dt = new DataTable();
            p_dt = this.dal.FillDataTable(p_strSql);
            return p_dt;
        }
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable p_dt = new DataTable();
            p_dt = this.dal.FillDataTable(trans, p_strSql);
            return p_dt;
        }
        public DataTable FillDataTable(string p_strSql, params SqlClient.SqlParameter[] paras)
        {
            DataTable p_dt = new DataTable();
            p_dt = this.dal.FillDataTable(p_strSql, paras);
            return p_dt;
        }
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlClient.SqlParameter[] paras)
        {
            DataTable p_dt = new DataTable();
            p_dt = this.dal.FillDataTable(trans, p_strSql, paras);
            return p_dt;
        }
        #endregion

        #region 执行sql 语句
        /// <summary>
        /// cmdText is complete command text passed to the data layer; its int result is returned
        /// untouched.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int flag = 0;
            flag = this.dal.ExecuteNonQuery(cmdText);
            return flag;
        }
        public int ExecuteNonQuery(string cmdText, params SqlClient.SqlParameter[] paras)
        {
            int flag = 0;
            flag = this.dal.ExecuteNonQuery(cmdText, paras);
            return flag;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int flag = 0;
            flag = this.dal.ExecuteNonQuery(trans, cmdText);
            return flag;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlClient.SqlParameter[] paras)
        {
            int flag = 0;
            flag = this.dal.ExecuteNonQuery(trans, cmdText, paras);
            return flag;
        }
        /// <summary>
        /// Returns the data layer's object as is, so the caller must cast it; the null assigned
        /// first is overwritten by that result.
        /// </summary>
        public object ExecuteScalar (string cmdText)
        {
            object flag = null;
            flag = this.dal.ExecuteScalar(cmdText);
            return flag;
        }
        public object ExecuteScalar(string cmdText, params SqlClient.SqlParameter[] paras)
        {
            object flag = null;
            flag = this.dal.ExecuteScalar(cmdText,paras);
            return flag;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object flag = null;
            flag = this.dal.ExecuteScalar(trans, cmdText);
            return flag;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlClient.SqlParameter[] paras)
        {
            object flag = null;
            flag = this.dal.ExecuteScalar(trans, cmdText, paras);
            return flag;
        }
        #endregion
        #region 判断信息是否存在
        /// <summary>
        /// A call with one argument binds here rather than to the params overload below; the answer
        /// is the data layer's bool, which overwrites the false assigned first.
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool flag = false;
            flag = this.dal.IsExist(strWhere);
            return flag;
        }
        public bool IsExist(string strWhere, params SqlClient.SqlParameter[] paras)
        {
            bool flag = false;
            flag = this.dal.IsExist(strWhere,paras);
            return flag;
        }
        /// <summary>
        /// Same check with trans forwarded to the data layer, so it can be made alongside other
        /// work on that TransactionManager.
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool flag = false;
            flag = this.dal.IsExist(trans, strWhere);
            return flag;
        }
        public bool IsExist(TransactionManager trans, string strWhere, params SqlClient.SqlParameter[] paras)
        {
            bool flag = false;
            flag = this.dal.IsExist(trans, strWhere, paras);
            return flag;
        }
        #endregion
	    #endregion
}
}
