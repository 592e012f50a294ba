/*
 * Reads and writes ReceiptBill objects as rows of the shop_receiptBill table, going through
 * SqlHelper for every database call. Each method builds its SQL text and SqlParameter array, turns
 * null parameter values into DBNull, runs the command either on its own or on the caller's
 * TransactionManager, and rethrows any failure as a DALException whose message carries the
 * original message and the SQL text. Reads go through Find, which selects the 18 columns in a
 * fixed order and hands the open reader to FillEntity, which maps them back by ordinal position.
 * Where and order-by strings from callers are appended to the SQL verbatim. The class keeps no
 * state between calls.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
    /// <summary>
    /// 数据访问类:ReceiptBillDAL
    /// </summary>
    public class ReceiptBillDAL:Shop.IDAL.IReceiptBill
    {
        /// <summary>
        /// The class has no fields, so one instance can serve any number of calls; every method
        /// builds its own SQL text and parameter array.
        /// </summary>
        public ReceiptBillDAL()
        { }
        #region  BasicMethod

        #region 单实体的增删改查方法

        /// <summary>
        /// 增加数据
        /// </summary>
        public int Insert(ReceiptBill entity)
        {
            // Writes one row with all 18 columns, including the key receiptBillID, so the caller
            // must fill ReceiptBillID before calling. The result is whatever count
            // SqlHelper.ExecuteNonQuery reports; it stays 0 only if that call returns 0.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_receiptBill(");
            // The nth column named here receives the nth placeholder in the values list below, so
            // a new column must be added at the same position in both lists and given a matching
            // SqlParameter.
            strSql.Append("receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@receiptBillID,@orderID,@receiptAccount,@currencyID,@receiptAmount,@paymentType,@recieptType,@receipter,@remark,@invoiceTitle,@receiptDate,@handler,@bookDate,@txID,@poundage,@exchangeRate,@isTrash,@isComplete)");
			// The parameters are declared with a type but no size, and SqlClient matches them to
			// the SQL placeholders by name. Their position in this array matters only for the
			// index assignments below, where index 4 must stay @receiptAmount (Money) and index 15
			// @exchangeRate (Float).
			SqlParameter[] parameters = {
					new SqlParameter("@receiptBillID", SqlDbType.VarChar),
                    new SqlParameter("@orderID",SqlDbType.VarChar),
					new SqlParameter("@receiptAccount", SqlDbType.VarChar),
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@receiptAmount", SqlDbType.Money),
					new SqlParameter("@paymentType", SqlDbType.VarChar),
					new SqlParameter("@recieptType", SqlDbType.VarChar),
					new SqlParameter("@receipter", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@invoiceTitle", SqlDbType.VarChar),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@txID", SqlDbType.VarChar),
					new SqlParameter("@poundage", SqlDbType.Money),
					new SqlParameter("@exchangeRate", SqlDbType.Float),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
            };

            // Each index is filled from the entity property of the same name as its placeholder.
            // For example, parameters[4] takes ReceiptAmount as a Money value and parameters[12]
            // takes BookDate as a DateTime.
            parameters[0].Value =entity.ReceiptBillID;
            parameters[1].Value =entity.OrderID;
			parameters[2].Value = entity.ReceiptAccount;
			parameters[3].Value = entity.CurrencyID;
			parameters[4].Value = entity.ReceiptAmount;
			parameters[5].Value = entity.PaymentType;
			parameters[6].Value = entity.RecieptType;
			parameters[7].Value = entity.Receipter;
			parameters[8].Value = entity.Remark;
			parameters[9].Value = entity.InvoiceTitle;
			parameters[10].Value = entity.ReceiptDate;
			parameters[11].Value = entity.Handler;
			parameters[12].Value = entity.BookDate;
			parameters[13].Value = entity.TxID;
			parameters[14].Value = entity.Poundage;
			parameters[15].Value = entity.ExchangeRate;
			parameters[16].Value = entity.IsTrash;
			parameters[17].Value = entity.IsComplete;

	        // SqlClient does not send a parameter whose Value is a C# null, and the statement then
	        // fails for the missing parameter. Swapping each null for DBNull.Value writes SQL NULL
	        // into that column instead, for example a null Remark or TxID.
	        foreach (SqlParameter myParameter in parameters)
	        {
		        if(myParameter.Value == null)
		        {
			        myParameter.Value = System.DBNull.Value;
		        }
	        }
            try
            {
                // Runs without a transaction, so the row is written as soon as this call succeeds
                // and nothing in this class can undo it.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // Only the message text and the SQL are passed on. The parameter values and the
                // original exception object are not part of the DALException; the Chinese labels
                // read "exception info" and "SQL statement".
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public int Insert(List<ReceiptBill> entityList)
        {
            // Inserts the entities one at a time in list order and counts each statement that ran
            // without throwing. An empty list returns 0 without touching the database, and a null
            // list makes the foreach throw NullReferenceException.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ReceiptBill entity in entityList)
            {
                // The SQL text and the parameter array are rebuilt for every entity because a
                // SqlParameter cannot belong to two command parameter collections at once. Reusing
                // one array across iterations would make the second command throw.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_receiptBill(");
                strSql.Append("receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@receiptBillID,@orderID,@receiptAccount,@currencyID,@receiptAmount,@paymentType,@recieptType,@receipter,@remark,@invoiceTitle,@receiptDate,@handler,@bookDate,@txID,@poundage,@exchangeRate,@isTrash,@isComplete)");
                parameters = new SqlParameter[] {
					new SqlParameter("@receiptBillID", SqlDbType.VarChar),
                    new SqlParameter("@orderID",SqlDbType.VarChar),
					new SqlParameter("@receiptAccount", SqlDbType.VarChar),
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@receiptAmount", SqlDbType.Money),
					new SqlParameter("@paymentType", SqlDbType.VarChar),
					new SqlParameter("@recieptType", SqlDbType.VarChar),
					new SqlParameter("@receipter", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@invoiceTitle", SqlDbType.VarChar),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@txID", SqlDbType.VarChar),
					new SqlParameter("@poundage", SqlDbType.Money),
					new SqlParameter("@exchangeRate", SqlDbType.Float),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
            };

                parameters[0].Value = entity.ReceiptBillID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.ReceiptAccount;
                parameters[3].Value = entity.CurrencyID;
                parameters[4].Value = entity.ReceiptAmount;
                parameters[5].Value = entity.PaymentType;
                parameters[6].Value = entity.RecieptType;
                parameters[7].Value = entity.Receipter;
                parameters[8].Value = entity.Remark;
                parameters[9].Value = entity.InvoiceTitle;
                parameters[10].Value = entity.ReceiptDate;
                parameters[11].Value = entity.Handler;
                parameters[12].Value = entity.BookDate;
                parameters[13].Value = entity.TxID;
                parameters[14].Value = entity.Poundage;
                parameters[15].Value = entity.ExchangeRate;
                parameters[16].Value = entity.IsTrash;
                parameters[17].Value = entity.IsComplete;

                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // The count SqlHelper returns is ignored and iRet counts statements instead.
                    // If the third of five entities fails, the method throws before returning, the
                    // first two rows stay written because each ran on its own, and the last two
                    // are never tried.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The DALException leaves the loop immediately, so the caller gets no count of
                    // how many rows were written before the failure.
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(TransactionManager p_trans, ReceiptBill entity)
        {
            // Same statement as the single-entity Insert, but it runs on p_trans.Trans. The new
            // row only becomes permanent when the caller commits; no method in this class commits
            // or rolls back.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_receiptBill(");
            strSql.Append("receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@receiptBillID,@orderID,@receiptAccount,@currencyID,@receiptAmount,@paymentType,@recieptType,@receipter,@remark,@invoiceTitle,@receiptDate,@handler,@bookDate,@txID,@poundage,@exchangeRate,@isTrash,@isComplete)");
            SqlParameter[] parameters = {
					new SqlParameter("@receiptBillID", SqlDbType.VarChar),
                    new SqlParameter("@orderID",SqlDbType.VarChar),
					new SqlParameter("@receiptAccount", SqlDbType.VarChar),
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@receiptAmount", SqlDbType.Money),
					new SqlParameter("@paymentType", SqlDbType.VarChar),
					new SqlParameter("@recieptType", SqlDbType.VarChar),
					new SqlParameter("@receipter", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@invoiceTitle", SqlDbType.VarChar),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@txID", SqlDbType.VarChar),
					new SqlParameter("@poundage", SqlDbType.Money),
					new SqlParameter("@exchangeRate", SqlDbType.Float),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)

            };
            parameters[0].Value = entity.ReceiptBillID;
            parameters[1].Value =entity.OrderID;
            parameters[2].Value = entity.ReceiptAccount;
            parameters[3].Value = entity.CurrencyID;
            parameters[4].Value = entity.ReceiptAmount;
            parameters[5].Value = entity.PaymentType;
            parameters[6].Value = entity.RecieptType;
            parameters[7].Value = entity.Receipter;
            parameters[8].Value = entity.Remark;
            parameters[9].Value = entity.InvoiceTitle;
            parameters[10].Value = entity.ReceiptDate;
            parameters[11].Value = entity.Handler;
            parameters[12].Value = entity.BookDate;
            parameters[13].Value = entity.TxID;
            parameters[14].Value = entity.Poundage;
            parameters[15].Value = entity.ExchangeRate;
            parameters[16].Value = entity.IsTrash;
            parameters[17].Value = entity.IsComplete;
            foreach (SqlParameter myParameter in parameters)
            {
                if (myParameter.Value == null)
                {
                    myParameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Passing CommandType.Text tells SqlHelper that strSql is plain SQL and not a
                // stored-procedure name. Every transaction overload in this class uses this same
                // call shape.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public int Insert(TransactionManager p_trans, List<ReceiptBill> entityList)
        {
            // All rows are written inside the caller's transaction. A failure throws at the first
            // bad entity, and whether the rows already inserted are kept or discarded depends on
            // what the caller does with p_trans afterwards.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ReceiptBill entity in entityList)
            {
                // The SQL and parameters are rebuilt per entity for the same reason as in the
                // non-transaction list insert: a SqlParameter can belong to only one command.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_receiptBill(");
                strSql.Append("receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@receiptBillID,@orderID,@receiptAccount,@currencyID,@receiptAmount,@paymentType,@recieptType,@receipter,@remark,@invoiceTitle,@receiptDate,@handler,@bookDate,@txID,@poundage,@exchangeRate,@isTrash,@isComplete)");
                parameters = new SqlParameter[] {
					new SqlParameter("@receiptBillID", SqlDbType.VarChar),
                    new SqlParameter("@orderID",SqlDbType.VarChar),
					new SqlParameter("@receiptAccount", SqlDbType.VarChar),
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@receiptAmount", SqlDbType.Money),
					new SqlParameter("@paymentType", SqlDbType.VarChar),
					new SqlParameter("@recieptType", SqlDbType.VarChar),
					new SqlParameter("@receipter", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@invoiceTitle", SqlDbType.VarChar),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@txID", SqlDbType.VarChar),
					new SqlParameter("@poundage", SqlDbType.Money),
					new SqlParameter("@exchangeRate", SqlDbType.Float),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
            };

                parameters[0].Value = entity.ReceiptBillID;
               parameters[1].Value =entity.OrderID;
                parameters[2].Value = entity.ReceiptAccount;
                parameters[3].Value = entity.CurrencyID;
                parameters[4].Value = entity.ReceiptAmount;
                parameters[5].Value = entity.PaymentType;
                parameters[6].Value = entity.RecieptType;
                parameters[7].Value = entity.Receipter;
                parameters[8].Value = entity.Remark;
                parameters[9].Value = entity.InvoiceTitle;
                parameters[10].Value = entity.ReceiptDate;
                parameters[11].Value = entity.Handler;
                parameters[12].Value = entity.BookDate;
                parameters[13].Value = entity.TxID;
                parameters[14].Value = entity.Poundage;
                parameters[15].Value = entity.ExchangeRate;
                parameters[16].Value = entity.IsTrash;
                parameters[17].Value = entity.IsComplete;

                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // iRet counts statements that completed, not the value returned by SqlHelper.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }

            }

            return iRet;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ReceiptBill entity)
        {
            // Overwrites 17 columns of the row whose receiptBillID matches the entity. Every
            // column is written, so a property left null becomes SQL NULL and there is no partial
            // update. receiptBillID is not in the SET list, so this method cannot change a row's
            // key.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_receiptBill set ");
			strSql.Append("orderID=@orderID,");
			strSql.Append("receiptAccount=@receiptAccount,");
			strSql.Append("currencyID=@currencyID,");
			strSql.Append("receiptAmount=@receiptAmount,");
			strSql.Append("paymentType=@paymentType,");
			strSql.Append("recieptType=@recieptType,");
			strSql.Append("receipter=@receipter,");
			strSql.Append("remark=@remark,");
			strSql.Append("invoiceTitle=@invoiceTitle,");
			strSql.Append("receiptDate=@receiptDate,");
			strSql.Append("handler=@handler,");
			strSql.Append("bookDate=@bookDate,");
			strSql.Append("txID=@txID,");
			strSql.Append("poundage=@poundage,");
			strSql.Append("exchangeRate=@exchangeRate,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("isComplete=@isComplete");
			// The key appears only here, which makes the entity's ReceiptBillID the row selector.
			// An ID that matches no row updates nothing and does not raise an error.
			strSql.Append(" where receiptBillID=@receiptBillID ");
			// This array is identical to the one in Insert. @receiptBillID comes first even though
			// it is used last in the text, which works because binding is by name.
			SqlParameter[] parameters = {
					new SqlParameter("@receiptBillID", SqlDbType.VarChar),
                    new SqlParameter("@orderID",SqlDbType.VarChar),
					new SqlParameter("@receiptAccount", SqlDbType.VarChar),
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@receiptAmount", SqlDbType.Money),
					new SqlParameter("@paymentType", SqlDbType.VarChar),
					new SqlParameter("@recieptType", SqlDbType.VarChar),
					new SqlParameter("@receipter", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@invoiceTitle", SqlDbType.VarChar),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@txID", SqlDbType.VarChar),
					new SqlParameter("@poundage", SqlDbType.Money),
					new SqlParameter("@exchangeRate", SqlDbType.Float),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
            };
			parameters[0].Value = entity.ReceiptBillID;
            parameters[1].Value = entity.OrderID;
			parameters[2].Value = entity.ReceiptAccount;
			parameters[3].Value = entity.CurrencyID;
			parameters[4].Value = entity.ReceiptAmount;
			parameters[5].Value = entity.PaymentType;
			parameters[6].Value = entity.RecieptType;
			parameters[7].Value = entity.Receipter;
			parameters[8].Value = entity.Remark;
			parameters[9].Value = entity.InvoiceTitle;
			parameters[10].Value = entity.ReceiptDate;
			parameters[11].Value = entity.Handler;
			parameters[12].Value = entity.BookDate;
			parameters[13].Value = entity.TxID;
			parameters[14].Value = entity.Poundage;
			parameters[15].Value = entity.ExchangeRate;
			parameters[16].Value = entity.IsTrash;
			parameters[17].Value = entity.IsComplete;

	        // Null values become DBNull.Value so nullable columns are cleared rather than left out
	        // of the command.
	        foreach (SqlParameter myParameter in parameters)
	        {
		        if(myParameter.Value == null)
		        {
			        myParameter.Value = System.DBNull.Value;
		        }
	        }
            try
            {
                // The count from SqlHelper is returned unchanged. A caller that needs to know
                // whether the row existed can compare it with zero, since a missing key gives no
                // exception.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 更新多条数据
        /// </summary>
        public int Update(List<ReceiptBill> entityList)
        {
            // Returns the number of UPDATE statements that ran, not the number of rows they
            // matched. With three entities where one ID is absent from the table, the result is
            // still 3.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ReceiptBill entity in entityList)
            {
                // A fresh SQL text and parameter array are built for every entity so that no
                // SqlParameter is shared between commands.
                strSql = new StringBuilder();
                strSql.Append("update  shop_receiptBill set ");
                strSql.Append("orderID=@orderID,");
                strSql.Append("receiptAccount=@receiptAccount,");
                strSql.Append("currencyID=@currencyID,");
                strSql.Append("receiptAmount=@receiptAmount,");
                strSql.Append("paymentType=@paymentType,");
                strSql.Append("recieptType=@recieptType,");
                strSql.Append("receipter=@receipter,");
                strSql.Append("remark=@remark,");
                strSql.Append("invoiceTitle=@invoiceTitle,");
                strSql.Append("receiptDate=@receiptDate,");
                strSql.Append("handler=@handler,");
                strSql.Append("bookDate=@bookDate,");
                strSql.Append("txID=@txID,");
                strSql.Append("poundage=@poundage,");
                strSql.Append("exchangeRate=@exchangeRate,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("isComplete=@isComplete");
                strSql.Append(" where receiptBillID=@receiptBillID ");
                parameters = new SqlParameter[] {
					new SqlParameter("@receiptBillID", SqlDbType.VarChar),
                    new SqlParameter("@orderID",SqlDbType.VarChar),
					new SqlParameter("@receiptAccount", SqlDbType.VarChar),
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@receiptAmount", SqlDbType.Money),
					new SqlParameter("@paymentType", SqlDbType.VarChar),
					new SqlParameter("@recieptType", SqlDbType.VarChar),
					new SqlParameter("@receipter", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@invoiceTitle", SqlDbType.VarChar),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@txID", SqlDbType.VarChar),
					new SqlParameter("@poundage", SqlDbType.Money),
					new SqlParameter("@exchangeRate", SqlDbType.Float),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
            };
                parameters[0].Value = entity.ReceiptBillID;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.ReceiptAccount;
                parameters[3].Value = entity.CurrencyID;
                parameters[4].Value = entity.ReceiptAmount;
                parameters[5].Value = entity.PaymentType;
                parameters[6].Value = entity.RecieptType;
                parameters[7].Value = entity.Receipter;
                parameters[8].Value = entity.Remark;
                parameters[9].Value = entity.InvoiceTitle;
                parameters[10].Value = entity.ReceiptDate;
                parameters[11].Value = entity.Handler;
                parameters[12].Value = entity.BookDate;
                parameters[13].Value = entity.TxID;
                parameters[14].Value = entity.Poundage;
                parameters[15].Value = entity.ExchangeRate;
                parameters[16].Value = entity.IsTrash;
                parameters[17].Value = entity.IsComplete;

                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // Each update is applied on its own. If a later entity fails, the earlier
                    // updates are already in place and the DALException reports only the failing
                    // statement.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TransactionManager p_trans, ReceiptBill entity)
        {
            // Same as the single-entity Update, but it runs on p_trans.Trans, so the change
            // becomes visible to other connections only after the caller commits.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_receiptBill set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("receiptAccount=@receiptAccount,");
            strSql.Append("currencyID=@currencyID,");
            strSql.Append("receiptAmount=@receiptAmount,");
            strSql.Append("paymentType=@paymentType,");
            strSql.Append("recieptType=@recieptType,");
            strSql.Append("receipter=@receipter,");
            strSql.Append("remark=@remark,");
            strSql.Append("invoiceTitle=@invoiceTitle,");
            strSql.Append("receiptDate=@receiptDate,");
            strSql.Append("handler=@handler,");
            strSql.Append("bookDate=@bookDate,");
            strSql.Append("txID=@txID,");
            strSql.Append("poundage=@poundage,");
            strSql.Append("exchangeRate=@exchangeRate,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("isComplete=@isComplete");
            strSql.Append(" where receiptBillID=@receiptBillID ");
            SqlParameter[] parameters = {
					new SqlParameter("@receiptBillID", SqlDbType.VarChar),
                    new SqlParameter("@orderID",SqlDbType.VarChar),
					new SqlParameter("@receiptAccount", SqlDbType.VarChar),
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@receiptAmount", SqlDbType.Money),
					new SqlParameter("@paymentType", SqlDbType.VarChar),
					new SqlParameter("@recieptType", SqlDbType.VarChar),
					new SqlParameter("@receipter", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@invoiceTitle", SqlDbType.VarChar),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@txID", SqlDbType.VarChar),
					new SqlParameter("@poundage", SqlDbType.Money),
					new SqlParameter("@exchangeRate", SqlDbType.Float),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
            };
            parameters[0].Value = entity.ReceiptBillID;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.ReceiptAccount;
            parameters[3].Value = entity.CurrencyID;
            parameters[4].Value = entity.ReceiptAmount;
            parameters[5].Value = entity.PaymentType;
            parameters[6].Value = entity.RecieptType;
            parameters[7].Value = entity.Receipter;
            parameters[8].Value = entity.Remark;
            parameters[9].Value = entity.InvoiceTitle;
            parameters[10].Value = entity.ReceiptDate;
            parameters[11].Value = entity.Handler;
            parameters[12].Value = entity.BookDate;
            parameters[13].Value = entity.TxID;
            parameters[14].Value = entity.Poundage;
            parameters[15].Value = entity.ExchangeRate;
            parameters[16].Value = entity.IsTrash;
            parameters[17].Value = entity.IsComplete;
            foreach (SqlParameter myParameter in parameters)
            {
                if (myParameter.Value == null)
                {
                    myParameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // The value SqlHelper returns is passed back as-is, so zero here also means that
                // no row had the given key.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 更新多条数据
        /// </summary>
        public int Update(TransactionManager p_trans, List<ReceiptBill> entityList)
        {
            // Updates the entities one at a time inside the caller's transaction and counts the
            // statements that completed. On the first failure the method throws and leaves the
            // rollback decision to the caller.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ReceiptBill entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_receiptBill set ");
                strSql.Append("orderID=@orderID,");
                strSql.Append("receiptAccount=@receiptAccount,");
                strSql.Append("currencyID=@currencyID,");
                strSql.Append("receiptAmount=@receiptAmount,");
                strSql.Append("paymentType=@paymentType,");
                strSql.Append("recieptType=@recieptType,");
                strSql.Append("receipter=@receipter,");
                strSql.Append("remark=@remark,");
                strSql.Append("invoiceTitle=@invoiceTitle,");
                strSql.Append("receiptDate=@receiptDate,");
                strSql.Append("handler=@handler,");
                strSql.Append("bookDate=@bookDate,");
                strSql.Append("txID=@txID,");
                strSql.Append("poundage=@poundage,");
                strSql.Append("exchangeRate=@exchangeRate,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("isComplete=@isComplete");
                strSql.Append(" where receiptBillID=@receiptBillID ");
                parameters = new SqlParameter[] {
					new SqlParameter("@receiptBillID", SqlDbType.VarChar),
                    new SqlParameter("@orderID",SqlDbType.VarChar),
					new SqlParameter("@receiptAccount", SqlDbType.VarChar),
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@receiptAmount", SqlDbType.Money),
					new SqlParameter("@paymentType", SqlDbType.VarChar),
					new SqlParameter("@recieptType", SqlDbType.VarChar),
					new SqlParameter("@receipter", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@invoiceTitle", SqlDbType.VarChar),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@txID", SqlDbType.VarChar),
					new SqlParameter("@poundage", SqlDbType.Money),
					new SqlParameter("@exchangeRate", SqlDbType.Float),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)
            };
                parameters[0].Value = entity.ReceiptBillID;
                parameters[1].Value =entity.OrderID;
                parameters[2].Value = entity.ReceiptAccount;
                parameters[3].Value = entity.CurrencyID;
                parameters[4].Value = entity.ReceiptAmount;
                parameters[5].Value = entity.PaymentType;
                parameters[6].Value = entity.RecieptType;
                parameters[7].Value = entity.Receipter;
                parameters[8].Value = entity.Remark;
                parameters[9].Value = entity.InvoiceTitle;
                parameters[10].Value = entity.ReceiptDate;
                parameters[11].Value = entity.Handler;
                parameters[12].Value = entity.BookDate;
                parameters[13].Value = entity.TxID;
                parameters[14].Value = entity.Poundage;
                parameters[15].Value = entity.ExchangeRate;
                parameters[16].Value = entity.IsTrash;
                parameters[17].Value = entity.IsComplete;

                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // iRet goes up even when the statement matched no row, because the value
                    // SqlHelper returns is not checked.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }

            }
            return iRet;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ReceiptBill entity)
        {
            // Deletes the row by the entity's ReceiptBillID alone; every other property of the
            // entity is ignored.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_receiptBill ");
            strSql.Append(" where receiptBillID= @receiptBillID ");

            // The two-argument SqlParameter constructor infers the SQL type from the value. A null
            // ReceiptBillID becomes DBNull below, and "receiptBillID = NULL" matches no row under
            // standard SQL null comparison, so nothing is deleted.
            SqlParameter[] parameters = {
					new SqlParameter("@receiptBillID", entity.ReceiptBillID)			};

	        foreach (SqlParameter myParameter in parameters)
	        {
		        if(myParameter.Value == null)
		        {
			        myParameter.Value = System.DBNull.Value;
		        }
	        }
            try
            {
                // Returns the count from SqlHelper, so a key that is not in the table gives 0
                // instead of an error.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Same as Delete(ReceiptBill) but takes the key string directly, for callers that do
            // not hold a loaded entity.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_receiptBill ");
            strSql.Append(" where receiptBillID= @receiptBillID ");

            SqlParameter[] parameters = {
					new SqlParameter("@receiptBillID", p_strKey)			};

	        foreach (SqlParameter myParameter in parameters)
	        {
		        if(myParameter.Value == null)
		        {
			        myParameter.Value = System.DBNull.Value;
		        }
	        }
            try
            {
                // Runs outside any transaction, so the delete takes effect as soon as this call
                // succeeds.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 按条件删除数据
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row that matches a caller-written condition. p_strWhere is appended
            // after "where" exactly as given and must use only placeholder names that appear in
            // parameters. An empty or null condition leaves a bare "where", which the server
            // rejects; the error comes back as a DALException.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_receiptBill ");
            strSql.Append(" where " + p_strWhere);

            // With params, a call that passes no parameters gets an empty array, but a caller can
            // still pass null explicitly. The check skips the DBNull loop in that case and hands
            // null on to SqlHelper.
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // One statement can remove many rows, so the returned count can be larger than 1.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, ReceiptBill entity)
        {
            // Deletes by the entity's key inside the caller's transaction. The row stays visible
            // to other connections, or reappears on rollback, until the caller ends the
            // transaction.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_receiptBill ");
            strSql.Append(" where receiptBillID= @receiptBillID ");

            SqlParameter[] parameters = {
					new SqlParameter("@receiptBillID", entity.ReceiptBillID)
			};

            foreach (SqlParameter myParameter in parameters)
            {
                if (myParameter.Value == null)
                {
                    myParameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Only ReceiptBillID is bound; the rest of the entity plays no part in the delete.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Deletes by key string inside the caller's transaction. A null key turns into DBNull
            // and matches no row.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_receiptBill ");
            strSql.Append(" where receiptBillID= @receiptBillID ");

            SqlParameter[] parameters = {
					new SqlParameter("@receiptBillID", p_strKey)			};

            foreach (SqlParameter myParameter in parameters)
            {
                if (myParameter.Value == null)
                {
                    myParameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Returns the count from SqlHelper, which is 0 when no row had the key.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 按条件删除数据
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Conditional delete on the caller's transaction. The rules on p_strWhere are the same
            // as in the non-transaction overload: it is appended verbatim and must not be empty.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_receiptBill ");
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // Every row matched by the condition is removed in the caller's transaction, so a
                // rollback restores all of them together.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public int Delete(List<ReceiptBill> entityList)
        {
            // Deletes the entities one by one by key and counts the statements that completed,
            // whether or not each one found a row. An empty list returns 0.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ReceiptBill entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_receiptBill ");
                strSql.Append(" where receiptBillID= @receiptBillID ");

                // A new parameter array is built per entity because a SqlParameter cannot be
                // attached to a second command.
                parameters = new SqlParameter[] {
					new SqlParameter("@receiptBillID", entity.ReceiptBillID)			};

                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // Each delete is applied on its own. If a later one fails, the rows already
                    // deleted stay deleted and the exception names only the failing statement.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }

            }
            return iRet;
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, List<ReceiptBill> entityList)
        {
            // Same loop as the non-transaction list delete, but every statement joins p_trans, so
            // the caller's commit or rollback decides the outcome of all of them together.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ReceiptBill entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_receiptBill ");
                strSql.Append(" where receiptBillID= @receiptBillID ");

                parameters = new SqlParameter[] {
					new SqlParameter("@receiptBillID", entity.ReceiptBillID)			};

                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // iRet counts completed statements. An entity whose key is absent still adds
                    // 1.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

        /// <summary>
        /// 清空表数据
        /// </summary>
        public int Clear()
        {
            // Removes every row of shop_receiptBill, since the statement has no where clause. A
            // null parameter list is passed because the SQL has no placeholders.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_receiptBill ");

            try
            {
                // Returns the count from SqlHelper, which for this statement covers the whole
                // table.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;

        }

        /// <summary>
        /// 清空表数据
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Empties the table inside the caller's transaction, so the rows can still be restored
            // by a rollback until the caller commits.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_receiptBill ");

            try
            {
                // A null parameter list is passed because the statement has no placeholders.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 实体赋值
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(ReceiptBill entity, SqlDataReader rd)
        {
            // Advances to the first row and ignores the result of Read. The caller must pass a
            // reader that has at least one row and has not been read yet; Find checks HasRows
            // before calling. Any rows after the first are ignored.
            rd.Read();
            // Columns are read by ordinal, so the order here must match the select list in Find: 0
            // is receiptBillID and 17 is isComplete. A NULL string column becomes "", and Trim
            // strips leading and trailing spaces, including the padding of fixed-width char
            // columns.
            entity.ReceiptBillID =(rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
            entity.OrderID =(rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.ReceiptAccount = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
            entity.CurrencyID = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
            // A Money column is read with GetDecimal, and NULL becomes 0. Because of this, a
            // stored 0 and a NULL amount look the same once loaded.
            entity.ReceiptAmount = (rd[4] == DBNull.Value) ? 0 : rd.GetDecimal(4);
            entity.PaymentType = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
            entity.RecieptType = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
            entity.Receipter = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
            entity.Remark = (rd[8] == DBNull.Value) ? "" : rd.GetString(8).Trim();
            entity.InvoiceTitle = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
            // NULL dates become the DateTime parsed from "1901-01-01" rather than
            // DateTime.MinValue. The same value appears for BookDate at ordinal 12.
            entity.ReceiptDate = (rd[10] == DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(10);
            entity.Handler = (rd[11] == DBNull.Value) ? "" : rd.GetString(11).Trim();
            entity.BookDate = (rd[12] == DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(12);
            entity.TxID = (rd[13] == DBNull.Value) ? "" : rd.GetString(13).Trim();
            entity.Poundage = (rd[14] == DBNull.Value) ? 0 : rd.GetDecimal(14);
            // SQL float maps to a .NET double, so GetDouble is used, and NULL becomes 0.
            entity.ExchangeRate = (rd[15] == DBNull.Value) ? 0 : rd.GetDouble(15);
            // Bit columns are read with GetBoolean, and NULL becomes false for both IsTrash and
            // IsComplete.
            entity.IsTrash = (rd[16] == DBNull.Value) ? false : rd.GetBoolean(16);
            entity.IsComplete = (rd[17] == DBNull.Value) ? false : rd.GetBoolean(17);
        }

        /// <summary>
        /// 实体赋值
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(List<ReceiptBill> entityList, SqlDataReader rd)
        {
            // Reads until Read returns false and appends one new ReceiptBill per row to
            // entityList. Entries already in the list are kept, so calling twice with the same
            // list collects both result sets.
            while (rd.Read())
            {
                ReceiptBill entity = new ReceiptBill();
				// The ordinal mapping and null defaults are the same as in the single-entity
				// FillEntity. Both methods must change together if the select list changes.
				entity.ReceiptBillID =(rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
				entity.OrderID =(rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
				entity.ReceiptAccount =(rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
				entity.CurrencyID =(rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
				entity.ReceiptAmount =(rd[4] == DBNull.Value) ? 0 : rd.GetDecimal(4);
				entity.PaymentType =(rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
				entity.RecieptType =(rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
				entity.Receipter =(rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
				entity.Remark =(rd[8] == DBNull.Value) ? "" : rd.GetString(8).Trim();
				entity.InvoiceTitle =(rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
				entity.ReceiptDate =(rd[10] == DBNull.Value) ?  System.DateTime.Parse("1901-01-01") : rd.GetDateTime(10);
				entity.Handler =(rd[11] == DBNull.Value) ? "" : rd.GetString(11).Trim();
				entity.BookDate =(rd[12] == DBNull.Value) ?  System.DateTime.Parse("1901-01-01") : rd.GetDateTime(12);
				entity.TxID =(rd[13] == DBNull.Value) ? "" : rd.GetString(13).Trim();
				entity.Poundage =(rd[14] == DBNull.Value) ? 0 : rd.GetDecimal(14);
				entity.ExchangeRate =(rd[15] == DBNull.Value) ? 0 : rd.GetDouble(15);
				entity.IsTrash =(rd[16] == DBNull.Value) ? false : rd.GetBoolean(16);
				entity.IsComplete =(rd[17] == DBNull.Value) ? false : rd.GetBoolean(17);

                // Each row gets its own object, so no two list entries share state.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 查询一条数据
        /// </summary>
        public void Find(ReceiptBill entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Loads the first row matching p_strWhere into the entity the caller passed in. If no
            // row matches, FillEntity is skipped and the passed object is not filled, so its
            // values stay as they were.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete");
            strSql.Append(" from shop_receiptBill");
            // Only an empty string leaves out the where clause. A null p_strWhere is not equal to
            // "", so it still appends " where " with nothing after it.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                // Null values become DBNull so that a condition like "orderID=@orderID" with a
                // null value still sends the parameter. It then compares against NULL and matches
                // nothing.
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows is checked before FillEntity because FillEntity calls Read once and
                // reads columns without checking that a row exists.
                if (rd == null || rd.HasRows == false)
                {
                    entity=null;
                }
                else
                {
                    // The entity is filled in place, which is how the result reaches the caller,
                    // since the method returns void.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity=null;
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                // The reader is closed on every path, including when an exception is thrown, so it
                // never stays open past the call.
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }

        /// <summary>
        /// 查询多条数据
        /// </summary>
        public void Find(List<ReceiptBill> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every row matching p_strWhere, sorted by p_strOrderBy, to the caller's list.
            // Both strings are skipped only when they equal ""; the list is added to and never
            // cleared.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete");
            strSql.Append(" from shop_receiptBill");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                // p_strOrderBy is appended verbatim, so it can hold several columns and
                // directions, such as "receiptDate desc, receiptBillID".
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList=null;
                }
                else
                {
                    // Rows go into the list the caller passed. With no match nothing is added, so
                    // the caller sees its list unchanged.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null)
                {
                    // The reader is closed after the rows have been copied into objects, so the
                    // list stays usable after the call.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 查询一条数据
        /// </summary>
        public void Find(TransactionManager p_trans, ReceiptBill entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same as the single-entity Find, but the select runs on the caller's transaction, so
            // it can see rows that transaction has written but not yet committed.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete");
            strSql.Append(" from shop_receiptBill");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // ExecuteReader runs on p_trans.Trans. The reader is closed in finally so that
                // other commands can later use the same connection.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entity=null;
                }
                else
                {
                    // Only the first matching row is copied into the entity; if more rows match,
                    // they are ignored.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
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
        /// 查询多条数据
        /// </summary>
        public void Find(TransactionManager p_trans, List<ReceiptBill> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transaction version of the list Find: the same where and order-by handling, and rows
            // are appended to the caller's list.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete");
            strSql.Append(" from shop_receiptBill");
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
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // The reader belongs to the caller's transaction and is closed in finally before
                // control returns.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList=null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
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
        /// 获取数据
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills a caller-supplied DataTable with the 18 columns of shop_receiptBill. Unlike
            // Find, both null and "" leave out the where and order-by clauses.
            string strSql = string.Empty;

            strSql = "select receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete from shop_receiptBill";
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
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // SqlHelper adds the rows to p_dt. The table is not created here, so the caller
                // owns it and receives the rows through it.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public void GetPageDataTable(String p_strTableName, String p_strFields, String p_strKey, String p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Hands table name, field list, key, condition and page position straight to
            // SqlHelper.FillPageDataTable, which fills p_dt and sets the total row count. No SQL
            // is built here, so the error message has no SQL text.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception e)
            {
                // The out count is reset to 0 before the DALException is thrown.
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + e.Message;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public DataTable GetPageDataTable(String p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, String p_strOrder)
        {
            // Returns one page of rows as a new DataTable and reports the full number of matching
            // rows through p_iTotalRows. Pages are counted from 1.
            string strSql = String.Empty;
            string strSqlCount = String.Empty;
            int iCurCount = 0;
            DataTable p_dtCur = new DataTable();

            // The number of rows to skip before the page starts. For example, page 3 with a page
            // size of 20 skips (3 - 1) * 20 = 40 rows and returns rows 41 to 60; page 1 skips 0.
            iCurCount = (p_iCurPage - 1) * p_iPageSize;

            strSql="select receiptBillID,orderID,receiptAccount,currencyID,receiptAmount,paymentType,recieptType,receipter,remark,invoiceTitle,receiptDate,handler,bookDate,txID,poundage,exchangeRate,isTrash,isComplete";
            strSql += " from shop_receiptBill";
            // The count query shares the where clause but not the order by, since sorting does not
            // change the number of rows.
            strSqlCount = "select count(1) ";
            strSqlCount += " from shop_receiptBill ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are bound in this method, so p_strWhere must be self-contained SQL
            // with its values written in and no placeholders.
            SqlParameter[] parameters =null;
            try
            {
                // SqlHelper receives the full sorted select together with the skip count and page
                // size, and it returns the page table.
                p_dtCur = SqlHelper.FillPageDataTable(strSql, iCurCount, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                p_dtCur = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            // The count runs after the page query and outside the try, so an error here reaches
            // the caller as the original exception, not as a DALException. The cast to int? with
            // ?? turns a null scalar into 0.
            p_iTotalRows = ((int?)SqlHelper.ExecuteScalar(strSqlCount)) ?? 0;

            return p_dtCur;
        }

        /// <summary>
        /// 使用SQL语句获取数据
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL the caller supplies and returns the rows in a new DataTable. The SQL
            // does not have to touch shop_receiptBill, and an empty result gives an empty table
            // rather than null.
            DataTable p_dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // p_dt is created above and filled by SqlHelper, so every call returns a fresh
                // table.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return p_dt;
        }

        /// <summary>
        /// 使用SQL语句获取数据
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as FillDataTable but run on the caller's transaction, so the rows include that
            // transaction's uncommitted changes.
            DataTable p_dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // CommandType.Text marks p_strSql as plain SQL for SqlHelper.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return p_dt;
        }

        /// <summary>
        /// 执行SQL语句.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any caller-written statement without a transaction and returns SqlHelper's
            // count. Only the DBNull replacement and the error wrapping are added on top.
            int iRet = 0;
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                // cmdText is used directly in the message because it is the whole statement.
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 执行SQL语句.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Runs a caller-written statement on p_trans.Trans. The change becomes permanent only
            // when the caller commits.
            int iRet = 0;
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 执行SQL语句.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Runs a caller-written query and returns the first column of the first row as an
            // object. The caller casts it, for example with (int) for a count.
            object iRet = null;
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // The result is passed on unconverted, so the caller must handle whatever
                // SqlHelper returns for an empty result.
                iRet = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 执行SQL语句.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transaction version of ExecuteScalar, so it reads through p_trans and sees that
            // transaction's uncommitted rows.
            object iRet = null;
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                iRet = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// 判断是否有重复
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts the rows matching strWhere and returns true when there is at least one. With
            // a null or empty condition it checks whether the table has any rows at all.
            bool bRet = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_receiptBill");

            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // count(1) always returns exactly one int row, so the unboxing cast to int works
                // even when nothing matches; the count is then 0 and the method returns false.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return bRet;
        }

        /// <summary>
        /// 判断是否有重复
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Existence check inside the caller's transaction. It takes an exclusive lock on the
            // whole table, as described below, so that a check followed by an insert in the same
            // transaction sees no concurrent change.
            bool bRet = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX puts an exclusive lock on all of shop_receiptBill. Inside a transaction the
            // lock is held until commit or rollback, so other sessions reading or writing the
            // table wait until then.
            strSql.Append("select count(1) from shop_receiptBill WITH (TABLOCKX)");

            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter myParameter in parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // The count is unboxed just as in the non-transaction IsExist. Any value above 0
                // returns true; for example, two rows with the same orderID give a count of 2 and
                // the result true.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return bRet;
        }
        #endregion 单实体的增删改查方法

        #endregion  BasicMethod
    }
}
