/*
 * Reads and writes rows of the shop_returnBill table through the SqlHelper utility, mapping each
 * row to and from the Shop.Model.ReturnBill entity. Every data method builds a SQL string and
 * parameters, replaces null parameter values with DBNull.Value, runs the command, and rethrows any
 * failure as a DALException whose message carries the original error text and the SQL. Most
 * operations come in pairs: one runs directly through SqlHelper, and one takes a
 * TransactionManager and passes its Trans to SqlHelper, leaving commit and rollback to the caller.
 * Queries share one fixed 17-column select list, and both FillEntity overloads read the reader by
 * ordinal in that same order. Callers that pass their own where or order-by text, or raw SQL, have
 * it appended as given.
 */
using Common.Utility;
using Shop.IDAL;
using Shop.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:ReturnBillDAL
	/// </summary>
    public class ReturnBillDAL : IReturnBill
	{			
		#region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(Shop.Model.ReturnBill entity)
        {
            // Holds whatever SqlHelper.ExecuteNonQuery returns, and stays 0 only if the call
            // throws, in which case nothing is returned at all.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            // The column list and the VALUES list below must stay in the same order, because SQL
            // pairs them by position. The parameter names themselves are matched by name.
            strSql.Append("insert into shop_returnBill(");
            strSql.Append("reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@reshippingID,@orderID,@deliveryID,@deliveryBillID,@shippingFee,@insuranceFee,@returner,@returnAddress,@returnTel,@returnMobi,@returnZip,@returnReason,@returnDate,@bookDate,@remark,@isTrash,@isComplete)");

            // Seventeen parameters, one per column. VarChar and NVarChar are declared without a
            // size, so the size comes from the assigned value. Money maps to the entity's decimal
            // fees, and Bit maps to its booleans.
            SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@returner", SqlDbType.NVarChar),
					new SqlParameter("@returnAddress", SqlDbType.NVarChar),
					new SqlParameter("@returnTel", SqlDbType.VarChar),
					new SqlParameter("@returnMobi", SqlDbType.VarChar),
					new SqlParameter("@returnZip", SqlDbType.VarChar),
					new SqlParameter("@returnReason", SqlDbType.VarChar),
					new SqlParameter("@returnDate", SqlDbType.DateTime),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
              };

            // Values are set by array index, so indexes 0 to 16 must follow the declaration order
            // above. Inserting or reordering a parameter means renumbering every assignment after
            // it.
            parameters[0].Value = entity.ReshippingID;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.DeliveryID;
            parameters[3].Value = entity.DeliveryBillID;
            parameters[4].Value = entity.ShippingFee;
            parameters[5].Value = entity.InsuranceFee;
            parameters[6].Value = entity.Returner;
            parameters[7].Value = entity.ReturnAddress;
            parameters[8].Value = entity.ReturnTel;
            parameters[9].Value = entity.ReturnMobi;
            parameters[10].Value = entity.ReturnZip;
            parameters[11].Value = entity.ReturnReason;
            parameters[12].Value = entity.ReturnDate;
            parameters[13].Value = entity.BookDate;
            parameters[14].Value = entity.Remark;
            parameters[15].Value = entity.IsTrash;
            parameters[16].Value = entity.IsComplete;

            // Turns null entity properties (for example a null Remark or ReturnTel) into
            // DBNull.Value. ADO.NET treats a parameter whose Value is null as not supplied, so the
            // command would fail instead of storing NULL.
            foreach (SqlParameter parm in parameters)
            {
                if (parm.Value == null)
                {
                    parm.Value = DBNull.Value;
                }
            }

            try
            {
                // Uses the overload without a transaction, so this insert stands on its own and is
                // not tied to any other call.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                // The SQL text in the message still contains the @ placeholders, not the values,
                // so parameter contents do not appear in the exception text.
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 增加一组数据
        /// </summary>
        public int Insert(List<Shop.Model.ReturnBill> entityList)
        {
            // Counts the statements that completed without throwing. It does not add up the values
            // SqlHelper returns.
            int iResult = 0;

            // Each entity gets its own builder and parameter array, so no SqlParameter object is
            // reused across commands. An empty list runs no SQL and returns 0.
            foreach (Shop.Model.ReturnBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_returnBill(");
                strSql.Append("reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@reshippingID,@orderID,@deliveryID,@deliveryBillID,@shippingFee,@insuranceFee,@returner,@returnAddress,@returnTel,@returnMobi,@returnZip,@returnReason,@returnDate,@bookDate,@remark,@isTrash,@isComplete)");

                SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@returner", SqlDbType.NVarChar),
					new SqlParameter("@returnAddress", SqlDbType.NVarChar),
					new SqlParameter("@returnTel", SqlDbType.VarChar),
					new SqlParameter("@returnMobi", SqlDbType.VarChar),
					new SqlParameter("@returnZip", SqlDbType.VarChar),
					new SqlParameter("@returnReason", SqlDbType.VarChar),
					new SqlParameter("@returnDate", SqlDbType.DateTime),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
              };

                parameters[0].Value = entity.ReshippingID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.DeliveryID;
                parameters[3].Value = entity.DeliveryBillID;
                parameters[4].Value = entity.ShippingFee;
                parameters[5].Value = entity.InsuranceFee;
                parameters[6].Value = entity.Returner;
                parameters[7].Value = entity.ReturnAddress;
                parameters[8].Value = entity.ReturnTel;
                parameters[9].Value = entity.ReturnMobi;
                parameters[10].Value = entity.ReturnZip;
                parameters[11].Value = entity.ReturnReason;
                parameters[12].Value = entity.ReturnDate;
                parameters[13].Value = entity.BookDate;
                parameters[14].Value = entity.Remark;
                parameters[15].Value = entity.IsTrash;
                parameters[16].Value = entity.IsComplete;

                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The return value is discarded. If the third of five inserts throws, the
                    // first two have already been written, because no transaction is used, and the
                    // exception replaces the count.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult += 1;
                }
                catch (System.Exception e)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    // Ends the loop at the first failing entity; the entities after it are never
                    // attempted.
                    throw new DALException(strMessage);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(TransactionManager p_trans, Shop.Model.ReturnBill entity)
        {
            // Same statement and parameters as the single-entity insert above; only the execution
            // path differs.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_returnBill(");
            strSql.Append("reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@reshippingID,@orderID,@deliveryID,@deliveryBillID,@shippingFee,@insuranceFee,@returner,@returnAddress,@returnTel,@returnMobi,@returnZip,@returnReason,@returnDate,@bookDate,@remark,@isTrash,@isComplete)");

            SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@returner", SqlDbType.NVarChar),
					new SqlParameter("@returnAddress", SqlDbType.NVarChar),
					new SqlParameter("@returnTel", SqlDbType.VarChar),
					new SqlParameter("@returnMobi", SqlDbType.VarChar),
					new SqlParameter("@returnZip", SqlDbType.VarChar),
					new SqlParameter("@returnReason", SqlDbType.VarChar),
					new SqlParameter("@returnDate", SqlDbType.DateTime),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
              };

            parameters[0].Value = entity.ReshippingID;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.DeliveryID;
            parameters[3].Value = entity.DeliveryBillID;
            parameters[4].Value = entity.ShippingFee;
            parameters[5].Value = entity.InsuranceFee;
            parameters[6].Value = entity.Returner;
            parameters[7].Value = entity.ReturnAddress;
            parameters[8].Value = entity.ReturnTel;
            parameters[9].Value = entity.ReturnMobi;
            parameters[10].Value = entity.ReturnZip;
            parameters[11].Value = entity.ReturnReason;
            parameters[12].Value = entity.ReturnDate;
            parameters[13].Value = entity.BookDate;
            parameters[14].Value = entity.Remark;
            parameters[15].Value = entity.IsTrash;
            parameters[16].Value = entity.IsComplete;

            foreach (SqlParameter parm in parameters)
            {
                if (parm.Value == null)
                {
                    parm.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs inside the caller's transaction. This method neither commits nor rolls
                // back, so the row becomes permanent only if the caller commits p_trans.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                    strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 增加一组数据
        /// </summary>
        public int Insert(TransactionManager p_trans, List<Shop.Model.ReturnBill> entityList)
        {
            // As in the non-transactional list insert, this counts successful statements, not
            // affected rows.
            int iResult = 0;

            // All inserts share p_trans. If one throws, the caller can roll back the transaction
            // to discard the earlier rows from this loop.
            foreach (Shop.Model.ReturnBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_returnBill(");
                strSql.Append("reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@reshippingID,@orderID,@deliveryID,@deliveryBillID,@shippingFee,@insuranceFee,@returner,@returnAddress,@returnTel,@returnMobi,@returnZip,@returnReason,@returnDate,@bookDate,@remark,@isTrash,@isComplete)");

                SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@returner", SqlDbType.NVarChar),
					new SqlParameter("@returnAddress", SqlDbType.NVarChar),
					new SqlParameter("@returnTel", SqlDbType.VarChar),
					new SqlParameter("@returnMobi", SqlDbType.VarChar),
					new SqlParameter("@returnZip", SqlDbType.VarChar),
					new SqlParameter("@returnReason", SqlDbType.VarChar),
					new SqlParameter("@returnDate", SqlDbType.DateTime),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
              };

                parameters[0].Value = entity.ReshippingID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.DeliveryID;
                parameters[3].Value = entity.DeliveryBillID;
                parameters[4].Value = entity.ShippingFee;
                parameters[5].Value = entity.InsuranceFee;
                parameters[6].Value = entity.Returner;
                parameters[7].Value = entity.ReturnAddress;
                parameters[8].Value = entity.ReturnTel;
                parameters[9].Value = entity.ReturnMobi;
                parameters[10].Value = entity.ReturnZip;
                parameters[11].Value = entity.ReturnReason;
                parameters[12].Value = entity.ReturnDate;
                parameters[13].Value = entity.BookDate;
                parameters[14].Value = entity.Remark;
                parameters[15].Value = entity.IsTrash;
                parameters[16].Value = entity.IsComplete;

                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                        strSql.ToString(), parameters);
                    // Reached only when the insert for this entity did not throw, so after a full
                    // run the count equals entityList.Count.
                    iResult += 1;
                }
                catch (System.Exception e)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Shop.Model.ReturnBill entity)
        {
            // Overwrites every non-key column of the row whose reshippingID matches the entity.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            // The SET list leaves out reshippingID, so an update can never change the key. Every
            // other column is written, including nulls, so a property left null on the entity
            // clears that column.
            strSql.Append("update  shop_returnBill set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("deliveryID=@deliveryID,");
            strSql.Append("deliveryBillID=@deliveryBillID,");
            strSql.Append("shippingFee=@shippingFee,");
            strSql.Append("insuranceFee=@insuranceFee,");
            strSql.Append("returner=@returner,");
            strSql.Append("returnAddress=@returnAddress,");
            strSql.Append("returnTel=@returnTel,");
            strSql.Append("returnMobi=@returnMobi,");
            strSql.Append("returnZip=@returnZip,");
            strSql.Append("returnReason=@returnReason,");
            strSql.Append("returnDate=@returnDate,");
            strSql.Append("bookDate=@bookDate,");
            strSql.Append("remark=@remark,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("isComplete=@isComplete");
            // Matches on the key, so a ReshippingID with no stored row updates nothing without
            // raising an error.
            strSql.Append(" where reshippingID=@reshippingID ");

            // Same declaration order as the insert, so index 0 is the key used by the WHERE clause
            // and indexes 1 to 16 feed the SET list.
            SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@returner", SqlDbType.NVarChar),
					new SqlParameter("@returnAddress", SqlDbType.NVarChar),
					new SqlParameter("@returnTel", SqlDbType.VarChar),
					new SqlParameter("@returnMobi", SqlDbType.VarChar),
					new SqlParameter("@returnZip", SqlDbType.VarChar),
					new SqlParameter("@returnReason", SqlDbType.VarChar),
					new SqlParameter("@returnDate", SqlDbType.DateTime),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
              };

            parameters[0].Value = entity.ReshippingID;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.DeliveryID;
            parameters[3].Value = entity.DeliveryBillID;
            parameters[4].Value = entity.ShippingFee;
            parameters[5].Value = entity.InsuranceFee;
            parameters[6].Value = entity.Returner;
            parameters[7].Value = entity.ReturnAddress;
            parameters[8].Value = entity.ReturnTel;
            parameters[9].Value = entity.ReturnMobi;
            parameters[10].Value = entity.ReturnZip;
            parameters[11].Value = entity.ReturnReason;
            parameters[12].Value = entity.ReturnDate;
            parameters[13].Value = entity.BookDate;
            parameters[14].Value = entity.Remark;
            parameters[15].Value = entity.IsTrash;
            parameters[16].Value = entity.IsComplete;

            foreach (SqlParameter parm in parameters)
            {
                if (parm.Value == null)
                {
                    parm.Value = DBNull.Value;
                }
            }

            try
            {
                // Whatever SqlHelper returns is passed back unchanged. With a key that matches no
                // row, the statement still succeeds.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 更新一组数据
        /// </summary>
        public int Update(List<Shop.Model.ReturnBill> entityList)
        {
            // Counts statements that ran, so an update whose key matched no row still adds 1.
            // Example: three entities, one with an unknown key, returns 3.
            int iResult = 0;

            // Each entity is updated by its own statement. An empty list runs nothing and returns
            // 0.
            foreach (Shop.Model.ReturnBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_returnBill set ");
                strSql.Append("orderID=@orderID,");
                strSql.Append("deliveryID=@deliveryID,");
                strSql.Append("deliveryBillID=@deliveryBillID,");
                strSql.Append("shippingFee=@shippingFee,");
                strSql.Append("insuranceFee=@insuranceFee,");
                strSql.Append("returner=@returner,");
                strSql.Append("returnAddress=@returnAddress,");
                strSql.Append("returnTel=@returnTel,");
                strSql.Append("returnMobi=@returnMobi,");
                strSql.Append("returnZip=@returnZip,");
                strSql.Append("returnReason=@returnReason,");
                strSql.Append("returnDate=@returnDate,");
                strSql.Append("bookDate=@bookDate,");
                strSql.Append("remark=@remark,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("isComplete=@isComplete");
                strSql.Append(" where reshippingID=@reshippingID ");

                SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@returner", SqlDbType.NVarChar),
					new SqlParameter("@returnAddress", SqlDbType.NVarChar),
					new SqlParameter("@returnTel", SqlDbType.VarChar),
					new SqlParameter("@returnMobi", SqlDbType.VarChar),
					new SqlParameter("@returnZip", SqlDbType.VarChar),
					new SqlParameter("@returnReason", SqlDbType.VarChar),
					new SqlParameter("@returnDate", SqlDbType.DateTime),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
              };

                parameters[0].Value = entity.ReshippingID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.DeliveryID;
                parameters[3].Value = entity.DeliveryBillID;
                parameters[4].Value = entity.ShippingFee;
                parameters[5].Value = entity.InsuranceFee;
                parameters[6].Value = entity.Returner;
                parameters[7].Value = entity.ReturnAddress;
                parameters[8].Value = entity.ReturnTel;
                parameters[9].Value = entity.ReturnMobi;
                parameters[10].Value = entity.ReturnZip;
                parameters[11].Value = entity.ReturnReason;
                parameters[12].Value = entity.ReturnDate;
                parameters[13].Value = entity.BookDate;
                parameters[14].Value = entity.Remark;
                parameters[15].Value = entity.IsTrash;
                parameters[16].Value = entity.IsComplete;

                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }

                try
                {
                    // No transaction is used, so updates that already ran stay applied if a later
                    // entity throws.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult += 1;
                }
                catch (System.Exception e)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TransactionManager p_trans, Shop.Model.ReturnBill entity)
        {
            // Transactional twin of the single update: same SQL and parameters, run through
            // p_trans.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_returnBill set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("deliveryID=@deliveryID,");
            strSql.Append("deliveryBillID=@deliveryBillID,");
            strSql.Append("shippingFee=@shippingFee,");
            strSql.Append("insuranceFee=@insuranceFee,");
            strSql.Append("returner=@returner,");
            strSql.Append("returnAddress=@returnAddress,");
            strSql.Append("returnTel=@returnTel,");
            strSql.Append("returnMobi=@returnMobi,");
            strSql.Append("returnZip=@returnZip,");
            strSql.Append("returnReason=@returnReason,");
            strSql.Append("returnDate=@returnDate,");
            strSql.Append("bookDate=@bookDate,");
            strSql.Append("remark=@remark,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("isComplete=@isComplete");
            strSql.Append(" where reshippingID=@reshippingID ");

            SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@returner", SqlDbType.NVarChar),
					new SqlParameter("@returnAddress", SqlDbType.NVarChar),
					new SqlParameter("@returnTel", SqlDbType.VarChar),
					new SqlParameter("@returnMobi", SqlDbType.VarChar),
					new SqlParameter("@returnZip", SqlDbType.VarChar),
					new SqlParameter("@returnReason", SqlDbType.VarChar),
					new SqlParameter("@returnDate", SqlDbType.DateTime),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
              };

            parameters[0].Value = entity.ReshippingID;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.DeliveryID;
            parameters[3].Value = entity.DeliveryBillID;
            parameters[4].Value = entity.ShippingFee;
            parameters[5].Value = entity.InsuranceFee;
            parameters[6].Value = entity.Returner;
            parameters[7].Value = entity.ReturnAddress;
            parameters[8].Value = entity.ReturnTel;
            parameters[9].Value = entity.ReturnMobi;
            parameters[10].Value = entity.ReturnZip;
            parameters[11].Value = entity.ReturnReason;
            parameters[12].Value = entity.ReturnDate;
            parameters[13].Value = entity.BookDate;
            parameters[14].Value = entity.Remark;
            parameters[15].Value = entity.IsTrash;
            parameters[16].Value = entity.IsComplete;

            foreach (SqlParameter parm in parameters)
            {
                if (parm.Value == null)
                {
                    parm.Value = DBNull.Value;
                }
            }

            try
            {
                // Passes p_trans.Trans with CommandType.Text. Whether the change persists depends
                // on the caller committing.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                    strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 更新一组数据
        /// </summary>
        public int Update(TransactionManager p_trans, List<Shop.Model.ReturnBill> entityList)
        {
            // Updates every entity inside one caller-supplied transaction and returns how many
            // statements completed.
            int iResult = 0;

            foreach (Shop.Model.ReturnBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_returnBill set ");
                strSql.Append("orderID=@orderID,");
                strSql.Append("deliveryID=@deliveryID,");
                strSql.Append("deliveryBillID=@deliveryBillID,");
                strSql.Append("shippingFee=@shippingFee,");
                strSql.Append("insuranceFee=@insuranceFee,");
                strSql.Append("returner=@returner,");
                strSql.Append("returnAddress=@returnAddress,");
                strSql.Append("returnTel=@returnTel,");
                strSql.Append("returnMobi=@returnMobi,");
                strSql.Append("returnZip=@returnZip,");
                strSql.Append("returnReason=@returnReason,");
                strSql.Append("returnDate=@returnDate,");
                strSql.Append("bookDate=@bookDate,");
                strSql.Append("remark=@remark,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("isComplete=@isComplete");
                strSql.Append(" where reshippingID=@reshippingID ");

                SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@returner", SqlDbType.NVarChar),
					new SqlParameter("@returnAddress", SqlDbType.NVarChar),
					new SqlParameter("@returnTel", SqlDbType.VarChar),
					new SqlParameter("@returnMobi", SqlDbType.VarChar),
					new SqlParameter("@returnZip", SqlDbType.VarChar),
					new SqlParameter("@returnReason", SqlDbType.VarChar),
					new SqlParameter("@returnDate", SqlDbType.DateTime),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
              };

                parameters[0].Value = entity.ReshippingID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.DeliveryID;
                parameters[3].Value = entity.DeliveryBillID;
                parameters[4].Value = entity.ShippingFee;
                parameters[5].Value = entity.InsuranceFee;
                parameters[6].Value = entity.Returner;
                parameters[7].Value = entity.ReturnAddress;
                parameters[8].Value = entity.ReturnTel;
                parameters[9].Value = entity.ReturnMobi;
                parameters[10].Value = entity.ReturnZip;
                parameters[11].Value = entity.ReturnReason;
                parameters[12].Value = entity.ReturnDate;
                parameters[13].Value = entity.BookDate;
                parameters[14].Value = entity.Remark;
                parameters[15].Value = entity.IsTrash;
                parameters[16].Value = entity.IsComplete;

                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                        strSql.ToString(), parameters);
                    // The increment comes after the call, so an entity whose update throws is not
                    // counted, and the exception leaves the method before the count is returned.
                    iResult += 1;
                }
                catch (System.Exception e)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(Shop.Model.ReturnBill entity)
        {
            // Removes the row whose reshippingID equals the entity's key. No other entity property
            // is read.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_returnBill ");
            strSql.Append(" where reshippingID= @reshippingID ");

            // This constructor infers the parameter type from the value (a string gives NVarChar),
            // unlike the explicit VarChar used by insert and update.
            SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", entity.ReshippingID)
			};

            // A null ReshippingID is sent as DBNull.Value, and the comparison reshippingID = NULL
            // matches no row under SQL Server's default ANSI_NULLS setting.
            foreach (SqlParameter parm in parameters)
            {
                if (parm.Value == null)
                {
                    parm.Value = DBNull.Value;
                }
            }

            try
            {
                // Returns SqlHelper's result as is. A missing key is not an error.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Same delete as the entity overload, but the key is passed directly as a string.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_returnBill ");
            strSql.Append(" where reshippingID= @reshippingID ");

            SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", p_strKey)
			};

            foreach (SqlParameter parm in parameters)
            {
                if (parm.Value == null)
                {
                    parm.Value = DBNull.Value;
                }
            }

            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 删除一组数据
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row that satisfies the caller's condition text. That text is appended
            // verbatim after "where", so any parameters it names must be passed in parameters.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_returnBill ");
            // No clause is optional here. An empty p_strWhere leaves a bare "where", which the
            // server rejects, and that surfaces as a DALException.
            strSql.Append(" where " + p_strWhere);

            // With no extra arguments, params supplies an empty array. The null check only matters
            // when a caller passes null explicitly.
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The same parameter objects are sent to SqlHelper after the null-to-DBNull pass,
                // which also changes the caller's own SqlParameter instances.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, Shop.Model.ReturnBill entity)
        {
            // Transactional delete by the entity's key. The row is gone for good only after the
            // caller commits.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_returnBill ");
            strSql.Append(" where reshippingID= @reshippingID ");

            SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", entity.ReshippingID)
			};

            foreach (SqlParameter parm in parameters)
            {
                if (parm.Value == null)
                {
                    parm.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs inside p_trans, so a rollback by the caller restores the row.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                    strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional delete by key string. Its behaviour on a null key matches the
            // non-transactional version.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_returnBill ");
            strSql.Append(" where reshippingID= @reshippingID ");

            SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", p_strKey)
			};

            foreach (SqlParameter parm in parameters)
            {
                if (parm.Value == null)
                {
                    parm.Value = DBNull.Value;
                }
            }

            try
            {
                // Uses the caller's transaction. This method does not commit.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                    strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 删除一组数据
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional delete by free-form condition. Like its non-transactional twin, it
            // needs a non-empty p_strWhere.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_returnBill ");
            // The condition is concatenated as text, so placeholders such as @id in p_strWhere
            // must have a matching entry in parameters.
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Executes within p_trans.Trans. What it returns is whatever SqlHelper returns for
                // this statement.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                    strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 删除一组数据
        /// </summary>
        public int Delete(List<Shop.Model.ReturnBill> entityList)
        {
            // Deletes each entity by key, one statement per entity, and counts the statements that
            // completed.
            int iResult = 0;

            // Entities whose key matches no row still count once their statement completes.
            // Example: two entities, one already deleted, returns 2.
            foreach (Shop.Model.ReturnBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_returnBill ");
                strSql.Append(" where reshippingID= @reshippingID ");

                SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", entity.ReshippingID)
			    };

                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }

                try
                {
                    // No transaction is used, so rows deleted before a failing entity stay
                    // deleted.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult += 1;
                }
                catch (System.Exception e)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 删除一组数据
        /// </summary>
        public int Delete(TransactionManager p_trans, List<Shop.Model.ReturnBill> entityList)
        {
            // Same per-key deletes as above, but all of them run in the caller's transaction.
            int iResult = 0;

            foreach (Shop.Model.ReturnBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_returnBill ");
                strSql.Append(" where reshippingID= @reshippingID ");

                SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", entity.ReshippingID)
			    };

                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                        strSql.ToString(), parameters);
                    // Incremented only after the statement returns. A throw skips it and exits the
                    // loop through the catch.
                    iResult += 1;
                }
                catch (System.Exception e)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 清空数据表
        /// </summary>
        public int Clear()
        {
            // Removes every row of the table with no condition.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            // No WHERE clause, so every row is deleted, and no parameters are needed.
            strSql.Append("delete shop_returnBill ");

            try
            {
                // Passes null for the parameter array because the statement has no placeholders.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 清空数据表
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Empties the table inside the caller's transaction, so a rollback restores the rows.
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_returnBill ");

            try
            {
                // Both the transaction and CommandType.Text are passed explicitly, with a null
                // parameter array.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,
                    strSql.ToString(), null);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 填充实体对象
        /// </summary>
        public void FillEntity(Shop.Model.ReturnBill entity, SqlDataReader rd)
        {
            // Advances to the first row without checking the result. Callers must make sure a row
            // exists, as Find does with HasRows. Any further rows are ignored.
            rd.Read();

            // Columns are read by ordinal, so ordinal 0 to 16 must follow the select list in the
            // Find methods. NULL text becomes an empty string, and stored text is trimmed of
            // leading and trailing spaces.
            entity.ReshippingID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
            entity.OrderID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.DeliveryID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.DeliveryBillID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            // The two fee columns come back as decimal. NULL becomes 0, so a missing fee and a
            // stored zero look the same to callers.
            entity.ShippingFee = rd[4] == DBNull.Value ? 0 : rd.GetDecimal(4);
            entity.InsuranceFee = rd[5] == DBNull.Value ? 0 : rd.GetDecimal(5);
            entity.Returner = rd[6] == DBNull.Value ? "" : rd.GetString(6).Trim();
            entity.ReturnAddress = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
            entity.ReturnTel = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
            entity.ReturnMobi = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
            entity.ReturnZip = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
            entity.ReturnReason = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();
            // A NULL date becomes the fixed date parsed here, so callers have to compare against
            // that same value to detect a missing date.
            entity.ReturnDate = rd[12] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(12);
            entity.BookDate = rd[13] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(13);
            entity.Remark = rd[14] == DBNull.Value ? "" : rd.GetString(14).Trim();
            // NULL flags read as false, the same as a stored 0.
            entity.IsTrash = rd[15] == DBNull.Value ? false : rd.GetBoolean(15);
            entity.IsComplete = rd[16] == DBNull.Value ? false : rd.GetBoolean(16);
        }

        /// <summary>
        /// 填充列表
        /// </summary>
        public void FillEntity(List<Shop.Model.ReturnBill> entityList, SqlDataReader rd)
        {
            // Consumes the reader to its end, one entity per row. An empty reader adds nothing.
            while (rd.Read())
            {
                // A new entity per row, so list entries never share an object.
                Shop.Model.ReturnBill entity = new Shop.Model.ReturnBill();

                entity.ReshippingID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.OrderID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.DeliveryID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.DeliveryBillID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.ShippingFee = rd[4] == DBNull.Value ? 0 : rd.GetDecimal(4);
                entity.InsuranceFee = rd[5] == DBNull.Value ? 0 : rd.GetDecimal(5);
                entity.Returner = rd[6] == DBNull.Value ? "" : rd.GetString(6).Trim();
                entity.ReturnAddress = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
                entity.ReturnTel = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
                entity.ReturnMobi = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
                entity.ReturnZip = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
                entity.ReturnReason = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();
                entity.ReturnDate = rd[12] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(12);
                entity.BookDate = rd[13] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(13);
                entity.Remark = rd[14] == DBNull.Value ? "" : rd.GetString(14).Trim();
                entity.IsTrash = rd[15] == DBNull.Value ? false : rd.GetBoolean(15);
                entity.IsComplete = rd[16] == DBNull.Value ? false : rd.GetBoolean(16);
                // Appends rather than replacing, so entries already in the caller's list stay
                // ahead of the new ones.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 查找一条数据对象
        /// </summary>
        public void Find(Shop.Model.ReturnBill entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close whatever reader was opened,
            // even when filling throws.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            // This column order is the ordinal contract FillEntity relies on. Adding or moving a
            // column here means updating every ordinal there.
            strSql.Append("select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete");
            strSql.Append(" from shop_returnBill");

            // Only an exact empty string skips the clause. Any other text, including a condition
            // without placeholders, is appended after "where".
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // Caller-supplied parameters are normalized in place before execution, as in the other
            // methods.
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The non-transactional reader overload. The reader is closed in the finally block
                // below.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // Guards against both a null reader and an empty result before reading. FillEntity
                // calls Read without checking, so it must only run when a row exists.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Copies the first matching row into the caller's entity object. Rows beyond
                    // the first are not read.
                    this.FillEntity(entity, rd);
                }
            }
            catch (System.Exception e)
            {
                entity = null;
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);

            }
            finally
            {
                // Always closes the reader, whether the fill succeeded, found nothing, or threw.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 查找一组数据对象
        /// </summary>
        public void Find(List<Shop.Model.ReturnBill> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // List form of Find: every matching row is appended to entityList in the order the
            // query returns.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete");
            strSql.Append(" from shop_returnBill");
            // As in the single Find, only "" omits the WHERE clause.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // Without an order-by text, row order is whatever the server returns. Pass for example
            // "returnDate desc" to fix it.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Same select as the single Find, plus the optional order-by clause.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Fills the caller's list with every matching row, in reader order.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            finally
            {
                // Closing here releases the reader after the list has been filled or after a
                // failure.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 查找一条数据对象
        /// </summary>
        public void Find(TransactionManager p_trans, Shop.Model.ReturnBill entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional single-row lookup. The select runs inside p_trans, so it sees that
            // transaction's uncommitted changes.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete");
            strSql.Append(" from shop_returnBill");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Opens the reader on p_trans.Trans. The finally block closes it before the caller
                // continues using the transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text,
                    strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Same fill path as the non-transactional Find: first row only, and only after
                    // HasRows is confirmed.
                    this.FillEntity(entity, rd);
                }
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);

            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 查找一组数据对象
        /// </summary>
        public void Find(TransactionManager p_trans, List<Shop.Model.ReturnBill> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list lookup with optional WHERE and ORDER BY clauses.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete");
            strSql.Append(" from shop_returnBill");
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
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Reads inside the caller's transaction, so rows inserted earlier in that
                // transaction are included.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text,
                    strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Appends every row to the caller's list.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 返回数据表对象
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the caller's DataTable with the same 17 columns the Find methods select.
            string strSql = string.Empty;

            strSql = "select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete from shop_returnBill";
            // Unlike Find, null and "" are both treated as no clause here, so passing null for
            // either string is allowed.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }

            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // SqlHelper fills p_dt itself, so the rows land in the caller's table and nothing
                // is returned.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// 分页显示数据，并返回总记录数
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,
            string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Hands table name, fields, key, condition and paging values straight to
            // SqlHelper.FillPageDataTable. This class builds no SQL here.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere,
                    p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception e)
            {
                // The total row count is set to 0 before the DALException is thrown. This message
                // has no SQL part because none was built here.
                p_iTotalRows = 0;
                string strMessage = string.Empty;
                strMessage = "异常信息：" + e.Message;
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// 分页显示数据，并返回总记录数
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of rows from this table and reports the total number of matching
            // rows through p_iTotalRows.
            string strSql = string.Empty;
            string strCount = string.Empty;
            int iStartIndex = 0;
            DataTable dt = new DataTable();

            // Zero-based offset of the first row on the page. Example: page 3 with a page size of
            // 20 gives (3-1)*20 = 40, and page 1 gives 0.
            iStartIndex = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete";
            strSql += " from shop_returnBill";

            // A separate count query gives the total across all pages, not just the page returned.
            strCount = "select count(1) ";
            strCount += " from shop_returnBill ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                // The same condition goes on both queries, so the total matches the filtered set
                // that is being paged.
                strCount = strCount + " where " + p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                // Ordering goes only on the page query. The count is unaffected by order.
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are passed, so p_strWhere must be complete SQL with no @ placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper receives the offset and the page size and returns the page table that
                // replaces dt.
                dt = SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, parameters);
            }
            catch (System.Exception e)
            {
                dt = null;
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            // Runs after the page has loaded and outside the try, so an error here is not wrapped
            // in a DALException. The ?? 0 turns a null scalar into 0 before the int cast.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
            return dt;
        }

        /// <summary>
        /// 返回数据集
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller SQL into a new DataTable. It is not limited to this table.
            DataTable dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Returns inside the try, so the method either returns the filled table or throws
                // a DALException.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
                return dt;
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// 返回数据集
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the method above, but the query runs inside the caller's transaction.
            DataTable dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Passes p_trans.Trans and CommandType.Text, so p_strSql must be plain SQL text,
                // not a procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
                return dt;
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// 执行Sql语句无返回值
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied statement and returns SqlHelper's result for it.
            int iResult = 0;

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The error message includes cmdText as given, so callers see the exact statement
                // that failed.
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 执行Sql语句无返回值
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional pass-through for arbitrary statements. Commit and rollback stay with
            // the caller.
            int iResult = 0;

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Executes on p_trans.Trans as plain text.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText,
                    parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 执行Sql语句返回第一行第一列的值
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the raw scalar object, which can be null or DBNull.Value depending on the
            // query. Callers cast it themselves.
            object result = null;

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // No conversion is applied. The value from SqlHelper is passed back unchanged.
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }

            return result;
        }

        /// <summary>
        /// 执行Sql语句返回第一行第一列的值
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Scalar query inside the caller's transaction, returning the object as SqlHelper
            // gives it.
            object result = null;

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs on p_trans.Trans, so the value reflects uncommitted changes made in that
                // transaction.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText,
                    parameters);
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }

            return result;
        }

        /// <summary>
        /// 查询记录是否存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Reports whether any row matches the condition. It is true exactly when count(1) is
            // greater than 0.
            bool bResult = false;
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            // count(1) always yields one row, so the scalar is never missing, and with no
            // condition it counts the whole table.
            strSql.Append("select count(1) from shop_returnBill");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // SQL Server returns count(1) as an int, so the direct cast works. Example: 0
                // matching rows gives false, and 3 gives true.
                iResult = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return bResult;
        }

        /// <summary>
        /// 查询记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check. Unlike the version above, it locks the table while
            // counting.
            bool bResult = false;
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table. Inside a transaction SQL Server
            // holds it until that transaction ends, so other sessions reading or writing this
            // table wait until the caller commits or rolls back.
            strSql.Append("select count(1) from shop_returnBill WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The count runs in p_trans, so rows added earlier in the same transaction are
                // counted.
                iResult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, 
                    strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (System.Exception e)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return bResult;
        }
        #endregion  ExtensionMethod

        #endregion  BasicMethod
    }
}
