/*
 * Reads and writes the shop_account table through System.Data.SqlClient. Each row is one account
 * movement with member, time, recharge, consume, balance, order, handler and remark columns, plus
 * a decimal GUIDCode key. Most methods build a SQL text, turn null parameter values into
 * DBNull.Value, hand the command to SqlHelper, and rewrap any exception as a DALException that
 * carries the message and the SQL text. Nearly every operation has a twin that passes
 * p_trans.Trans to SqlHelper so the statement runs under a caller-supplied transaction. The select
 * lists name the columns in a fixed order that FillEntity reads back by ordinal, so the two must
 * be changed together.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System;

using Common.Utility;


  namespace Shop.DAL
{
	/// <summary>
	/// Implements Shop.IDAL.IAccount with no fields, so one instance holds no state between calls
	/// and every method works only from its arguments. All connection, command and transaction
	/// handling is left to SqlHelper and the caller's TransactionManager.
	/// </summary>
	public class AccountDAL:Shop.IDAL.IAccount
    {
        #region IAccount 成员

        /// <summary>
        /// 新增一条记录
        /// </summary>
        public int Insert(Shop.Model.Account entity)
        {
            int iRet=0;
            // GUIDCode is left out of the column list, so the key of a new row comes from the
            // table definition rather than from entity.GUIDCode, whatever value the entity holds.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_account(");
			strSql.Append("memberID,occurTime,recharge,consume,balance,orderID,handler,remark");
            strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@memberID,@occurTime,@recharge,@consume,@balance,@orderID,@handler,@remark");
            strSql.Append(")");
			
			// The parameter names must match the placeholders in the VALUES list above, and each
			// SqlDbType sets how the value is sent: Money for the three amounts, DateTime for
			// occurTime, NText for remark. The VarChar parameters get no size here, so the length
			// comes from the value assigned.
			SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@occurTime", SqlDbType.DateTime),
					new SqlParameter("@recharge", SqlDbType.Money),
					new SqlParameter("@consume", SqlDbType.Money),
					new SqlParameter("@balance", SqlDbType.Money),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText)			};
			// Values go in by array index, so this order must follow the order of the parameter
			// declarations above. Moving a declaration without moving its value line would write a
			// field into the wrong column.
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.OccurTime;
			parameters[2].Value = entity.Recharge;
			parameters[3].Value = entity.Consume;
			parameters[4].Value = entity.Balance;
			parameters[5].Value = entity.OrderID;
			parameters[6].Value = entity.Handler;
			parameters[7].Value = entity.Remark;

			// SqlClient does not send a parameter whose Value is null as SQL NULL, so each null
			// (for example a missing Remark) is replaced by DBNull.Value. That way the column is
			// stored as NULL instead of the command failing.
			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			string strError;
            try
            {
                // The result is the affected-row count that SqlHelper returns, normally 1 for one
                // inserted row.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                // Only the message text of the original exception is kept; its type, stack trace
                // and inner exceptions are not passed on to the DALException. The full SQL text is
                // appended so the failing statement can be seen in logs.
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			
			return iRet;
        }

		
		/// <summary>
        /// 批量新增记录
        /// </summary>
        public int Insert( List<Shop.Model.Account> entityList)
        {
            // The counter goes up once per statement that runs without an exception. It is not the
            // sum of rows affected, so an empty list returns 0.
            int iRet = 0;
            
			string strError;
            // Each entity gets its own command text and parameter array, because SqlParameter
            // objects are rebuilt per row rather than reused across executions.
            foreach (Shop.Model.Account entity in entityList)
            {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_account(");
			strSql.Append("memberID,occurTime,recharge,consume,balance,orderID,handler,remark");
            strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@memberID,@occurTime,@recharge,@consume,@balance,@orderID,@handler,@remark");
            strSql.Append(")");
			
			SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@occurTime", SqlDbType.DateTime),
					new SqlParameter("@recharge", SqlDbType.Money),
					new SqlParameter("@consume", SqlDbType.Money),
					new SqlParameter("@balance", SqlDbType.Money),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText)			};
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.OccurTime;
			parameters[2].Value = entity.Recharge;
			parameters[3].Value = entity.Consume;
			parameters[4].Value = entity.Balance;
			parameters[5].Value = entity.OrderID;
			parameters[6].Value = entity.Handler;
			parameters[7].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }			
            try
            {
                // Each row runs as a separate SqlHelper call with no shared transaction in this
                // method. If the third of five rows throws, the loop stops with a DALException,
                // and rows one and two are not undone here.
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				// With a list of three entities that all insert cleanly, the method returns 3.
				iRet = iRet + 1;
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			}
			return iRet;
        }
        
        /// <summary>
        /// 新增一条记录,该方法支持事务
        /// </summary>
        public int Insert(TransactionManager p_trans, Shop.Model.Account entity)
        {
            // Builds the same statement and parameters as the non-transactional single Insert;
            // only the SqlHelper call differs.
            int iRet=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_account(");
			strSql.Append("memberID,occurTime,recharge,consume,balance,orderID,handler,remark");
            strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@memberID,@occurTime,@recharge,@consume,@balance,@orderID,@handler,@remark");
            strSql.Append(")");
			
			SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@occurTime", SqlDbType.DateTime),
					new SqlParameter("@recharge", SqlDbType.Money),
					new SqlParameter("@consume", SqlDbType.Money),
					new SqlParameter("@balance", SqlDbType.Money),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText)			};
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.OccurTime;
			parameters[2].Value = entity.Recharge;
			parameters[3].Value = entity.Consume;
			parameters[4].Value = entity.Balance;
			parameters[5].Value = entity.OrderID;
			parameters[6].Value = entity.Handler;
			parameters[7].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			string strError;
            try
            {
                // Passes the transaction held by p_trans together with CommandType.Text. Whether
                // the row survives therefore depends on how the caller finishes that transaction.
                // p_trans must not be null, or dereferencing Trans throws before the try can wrap
                // it.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			
			return iRet;
        }
		
		/// <summary>
        /// 批量新增记录，该方法支持事务
        /// </summary>
        public int Insert(TransactionManager p_trans, List<Shop.Model.Account> entityList)
        {
            // Same per-row loop as the list Insert above, but every statement is given
            // p_trans.Trans.
            int iRet = 0;
            
			string strError;
            foreach (Shop.Model.Account entity in entityList)
            {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_account(");
			strSql.Append("memberID,occurTime,recharge,consume,balance,orderID,handler,remark");
            strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@memberID,@occurTime,@recharge,@consume,@balance,@orderID,@handler,@remark");
            strSql.Append(")");
			
			SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@occurTime", SqlDbType.DateTime),
					new SqlParameter("@recharge", SqlDbType.Money),
					new SqlParameter("@consume", SqlDbType.Money),
					new SqlParameter("@balance", SqlDbType.Money),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText)			};
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.OccurTime;
			parameters[2].Value = entity.Recharge;
			parameters[3].Value = entity.Consume;
			parameters[4].Value = entity.Balance;
			parameters[5].Value = entity.OrderID;
			parameters[6].Value = entity.Handler;
			parameters[7].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }			
            try
            {
                // A failure on any row throws out of the loop. Rows already sent stay inside
                // p_trans, so the caller's rollback or commit decides their fate.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				iRet = iRet + 1;
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			}
			return iRet;
        }
 
		/// <summary>
        /// 修改一条记录
        /// </summary>
        public int Update(Shop.Model.Account entity)
        {
            // Overwrites every data column of one row, found by its GUIDCode. Fields the entity
            // leaves null become NULL in the table rather than keeping their old value.
            int iRet=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_account set ");
			strSql.Append("memberID=@memberID,");
			strSql.Append("occurTime=@occurTime,");
			strSql.Append("recharge=@recharge,");
			strSql.Append("consume=@consume,");
			strSql.Append("balance=@balance,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("handler=@handler,");
			strSql.Append("remark=@remark");
            // The WHERE clause is the only thing that limits the update to one row. If no row has
            // entity.GUIDCode, nothing changes and the return value is 0 rather than an error.
            strSql.Append(" where GUIDCode=@GUIDCode ");
			
			// @GUIDCode sits at index 0 here, so every data field shifts one slot compared with
			// Insert. The value lines below follow that shifted order.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@occurTime", SqlDbType.DateTime),
					new SqlParameter("@recharge", SqlDbType.Money),
					new SqlParameter("@consume", SqlDbType.Money),
					new SqlParameter("@balance", SqlDbType.Money),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText)			};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.OccurTime;
			parameters[3].Value = entity.Recharge;
			parameters[4].Value = entity.Consume;
			parameters[5].Value = entity.Balance;
			parameters[6].Value = entity.OrderID;
			parameters[7].Value = entity.Handler;
			parameters[8].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			string strError;
            try
            {
                // Returns SqlHelper's affected-row count: 1 when the key matches one row, 0 when
                // it matches none.
                iRet= SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			
			return iRet;
        }
		
		/// <summary>
        /// 修改记录组
        /// </summary>
        public int Update(List<Shop.Model.Account> entityList)
        {
            // Counts updates that ran without an exception, not rows changed. For three entities
            // where one GUIDCode matches no row, the result is still 3.
            int iRet = 0;
            
			string strError;
            foreach (Shop.Model.Account entity in entityList)
            {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_account set ");
			strSql.Append("memberID=@memberID,");
			strSql.Append("occurTime=@occurTime,");
			strSql.Append("recharge=@recharge,");
			strSql.Append("consume=@consume,");
			strSql.Append("balance=@balance,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("handler=@handler,");
			strSql.Append("remark=@remark");
            strSql.Append(" where GUIDCode=@GUIDCode ");
			
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@occurTime", SqlDbType.DateTime),
					new SqlParameter("@recharge", SqlDbType.Money),
					new SqlParameter("@consume", SqlDbType.Money),
					new SqlParameter("@balance", SqlDbType.Money),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText)			};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.OccurTime;
			parameters[3].Value = entity.Recharge;
			parameters[4].Value = entity.Consume;
			parameters[5].Value = entity.Balance;
			parameters[6].Value = entity.OrderID;
			parameters[7].Value = entity.Handler;
			parameters[8].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }			
            try
            {
                // Each update is a separate call. A failure stops the loop, and earlier updates
                // are not reversed by this method.
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				iRet = iRet + 1;
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			}
			return iRet;
        }
        
        /// <summary>
        /// 修改一条记录,该方法支持事务
        /// </summary>
        public int Update(TransactionManager p_trans, Shop.Model.Account entity)
        {
            // Same statement and parameter layout as the single Update; the command is sent with
            // p_trans.Trans.
            int iRet=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_account set ");
			strSql.Append("memberID=@memberID,");
			strSql.Append("occurTime=@occurTime,");
			strSql.Append("recharge=@recharge,");
			strSql.Append("consume=@consume,");
			strSql.Append("balance=@balance,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("handler=@handler,");
			strSql.Append("remark=@remark");
            strSql.Append(" where GUIDCode=@GUIDCode ");
			
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@occurTime", SqlDbType.DateTime),
					new SqlParameter("@recharge", SqlDbType.Money),
					new SqlParameter("@consume", SqlDbType.Money),
					new SqlParameter("@balance", SqlDbType.Money),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText)			};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.OccurTime;
			parameters[3].Value = entity.Recharge;
			parameters[4].Value = entity.Consume;
			parameters[5].Value = entity.Balance;
			parameters[6].Value = entity.OrderID;
			parameters[7].Value = entity.Handler;
			parameters[8].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			string strError;
            try
            {
                // The affected-row count from inside the transaction is returned, so the caller
                // can check for 0 before deciding to commit.
                iRet= SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			
			return iRet;
        }
		
		/// <summary>
        /// 修改记录组，该方法支持事务
        /// </summary>
        public int Update(TransactionManager p_trans, List<Shop.Model.Account> entityList)
        {
            // Runs the single-row update once per entity under p_trans, stopping at the first
            // exception.
            int iRet = 0;
            
			string strError;
            foreach (Shop.Model.Account entity in entityList)
            {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_account set ");
			strSql.Append("memberID=@memberID,");
			strSql.Append("occurTime=@occurTime,");
			strSql.Append("recharge=@recharge,");
			strSql.Append("consume=@consume,");
			strSql.Append("balance=@balance,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("handler=@handler,");
			strSql.Append("remark=@remark");
            strSql.Append(" where GUIDCode=@GUIDCode ");
			
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@occurTime", SqlDbType.DateTime),
					new SqlParameter("@recharge", SqlDbType.Money),
					new SqlParameter("@consume", SqlDbType.Money),
					new SqlParameter("@balance", SqlDbType.Money),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@handler", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText)			};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.OccurTime;
			parameters[3].Value = entity.Recharge;
			parameters[4].Value = entity.Consume;
			parameters[5].Value = entity.Balance;
			parameters[6].Value = entity.OrderID;
			parameters[7].Value = entity.Handler;
			parameters[8].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }			
            try
            {
                // As in the other list methods, iRet is bumped only after a call returns, so the
                // value returned is the number of statements that ran.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				iRet = iRet + 1;
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			}
			return iRet;
        }
		
		/// <summary>
        /// 删除一条记录
        /// </summary>
        public int Delete( Shop.Model.Account entity)
        {
            // Removes the row whose GUIDCode equals entity.GUIDCode; no other field of the entity
            // is looked at.
            int iRet=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_account ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
			
			
            // The SqlParameter(name, value) constructor infers the SQL type from the runtime type
            // of the value, so a decimal GUIDCode goes out as a decimal parameter.
            SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)};
			
            // A null key becomes DBNull.Value. Under standard SQL null comparison, "GUIDCode =
            // NULL" matches no row, so such a call deletes nothing and returns 0.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			string strError;
            try
            {
                iRet= SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			
			return iRet;
        }
        /// <summary>
        /// 删除一条记录
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Same delete as above, but the key arrives as a string. The type of @GUIDCode is
            // inferred from that string, and the server converts it when comparing with the key
            // column.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_account ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
			new SqlParameter("@GUIDCode", p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strError;
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iRet;
        }
        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        /// <param name="p_strWhere">条件，不含Where</param>
        /// <param name="parameters">参数集</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is appended to the command text unchanged and without the WHERE keyword,
            // so it must be a complete condition such as "memberID=@m", with each named parameter
            // supplied in parameters.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_account ");
            // p_strWhere is not checked for emptiness, so an empty condition leaves a bare WHERE
            // and the server rejects the statement.
            strSql.Append(" where " + p_strWhere);
            // A params array can still arrive as null when the caller passes null explicitly,
            // hence the guard before the loop.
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
            string strError;
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iRet;
        }

        /// <summary>
        /// 删除一条记录 该方法支持事务
        /// </summary>
        public int Delete(TransactionManager p_trans,Shop.Model.Account entity)
        {
            // Transactional twin of the entity-based Delete; the key is taken from
            // entity.GUIDCode.
            int iRet=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_account ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
			
			
            SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)};
			
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			string strError;
            try
            {
                // Returns the affected-row count as seen inside p_trans, 1 for a matched key and 0
                // otherwise.
                iRet= SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			
			return iRet;
        }

		/// <summary>
        /// 删除一条记录 该方法支持事务
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional twin of the string-key Delete. The key string's inferred type is
            // converted by the server as in the non-transactional form.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_account ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
			new SqlParameter("@GUIDCode", p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strError;
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iRet;
        }

        /// <summary>
        /// 根据条件删除记录  该方法支持事务
        /// </summary>
        /// <param name="p_strWhere">条件，不含Where</param>
        /// <param name="parameters">参数集</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // The condition is inserted after WHERE just as in the non-transactional Delete, and
            // the statement runs under p_trans.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_account ");
            strSql.Append(" where " + p_strWhere);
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
            string strError;
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iRet;
        }

		/// <summary>
        /// 删除记录组
        /// </summary>
        public int Delete(List<Shop.Model.Account> entityList)
        {
            // Deletes one row per entity by GUIDCode, each as its own SqlHelper call.
            int iRet = 0;
            
			string strError;
            foreach (Shop.Model.Account entity in entityList)
            {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_account ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
			
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }			
            try
            {
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				// Counts calls that did not throw. An entity whose key is already gone still adds
				// 1, though no row was removed.
				iRet = iRet + 1;
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			}
			return iRet;
        }
        
		/// <summary>
        /// 删除记录组  该方法支持事务
        /// </summary>
        public int Delete(TransactionManager p_trans,List<Shop.Model.Account> entityList)
        {
            // Same loop as the list Delete above, with each statement sent under p_trans.
            int iRet = 0;
            
			string strError;
            foreach (Shop.Model.Account entity in entityList)
            {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_account ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
			
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }			
            try
            {
                // A failure here throws out of the loop. Deletes already issued remain pending in
                // p_trans until the caller ends it.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				iRet = iRet + 1;
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
			}
			return iRet;
        }

        /// <summary>
        /// 清除shop_account表所有记录
        /// </summary>
        public int Clear()
        {
            // Deletes every row of shop_account with no condition and returns how many rows went.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_account ");
            string strError;
            try
            {
                // No parameters are needed, so null is passed directly and the DBNull loop used
                // elsewhere is skipped.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iRet;
        }

        /// <summary>
        /// 清除shop_account表所有记录  该方法支持事务
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Deletes every row of shop_account under p_trans, so the caller can still roll the
            // whole clear back.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_account ");
            string strError;
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return iRet;
        }
		
		/// <summary>
        /// 根据SqlDataReader记录集填实体属性
        /// </summary>
        public void FillEntity(Shop.Model.Account entity, SqlDataReader rd)
        {
            // Advances the reader once and ignores the return value. The caller must make sure a
            // row exists first, as Find does with HasRows; only that first row is read even if
            // more follow.
            rd.Read();
			// Columns are read by position 0 to 8, matching the select list in Find: GUIDCode,
			// memberID, occurTime, recharge, consume, balance, orderID, handler, remark. Each NULL
			// becomes a default, which for the key is 0.
			entity.GUIDCode = rd[0]==DBNull.Value ? 0 : rd.GetDecimal(0);
			// String columns are trimmed, so padding such as "M001  " comes back as "M001". A NULL
			// comes back as the empty string.
			entity.MemberID = rd[1]==DBNull.Value ? "" : rd.GetString(1).Trim();
			// A NULL occurTime is replaced by 1901-01-01, so callers cannot tell a missing time
			// from that date.
			entity.OccurTime = rd[2]==DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(2);
			entity.Recharge = rd[3]==DBNull.Value ? 0 : rd.GetDecimal(3);
			entity.Consume = rd[4]==DBNull.Value ? 0 : rd.GetDecimal(4);
			entity.Balance = rd[5]==DBNull.Value ? 0 : rd.GetDecimal(5);
			entity.OrderID = rd[6]==DBNull.Value ? "" : rd.GetString(6).Trim();
			entity.Handler = rd[7]==DBNull.Value ? "" : rd.GetString(7).Trim();
			entity.Remark = rd[8]==DBNull.Value ? "" : rd.GetString(8).Trim();
        }

		/// <summary>
        /// 根据SqlDataReader记录集填实体属性
        /// </summary>
        public void FillEntity(List<Shop.Model.Account> entityList, SqlDataReader rd)
        {
            // Appends to the list the caller passes in; existing items are kept, and the list must
            // not be null.
            Shop.Model.Account entity;
			// Reads every remaining row. An empty reader adds nothing, and each row gets a fresh
			// Account so no two list items share one object.
			while (rd.Read())
            {
            // Field mapping and NULL defaults are the same as in the single-entity FillEntity, and
            // both must follow the column order of the select lists.
            entity = new Shop.Model.Account();
			entity.GUIDCode = rd[0]==DBNull.Value ? 0 : rd.GetDecimal(0);
			entity.MemberID = rd[1]==DBNull.Value ? "" : rd.GetString(1).Trim();
			entity.OccurTime = rd[2]==DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(2);
			entity.Recharge = rd[3]==DBNull.Value ? 0 : rd.GetDecimal(3);
			entity.Consume = rd[4]==DBNull.Value ? 0 : rd.GetDecimal(4);
			entity.Balance = rd[5]==DBNull.Value ? 0 : rd.GetDecimal(5);
			entity.OrderID = rd[6]==DBNull.Value ? "" : rd.GetString(6).Trim();
			entity.Handler = rd[7]==DBNull.Value ? "" : rd.GetString(7).Trim();
			entity.Remark = rd[8]==DBNull.Value ? "" : rd.GetString(8).Trim();
				entityList.Add(entity);
			}
        }
		
		/// <summary>
        /// 根据条件查询shop_account表，返回记录
        /// </summary>
		public void Find(Shop.Model.Account entity,string p_strWhere,params SqlParameter[]  parameters)
        {
            // Fills the caller's entity in place from the first matching row. The entity must be
            // an existing instance, since FillEntity writes its properties directly.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,memberID,occurTime,recharge,consume,balance,orderID,handler,remark");
            strSql.Append(" from shop_account");
            // An empty p_strWhere selects the whole table; any other value is appended after WHERE
            // as a raw condition.
            if (p_strWhere !="")
            {
                strSql.Append(" where "+p_strWhere);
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
                // The reader is opened without an ORDER BY, so when several rows match, which one
                // lands in the entity is up to the server.
                rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                // FillEntity is called only when rows exist, because its single Read would
                // otherwise leave nothing to read and the ordinal reads would throw.
                if (rd != null && rd.HasRows)
                {
	                FillEntity(entity,rd);
                }
                else
                {
                    entity = null;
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
                if (rd != null)
                {
                    // Closing in finally runs on success, on no rows and on error alike, so the
                    // reader does not stay open after the method returns.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 根据条件查询shop_account表，返回实体集合
        /// </summary>
		public void Find(List<Shop.Model.Account> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[]  parameters)
        {
            // Appends every matching row to entityList, optionally sorted.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,memberID,occurTime,recharge,consume,balance,orderID,handler,remark");
            strSql.Append(" from shop_account");
            if (p_strWhere !="")
            {
                strSql.Append(" where "+p_strWhere);
            }
            // p_strOrderBy goes after the WHERE part exactly as given, for example "occurTime
            // desc", and is skipped when empty.
            if (p_strOrderBy !="")
            {
                strSql.Append(" order by "+p_strOrderBy);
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                // FillEntity adds to whatever entityList already holds, so calling Find twice on
                // one list collects both result sets.
                FillEntity(entityList,rd);
                }
                else
                {
                    entityList = null;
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
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
		
		/// <summary>
        /// 根据条件查询shop_account表，返回记录  该方法支持事务
        /// </summary>
		public void Find(TransactionManager p_trans,Shop.Model.Account entity,string p_strWhere,params SqlParameter[]  parameters)
        {
            // Single-entity lookup run under p_trans, so it can see rows written earlier in the
            // same transaction.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,memberID,occurTime,recharge,consume,balance,orderID,handler,remark");
            strSql.Append(" from shop_account");
            if (p_strWhere !="")
            {
                strSql.Append(" where "+p_strWhere);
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
				// The reader is opened with p_trans.Trans; it is closed in finally before the
				// method returns, which leaves the transaction free for its next command.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
	                FillEntity(entity,rd);
                }
                else
                {
                    entity = null;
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
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 根据条件查询shop_account表，返回实体集合  该方法支持事务
        /// </summary>
		public void Find(TransactionManager p_trans,List<Shop.Model.Account> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[]  parameters)
        {
            // List lookup under p_trans, with the same WHERE and ORDER BY assembly as the
            // non-transactional list Find.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,memberID,occurTime,recharge,consume,balance,orderID,handler,remark");
            strSql.Append(" from shop_account");
            if (p_strWhere !="")
            {
                strSql.Append(" where "+p_strWhere);
            }
            if (p_strOrderBy !="")
            {
                strSql.Append(" order by "+p_strOrderBy);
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
				// Runs the select on the caller's transaction; rows are appended to entityList
				// only when the reader reports HasRows.
				rd =SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                FillEntity(entityList,rd);
                }
                else
                {
                    entityList = null;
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
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
		
		/// <summary>
        /// 获取记录DataTable
        /// </summary>
        public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[]  parameters)
        {
			// Fills the caller's DataTable with the same nine columns. Unlike Find, null and empty
			// strings for both the condition and the sort order are skipped.
			string strSql=string.Empty;
            strSql = "select GUIDCode,memberID,occurTime,recharge,consume,balance,orderID,handler,remark from shop_account";
            // With p_strWhere "memberID=@m" and p_strOrderBy "occurTime", the text becomes "select
            // ... from shop_account where memberID=@m order by occurTime".
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere ;                   
            }
			if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy ;                   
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
			string strError;
            try
            {
                // SqlHelper loads the rows into p_dt itself; whether existing rows or columns of
                // p_dt are kept depends on SqlHelper.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
        }

        /// <summary>
        /// 获取记录DataTable(分页)
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段集</param>
        /// <param name="p_strKey">主键名</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iCurrentPage">当前页数</param>
        /// <param name="p_iPageSize">每页大小</param>
        /// <param name="p_dt">结果集</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The out value must be set before the try, because C# requires an out parameter to be
            // assigned on every path that returns.
            p_iTotalRows = 0;
            try
            {
                // Table, fields, key, condition and page are all passed straight to SqlHelper, so
                // this overload can page through any table, not just shop_account.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string strError = string.Empty;
                // Unlike the other methods, no SQL text is added to the error, since the statement
                // is built inside SqlHelper.
                strError = "异常信息：" + ex.Message;
                throw new DALException(strError);
            }
        }

        /// <summary>
        /// 分页获取数据（高效率分页）
        ///</summary>
        ///<param name="p_strWhere">查询条件</param>
        ///<param name="p_iPageSize">每页记录数</param>
        ///<param name="p_iCurPage">当前页</param>
        ///<param name="p_iTotalRows">总计记录数</param>
        ///<param name="p_strOrder">排序字段</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int iBeginIndex = 0; //起始记录数
            DataTable dt = new DataTable(); //数据表
            // Converts a 1-based page number to a zero-based row offset. For page 3 with 20 rows
            // per page, (3 - 1) * 20 = 40, so the page starts at row 41. Page 1 gives offset 0.
            iBeginIndex = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,memberID,occurTime,recharge,consume,balance,orderID,handler,remark";
            strSql = strSql + " from shop_account";
            // The count query uses the same condition as the data query but no ORDER BY, so
            // p_iTotalRows counts all matching rows, not just the current page.
            strCountSql = "select count(1) ";
            strCountSql = strCountSql + " from shop_account ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are sent with either query, so p_strWhere cannot refer to @ names and
            // must be a complete literal condition.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper receives the finished select, the offset and the page size, and
                // returns a new table holding only that page.
                dt = SqlHelper.FillPageDataTable(strSql, iBeginIndex, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            // The total count runs after the page has been fetched and outside the try, so an
            // error here reaches the caller as the original exception, not as a DALException.
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(strCountSql));
            return dt;
        }
        
		/// <summary>
        /// 根据SQL语句填充DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql,params SqlParameter[]  parameters)
        {
            // Runs any caller-written select and returns a new DataTable with its result; the text
            // is not limited to shop_account.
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
			string strError;
            try
            {
                // The caller's SQL is passed unchanged, and on failure the same text is copied
                // into the DALException message.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strError);
            }
            return dt;
        }

        /// <summary>
        /// 根据SQL语句填充DataTable 该方法支持事务
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain FillDataTable, but the query runs with p_trans.Trans, so rows
            // written earlier in that transaction are visible.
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
            string strError;
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strError);
            }
            return dt;
        }
		
		/// <summary>
        /// 执行SQL 返回影响行数
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs arbitrary caller SQL and returns SqlHelper's affected-row count.
            int iRet = 0;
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
            string strError;
            try
            {
                // parameters may be null, as the guard above allows, and is handed to SqlHelper as
                // is.
                iRet = SqlHelper.ExecuteNonQuery( cmdText, parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return iRet;
        }

        /// <summary>
        /// 执行SQL 返回影响行数 该方法支持事务
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional twin of ExecuteNonQuery; the caller's command runs with p_trans.Trans.
            int iRet = 0;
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
            string strError;
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return iRet;
        }
        
		/// <summary>
        /// 返回单值
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row of an arbitrary query, as SqlHelper
            // returns it. The caller converts the object, which may be null or DBNull.
            object obj = null;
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
            string strError;
            try
            {
                // No conversion happens here; for example, a "select count(1)" result comes back
                // boxed, ready for the caller to cast.
                obj = SqlHelper.ExecuteScalar( cmdText, parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return obj;
        }

        /// <summary>
        /// 返回单值 该方法支持事务
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional twin of ExecuteScalar, useful for reading a value written earlier in
            // the same transaction.
            object obj = null;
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
            string strError;
            try
            {
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return obj;
        }

		 /// <summary>
        /// 判断指定的记录是否存在
        ///</summary>
        ///<param name="strWhere">条件</param>
        ///<returns>是或否</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Answers whether at least one row matches by counting, rather than fetching, the
            // rows. A null or empty condition asks whether the table has any row at all.
            bool bRet = false;
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) always returns one integer row, even for no matches, so the scalar below is
            // never NULL.
            strSql.Append("select count(1) from shop_account");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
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
            string strError;
            try
            {
                // The cast to int relies on count returning an SQL int. Any count above 0, for
                // example 2 duplicates, gives true.
                iRet = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iRet > 0)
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
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return bRet;
        }

        /// <summary>
        /// 判断指定的记录是否存在 该方法支持事务
        ///</summary>
        ///<param name="strWhere">条件</param>
        ///<returns>是或否</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Same existence test as IsExist, but run inside p_trans with a table-level lock hint.
            bool bRet = false;
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on all of shop_account. Exclusive locks last until
            // p_trans ends, so other sessions cannot read or change the table between this check
            // and a later write in the same transaction.
            strSql.Append("select count(1) from shop_account WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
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
            string strError;
            try
            {
                // The count is taken through p_trans.Trans, so rows inserted earlier in the
                // transaction are counted as well.
                iRet = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iRet > 0)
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
                strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return bRet;
        }

       
        #endregion
    }
}
