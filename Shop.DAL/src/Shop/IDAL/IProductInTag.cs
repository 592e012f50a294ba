/*
 * Declares the insert, update, delete and clear operations on ProductInTag entities that
 * ProductInTagDAL implements, each with a plain overload and one that runs inside a Common.Utility
 * TransactionManager; the delete overloads also accept a key or a where fragment with parameters.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;

namespace Shop.IDAL
{
    /// <summary>
    /// 类ProductInTag。
    /// </summary>
    public partial interface IProductInTag
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Insert(Shop.Model.ProductInTag entity);
        /// <summary>
        /// In ProductInTagDAL the list forms return the number of statements run, one per entity,
        /// not a sum of affected rows.
        /// </summary>
        int Insert(List<Shop.Model.ProductInTag> entityList);
        int Insert(Common.Utility.TransactionManager p_trans,Shop.Model.ProductInTag entity);
        int Insert(Common.Utility.TransactionManager p_trans,List<Shop.Model.ProductInTag> entityList);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Shop.Model.ProductInTag entity);
        int Update(List<Shop.Model.ProductInTag> entityList);
        int Update(Common.Utility.TransactionManager p_trans, Shop.Model.ProductInTag entity);
        int Update(Common.Utility.TransactionManager p_trans, List<Shop.Model.ProductInTag> entityList);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(Shop.Model.ProductInTag entity);
        /// <summary>
        /// The key is a string that is compared with the GUIDCode column.
        /// </summary>
        int Delete(String p_strKey);
        int Delete(String p_strWhere,params SqlParameter[] parameters);
        int Delete(Common.Utility.TransactionManager p_trans, Shop.Model.ProductInTag entity);
        int Delete(Common.Utility.TransactionManager p_trans, String p_strKey);
        int Delete(Common.Utility.TransactionManager p_trans, String p_strWhere, params SqlParameter[] parameters);
        int Delete(List<Shop.Model.ProductInTag> entityList);
        int Delete(Common.Utility.TransactionManager p_trans, List<Shop.Model.ProductInTag> entityList);

        /// <summary>
        /// 清空数据
        /// </summary>
        int Clear();
        /// <summary>
        /// Deletes every row of the table within the caller's transaction.
        /// </summary>
        int Clear(Common.Utility.TransactionManager p_trans);
        #endregion  成员方法
    }
}
