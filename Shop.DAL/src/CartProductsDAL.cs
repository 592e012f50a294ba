/*
 * Stores and reads shopping-cart line items in the shop_cartProducts table through parameterized
 * SQL sent via SqlHelper, and turns every database error into a DALException whose message carries
 * the failing SQL text. Each operation comes in two forms: one runs on its own, and one takes a
 * TransactionManager and runs on p_trans.Trans, which lets a caller group several statements. The
 * batch overloads loop over a list and issue one statement per entity, stopping at the first
 * failure. Reads go through a SqlDataReader that FillEntity maps column by column into
 * CartProducts objects, or into DataTables for list and paging queries. Any method that takes
 * caller SqlParameter objects first replaces their null values with DBNull.Value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;

namespace Shop.DAL
{
    /// <summary> 
    /// 数据访问类:CartProductsDAL 
    /// </summary>
    public class CartProductsDAL : Shop.IDAL.ICartProducts
    {
        #region ICartProducts 成员

        #region 增加一条数据 “int Insert(CartProducts entity)”
        /// <summary> 
        /// 增加一条数据。 
        /// </summary> 
        public int Insert(Shop.Model.CartProducts entity)
        {
            // Receives the affected-row count that SqlHelper reports for this single-row insert;
            // it stays 0 only if the helper reports that nothing was written.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            // The column list and the value list below must name the same nine columns in the same
            // order. GUIDCode is not among them, so whatever GUIDCode the entity carries is
            // ignored and the row gets whatever value the table itself supplies for that column.
            strSql.Append("insert into shop_cartProducts(");
            strSql.Append("memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@memberID,@cartID,@productID,@productName,@productSize,@productColor,@buyPrice,@buyQty,@addDate)");
            // The assignments below fill this array by position, so its order must match them:
            // index 0 is memberID and index 8 is addDate. BuyPrice is sent as Money and BuyQty as
            // Float, which matches the GetDecimal and GetDouble calls FillEntity uses to read them
            // back.
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@cartID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productName", SqlDbType.NVarChar),
					new SqlParameter("@productSize",  SqlDbType.NVarChar),
					new SqlParameter("@productColor",  SqlDbType.NVarChar),
					new SqlParameter("@buyPrice",  SqlDbType.Money),
					new SqlParameter("@buyQty",  SqlDbType.Float),
					new SqlParameter("@addDate", SqlDbType.DateTime)};
            // These reads happen outside the try block, so a null entity throws
            // NullReferenceException before any SQL is sent, and that exception is not wrapped in
            // DALException.
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.CartID;
            parameters[2].Value = entity.ProductID;
            parameters[3].Value = entity.ProductName;
            parameters[4].Value = entity.ProductSize;
            parameters[5].Value = entity.ProductColor;
            parameters[6].Value = entity.BuyPrice;
            parameters[7].Value = entity.BuyQty;
            parameters[8].Value = entity.AddDate;
            // ADO.NET does not send a parameter whose Value is a C# null, and the statement then
            // fails for a missing parameter. Swapping in DBNull.Value stores SQL NULL for any
            // entity field left unset, such as a null ProductColor.
            foreach (SqlParameter paramet in parameters)
            {
                if (paramet.Value == null)
                {
                    paramet.Value = DBNull.Value;
                }
            }
            try
            {
                // Runs without a transaction, so the row is committed as soon as this call
                // returns.
                iResault = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                // The message joins the original error text with the SQL statement. Parameter
                // values are not included, so the insert can be traced from the message but not
                // the data that was sent.
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            // Returned unchanged to the caller, so callers can compare it to 1 to confirm that the
            // row went in.
            return iResault;
        }
        /// <summary> 
        /// 批量增加数据。 
        /// </summary> 
        public int Insert(List<Shop.Model.CartProducts> entityList)
        {
            // Counts statements that ran without throwing. It does not count rows reported by the
            // database.
            int iResault = 0;
            // An empty list returns 0 without contacting the database. A null list throws
            // NullReferenceException here, outside any try block.
            foreach (Shop.Model.CartProducts entity in entityList)
            {
                // The builder and the parameter array are rebuilt for every entity because ADO.NET
                // will not let one SqlParameter belong to two commands. Reusing the array across
                // iterations would fail from the second entity on.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_cartProducts(");
                strSql.Append("memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@memberID,@cartID,@productID,@productName,@productSize,@productColor,@buyPrice,@buyQty,@addDate)");
                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@cartID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productName", SqlDbType.NVarChar),
					new SqlParameter("@productSize",  SqlDbType.NVarChar),
					new SqlParameter("@productColor",  SqlDbType.NVarChar),
					new SqlParameter("@buyPrice",  SqlDbType.Money),
					new SqlParameter("@buyQty",  SqlDbType.Float),
					new SqlParameter("@addDate", SqlDbType.DateTime)};
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.CartID;
                parameters[2].Value = entity.ProductID;
                parameters[3].Value = entity.ProductName;
                parameters[4].Value = entity.ProductSize;
                parameters[5].Value = entity.ProductColor;
                parameters[6].Value = entity.BuyPrice;
                parameters[7].Value = entity.BuyQty;
                parameters[8].Value = entity.AddDate;
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The return value of ExecuteNonQuery is discarded. Example: with three
                    // entities that all succeed, iResault ends at 3. If the second one throws, the
                    // first row is already committed, because each call runs on its own, and no
                    // count is returned at all.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResault++;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Throwing from inside the loop stops the batch, so entities after the failing
                    // one are never attempted.
                    throw new DALException(strError);
                }
            }
            return iResault;
        }

        /// <summary> 
        /// 增加一条数据。 
        /// </summary> 
        public int Insert(TransactionManager p_trans, Shop.Model.CartProducts entity)
        {
            // Same insert as the standalone overload, but sent on the caller's transaction, so the
            // row is visible to others and permanent only once the caller commits p_trans.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_cartProducts(");
            strSql.Append("memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@memberID,@cartID,@productID,@productName,@productSize,@productColor,@buyPrice,@buyQty,@addDate)");
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@cartID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productName", SqlDbType.NVarChar),
					new SqlParameter("@productSize",  SqlDbType.NVarChar),
					new SqlParameter("@productColor",  SqlDbType.NVarChar),
					new SqlParameter("@buyPrice",  SqlDbType.Money),
					new SqlParameter("@buyQty",  SqlDbType.Float),
					new SqlParameter("@addDate", SqlDbType.DateTime)};
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.CartID;
            parameters[2].Value = entity.ProductID;
            parameters[3].Value = entity.ProductName;
            parameters[4].Value = entity.ProductSize;
            parameters[5].Value = entity.ProductColor;
            parameters[6].Value = entity.BuyPrice;
            parameters[7].Value = entity.BuyQty;
            parameters[8].Value = entity.AddDate;
            foreach (SqlParameter paramet in parameters)
            {
                if (paramet.Value == null)
                {
                    paramet.Value = DBNull.Value;
                }
            }
            try
            {
                // p_trans.Trans is read inside the try block, so a null p_trans surfaces as a
                // DALException rather than as a bare NullReferenceException. The text is marked
                // CommandType.Text because it is an inline statement.
                iResault = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        /// <summary> 
        /// 批量增加数据。 
        /// </summary> 
        public int Insert(TransactionManager p_trans, List<Shop.Model.CartProducts> entityList)
        {
            // Transactional batch insert: each entity becomes its own insert on the same
            // p_trans.Trans, and the count grows by one per statement that did not throw.
            int iResault = 0;
            foreach (Shop.Model.CartProducts entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_cartProducts(");
                strSql.Append("memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@memberID,@cartID,@productID,@productName,@productSize,@productColor,@buyPrice,@buyQty,@addDate)");
                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@cartID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productName", SqlDbType.NVarChar),
					new SqlParameter("@productSize",  SqlDbType.NVarChar),
					new SqlParameter("@productColor",  SqlDbType.NVarChar),
					new SqlParameter("@buyPrice",  SqlDbType.Money),
					new SqlParameter("@buyQty",  SqlDbType.Float),
					new SqlParameter("@addDate", SqlDbType.DateTime)};
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.CartID;
                parameters[2].Value = entity.ProductID;
                parameters[3].Value = entity.ProductName;
                parameters[4].Value = entity.ProductSize;
                parameters[5].Value = entity.ProductColor;
                parameters[6].Value = entity.BuyPrice;
                parameters[7].Value = entity.BuyQty;
                parameters[8].Value = entity.AddDate;
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Every insert shares the caller's transaction. This method never commits or
                    // rolls back, so when a later entity fails, the earlier inserts stay pending
                    // in p_trans until the caller decides what to do with it.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResault++;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The exception ends the loop at the failing entity. Earlier inserts are not
                    // undone here, and the caller has to roll back p_trans if it wants none of
                    // them kept.
                    throw new DALException(strError);
                }
            }
            return iResault;
        }
        #endregion
        #region 修改一条数据 “int Update(CartProducts entity)”
        /// <summary> 
        /// 修改一条数据。 
        /// </summary> 
        public int Update(Shop.Model.CartProducts entity)
        {
            // Receives the affected-row count for the update: 1 when a row with the entity's
            // GUIDCode exists, and 0 when none matches, which does not raise an error.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            // Every non-key column is overwritten from the entity, including memberID, cartID and
            // addDate. A caller that changes only the quantity must still pass the other fields
            // with their current values, or they are overwritten, and null fields become SQL NULL.
            strSql.Append("update  shop_cartProducts set ");
            strSql.Append("memberID=@memberID,");
            strSql.Append("cartID=@cartID,");
            strSql.Append("productID=@productID,");
            strSql.Append("productName=@productName,");
            strSql.Append("productSize=@productSize,");
            strSql.Append("productColor=@productColor,");
            strSql.Append("buyPrice=@buyPrice,");
            strSql.Append("buyQty=@buyQty,");
            strSql.Append("addDate=@addDate");
            // GUIDCode is the only row selector, so the entity must carry the key that was read
            // back through FillEntity.
            strSql.Append(" where GUIDCode=@GUIDCode ");
            // Unlike the insert array, index 0 here is GUIDCode, sent as Decimal, so every other
            // column sits one position later. The assignments below depend on this shifted order.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@cartID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productName", SqlDbType.NVarChar),
					new SqlParameter("@productSize",  SqlDbType.NVarChar),
					new SqlParameter("@productColor",  SqlDbType.NVarChar),
					new SqlParameter("@buyPrice",  SqlDbType.Money),
					new SqlParameter("@buyQty",  SqlDbType.Float),
					new SqlParameter("@addDate", SqlDbType.DateTime)};
            // GUIDCode is read with GetDecimal in FillEntity, so an entity loaded by Find keeps
            // the exact key needed to hit the same row here.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.MemberID;
            parameters[2].Value = entity.CartID;
            parameters[3].Value = entity.ProductID;
            parameters[4].Value = entity.ProductName;
            parameters[5].Value = entity.ProductSize;
            parameters[6].Value = entity.ProductColor;
            parameters[7].Value = entity.BuyPrice;
            parameters[8].Value = entity.BuyQty;
            parameters[9].Value = entity.AddDate;
            foreach (SqlParameter paramet in parameters)
            {
                if (paramet.Value == null)
                {
                    paramet.Value = DBNull.Value;
                }
            }
            try
            {
                // A return of 0 means the WHERE clause matched no row. It does not mean the update
                // failed.
                iResault = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        /// <summary> 
        /// 批量修改数据。 
        /// </summary> 
        public int Update(List<Shop.Model.CartProducts> entityList)
        {
            // Counts update statements that ran without throwing, not rows changed. Example: two
            // entities where only the first GUIDCode exists in the table still return 2.
            int iResault = 0;
            foreach (Shop.Model.CartProducts entity in entityList)
            {
                // Built fresh for each entity for the same reason as the batch insert: a parameter
                // object cannot be attached to two commands.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_cartProducts set ");
                strSql.Append("memberID=@memberID,");
                strSql.Append("cartID=@cartID,");
                strSql.Append("productID=@productID,");
                strSql.Append("productName=@productName,");
                strSql.Append("productSize=@productSize,");
                strSql.Append("productColor=@productColor,");
                strSql.Append("buyPrice=@buyPrice,");
                strSql.Append("buyQty=@buyQty,");
                strSql.Append("addDate=@addDate");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@cartID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productName", SqlDbType.NVarChar),
					new SqlParameter("@productSize",  SqlDbType.NVarChar),
					new SqlParameter("@productColor",  SqlDbType.NVarChar),
					new SqlParameter("@buyPrice",  SqlDbType.Money),
					new SqlParameter("@buyQty",  SqlDbType.Float),
					new SqlParameter("@addDate", SqlDbType.DateTime)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.CartID;
                parameters[3].Value = entity.ProductID;
                parameters[4].Value = entity.ProductName;
                parameters[5].Value = entity.ProductSize;
                parameters[6].Value = entity.ProductColor;
                parameters[7].Value = entity.BuyPrice;
                parameters[8].Value = entity.BuyQty;
                parameters[9].Value = entity.AddDate;
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Each update commits on its own, so if a later entity fails, the earlier rows
                    // stay changed.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResault++;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            return iResault;
        }

        /// <summary> 
        /// 修改一条数据。 
        /// </summary> 
        public int Update(TransactionManager p_trans, Shop.Model.CartProducts entity)
        {
            // Transactional single-row update. Its result is the affected-row count on
            // p_trans.Trans, which is 0 when the GUIDCode does not exist.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_cartProducts set ");
            strSql.Append("memberID=@memberID,");
            strSql.Append("cartID=@cartID,");
            strSql.Append("productID=@productID,");
            strSql.Append("productName=@productName,");
            strSql.Append("productSize=@productSize,");
            strSql.Append("productColor=@productColor,");
            strSql.Append("buyPrice=@buyPrice,");
            strSql.Append("buyQty=@buyQty,");
            strSql.Append("addDate=@addDate");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@cartID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productName", SqlDbType.NVarChar),
					new SqlParameter("@productSize",  SqlDbType.NVarChar),
					new SqlParameter("@productColor",  SqlDbType.NVarChar),
					new SqlParameter("@buyPrice",  SqlDbType.Money),
					new SqlParameter("@buyQty",  SqlDbType.Float),
					new SqlParameter("@addDate", SqlDbType.DateTime)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.MemberID;
            parameters[2].Value = entity.CartID;
            parameters[3].Value = entity.ProductID;
            parameters[4].Value = entity.ProductName;
            parameters[5].Value = entity.ProductSize;
            parameters[6].Value = entity.ProductColor;
            parameters[7].Value = entity.BuyPrice;
            parameters[8].Value = entity.BuyQty;
            parameters[9].Value = entity.AddDate;
            foreach (SqlParameter paramet in parameters)
            {
                if (paramet.Value == null)
                {
                    paramet.Value = DBNull.Value;
                }
            }
            try
            {
                // The update joins the caller's transaction and becomes permanent only when the
                // caller commits it.
                iResault = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        /// <summary> 
        /// 批量修改数据。 
        /// </summary> 
        public int Update(TransactionManager p_trans, List<Shop.Model.CartProducts> entityList)
        {
            // Transactional batch update: one statement per entity on p_trans.Trans, counted
            // whether or not it matched a row.
            int iResault = 0;
            foreach (Shop.Model.CartProducts entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_cartProducts set ");
                strSql.Append("memberID=@memberID,");
                strSql.Append("cartID=@cartID,");
                strSql.Append("productID=@productID,");
                strSql.Append("productName=@productName,");
                strSql.Append("productSize=@productSize,");
                strSql.Append("productColor=@productColor,");
                strSql.Append("buyPrice=@buyPrice,");
                strSql.Append("buyQty=@buyQty,");
                strSql.Append("addDate=@addDate");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@cartID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productName", SqlDbType.NVarChar),
					new SqlParameter("@productSize",  SqlDbType.NVarChar),
					new SqlParameter("@productColor",  SqlDbType.NVarChar),
					new SqlParameter("@buyPrice",  SqlDbType.Money),
					new SqlParameter("@buyQty",  SqlDbType.Float),
					new SqlParameter("@addDate", SqlDbType.DateTime)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.CartID;
                parameters[3].Value = entity.ProductID;
                parameters[4].Value = entity.ProductName;
                parameters[5].Value = entity.ProductSize;
                parameters[6].Value = entity.ProductColor;
                parameters[7].Value = entity.BuyPrice;
                parameters[8].Value = entity.BuyQty;
                parameters[9].Value = entity.AddDate;
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Earlier updates in the loop stay pending in p_trans when a later one throws.
                    // This method never commits or rolls back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResault++;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            return iResault;
        }
        #endregion
        #region 删除一条数据 “int Delete(CartProducts entity)、int Delete(string p_strKey)”
        /// <summary>
        /// 根据对象，是否从库中删除一条数据。
        /// </summary>
        public int Delete(Shop.Model.CartProducts entity)
        {
            // Deletes the single row whose GUIDCode equals the entity's key. Only the key is read
            // from the entity, so all its other fields are ignored.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_cartProducts ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // This SqlParameter constructor infers the database type from the .NET type of the
            // value. Here that is the entity's GUIDCode, which FillEntity reads as a decimal.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)			};
            foreach (SqlParameter paramet in parameters)
            {
                if (paramet.Value == null)
                {
                    paramet.Value = DBNull.Value;
                }
            }
            try
            {
                // Returns 1 when the row existed and was removed, and 0 when no row had that key.
                iResault = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        /// <summary>
        /// 根据主键值，是否从库中删除一条数据。
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Same delete as the entity overload, but the key arrives as text.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_cartProducts ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The parameter type is inferred from the string, so the key goes to the server as a
            // string value and the server converts it for the comparison with GUIDCode.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)			};
            foreach (SqlParameter paramet in parameters)
            {
                if (paramet.Value == null)
                {
                    paramet.Value = DBNull.Value;
                }
            }
            try
            {
                iResault = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        /// <summary>
        /// 根据对象，是否从库中删除一条数据带条件。
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching a caller-supplied condition and returns the number of
            // rows removed, which can be more than one.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_cartProducts ");

            // p_strWhere is inserted verbatim after the where keyword, so it must not repeat that
            // keyword. Every @name it uses must have a matching entry in parameters.
            strSql.Append(" where " + p_strWhere);

            // Calling with no parameter arguments gives an empty array through params. Only an
            // explicit null reaches the skipped branch.
            if (parameters != null)
            {
                // This changes the caller's own SqlParameter objects: any whose Value was null now
                // holds DBNull.Value after the call.
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Returns the number of rows the condition matched and removed. For example, a
                // condition on cartID with four matching lines returns 4.
                iResault = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }

        /// <summary>
        /// 根据对象，是否从库中删除一条数据。
        /// </summary>
        public int Delete(TransactionManager p_trans, Shop.Model.CartProducts entity)
        {
            // Transactional delete by the entity's GUIDCode. Nothing is final until the caller
            // commits p_trans.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_cartProducts ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)			};
            foreach (SqlParameter paramet in parameters)
            {
                if (paramet.Value == null)
                {
                    paramet.Value = DBNull.Value;
                }
            }
            try
            {
                // The delete runs on the caller's transaction, so a rollback of p_trans brings the
                // row back.
                iResault = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        /// <summary>
        /// 根据主键值，是否从库中删除一条数据。
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional delete by a key given as text, with the same string-typed parameter as
            // the standalone overload.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_cartProducts ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)			};
            foreach (SqlParameter paramet in parameters)
            {
                if (paramet.Value == null)
                {
                    paramet.Value = DBNull.Value;
                }
            }
            try
            {
                iResault = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        /// <summary>
        /// 根据对象，是否从库中删除一条数据带条件。
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional delete by a free-form condition. p_strWhere must omit the where
            // keyword, and its placeholders must match the supplied parameters.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_cartProducts ");

            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The row count covers every row the condition matched inside p_trans.
                iResault = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        /// <summary>
        /// 根据列表对象，批量是否从库中删除数据。
        /// </summary>
        public int Delete(List<Shop.Model.CartProducts> entityList)
        {
            // Deletes each entity's row by GUIDCode in turn and counts the delete statements that
            // did not throw. An empty list returns 0.
            int iResault = 0;
            foreach (Shop.Model.CartProducts entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_cartProducts ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)			};
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Each delete commits on its own, and a missing key still adds one to the
                    // count, because the affected-row result is ignored.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResault++;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            return iResault;
        }
        /// <summary>
        /// 根据列表对象，批量是否从库中删除数据。
        /// </summary>
        public int Delete(TransactionManager p_trans, List<Shop.Model.CartProducts> entityList)
        {
            // Transactional batch delete: one statement per entity on p_trans.Trans. The method
            // neither commits nor rolls back.
            int iResault = 0;
            foreach (Shop.Model.CartProducts entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_cartProducts ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)			};
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Earlier deletes stay pending in p_trans if a later one throws, so the caller
                    // decides whether any of them are kept.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResault++;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            return iResault;
        }
        #endregion
        #region 清空某类数据 “int Clear()”
        /// <summary>
        /// 清空购物车数据。
        /// </summary>
        public int Clear()
        {
            // Receives the number of rows removed, which is every row in the table.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            // No WHERE clause: this removes the lines of every member and every cart, not just one
            // cart.
            strSql.Append("delete shop_cartProducts ");
            try
            {
                // Passes null because the statement has no placeholders.
                iResault = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }

        /// <summary>
        /// 清空购物车数据。
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Same full-table delete, run on p_trans.Trans, so a rollback of the caller's
            // transaction restores the rows.
            int iResault = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_cartProducts ");
            try
            {
                // No parameters are needed; the statement affects the whole table within the
                // caller's transaction.
                iResault = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iResault;
        }
        #endregion
        #region 读取数据实体 “void FillEntity(CartProducts entity, SqlDataReader rd)、void FillEntity(List<CartProducts> entityList, SqlDataReader rd)”
        /// <summary> 
        /// 给实体对象赋值 
        /// </summary> 
        public void FillEntity(Shop.Model.CartProducts entity, SqlDataReader rd)
        {
            // Moves to the first row. The bool result is not checked, so callers must make sure a
            // row exists first, as Find does through HasRows. Any later rows are ignored.
            rd.Read();
            // Columns are read by position, so they must follow the select lists in Find exactly:
            // 0 GUIDCode, 1 memberID, and so on through 9 addDate. A NULL key becomes 0.
            entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
            // NULL text columns become an empty string and non-null ones are trimmed, so padding
            // stored in fixed-width columns does not reach the entity.
            entity.MemberID = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.CartID = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
            entity.ProductID = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
            entity.ProductName = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
            entity.ProductSize = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
            entity.ProductColor = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
            // The Money value written on insert comes back through GetDecimal. A NULL price
            // becomes 0.
            entity.BuyPrice = (rd[7] == DBNull.Value) ? 0 : rd.GetDecimal(7);
            // GetDouble matches the Float type used when writing buyQty. A NULL quantity becomes
            // 0.
            entity.BuyQty = (rd[8] == DBNull.Value) ? 0 : rd.GetDouble(8);
            // A NULL addDate becomes the fixed date parsed from this literal, not
            // DateTime.MinValue, so code that tests for a missing date has to compare against that
            // same value.
            entity.AddDate = (rd[9] == DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(9);
        }

        /// <summary> 
        /// 给实体对象列表赋值 
        /// </summary> 
        public void FillEntity(List<Shop.Model.CartProducts> entityList, SqlDataReader rd)
        {
            // Reads every remaining row and appends it. The caller's list is not cleared first, so
            // entries already in it stay ahead of the new ones.
            while (rd.Read())
            {
                // Each row gets its own new object, so the list never holds the same instance
                // twice.
                Shop.Model.CartProducts entity = new Shop.Model.CartProducts();
                entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
                entity.MemberID = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.CartID = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.ProductID = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
                entity.ProductName = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
                entity.ProductSize = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
                entity.ProductColor = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
                entity.BuyPrice = (rd[7] == DBNull.Value) ? 0 : rd.GetDecimal(7);
                entity.BuyQty = (rd[8] == DBNull.Value) ? 0 : rd.GetDouble(8);
                entity.AddDate = (rd[9] == DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(9);
                // Rows are appended in reader order, which follows any order by clause the caller
                // supplied to Find.
                entityList.Add(entity);
            }
        }
        #endregion
        #region 查询单条数据， “void Find(CartProducts entity, string p_strWhere, params SqlParameter[] parameters)、void Find(List<CartProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)”
        /// <summary>
        /// 根据条件，返回0或1个实体对象。
        /// </summary>
        public void Find(Shop.Model.CartProducts entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Loads at most one row into the caller's entity, based on a condition string. The
            // result reaches the caller only through the fields FillEntity sets on that object.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // This column order is the one FillEntity reads by index, so a change here has to be
            // mirrored there.
            strSql.Append("select GUIDCode,memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate");
            strSql.Append(" from shop_cartProducts");
            // An empty condition leaves out the where clause and selects from the whole table. In
            // that case only the first row the reader returns is loaded.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // Null parameter values are swapped for DBNull.Value in the caller's own objects
            // before the query runs.
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // FillEntity is called only when the reader has rows, because it calls Read once
                // without checking the result.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Fills the caller's object in place from the first row. When the condition
                    // matches several rows, the rest are never read.
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            finally
            {
                // The finally block closes the reader whether mapping succeeded or threw, which
                // releases the connection resources the open reader holds.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        /// <summary>
        /// 根据条件，返回多个实体对象。
        /// </summary>
        public void Find(List<Shop.Model.CartProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every matching row to the caller's list, optionally sorted. The list must
            // already exist, because rows are added to it, not returned.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate");
            strSql.Append(" from shop_cartProducts");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // The sort text is added after the where clause, as SQL requires, and is inserted
            // verbatim as column expressions without the order by keywords.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // FillEntity loops with Read, so every row is mapped and appended, in the
                    // order the database returned them.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            finally
            {
                // The reader is closed in every path, so the connection is not held after the rows
                // are copied into the list.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 根据条件，返回0或1个实体对象。
        /// </summary>
        public void Find(TransactionManager p_trans, Shop.Model.CartProducts entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Single-row lookup run on the caller's transaction, so it sees uncommitted changes
            // made earlier in p_trans.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate");
            strSql.Append(" from shop_cartProducts");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Reads through p_trans.Trans, so changes written earlier in the same transaction
                // are already visible to this query.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            finally
            {
                // Closing the reader here also lets later commands on the same transaction run,
                // because ADO.NET allows only one open reader per connection by default.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        /// <summary>
        /// 根据条件，返回多个实体对象。
        /// </summary>
        public void Find(TransactionManager p_trans, List<Shop.Model.CartProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Multi-row lookup on the caller's transaction, with the same optional where and order
            // by handling as the standalone list version.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate");
            strSql.Append(" from shop_cartProducts");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The query runs within p_trans, so rows inserted earlier in the transaction but
                // not yet committed appear in the results.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            finally
            {
                // Closing the reader before returning frees the transaction's connection for the
                // next command.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        #endregion
        #region 读取数据列表 “void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)、 void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)、DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)、 DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)、DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)”
        /// <summary>
        /// 根据条件，返回数据列表Dataset。
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills a caller-supplied DataTable with the same ten columns that Find selects,
            // filtered and sorted by raw SQL fragments.
            string strSql = string.Empty;
            strSql = "select GUIDCode,memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate";
            strSql += " from shop_cartProducts";
            // Unlike Find, this checks for null as well as empty, so passing null for either
            // fragment simply leaves that clause out.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;
            }
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Results go into the DataTable the caller passed in. The method returns nothing
                // itself.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
        }

        /// <summary>
        /// 取得指定行的数据实体
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">需要取出的列(必须有主键)</param>
        /// <param name="p_strKey">主键名</param>
        /// <param name="p_strWhere">条件语句(不带where关键字)</param>
        /// <param name="p_iCurrentPage">当前页码(从1算起)</param>
        /// <param name="p_iPageSize">需要取出的记录数</param>
        /// <param name="p_dt">传入的数据(若为NULL则内部成功一个)</param>
        /// <param name="p_iTotalRows">满足条件的记录总数(若传入-1则返回取出记录数)</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Delegates paging for any table to SqlHelper; nothing here is specific to
            // shop_cartProducts.
            try
            {
                // p_iTotalRows is filled by the helper, and p_dt is the table the rows are loaded
                // into.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The total is reset to 0 before the DALException is thrown. The message has no
                // SQL text, because this method never builds a statement.
                p_iTotalRows = 0;
                string strError = string.Empty;
                strError = "异常信息：" + ex.Message;
                throw new DALException(strError);
            }

        }
        /// <summary>
        /// 取得指定行的数据实体
        /// </summary>
        /// <param name="p_strWhere">条件语句(不带where关键字)</param>
        /// <param name="p_iPageSize">需要取出的记录数</param>
        /// <param name="p_iCurPage">当前页码(从1算起)</param>
        /// <param name="p_iTotalRows">满足条件的记录总数(若传入-1则返回取出记录数)</param>
        /// <param name="p_strOrder">排序条件，为空则按主键排序</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Builds two statements: one for the requested page of rows and one that counts all
            // rows matching the same condition.
            string strFieldStr = string.Empty;
            string strCmdText = string.Empty;
            int iFromRow = 0;
            DataTable dtTemp = new DataTable();
            // Converts the one-based page number into a count of rows to skip. Example: page 3
            // with a page size of 20 gives (3 - 1) * 20 = 40, so the page starts at the 41st row.
            // Page 1 skips none.
            iFromRow = (p_iCurPage - 1) * p_iPageSize;
            strFieldStr = "select GUIDCode,memberID,cartID,productID,productName,productSize,productColor,buyPrice,buyQty,addDate";
            strFieldStr += " from shop_cartProducts";

            // The count query shares the where condition but not the sort, since ordering does not
            // change how many rows match.
            strCmdText = "select count(1) ";
            strCmdText += " from shop_cartProducts ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                // The same condition text goes into both statements, so the page and the total
                // always describe the same set of rows.
                strFieldStr = strFieldStr + " where " + p_strWhere;
                strCmdText = strCmdText + " where " + p_strWhere;
            }
            // Sorting is added only to the data query. Without it, the rows on each page follow
            // whatever order the database returns.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strFieldStr = strFieldStr + " order by " + p_strOrder;
            }
            // No parameters are sent with either statement, so p_strWhere must contain literal
            // values rather than @ placeholders.
            SqlParameter[] param = null;
            try
            {
                // The helper receives the full select statement, the number of rows to skip and
                // the page size, and returns a new DataTable holding only that page.
                dtTemp = SqlHelper.FillPageDataTable(strFieldStr, iFromRow, p_iPageSize, param);

            }
            catch (Exception ex)
            {
                dtTemp = null;
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strFieldStr.ToString();
                throw new DALException(strError);
            }
            // Runs after the page query and outside the try block, so an error here reaches the
            // caller as the original exception, not a DALException. A null scalar falls back to
            // the boxed 0, so the cast yields 0.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCmdText, new SqlParameter[] { }) ?? 0);
            return dtTemp;
        }

        /// <summary>
        /// 取得数据
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs arbitrary caller SQL into a new DataTable. The statement is not limited to
            // shop_cartProducts.
            DataTable dtTemp = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The table is returned from inside the try block only when the fill succeeds. On
                // failure, the DALException carries the caller's SQL text.
                SqlHelper.FillDataTable(p_strSql, dtTemp, parameters);
                return dtTemp;
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strError);
            }
        }

        /// <summary>
        /// 取得数据
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the previous overload, but the query runs on p_trans.Trans, so it can read
            // rows the transaction has not yet committed.
            DataTable dtTemp = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // CommandType.Text is passed because p_strSql is inline SQL, not a stored
                // procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dtTemp, parameters);
                return dtTemp;
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strError);
            }
        }
        #endregion
        #region ExecuteNonQuery、ExecuteScalar
        /// <summary>
        /// 执行不带事务的SQL语句
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Executes any non-query statement the caller writes and returns the affected-row
            // count SqlHelper reports. Only the null-to-DBNull step is added here.
            int iResault = 0;
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs outside any transaction, so the statement's changes commit on their own.
                iResault = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return iResault;
        }

        /// <summary>
        /// 执行带事务的SQL语句
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional pass-through for arbitrary statements. The changes stay pending until
            // the caller commits p_trans.
            int iResault = 0;
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Uses the caller's transaction, so this statement can be combined with the
                // insert, update and delete overloads above in a single unit of work.
                iResault = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return iResault;
        }

        /// <summary>
        /// 执行统计语句
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row exactly as SqlHelper hands it back, boxed
            // as object. Callers must cast it to the type their query produces.
            object objResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // No conversion happens here, so a count(1) query comes back as a boxed int.
                objResult = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return objResult;
        }

        /// <summary>
        /// 执行统计语句
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional scalar query. Its result reflects uncommitted changes already made
            // within p_trans.
            object objResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Reads on p_trans.Trans, so a count taken here includes rows inserted earlier in
                // the same transaction.
                objResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return objResult;
        }
        #endregion
        #region 判是否存在 “bool IsExist(string strWhere, params SqlParameter[] parameters)、bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)”
        /// <summary>
        /// 判断是否存在某记录
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Reports whether any row in shop_cartProducts matches the condition, by counting
            // matches. An empty or null condition asks whether the table has any rows at all.
            bool blResult = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) always returns exactly one row with an int value, which is why the scalar
            // can be cast to int below.
            strSql.Append("select count(1) from shop_cartProducts");

            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The result is true for any count above zero. Example: two cart lines matching
                // the condition give 2, and therefore true.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    blResult = true;
                }
                else
                {
                    blResult = false;
                }
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return blResult;
        }

        /// <summary>
        /// 判断是否存在某记录
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check that also locks the table for the rest of the caller's
            // transaction.
            bool blResult = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, and SQL Server holds it until
            // p_trans ends. Other sessions' reads and writes on shop_cartProducts wait until the
            // caller commits or rolls back, which lets check-then-insert sequences run without
            // another session changing the table in between.
            strSql.Append("select count(1) from shop_cartProducts WITH (TABLOCKX)");

            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter paramet in parameters)
                {
                    if (paramet.Value == null)
                    {
                        paramet.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The count is read inside p_trans, so rows inserted earlier in the same
                // transaction are included.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                // Any positive count means at least one matching row exists, so the check returns
                // true. A count of 0 returns false.
                if (iCount > 0)
                {
                    blResult = true;
                }
                else
                {
                    blResult = false;
                }
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return blResult;
        }
        #endregion
        #endregion
    }
}
