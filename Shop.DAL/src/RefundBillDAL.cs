/*
 * Maps the shop_refundBill table to RefundBill objects using hand-written SQL. It inserts and
 * updates rows, deletes them by key, by a caller-supplied condition or all at once, and reads them
 * into a single object, a list or a DataTable, with paged reads and raw command pass-throughs.
 * Each operation builds its SQL text, turns any parameter whose Value is null into DBNull.Value,
 * runs the command through SqlHelper, and rethrows any failure as a DALException whose message
 * holds the original message and the SQL text. Most operations come in pairs: one form calls
 * SqlHelper with no transaction, and the other takes a TransactionManager and runs on the
 * transaction it exposes through Trans, so the caller can group several calls and decide when to
 * commit or roll back. The class has no fields, so calls share no state apart from the database
 * and the caller's own objects.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;
 
 
namespace Shop.DAL 
{
	/// <summary>
	/// ShopRefundBillDAL数据访问类
	/// </summary>
	 public class RefundBillDAL : IRefundBill
	 {
		#region Insert
        /// <summary>
        /// 添加Shop_RefundBillInfo
        /// </summary>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
         public int Insert(RefundBill entity)
        {
            // Holds the value SqlHelper.ExecuteNonQuery returns for the insert; the initial 0 is
            // never returned after a failed call, because every failure leaves through the throw
            // below.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("insert into shop_refundBill(");
            // The column list and the values list must stay in the same order and match the
            // sixteen parameters. All sixteen columns are written, including refundBillID, so the
            // key comes from the caller's entity and is not generated by this statement.
            mySql.Append("refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete");
            mySql.Append(")");
            mySql.Append(" values (");
            mySql.Append("@refundBillID,@orderID,@refunder,@refunderAccount,@currencyID,@refundSum,@paymentType,@refundType,@refundBank,@deductIntegral,@refundDate,@bookDate,@remark,@handler,@isTrash,@isComplete)");

            // Parameters bind to the SQL by name, but the index-based assignments that follow rely
            // on this exact order: index 0 is the key, 5 the Money amount, 9 an Int, 10 and 11
            // dates, 14 and 15 bits. No Size is set on the string types, so ADO.NET infers it from
            // each value.
            SqlParameter[] parameters ={
									  new SqlParameter("@refundBillID", SqlDbType.VarChar),
									  new SqlParameter("@orderID", SqlDbType.VarChar),
									  new SqlParameter("@refunder", SqlDbType.NVarChar),
									  new SqlParameter("@refunderAccount", SqlDbType.VarChar),
									  new SqlParameter("@currencyID", SqlDbType.VarChar),
									  new SqlParameter("@refundSum", SqlDbType.Money),
									  new SqlParameter("@paymentType", SqlDbType.VarChar),
									  new SqlParameter("@refundType", SqlDbType.VarChar),
									  new SqlParameter("@refundBank", SqlDbType.VarChar),
									  new SqlParameter("@deductIntegral", SqlDbType.Int),
									  new SqlParameter("@refundDate", SqlDbType.DateTime),
									  new SqlParameter("@bookDate", SqlDbType.DateTime),
									  new SqlParameter("@remark", SqlDbType.NText),
									  new SqlParameter("@handler", SqlDbType.VarChar),
									  new SqlParameter("@isTrash", SqlDbType.Bit),
									  new SqlParameter("@isComplete", SqlDbType.Bit)};
            // Each entity property goes into the parameter at the matching index. Adding a column
            // means adding it to the column list, the values list, the array and these
            // assignments, all at the same position.
            parameters[0].Value = entity.RefundBillID;
            parameters[1].Value = entity.OrderID;
            // Refunder is bound as NVarChar and Remark as NText, the only Unicode types here; the
            // other string values go in as VarChar, so characters outside the server's code page
            // may not survive in those columns.
            parameters[2].Value = entity.Refunder;
            parameters[3].Value = entity.RefunderAccount;
            parameters[4].Value = entity.CurrencyID;
            parameters[5].Value = entity.RefundSum;
            parameters[6].Value = entity.PaymentType;
            parameters[7].Value = entity.RefundType;
            parameters[8].Value = entity.RefundBank;
            parameters[9].Value = entity.DeductIntegral;
            // If FillEntity filled RefundDate or BookDate from a NULL column, the entity holds
            // 1901-01-01, and saving it writes that date rather than NULL.
            parameters[10].Value = entity.RefundDate;
            parameters[11].Value = entity.BookDate;
            parameters[12].Value = entity.Remark;
            parameters[13].Value = entity.Handler;
            // IsTrash and IsComplete are sent as Bit; FillEntity reads a NULL in these columns as
            // false, so a load-then-save round trip stores false where NULL was.
            parameters[14].Value = entity.IsTrash;
            parameters[15].Value = entity.IsComplete;
            
            // ADO.NET treats a parameter whose Value is null as not supplied, and the command then
            // fails. Replacing null with DBNull.Value stores SQL NULL in that column instead.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // This overload passes no transaction to SqlHelper. To make the insert part of a
            // larger unit of work, use the TransactionManager overload, which hands SqlHelper
            // p_trans.Trans.
            try
            {
                myResult = SqlHelper.ExecuteNonQuery(mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                // Any exception, whether from the server or from SqlHelper, is replaced by a
                // DALException whose message joins the original message and the full SQL text.
                // Only that text is carried over, not the original exception object, so callers
                // cannot inspect the underlying error type.
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;

        }


        /// <summary>
        /// 添加Shop_RefundBillInfo
        /// </summary>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
         public int Insert(List<RefundBill> entityList)
        {
            // Counts entities whose insert completed without throwing, one per loop pass. An empty
            // list returns 0 without touching the database. A null list throws from the foreach,
            // which is outside any try block, so that exception is not wrapped.
            int myResult = 0;
            foreach (RefundBill entity in entityList)
            {
                // The SQL text and the parameter array are rebuilt for every entity. This is
                // needed because a SqlParameter can belong to only one command's parameter
                // collection at a time.
                StringBuilder mySql = new StringBuilder();
                mySql.Append("insert into shop_refundBill(");
                mySql.Append("refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete");
                mySql.Append(")");
                mySql.Append(" values (");
                mySql.Append("@refundBillID,@orderID,@refunder,@refunderAccount,@currencyID,@refundSum,@paymentType,@refundType,@refundBank,@deductIntegral,@refundDate,@bookDate,@remark,@handler,@isTrash,@isComplete)");

                SqlParameter[] parameters ={
									  new SqlParameter("@refundBillID", SqlDbType.VarChar),
									  new SqlParameter("@orderID", SqlDbType.VarChar),
									  new SqlParameter("@refunder", SqlDbType.NVarChar),
									  new SqlParameter("@refunderAccount", SqlDbType.VarChar),
									  new SqlParameter("@currencyID", SqlDbType.VarChar),
									  new SqlParameter("@refundSum", SqlDbType.Money),
									  new SqlParameter("@paymentType", SqlDbType.VarChar),
									  new SqlParameter("@refundType", SqlDbType.VarChar),
									  new SqlParameter("@refundBank", SqlDbType.VarChar),
									  new SqlParameter("@deductIntegral", SqlDbType.Int),
									  new SqlParameter("@refundDate", SqlDbType.DateTime),
									  new SqlParameter("@bookDate", SqlDbType.DateTime),
									  new SqlParameter("@remark", SqlDbType.NText),
									  new SqlParameter("@handler", SqlDbType.VarChar),
									  new SqlParameter("@isTrash", SqlDbType.Bit),
									  new SqlParameter("@isComplete", SqlDbType.Bit)};
                parameters[0].Value = entity.RefundBillID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.Refunder;
                parameters[3].Value = entity.RefunderAccount;
                parameters[4].Value = entity.CurrencyID;
                parameters[5].Value = entity.RefundSum;
                parameters[6].Value = entity.PaymentType;
                parameters[7].Value = entity.RefundType;
                parameters[8].Value = entity.RefundBank;
                parameters[9].Value = entity.DeductIntegral;
                parameters[10].Value = entity.RefundDate;
                parameters[11].Value = entity.BookDate;
                parameters[12].Value = entity.Remark;
                parameters[13].Value = entity.Handler;
                parameters[14].Value = entity.IsTrash;
                parameters[15].Value = entity.IsComplete;
                
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The value SqlHelper returns is discarded, and myResult grows by one for each
                    // statement that did not throw. With three entities the method returns 3,
                    // whatever the server reports for each statement.
                    SqlHelper.ExecuteNonQuery(mySql.ToString(), parameters);
                    myResult++;

                }
                catch (Exception e)
                {
                    // The first failure ends the loop. Entities before it were already sent as
                    // separate statements with no transaction from this method, so nothing here
                    // undoes them, and entities after it are never attempted.
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                    throw new DALException(errMsg);
                }
            }
            return myResult;
        }

        /// <summary>
        /// 添加Shop_RefundBillInfo
        /// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Insert(TransactionManager p_trans,RefundBill entity)
        {
            // Uses the same statement and parameter layout as Insert(RefundBill); the only
            // difference is that the command runs on p_trans.Trans.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("insert into shop_refundBill(");
            mySql.Append("refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete");
            mySql.Append(")");
            mySql.Append(" values (");
            mySql.Append("@refundBillID,@orderID,@refunder,@refunderAccount,@currencyID,@refundSum,@paymentType,@refundType,@refundBank,@deductIntegral,@refundDate,@bookDate,@remark,@handler,@isTrash,@isComplete)");

            SqlParameter[] parameters ={
									  new SqlParameter("@refundBillID", SqlDbType.VarChar),
									  new SqlParameter("@orderID", SqlDbType.VarChar),
									  new SqlParameter("@refunder", SqlDbType.NVarChar),
									  new SqlParameter("@refunderAccount", SqlDbType.VarChar),
									  new SqlParameter("@currencyID", SqlDbType.VarChar),
									  new SqlParameter("@refundSum", SqlDbType.Money),
									  new SqlParameter("@paymentType", SqlDbType.VarChar),
									  new SqlParameter("@refundType", SqlDbType.VarChar),
									  new SqlParameter("@refundBank", SqlDbType.VarChar),
									  new SqlParameter("@deductIntegral", SqlDbType.Int),
									  new SqlParameter("@refundDate", SqlDbType.DateTime),
									  new SqlParameter("@bookDate", SqlDbType.DateTime),
									  new SqlParameter("@remark", SqlDbType.NText),
									  new SqlParameter("@handler", SqlDbType.VarChar),
									  new SqlParameter("@isTrash", SqlDbType.Bit),
									  new SqlParameter("@isComplete", SqlDbType.Bit)};
            parameters[0].Value = entity.RefundBillID;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.Refunder;
            parameters[3].Value = entity.RefunderAccount;
            parameters[4].Value = entity.CurrencyID;
            parameters[5].Value = entity.RefundSum;
            parameters[6].Value = entity.PaymentType;
            parameters[7].Value = entity.RefundType;
            parameters[8].Value = entity.RefundBank;
            parameters[9].Value = entity.DeductIntegral;
            parameters[10].Value = entity.RefundDate;
            parameters[11].Value = entity.BookDate;
            parameters[12].Value = entity.Remark;
            parameters[13].Value = entity.Handler;
            parameters[14].Value = entity.IsTrash;
            parameters[15].Value = entity.IsComplete;
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // The command joins the caller's transaction, so the new row is kept or discarded
                // together with the caller's commit or rollback through p_trans. p_trans.Trans is
                // read inside the try, so a null p_trans also comes back as a DALException.
                myResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }

        /// <summary>
	 	/// 添加Shop_RefundBillInfo
	 	/// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Insert(TransactionManager p_trans, List<RefundBill> entityList)
        {
            // Every entity is inserted on the same p_trans.Trans. If a later insert throws, the
            // earlier ones remain pending in that transaction, and the caller's rollback or commit
            // decides whether they persist.
            int myResult = 0;
            foreach (RefundBill  entity in entityList)
            {
                StringBuilder mySql = new StringBuilder();
                mySql.Append("insert into shop_refundBill(");
                mySql.Append("refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete");
                mySql.Append(")");
                mySql.Append(" values (");
                mySql.Append("@refundBillID,@orderID,@refunder,@refunderAccount,@currencyID,@refundSum,@paymentType,@refundType,@refundBank,@deductIntegral,@refundDate,@bookDate,@remark,@handler,@isTrash,@isComplete)");

                SqlParameter[] parameters ={
									  new SqlParameter("@refundBillID", SqlDbType.VarChar),
									  new SqlParameter("@orderID", SqlDbType.VarChar),
									  new SqlParameter("@refunder", SqlDbType.NVarChar),
									  new SqlParameter("@refunderAccount", SqlDbType.VarChar),
									  new SqlParameter("@currencyID", SqlDbType.VarChar),
									  new SqlParameter("@refundSum", SqlDbType.Money),
									  new SqlParameter("@paymentType", SqlDbType.VarChar),
									  new SqlParameter("@refundType", SqlDbType.VarChar),
									  new SqlParameter("@refundBank", SqlDbType.VarChar),
									  new SqlParameter("@deductIntegral", SqlDbType.Int),
									  new SqlParameter("@refundDate", SqlDbType.DateTime),
									  new SqlParameter("@bookDate", SqlDbType.DateTime),
									  new SqlParameter("@remark", SqlDbType.NText),
									  new SqlParameter("@handler", SqlDbType.VarChar),
									  new SqlParameter("@isTrash", SqlDbType.Bit),
									  new SqlParameter("@isComplete", SqlDbType.Bit)};
                parameters[0].Value = entity.RefundBillID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.Refunder;
                parameters[3].Value = entity.RefunderAccount;
                parameters[4].Value = entity.CurrencyID;
                parameters[5].Value = entity.RefundSum;
                parameters[6].Value = entity.PaymentType;
                parameters[7].Value = entity.RefundType;
                parameters[8].Value = entity.RefundBank;
                parameters[9].Value = entity.DeductIntegral;
                parameters[10].Value = entity.RefundDate;
                parameters[11].Value = entity.BookDate;
                parameters[12].Value = entity.Remark;
                parameters[13].Value = entity.Handler;
                parameters[14].Value = entity.IsTrash;
                parameters[15].Value = entity.IsComplete;
                
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // As in the list insert without a transaction, the count is one per statement
                    // that did not throw, not a count reported by the server.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);
                    myResult++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                    // This method does not roll back p_trans after a failure; that is left to
                    // whoever owns the TransactionManager.
                    throw new DALException(errMsg);
                }
            }
            return myResult;
        }

		#endregion

        #region Update
        /// <summary>
        /// 更新Shop_RefundBillInfo
        /// </summary>        
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Update(RefundBill entity)
        {
            // Holds the value SqlHelper.ExecuteNonQuery returns for the single key-filtered
            // update.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            // Every non-key column is overwritten from the entity, so a partly filled RefundBill
            // writes NULL or the property's default value into the columns it left unset. Load the
            // row with Find first when only some fields should change.
            mySql.Append("update  shop_refundBill set ");
            mySql.Append("orderID=@orderID,");
            mySql.Append("refunder=@refunder,");
            mySql.Append("refunderAccount=@refunderAccount,");
            mySql.Append("currencyID=@currencyID,");
            mySql.Append("refundSum=@refundSum,");
            mySql.Append("paymentType=@paymentType,");
            mySql.Append("refundType=@refundType,");
            mySql.Append("refundBank=@refundBank,");
            mySql.Append("deductIntegral=@deductIntegral,");
            mySql.Append("refundDate=@refundDate,");
            mySql.Append("bookDate=@bookDate,");
            mySql.Append("remark=@remark,");
            mySql.Append("handler=@handler,");
            mySql.Append("isTrash=@isTrash,");
            mySql.Append("isComplete=@isComplete");
            // refundBillID only selects the row and is not in the SET list, so Update cannot
            // change a key. A key that matches no row updates nothing and does not raise a SQL
            // error.
            mySql.Append(" where refundBillID=@refundBillID ");

            // Same sixteen parameters in the same order as Insert; index 0 now feeds the WHERE
            // clause instead of a column value.
            SqlParameter[] parameters ={
									  new SqlParameter("@refundBillID", SqlDbType.VarChar),
									  new SqlParameter("@orderID", SqlDbType.VarChar),
									  new SqlParameter("@refunder", SqlDbType.NVarChar),
									  new SqlParameter("@refunderAccount", SqlDbType.VarChar),
									  new SqlParameter("@currencyID", SqlDbType.VarChar),
									  new SqlParameter("@refundSum", SqlDbType.Money),
									  new SqlParameter("@paymentType", SqlDbType.VarChar),
									  new SqlParameter("@refundType", SqlDbType.VarChar),
									  new SqlParameter("@refundBank", SqlDbType.VarChar),
									  new SqlParameter("@deductIntegral", SqlDbType.Int),
									  new SqlParameter("@refundDate", SqlDbType.DateTime),
									  new SqlParameter("@bookDate", SqlDbType.DateTime),
									  new SqlParameter("@remark", SqlDbType.NText),
									  new SqlParameter("@handler", SqlDbType.VarChar),
									  new SqlParameter("@isTrash", SqlDbType.Bit),
									  new SqlParameter("@isComplete", SqlDbType.Bit)};
            parameters[0].Value = entity.RefundBillID;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.Refunder;
            parameters[3].Value = entity.RefunderAccount;
            parameters[4].Value = entity.CurrencyID;
            parameters[5].Value = entity.RefundSum;
            parameters[6].Value = entity.PaymentType;
            parameters[7].Value = entity.RefundType;
            parameters[8].Value = entity.RefundBank;
            parameters[9].Value = entity.DeductIntegral;
            parameters[10].Value = entity.RefundDate;
            parameters[11].Value = entity.BookDate;
            parameters[12].Value = entity.Remark;
            parameters[13].Value = entity.Handler;
            parameters[14].Value = entity.IsTrash;
            parameters[15].Value = entity.IsComplete;
            
            // This is the same null-to-DBNull step as in Insert. Without it, a null Remark or
            // Handler would make the command fail rather than store NULL.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                myResult = SqlHelper.ExecuteNonQuery(mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }

        /// <summary>
        /// 更新Shop_RefundBillInfo
        /// </summary>        
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Update(List<RefundBill> entityList)
        {
            // Returns the number of entities processed, one per statement that did not throw. For
            // example, updating three entities where one key exists nowhere still returns 3.
            int myResult = 0;
            foreach (RefundBill entity in entityList)
            {
                StringBuilder mySql = new StringBuilder();
                mySql.Append("update  shop_refundBill set ");
                mySql.Append("orderID=@orderID,");
                mySql.Append("refunder=@refunder,");
                mySql.Append("refunderAccount=@refunderAccount,");
                mySql.Append("currencyID=@currencyID,");
                mySql.Append("refundSum=@refundSum,");
                mySql.Append("paymentType=@paymentType,");
                mySql.Append("refundType=@refundType,");
                mySql.Append("refundBank=@refundBank,");
                mySql.Append("deductIntegral=@deductIntegral,");
                mySql.Append("refundDate=@refundDate,");
                mySql.Append("bookDate=@bookDate,");
                mySql.Append("remark=@remark,");
                mySql.Append("handler=@handler,");
                mySql.Append("isTrash=@isTrash,");
                mySql.Append("isComplete=@isComplete");
                mySql.Append(" where refundBillID=@refundBillID ");

                SqlParameter[] parameters ={
									  new SqlParameter("@refundBillID", SqlDbType.VarChar),
									  new SqlParameter("@orderID", SqlDbType.VarChar),
									  new SqlParameter("@refunder", SqlDbType.NVarChar),
									  new SqlParameter("@refunderAccount", SqlDbType.VarChar),
									  new SqlParameter("@currencyID", SqlDbType.VarChar),
									  new SqlParameter("@refundSum", SqlDbType.Money),
									  new SqlParameter("@paymentType", SqlDbType.VarChar),
									  new SqlParameter("@refundType", SqlDbType.VarChar),
									  new SqlParameter("@refundBank", SqlDbType.VarChar),
									  new SqlParameter("@deductIntegral", SqlDbType.Int),
									  new SqlParameter("@refundDate", SqlDbType.DateTime),
									  new SqlParameter("@bookDate", SqlDbType.DateTime),
									  new SqlParameter("@remark", SqlDbType.NText),
									  new SqlParameter("@handler", SqlDbType.VarChar),
									  new SqlParameter("@isTrash", SqlDbType.Bit),
									  new SqlParameter("@isComplete", SqlDbType.Bit)};
                parameters[0].Value = entity.RefundBillID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.Refunder;
                parameters[3].Value = entity.RefunderAccount;
                parameters[4].Value = entity.CurrencyID;
                parameters[5].Value = entity.RefundSum;
                parameters[6].Value = entity.PaymentType;
                parameters[7].Value = entity.RefundType;
                parameters[8].Value = entity.RefundBank;
                parameters[9].Value = entity.DeductIntegral;
                parameters[10].Value = entity.RefundDate;
                parameters[11].Value = entity.BookDate;
                parameters[12].Value = entity.Remark;
                parameters[13].Value = entity.Handler;
                parameters[14].Value = entity.IsTrash;
                parameters[15].Value = entity.IsComplete;
                
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Each update is sent as a separate statement with no transaction from this
                    // method, so a failure partway through leaves the earlier updates applied.
                    SqlHelper.ExecuteNonQuery(mySql.ToString(), parameters);
                    myResult++;

                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                    throw new DALException(errMsg);
                }
            }
            return myResult;
        }

        /// <summary>
        /// 更新Shop_RefundBillInfo
        /// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Update(TransactionManager p_trans,RefundBill entity)
        {
            // Same update as Update(RefundBill), but run on p_trans.Trans so it commits or rolls
            // back together with the caller's other work.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("update  shop_refundBill set ");
            mySql.Append("orderID=@orderID,");
            mySql.Append("refunder=@refunder,");
            mySql.Append("refunderAccount=@refunderAccount,");
            mySql.Append("currencyID=@currencyID,");
            mySql.Append("refundSum=@refundSum,");
            mySql.Append("paymentType=@paymentType,");
            mySql.Append("refundType=@refundType,");
            mySql.Append("refundBank=@refundBank,");
            mySql.Append("deductIntegral=@deductIntegral,");
            mySql.Append("refundDate=@refundDate,");
            mySql.Append("bookDate=@bookDate,");
            mySql.Append("remark=@remark,");
            mySql.Append("handler=@handler,");
            mySql.Append("isTrash=@isTrash,");
            mySql.Append("isComplete=@isComplete");
            mySql.Append(" where refundBillID=@refundBillID ");

            SqlParameter[] parameters ={
									  new SqlParameter("@refundBillID", SqlDbType.VarChar),
									  new SqlParameter("@orderID", SqlDbType.VarChar),
									  new SqlParameter("@refunder", SqlDbType.NVarChar),
									  new SqlParameter("@refunderAccount", SqlDbType.VarChar),
									  new SqlParameter("@currencyID", SqlDbType.VarChar),
									  new SqlParameter("@refundSum", SqlDbType.Money),
									  new SqlParameter("@paymentType", SqlDbType.VarChar),
									  new SqlParameter("@refundType", SqlDbType.VarChar),
									  new SqlParameter("@refundBank", SqlDbType.VarChar),
									  new SqlParameter("@deductIntegral", SqlDbType.Int),
									  new SqlParameter("@refundDate", SqlDbType.DateTime),
									  new SqlParameter("@bookDate", SqlDbType.DateTime),
									  new SqlParameter("@remark", SqlDbType.NText),
									  new SqlParameter("@handler", SqlDbType.VarChar),
									  new SqlParameter("@isTrash", SqlDbType.Bit),
									  new SqlParameter("@isComplete", SqlDbType.Bit)};
            parameters[0].Value = entity.RefundBillID;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.Refunder;
            parameters[3].Value = entity.RefunderAccount;
            parameters[4].Value = entity.CurrencyID;
            parameters[5].Value = entity.RefundSum;
            parameters[6].Value = entity.PaymentType;
            parameters[7].Value = entity.RefundType;
            parameters[8].Value = entity.RefundBank;
            parameters[9].Value = entity.DeductIntegral;
            parameters[10].Value = entity.RefundDate;
            parameters[11].Value = entity.BookDate;
            parameters[12].Value = entity.Remark;
            parameters[13].Value = entity.Handler;
            parameters[14].Value = entity.IsTrash;
            parameters[15].Value = entity.IsComplete;
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // p_trans.Trans is read inside the try, so a null p_trans comes back as a
                // DALException rather than as a bare NullReferenceException.
                myResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }

        /// <summary>
	 	/// 更新Shop_RefundBillInfo
	 	/// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Update(TransactionManager p_trans, List<RefundBill> entityList)
        {
            // All updates share p_trans.Trans. The count is one per statement that completed;
            // after a throw, the caller decides through p_trans whether the earlier updates are
            // kept.
            int myResult = 0;
            foreach (RefundBill entity in entityList)
            {
                StringBuilder mySql = new StringBuilder();
                mySql.Append("update  shop_refundBill set ");
                mySql.Append("orderID=@orderID,");
                mySql.Append("refunder=@refunder,");
                mySql.Append("refunderAccount=@refunderAccount,");
                mySql.Append("currencyID=@currencyID,");
                mySql.Append("refundSum=@refundSum,");
                mySql.Append("paymentType=@paymentType,");
                mySql.Append("refundType=@refundType,");
                mySql.Append("refundBank=@refundBank,");
                mySql.Append("deductIntegral=@deductIntegral,");
                mySql.Append("refundDate=@refundDate,");
                mySql.Append("bookDate=@bookDate,");
                mySql.Append("remark=@remark,");
                mySql.Append("handler=@handler,");
                mySql.Append("isTrash=@isTrash,");
                mySql.Append("isComplete=@isComplete");
                mySql.Append(" where refundBillID=@refundBillID ");

                SqlParameter[] parameters ={
									  new SqlParameter("@refundBillID", SqlDbType.VarChar),
									  new SqlParameter("@orderID", SqlDbType.VarChar),
									  new SqlParameter("@refunder", SqlDbType.NVarChar),
									  new SqlParameter("@refunderAccount", SqlDbType.VarChar),
									  new SqlParameter("@currencyID", SqlDbType.VarChar),
									  new SqlParameter("@refundSum", SqlDbType.Money),
									  new SqlParameter("@paymentType", SqlDbType.VarChar),
									  new SqlParameter("@refundType", SqlDbType.VarChar),
									  new SqlParameter("@refundBank", SqlDbType.VarChar),
									  new SqlParameter("@deductIntegral", SqlDbType.Int),
									  new SqlParameter("@refundDate", SqlDbType.DateTime),
									  new SqlParameter("@bookDate", SqlDbType.DateTime),
									  new SqlParameter("@remark", SqlDbType.NText),
									  new SqlParameter("@handler", SqlDbType.VarChar),
									  new SqlParameter("@isTrash", SqlDbType.Bit),
									  new SqlParameter("@isComplete", SqlDbType.Bit)};
                parameters[0].Value = entity.RefundBillID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.Refunder;
                parameters[3].Value = entity.RefunderAccount;
                parameters[4].Value = entity.CurrencyID;
                parameters[5].Value = entity.RefundSum;
                parameters[6].Value = entity.PaymentType;
                parameters[7].Value = entity.RefundType;
                parameters[8].Value = entity.RefundBank;
                parameters[9].Value = entity.DeductIntegral;
                parameters[10].Value = entity.RefundDate;
                parameters[11].Value = entity.BookDate;
                parameters[12].Value = entity.Remark;
                parameters[13].Value = entity.Handler;
                parameters[14].Value = entity.IsTrash;
                parameters[15].Value = entity.IsComplete;
                
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);
                    myResult++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                    throw new DALException(errMsg);
                }
            }
            return myResult;
        }

        #endregion

        #region Delete

        /// <summary>
        /// 删除Shop_RefundBillInfo
        /// </summary>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Delete(RefundBill entity)
        {
            // Only the entity's RefundBillID is used; the other properties of the object are
            // ignored.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete  shop_refundBill ");
            mySql.Append(" where refundBillID= @refundBillID ");

            // This constructor infers the SQL type from the value, unlike the typed parameters in
            // Insert and Update. A null RefundBillID becomes DBNull below, and under SQL Server's
            // default ANSI_NULLS setting refundBillID = NULL matches no row, so nothing is
            // deleted.
            SqlParameter[] parameters ={
									   new SqlParameter("@refundBillID", entity.RefundBillID)};
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // The result is what SqlHelper.ExecuteNonQuery returns for the key-filtered
                // delete. Deleting a key that no longer exists does not raise a SQL error.
                myResult = SqlHelper.ExecuteNonQuery(mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }



        /// <summary>
        /// 删除Shop_RefundBillInfo
        /// </summary>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Delete(string p_strKey)
        {
            // Same delete as Delete(RefundBill), but the key is passed directly, for callers that
            // have no loaded entity.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete  shop_refundBill ");
            mySql.Append(" where refundBillID= @refundBillID ");

            SqlParameter[] parameters ={
									   new SqlParameter("@refundBillID", p_strKey)};
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                myResult = SqlHelper.ExecuteNonQuery(mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }



        /// <summary>
        /// 删除Shop_RefundBillInfo
        /// </summary>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is appended unchanged after " where ", so it must be a complete SQL
            // condition, and every @name in it must appear in parameters. An empty or null
            // p_strWhere leaves the statement ending in " where ", which the server rejects, so
            // this overload cannot empty the table; Clear does that.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete  shop_refundBill ");
            mySql.Append(" where " + p_strWhere);
            
            // parameters may be null when the condition needs no values. The loop is then skipped
            // and the null array is passed to SqlHelper as it is.
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                myResult = SqlHelper.ExecuteNonQuery(mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }


        /// <summary>
        /// 删除Shop_RefundBillInfo
        /// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Delete(TransactionManager p_trans,RefundBill entity)
        {
            // Key-based delete on p_trans.Trans; if the caller rolls back p_trans, the row is
            // restored.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete  shop_refundBill ");
            mySql.Append(" where refundBillID= @refundBillID ");

            SqlParameter[] parameters ={
									   new SqlParameter("@refundBillID", entity.RefundBillID)};
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                myResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }


        /// <summary>
        /// 删除Shop_RefundBillInfo
        /// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Same as Delete(string), but run on p_trans.Trans so the delete is part of the
            // caller's transaction.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete  shop_refundBill ");
            mySql.Append(" where refundBillID= @refundBillID ");

            SqlParameter[] parameters ={
									   new SqlParameter("@refundBillID", p_strKey)};
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                myResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }


        /// <summary>
        /// 删除Shop_RefundBillInfo
        /// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Condition-based delete inside p_trans. The same rules for p_strWhere and parameters
            // apply as in the overload without a transaction.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete  shop_refundBill ");
            mySql.Append(" where " + p_strWhere);
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                myResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }


        /// <summary>
	 	/// 删除List<RefundBill>
	 	/// </summary>
	 	/// <param name="List<RefundBill> entityList</param>
        public int Delete(List<RefundBill> entityList)
        {
            // Deletes by each entity's RefundBillID, one statement per entity. The result counts
            // statements that completed, so an entity whose row was already gone still counts: for
            // a list of four where one was already deleted, the result is 4.
            int myResult = 0;
            foreach (RefundBill entity in entityList)
            {
                StringBuilder mySql = new StringBuilder();
                mySql.Append("delete  shop_refundBill ");
                mySql.Append(" where refundBillID= @refundBillID ");

                SqlParameter[] parameters ={
									       new SqlParameter("@refundBillID", entity.RefundBillID)};
               
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // No transaction is used here, so a failure on the third entity leaves the
                    // first two rows deleted.
                    SqlHelper.ExecuteNonQuery(mySql.ToString(), parameters);
                    myResult++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                    throw new DALException(errMsg);
                }
            }
            return myResult;
        }

        /// <summary>
	 	/// 删除List<RefundBill>
	 	/// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="List<RefundBill> entityList</param>
        public int Delete(TransactionManager p_trans, List<RefundBill> entityList)
        {
            // Same per-entity delete on the shared p_trans.Trans, so the caller can roll back the
            // whole batch if any step throws.
            int myResult = 0;
            foreach (RefundBill entity in entityList)
            {
                StringBuilder mySql = new StringBuilder();
                mySql.Append("delete  shop_refundBill ");
                mySql.Append(" where refundBillID= @refundBillID ");

                SqlParameter[] parameters ={
									       new SqlParameter("@refundBillID", entity.RefundBillID)};
                
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);
                    myResult++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                    throw new DALException(errMsg);
                }
            }
            return myResult;
        }



        /// <summary>
        /// 清空表Shop_RefundBill
        /// </summary>
        public int Clear()
        {
            // The statement has no WHERE clause, so it removes every row of shop_refundBill. SQL
            // Server's DELETE accepts the table name without FROM.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete ");
            mySql.Append("shop_refundBill ");

            try
            {
                // The statement needs no parameters, so null is passed. The result is SqlHelper's
                // return value for the unfiltered delete.
                myResult = SqlHelper.ExecuteNonQuery(mySql.ToString(), null);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }



        /// <summary>
        /// 清空表Shop_RefundBill
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Removes every row inside p_trans; if the caller rolls back, all the rows are
            // restored.
            int myResult = 0;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete ");
            mySql.Append("shop_refundBill ");

            try
            {
                myResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, mySql.ToString(), null);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            return myResult;
        }

        #endregion

       #region Find
        /// <summary>
        /// 根据SqlDataReader填充Model
        /// </summary>
        /// <param name="Model.Shop_RefundBillInfo">Model.Shop_RefundBillInfo</param>
        /// <param name="reader">System.Data.SqlClient.SqlDataReader</param>
        public void FillEntity(RefundBill  entity, SqlDataReader  rd)
        {
            // Advances the reader once and does not check whether a row was there, so it must only
            // be called on a reader known to have a row, as Find does after HasRows. If the query
            // matched several rows, only the first is copied and the rest are left unread.
            rd.Read();
			// Columns are read by position, so every SELECT list in Find must keep this order,
			// from 0 for refundBillID to 15 for isComplete. String values are trimmed of leading
			// and trailing whitespace, which also strips any padding stored in the column.
			entity.RefundBillID=(rd[0]==DBNull.Value)?"":rd.GetString(0).Trim();
			entity.OrderID=(rd[1]==DBNull.Value)?"":rd.GetString(1).Trim();
			entity.Refunder=(rd[2]==DBNull.Value)?"":rd.GetString(2).Trim();
			entity.RefunderAccount=(rd[3]==DBNull.Value)?"":rd.GetString(3).Trim();
			entity.CurrencyID=(rd[4]==DBNull.Value)?"":rd.GetString(4).Trim();
			// NULL Money and Int columns become 0, so after loading, a stored NULL and a stored
			// zero look the same.
			entity.RefundSum=(rd[5]==DBNull.Value)?0:rd.GetDecimal(5);
			entity.PaymentType=(rd[6]==DBNull.Value)?"":rd.GetString(6).Trim();
			entity.RefundType=(rd[7]==DBNull.Value)?"":rd.GetString(7).Trim();
			entity.RefundBank=(rd[8]==DBNull.Value)?"":rd.GetString(8).Trim();
			entity.DeductIntegral=(rd[9]==DBNull.Value)?0:rd.GetInt32(9);
			// NULL dates are replaced with 1901-01-01. Code that needs to know whether a date was
			// ever set must compare against that value, and saving the entity writes that date
			// back instead of NULL.
			entity.RefundDate=(rd[10]==DBNull.Value)?Convert.ToDateTime("1901-01-01"):rd.GetDateTime(10);
			entity.BookDate=(rd[11]==DBNull.Value)?Convert.ToDateTime("1901-01-01"):rd.GetDateTime(11);
			entity.Remark=(rd[12]==DBNull.Value)?"":rd.GetString(12).Trim();
			entity.Handler=(rd[13]==DBNull.Value)?"":rd.GetString(13).Trim();
			// The short-circuit && calls GetBoolean only when the column is not NULL; a NULL reads
			// as false.
			entity.IsTrash=(rd[14]!=DBNull.Value)&&rd.GetBoolean(14);
			entity.IsComplete=(rd[15]!=DBNull.Value)&&rd.GetBoolean(15);
		}

        /// <summary>
        /// 根据SqlDataReader填充Model
        /// </summary>
        /// <param name="Model.Shop_RefundBillInfo">Model.Shop_RefundBillInfo</param>
        /// <param name="reader">System.Data.SqlClient.SqlDataReader</param>
        public void FillEntity(List<RefundBill> entityList, SqlDataReader rd)
        {
            // Reads every remaining row and appends one new RefundBill per row to entityList.
            // Items already in the list are kept, so reusing a list across calls accumulates
            // results. An empty reader leaves the list unchanged.
            while (rd.Read())
            {
                // A new object is needed for each row because the list holds references; reusing
                // one object would make every element show the last row.
                RefundBill entity = new RefundBill();
                
			    // Same positional mapping and NULL defaults as the single-entity FillEntity; any
			    // change to one must be repeated in the other.
			    entity.RefundBillID=(rd[0]==DBNull.Value)?"":rd.GetString(0).Trim();
			    entity.OrderID=(rd[1]==DBNull.Value)?"":rd.GetString(1).Trim();
			    entity.Refunder=(rd[2]==DBNull.Value)?"":rd.GetString(2).Trim();
			    entity.RefunderAccount=(rd[3]==DBNull.Value)?"":rd.GetString(3).Trim();
			    entity.CurrencyID=(rd[4]==DBNull.Value)?"":rd.GetString(4).Trim();
			    entity.RefundSum=(rd[5]==DBNull.Value)?0:rd.GetDecimal(5);
			    entity.PaymentType=(rd[6]==DBNull.Value)?"":rd.GetString(6).Trim();
			    entity.RefundType=(rd[7]==DBNull.Value)?"":rd.GetString(7).Trim();
			    entity.RefundBank=(rd[8]==DBNull.Value)?"":rd.GetString(8).Trim();
			    entity.DeductIntegral=(rd[9]==DBNull.Value)?0:rd.GetInt32(9);
			    entity.RefundDate=(rd[10]==DBNull.Value)?Convert.ToDateTime("1901-01-01"):rd.GetDateTime(10);
			    entity.BookDate=(rd[11]==DBNull.Value)?Convert.ToDateTime("1901-01-01"):rd.GetDateTime(11);
			    entity.Remark=(rd[12]==DBNull.Value)?"":rd.GetString(12).Trim();
			    entity.Handler=(rd[13]==DBNull.Value)?"":rd.GetString(13).Trim();
			    entity.IsTrash=(rd[14]!=DBNull.Value)&&rd.GetBoolean(14);
			    entity.IsComplete=(rd[15]!=DBNull.Value)&&rd.GetBoolean(15);
				entityList.Add(entity);
                
			}
		}
		
		 /// <summary>
        /// 根据条件查找返回Shop_RefundBillInfo
        /// Model.Shop_RefundBillInfo
        /// </summary>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public void Find(RefundBill entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // rd starts as null so the finally block can tell whether a reader was ever opened.
            SqlDataReader rd = null;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete");
	 		mySql.Append(" from shop_refundBill");
            // Only an empty string skips the WHERE clause; a null p_strWhere still appends " where
            // " and produces invalid SQL, so pass "" when no filter is wanted. With no filter
            // every row is selected, and FillEntity copies whichever row the server returns first.
            if (p_strWhere != "")
            {
                mySql.Append(" where " + p_strWhere);
            }
            // Null parameter values become DBNull.Value. A condition such as col = @p with DBNull
            // matches no row, so filtering on NULL needs IS NULL written into p_strWhere.
            if (parameters != null)
            {
	 	        foreach (SqlParameter parameter in parameters)
	 	        { 
	 		       if (parameter.Value == null)
	 		       {
	 			      parameter.Value = DBNull.Value;
	 		       }
	 	        }
            }

            try
            {
                // The reader returned here is closed in the finally block on every path, including
                // when FillEntity throws because a column's type does not match the Get call used
                // for it.
                rd = SqlHelper.ExecuteReader(mySql.ToString(), parameters);

                // When nothing matches, FillEntity is skipped and the caller's object keeps
                // whatever values it already had. The caller has to detect a miss by other means,
                // for example with IsExist.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // FillEntity writes into the caller's object in place. Because the method
                    // returns void, that is the only way the result reaches the caller.
                    FillEntity(entity, rd);
                }

            }
            catch (Exception e)
            {
                entity = null;
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            finally
            {
                if (rd != null)
                {
                    // Closing the reader here runs on success, on a miss and after a failure
                    // alike, so no reader is left open when the method returns.
                    rd.Close();
                }
            }
        }
		
		 /// <summary>
        /// 根据条件查找返回List<RefundBill>
        /// Model.Shop_RefundBillInfo
        /// </summary>
	 	/// <param name="RefundBillInfo>List<RefundBill></param>
        public void Find(List<RefundBill> entityList, string p_strWhere, string  p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the caller's list instead of returning a new one; matching rows are appended
            // to whatever entityList already holds.
            SqlDataReader rd = null;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete");
	 		mySql.Append(" from shop_refundBill");
            if (p_strWhere != "")
            {
                mySql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is appended unchanged after " order by ", for example "refundDate
            // desc". As with p_strWhere, only "" omits the clause, so pass "" rather than null.
            if (p_strOrderBy != "")
            {
                mySql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
	 	        foreach (SqlParameter parameter in parameters)
	 	        { 
	 		       if (parameter.Value == null)
	 		       {
	 			      parameter.Value = DBNull.Value;
	 		       }
	 	        }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(mySql.ToString(), parameters);

                // With no rows, the caller's list is left as it was, neither emptied nor replaced.
                // An empty list after the call therefore means no match only if the list was empty
                // before.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Each row becomes a new RefundBill appended to the caller's list, using the
                    // same column mapping as the single-entity read.
                    FillEntity(entityList, rd);
                }

            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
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
        /// 根据条件查找返回Shop_RefundBillInfo
        /// Model.Shop_RefundBillInfo
        /// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>Shop_RefundBillInfo</param>
        public void Find(TransactionManager p_trans, RefundBill entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same lookup as Find(RefundBill, ...), but the reader runs on p_trans.Trans, so it
            // also sees rows the transaction has written but not yet committed.
            SqlDataReader rd = null;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete");
	 		mySql.Append(" from shop_refundBill");
            if (p_strWhere != "")
            {
                mySql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
	 	        foreach (SqlParameter parameter in parameters)
	 	        { 
	 		       if (parameter.Value == null)
	 		       {
	 			      parameter.Value = DBNull.Value;
	 		       }
	 	        }
            }

            try
            {
                // The reader uses the transaction's connection and is closed in the finally block
                // before the method returns. This matters because a SqlConnection can carry only
                // one open reader at a time unless Multiple Active Result Sets is enabled.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }

            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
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
        /// 根据条件查找返回List<RefundBill>
        /// Model.Shop_RefundBillInfo
        /// </summary>
        /// <param name="p_trans">事务</param>
	 	/// <param name="RefundBillInfo>List<RefundBill></param>
        public void Find(TransactionManager p_trans, List<RefundBill> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends matching rows to entityList while reading inside p_trans, so uncommitted
            // changes from the same transaction are included.
            SqlDataReader rd = null;
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete");
	 		mySql.Append(" from shop_refundBill");
            if (p_strWhere != "")
            {
                mySql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                mySql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
	 	        foreach (SqlParameter parameter in parameters)
	 	        { 
	 		       if (parameter.Value == null)
	 		       {
	 			      parameter.Value = DBNull.Value;
	 		       }
	 	        }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, mySql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + mySql.ToString();
                throw new DALException(errMsg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        #endregion

        #region GetDataTable
        /// <summary>
	 	/// 获取数据集
 	    /// 返回结果DataTable 
	 	/// <param name="p_dt">数据集</param>
	 	/// <param name="strwhere">查询条件</param>
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string  p_strOrderBy, params SqlParameter[] parameters)
        {
			// Unlike Find, this method treats both null and "" as no condition and no ordering. It
			// also applies none of the NULL substitutions that FillEntity makes; the rows reach
			// p_dt as SqlHelper produces them.
			string strSql=string.Empty;
            strSql = "select refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete from shop_refundBill";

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
	 	        foreach (SqlParameter parameter in parameters)
	 	        { 
	 		       if (parameter.Value == null)
	 		       {
	 			      parameter.Value = DBNull.Value;
	 		       }
	 	        }
	 	    }

            try
            {
                // The caller's p_dt receives the result, so its columns follow the SELECT list
                // above, in that order.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }
        }
		
		/// <summary>
	 	/// 获取分页数据集
 	    /// 返回结果DataTable
 	    /// <param name="p_strTableName">表名</param>
 	    /// <param name="p_strFields">字段名</param>
 	    /// <param name="p_strKey">关键字</param>
 	    /// <param name="p_strWhere">查询条件</param>
 	    /// <param name="p_iCurrentPage">当前页</param>
 	    /// <param name="p_iPageSize">每页记录数</param>
 	    /// <param name="p_iTotalRows">总记录数</param>
	    /// </summary>
	    public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
	    {
           // Paging is left entirely to SqlHelper.FillPageDataTable. The table name, field list,
           // key and condition are the caller's strings passed through unchanged, so this overload
           // can page any table, not only shop_refundBill.
           try
		    {
			    SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		    }
		    catch(Exception ex)
		    {
                // p_iTotalRows writes through to the caller's variable, so a caller that catches
                // the DALException finds 0 there. No SQL is built in this method, so the message
                // carries only the original error text.
                p_iTotalRows = 0;
			    string errMsg = string.Empty;
			    errMsg = "异常信息：" + ex.Message;
			    throw new DALException(errMsg);
		    }
	    }


        /// <summary>
        /// 获取分页数据集
        /// 如果记录为空返回null
        /// 条件和排序从页面传中
        /// </summary>
        /// <param name="p_strWhere">WHERE条件 除WHERE本身外的字符窜</param>
        /// <param name="p_iPageSize">每页记录数</param>
	 	/// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">总记录数（返回参数）</param>
	 	/// <param name="p_strOrder">排序条件 排序本身外的字符窜</param>
	 	/// <returns>DataTable 获取数据集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSqlCount = string.Empty;

            int iBeginRow = 0;
            DataTable objDataTable = new DataTable();
            // Number of rows before the requested page, with pages counted from 1. Page 3 with 20
            // rows per page gives (3 - 1) * 20 = 40, and page 1 gives 0; a page number of 0 or
            // less gives a negative value.
            iBeginRow = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select refundBillID,orderID,refunder,refunderAccount,currencyID,refundSum,paymentType,refundType,refundBank,deductIntegral,refundDate,bookDate,remark,handler,isTrash,isComplete";
            strSql+= " from shop_refundBill";

            // The count query shares the data query's WHERE text but not its ordering, so
            // p_iTotalRows is the number of matching rows across all pages. For example, 45
            // matches at 20 per page gives a caller 3 pages.
            strSqlCount = "select count(1) ";
            strSqlCount+= " from shop_refundBill ";

            // Here both null and "" mean no condition. The same p_strWhere text goes into both
            // queries so the page and the total use the same filter.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                // Ordering matters for paging: without a stable p_strOrder the server may return
                // rows in any order, so the same page number can show different rows on different
                // calls.
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are sent, so p_strWhere must carry its values as literal text; any
            // @name in it would have nothing to bind to.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper receives the full SELECT together with the row offset and page size,
                // and returns the table for that page.
                objDataTable = SqlHelper.FillPageDataTable(strSql, iBeginRow, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                objDataTable = null;
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }
            // The count runs after the page query and outside the try, so an error here reaches
            // the caller as it is rather than as a DALException. A null result falls back to 0
            // through ??. Because the page and the total come from two statements, rows added or
            // removed in between can make them disagree.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlCount) ?? 0);
            return objDataTable;
        }

		/// <summary>
        /// 填充 DataTable
        /// <param name="p_strSql">SQL语句</param>
	    /// <param name="parameters">参数集</param>
	    /// <returns>DataTable</returns>

        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs whatever SQL text the caller supplies, against any table, and returns a new
            // DataTable holding the result; the caller owns that table.
            DataTable dt = new DataTable();
	 	    if (parameters != null)
	 	    {
	 	        foreach (SqlParameter parameter in parameters)
	 	        { 
	 		       if (parameter.Value == null)
	 		       {
	 			      parameter.Value = DBNull.Value;
	 		       }
	 	        }
	 	    }

            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errMsg);
            }
 	        return dt;
        }
        /// <summary>
        /// 填充 DataTable
        /// <param name="p_strSql">SQL语句</param>
	    /// <param name="parameters">参数集</param>
	    /// <returns>DataTable</returns>

        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the overload above, but runs on p_trans.Trans, so it reads rows the
            // transaction has changed and not yet committed.
            DataTable dt = new DataTable();
	 	    if (parameters != null)
	 	    {
	 	        foreach (SqlParameter parameter in parameters)
	 	        { 
	 		       if (parameter.Value == null)
	 		       {
	 			      parameter.Value = DBNull.Value;
	 		       }
	 	        }
	 	    }

            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errMsg);
            }
 	        return dt;
        }


        #endregion

        #region 其它
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="Model.Shop_RefundBillInfo">Shop_RefundBillInfo</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any statement as written, turning null parameter values into DBNull and
            // wrapping failures in a DALException that includes cmdText in its message.
            int result = 0;

	 	    if (parameters != null)
	 	    {
	 	        foreach (SqlParameter parameter in parameters)
	 	        { 
	 		       if (parameter.Value == null)
	 		       {
	 			      parameter.Value = DBNull.Value;
	 		       }
	 	        }
	 	    }

            try
            {
                // The returned int is exactly what SqlHelper.ExecuteNonQuery gives for cmdText;
                // this method does not change it.
                result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }
            return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="p_trans">事务</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Same pass-through, but on p_trans.Trans, for statements that must commit or roll
            // back together with the typed methods above.
            int result = 0;

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }
            return result;
        }


        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="Model.Shop_RefundBillInfo">Shop_RefundBillInfo</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns SqlHelper's object unchanged. Callers cast it themselves and should allow
            // for it being null or DBNull.Value, depending on what the query and SqlHelper
            // produce.
            object result = null;

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }
            return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="p_trans">事务</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Same as ExecuteScalar above, but the command runs on p_trans.Trans and sees that
            // transaction's uncommitted changes.
            object result = null;

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }
            return result;
        }
       /// <summary>
        /// 判断数据实体是否存在数据库中（根据WHERE条件判断）
        /// </summary>
        /// <returns>true存在，false不存在</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts matching rows with count(1) and reports whether there is at least one; a null
            // or empty strWhere asks whether the table has any rows at all.
            bool bReturn = false;
            int count = 0;
            StringBuilder strTemp = new StringBuilder();
            strTemp.Append("select count(1) from ");
            strTemp.Append("shop_refundBill");
            // strWhere is appended unchanged after " where ", and every @name it uses must be
            // supplied in parameters.
            if (strWhere != null && strWhere != "")
            {
                strTemp.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The direct cast to int relies on SQL Server returning COUNT as an int. A count
                // of 3 gives true and 0 gives false.
                count = (int)SqlHelper.ExecuteScalar(strTemp.ToString(), parameters);

                if (count > 0)
                {
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }

            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strTemp.ToString();
                throw new DALException(errMsg);
            }
            return bReturn;
        }

        /// <summary>
        /// 判断数据实体是否存在数据库中（根据WHERE条件判断）
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <returns>true存在，false不存在</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Same existence check as IsExist, but run inside p_trans with a TABLOCKX hint on the
            // table.
            bool bReturn = false;
            int count = 0;
            StringBuilder strTemp = new StringBuilder();
            strTemp.Append("select count(1) from ");
            // TABLOCKX takes an exclusive lock on the whole table, and SQL Server holds it until
            // p_trans ends, so other sessions' normal reads and writes of shop_refundBill wait
            // until then. A check followed by an Insert on the same p_trans therefore cannot
            // interleave with another session doing the same, at the cost of blocking that access
            // until commit or rollback.
            strTemp.Append("shop_refundBill WITH (TABLOCKX)");

            if (strWhere != null && strWhere != "")
            {
                strTemp.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs on the transaction's connection. The lock taken here outlives this call and
                // is released only when the caller commits or rolls back p_trans.
                count = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strTemp.ToString(), parameters);

                if (count > 0)
                {
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }

            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strTemp.ToString();
                throw new DALException(errMsg);
            }
            return bReturn;
        }
        #endregion
    }

}
