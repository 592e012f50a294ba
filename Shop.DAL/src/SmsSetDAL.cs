/*
 * Maps rows of the shop_smsSet table to SmsSet objects and back, using parameterized INSERT,
 * UPDATE, DELETE and SELECT text that is handed to the static SqlHelper for execution. Most
 * operations come in two overloads: one runs on its own, and one runs on the SqlTransaction
 * exposed by a caller-supplied TransactionManager. Committing or rolling back that transaction is
 * left to the caller. Every method first swaps null parameter values for DBNull.Value. Every
 * database call except the row count in the second GetPageDataTable is wrapped so that failures
 * leave as a DALException whose message carries the original error text and the SQL statement.
 * Reads rely on a fixed column order (GUIDCode, SMSUserID, SMSPwd, orderNotify, memberNotify,
 * messageNotify, payNotify, managerMobi) that FillEntity indexes by position.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;
namespace Shop.DAL
{
	/// <summary>
	/// Implements ISmsSet with no fields of its own, so an instance holds no state between calls
	/// and every method builds its statement and parameters from scratch.
	/// </summary>
	public class SmsSetDAL:ISmsSet
	{
       #region 公开方法
        #region Insert
	   /// <summary>
	   /// 添加一条或多条数据记录
       /// </summary>
	   /// <param name="entity">实体对象</param>
	   public int Insert(SmsSet entity)
	   {	
           // Returns the affected-row count that SqlHelper.ExecuteNonQuery reports for the single
           // INSERT, which is 1 on success unless table triggers change it.
           int iResult=0;
           StringBuilder strSql=new StringBuilder();
           // GUIDCode is absent from the column list, so its value comes from the table's own
           // definition and entity.GUIDCode is neither read nor updated here.
           strSql.Append("insert into shop_smsSet(");
           strSql.Append("SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi");
           strSql.Append(")");
	       strSql.Append(" values (");
           strSql.Append("@SMSUserID,@SMSPwd,@orderNotify,@memberNotify,@messageNotify,@payNotify,@managerMobi)");
           SqlParameter[] parameters = {
				     new SqlParameter("@SMSUserID", SqlDbType.VarChar),
				     new SqlParameter("@SMSPwd", SqlDbType.VarChar),
				     new SqlParameter("@orderNotify", SqlDbType.Bit),
				     new SqlParameter("@memberNotify", SqlDbType.Bit),
				     new SqlParameter("@messageNotify", SqlDbType.Bit),
				     new SqlParameter("@payNotify", SqlDbType.Bit),
				     new SqlParameter("@managerMobi", SqlDbType.VarChar)                         };
           // The indexes must follow the order of the array literal above. Swapping two entries
           // would bind, for example, the password to @SMSUserID without any error, because the
           // VarChar types match.
           parameters[0].Value = entity.SMSUserID;
           parameters[1].Value = entity.SMSPwd;
           parameters[2].Value = entity.OrderNotify;
           parameters[3].Value = entity.MemberNotify;
           parameters[4].Value = entity.MessageNotify;
           parameters[5].Value = entity.PayNotify;
           parameters[6].Value = entity.ManagerMobi;
            // An ADO.NET parameter whose Value is null counts as not supplied and the command
            // fails with a missing-parameter error, so null strings from the entity are turned
            // into DBNull.Value and stored as SQL NULL.
            foreach (SqlParameter var in parameters)
            {
                if (var.Value == null)
                {
                    var.Value = DBNull.Value;
                }
             }

		    try
            {
				 // This runs outside any caller transaction, so the row is written as soon as the
				 // statement completes.
				 iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				// The message holds only the inner error text and the statement with its @
				// placeholders, never the parameter values. The original exception object is not
				// passed on.
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		}
		
	    /// <summary>
	    /// 添加一条或多条数据记录
	    /// </summary>
	    /// <param name="entityList">实体对象列表</param>
	    public int Insert(List<SmsSet> entityList)
        {
		    // The result counts the statements that finished without throwing, not the rows
		    // SqlHelper reports. For three entities that all succeed, it returns 3.
		    int iResult=0;
            StringBuilder strSql;
            foreach (SmsSet m_SmsSet in entityList)
            {
                // Each entity gets its own statement text and parameter array, so values from one
                // entity never carry into the next.
                strSql=new StringBuilder();
                strSql.Append("insert into shop_smsSet(");
                strSql.Append("SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@SMSUserID,@SMSPwd,@orderNotify,@memberNotify,@messageNotify,@payNotify,@managerMobi)");
                SqlParameter[] parameters = {
				     new SqlParameter("@SMSUserID", SqlDbType.VarChar),
				     new SqlParameter("@SMSPwd", SqlDbType.VarChar),
				     new SqlParameter("@orderNotify", SqlDbType.Bit),
				     new SqlParameter("@memberNotify", SqlDbType.Bit),
				     new SqlParameter("@messageNotify", SqlDbType.Bit),
				     new SqlParameter("@payNotify", SqlDbType.Bit),
				     new SqlParameter("@managerMobi", SqlDbType.VarChar)                         };
                parameters[0].Value = m_SmsSet.SMSUserID;
                parameters[1].Value = m_SmsSet.SMSPwd;
                parameters[2].Value = m_SmsSet.OrderNotify;
                parameters[3].Value = m_SmsSet.MemberNotify;
                parameters[4].Value = m_SmsSet.MessageNotify;
                parameters[5].Value = m_SmsSet.PayNotify;
                parameters[6].Value = m_SmsSet.ManagerMobi;
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Runs only after ExecuteNonQuery returns. If the second of three entities
                    // fails, the first stays inserted, and the exception replaces the return
                    // value, so the caller never receives the count of 1.
                    iResult ++;
                }
                catch (System.Exception ex)
                {
                    string m_StrDALMessage = String.Empty;
                    m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(m_StrDALMessage);
                }
            }
            // An empty list executes nothing and returns 0. A null list makes the foreach throw
            // NullReferenceException, which is outside the try and so is not wrapped in
            // DALException.
            return iResult;
        }
		
		//	(2) Insert  使用事务DataBaseTransactions
		
	    public int Insert(TransactionManager p_trans, SmsSet entity)
	    {	
           // This is the same INSERT as the non-transactional overload, but it is sent on
           // p_trans.Trans. The row becomes permanent only when the caller commits, and p_trans
           // must already hold an open transaction.
           int iResult=0;
           StringBuilder strSql=new StringBuilder();
           strSql.Append("insert into shop_smsSet(");
           strSql.Append("SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi");
           strSql.Append(")");
	        strSql.Append(" values (");
           strSql.Append("@SMSUserID,@SMSPwd,@orderNotify,@memberNotify,@messageNotify,@payNotify,@managerMobi)");
           SqlParameter[] parameters = {
				     new SqlParameter("@SMSUserID", SqlDbType.VarChar),
				     new SqlParameter("@SMSPwd", SqlDbType.VarChar),
				     new SqlParameter("@orderNotify", SqlDbType.Bit),
				     new SqlParameter("@memberNotify", SqlDbType.Bit),
				     new SqlParameter("@messageNotify", SqlDbType.Bit),
				     new SqlParameter("@payNotify", SqlDbType.Bit),
				     new SqlParameter("@managerMobi", SqlDbType.VarChar)                         };
             parameters[0].Value = entity.SMSUserID;
             parameters[1].Value = entity.SMSPwd;
             parameters[2].Value = entity.OrderNotify;
             parameters[3].Value = entity.MemberNotify;
             parameters[4].Value = entity.MessageNotify;
             parameters[5].Value = entity.PayNotify;
             parameters[6].Value = entity.ManagerMobi;
            foreach (SqlParameter var in parameters)
            {
                if (var.Value == null)
                {
                    var.Value = DBNull.Value;
                }
             }

		    try
            {
				 // CommandType.Text is required here because this SqlHelper overload takes the
				 // command type explicitly, and the text is a plain statement.
				 iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
			   return iResult;
		    
		}
		
	    //使用事务DataBaseTransactions
	    public int Insert(TransactionManager p_trans, List<SmsSet> entityList)
        {
		    // This loops the same way as the plain list insert, but every statement joins p_trans.
		    // A failure partway through leaves the earlier inserts inside the open transaction,
		    // where the caller can roll them all back together.
		    int iResult=0;
            StringBuilder strSql;
            foreach (SmsSet m_SmsSet in entityList)
            {
                strSql=new StringBuilder();
                strSql.Append("insert into shop_smsSet(");
                strSql.Append("SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@SMSUserID,@SMSPwd,@orderNotify,@memberNotify,@messageNotify,@payNotify,@managerMobi)");
                SqlParameter[] parameters = {
				     new SqlParameter("@SMSUserID", SqlDbType.VarChar),
				     new SqlParameter("@SMSPwd", SqlDbType.VarChar),
				     new SqlParameter("@orderNotify", SqlDbType.Bit),
				     new SqlParameter("@memberNotify", SqlDbType.Bit),
				     new SqlParameter("@messageNotify", SqlDbType.Bit),
				     new SqlParameter("@payNotify", SqlDbType.Bit),
				     new SqlParameter("@managerMobi", SqlDbType.VarChar)                         };
                parameters[0].Value = m_SmsSet.SMSUserID;
                parameters[1].Value = m_SmsSet.SMSPwd;
                parameters[2].Value = m_SmsSet.OrderNotify;
                parameters[3].Value = m_SmsSet.MemberNotify;
                parameters[4].Value = m_SmsSet.MessageNotify;
                parameters[5].Value = m_SmsSet.PayNotify;
                parameters[6].Value = m_SmsSet.ManagerMobi;
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Counts statements that did not throw. The row counts returned inside the
                    // transaction are ignored.
                    iResult ++;
                }
                catch (System.Exception ex)
                {
                    string m_StrDALMessage = String.Empty;
                    m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(m_StrDALMessage);
                }
            }
            return iResult;
        }
       #endregion
       #region Update
       /// <summary>
	    /// 更新一条或者多条数据记录
	    /// </summary>
	    /// <param name="entity">实体对象</param>
	    /// <returns></returns>
	    public int Update(SmsSet entity)
        {
		    // Every non-key column is overwritten, so the entity must be fully loaded first. An
		    // entity whose SMSPwd is null writes NULL over the stored password rather than keeping
		    // it.
		    int iResult=0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("update  shop_smsSet set ");
            strSql.Append("SMSUserID=@SMSUserID,");
            strSql.Append("SMSPwd=@SMSPwd,");
            strSql.Append("orderNotify=@orderNotify,");
            strSql.Append("memberNotify=@memberNotify,");
            strSql.Append("messageNotify=@messageNotify,");
            strSql.Append("payNotify=@payNotify,");
            strSql.Append("managerMobi=@managerMobi");
		    // Only the row whose GUIDCode equals entity.GUIDCode is targeted. An entity that was
		    // never read back from the table still carries the default key of 0, and so matches
		    // only a row keyed 0, if any.
		    strSql.Append(" where GUIDCode=@GUIDCode ");

            // Here @GUIDCode sits at index 0, which shifts every other column one index higher
            // than in Insert. The assignments below follow this order, not Insert's.
            SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				     new SqlParameter("@SMSUserID", SqlDbType.VarChar),
				     new SqlParameter("@SMSPwd", SqlDbType.VarChar),
				     new SqlParameter("@orderNotify", SqlDbType.Bit),
				     new SqlParameter("@memberNotify", SqlDbType.Bit),
				     new SqlParameter("@messageNotify", SqlDbType.Bit),
				     new SqlParameter("@payNotify", SqlDbType.Bit),
				     new SqlParameter("@managerMobi", SqlDbType.VarChar)                         };
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.SMSUserID;
            parameters[2].Value = entity.SMSPwd;
            parameters[3].Value = entity.OrderNotify;
            parameters[4].Value = entity.MemberNotify;
            parameters[5].Value = entity.MessageNotify;
            parameters[6].Value = entity.PayNotify;
            parameters[7].Value = entity.ManagerMobi;
            foreach (SqlParameter var in parameters)
            {
                if (var.Value == null)
                {
                    var.Value = DBNull.Value;
                }
             }

		    try
            {
				 // When no row has the given GUIDCode, the server reports 0 affected rows and no
				 // exception is raised, so callers must check for 0 themselves.
				 iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		    
		}
		
	    /// <summary>
	    /// 更新一条或者多条数据记录
	    /// </summary>
	    /// <param name="entityList">实体对象列表</param>
	    public int Update(List<SmsSet> entityList)
        {
		    // The per-entity loop mirrors the list Insert, with a fresh statement and parameter
		    // array for each item.
		    int iResult=0;
            StringBuilder strSql;

            foreach (SmsSet m_SmsSet in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_smsSet set ");
                strSql.Append("SMSUserID=@SMSUserID,");
                strSql.Append("SMSPwd=@SMSPwd,");
                strSql.Append("orderNotify=@orderNotify,");
                strSql.Append("memberNotify=@memberNotify,");
                strSql.Append("messageNotify=@messageNotify,");
                strSql.Append("payNotify=@payNotify,");
                strSql.Append("managerMobi=@managerMobi");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				     new SqlParameter("@SMSUserID", SqlDbType.VarChar),
				     new SqlParameter("@SMSPwd", SqlDbType.VarChar),
				     new SqlParameter("@orderNotify", SqlDbType.Bit),
				     new SqlParameter("@memberNotify", SqlDbType.Bit),
				     new SqlParameter("@messageNotify", SqlDbType.Bit),
				     new SqlParameter("@payNotify", SqlDbType.Bit),
				     new SqlParameter("@managerMobi", SqlDbType.VarChar)                         };
                parameters[0].Value = m_SmsSet.GUIDCode;
                parameters[1].Value = m_SmsSet.SMSUserID;
                parameters[2].Value = m_SmsSet.SMSPwd;
                parameters[3].Value = m_SmsSet.OrderNotify;
                parameters[4].Value = m_SmsSet.MemberNotify;
                parameters[5].Value = m_SmsSet.MessageNotify;
                parameters[6].Value = m_SmsSet.PayNotify;
                parameters[7].Value = m_SmsSet.ManagerMobi;
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // The counter increments whether or not the UPDATE matched a row. Updating
                    // three entities where one key no longer exists still returns 3.
                    iResult ++;
                }
                catch (System.Exception ex)
                {
                    string m_StrDALMessage = String.Empty;
                    m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(m_StrDALMessage);
                }
            }
            return iResult;
		    
		}
		
		//(2)使用事务DataBaseTransactions

	    /// <summary>
	    /// 更新一条或者多条数据记录
	    /// </summary>
	    /// <param name="p_trans">事务</param>
	    /// <param name="entity">实体对象</param>
	    /// <returns></returns>
	    public int Update(TransactionManager p_trans, SmsSet entity)
        {	
		    // This is the same statement as Update(SmsSet), executed on p_trans.Trans. The change
		    // is visible to other sessions only after the caller commits.
		    int iResult=0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("update  shop_smsSet set ");
            strSql.Append("SMSUserID=@SMSUserID,");
            strSql.Append("SMSPwd=@SMSPwd,");
            strSql.Append("orderNotify=@orderNotify,");
            strSql.Append("memberNotify=@memberNotify,");
            strSql.Append("messageNotify=@messageNotify,");
            strSql.Append("payNotify=@payNotify,");
            strSql.Append("managerMobi=@managerMobi");
		    strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				     new SqlParameter("@SMSUserID", SqlDbType.VarChar),
				     new SqlParameter("@SMSPwd", SqlDbType.VarChar),
				     new SqlParameter("@orderNotify", SqlDbType.Bit),
				     new SqlParameter("@memberNotify", SqlDbType.Bit),
				     new SqlParameter("@messageNotify", SqlDbType.Bit),
				     new SqlParameter("@payNotify", SqlDbType.Bit),
				     new SqlParameter("@managerMobi", SqlDbType.VarChar)                         };
             parameters[0].Value = entity.GUIDCode;
             parameters[1].Value = entity.SMSUserID;
             parameters[2].Value = entity.SMSPwd;
             parameters[3].Value = entity.OrderNotify;
             parameters[4].Value = entity.MemberNotify;
             parameters[5].Value = entity.MessageNotify;
             parameters[6].Value = entity.PayNotify;
             parameters[7].Value = entity.ManagerMobi;
            foreach (SqlParameter var in parameters)
            {
                if (var.Value == null)
                {
                    var.Value = DBNull.Value;
                }
             }

		    try
            {
				 // The returned count is the real number of rows the server matched inside the
				 // transaction, unlike the list overloads.
				 iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		}
		
	    /// <summary>
	    /// 更新一条或者多条数据记录
	    /// </summary>
	    /// <param name="p_trans">事务</param>
	    /// <param name="entityList">实体对象列表</param>
	    public int Update(TransactionManager p_trans, List<SmsSet> entityList)
        {
		    // Statements run one after another within p_trans. An exception stops the loop,
		    // leaving earlier updates pending in the transaction for the caller to commit or roll
		    // back.
		    int iResult=0;
            StringBuilder strSql;

            foreach (SmsSet m_SmsSet in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_smsSet set ");
                strSql.Append("SMSUserID=@SMSUserID,");
                strSql.Append("SMSPwd=@SMSPwd,");
                strSql.Append("orderNotify=@orderNotify,");
                strSql.Append("memberNotify=@memberNotify,");
                strSql.Append("messageNotify=@messageNotify,");
                strSql.Append("payNotify=@payNotify,");
                strSql.Append("managerMobi=@managerMobi");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				     new SqlParameter("@SMSUserID", SqlDbType.VarChar),
				     new SqlParameter("@SMSPwd", SqlDbType.VarChar),
				     new SqlParameter("@orderNotify", SqlDbType.Bit),
				     new SqlParameter("@memberNotify", SqlDbType.Bit),
				     new SqlParameter("@messageNotify", SqlDbType.Bit),
				     new SqlParameter("@payNotify", SqlDbType.Bit),
				     new SqlParameter("@managerMobi", SqlDbType.VarChar)                         };
                parameters[0].Value = m_SmsSet.GUIDCode;
                parameters[1].Value = m_SmsSet.SMSUserID;
                parameters[2].Value = m_SmsSet.SMSPwd;
                parameters[3].Value = m_SmsSet.OrderNotify;
                parameters[4].Value = m_SmsSet.MemberNotify;
                parameters[5].Value = m_SmsSet.MessageNotify;
                parameters[6].Value = m_SmsSet.PayNotify;
                parameters[7].Value = m_SmsSet.ManagerMobi;
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // As in the non-transactional list update, this counts executed statements,
                    // not matched rows.
                    iResult ++;
                }
                catch (System.Exception ex)
                {
                    string m_StrDALMessage = String.Empty;
                    m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(m_StrDALMessage);
                }
            }
            return iResult;
		}
       #endregion
       #region Delete
       /// <summary>
       /// 删除一条或多条数据记录
       /// </summary>
	    /// <param name="entity">实体对象</param>
	    /// <returns></returns>
	    public int Delete(SmsSet entity)
	    {
		    // Only entity.GUIDCode is used. The other properties have no effect on which row is
		    // removed.
		    int iResult=0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("delete  shop_smsSet ");
		    strSql.Append(" where GUIDCode= @GUIDCode ");
            // The two-argument SqlParameter constructor infers the SQL type from the value, so a
            // decimal GUIDCode becomes a Decimal parameter, which matches the key type declared in
            // Update.
            SqlParameter[] parameters = {					        new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach (SqlParameter var in parameters)
            {
                if (var.Value == null)
                {
                    var.Value = DBNull.Value;
                }
             }

		    try
            {
				 // Returns 1 when the key existed and 0 when it did not. Neither outcome throws.
				 iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		    
		}
		
	    /// <summary>
	    /// 删除一条或多条数据记录
	    /// </summary>
	    /// <param name="p_strKey">主键值</param>
	    /// <returns></returns>
	    public int Delete(string p_strKey)
        {
		    // This deletes by a key given as text rather than by an entity.
		    int iResult=0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("delete  shop_smsSet ");
		    strSql.Append(" where GUIDCode= @GUIDCode ");
            // A string value makes the parameter NVarChar, and the server converts it to compare
            // with GUIDCode. A key such as "15" matches row 15, while a non-numeric key raises a
            // conversion error that surfaces as DALException.
            SqlParameter[] parameters = {					        new SqlParameter("@GUIDCode", p_strKey)};
            foreach (SqlParameter var in parameters)
            {
                if (var.Value == null)
                {
                    var.Value = DBNull.Value;
                }
             }

		    try
            {
				 iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		    
		}
		
    	
	    /// <summary>
	    /// 删除一条或多条数据记录，支持模糊删除
	    /// </summary>
	    /// <param name="p_strWhere">满足条件的Where字符串</param>
	    /// <returns></returns>
	    public int Delete(string p_strWhere,  params SqlParameter[] parameters)
		{
		   // p_strWhere is placed verbatim after " where ", so it must be valid T-SQL over
		   // shop_smsSet columns. Every @name it mentions must also be present in parameters.
		   int iResult=0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("delete  shop_smsSet ");
		    strSql.Append(" where " );
            // No empty check exists here. An empty p_strWhere leaves a bare " where " that the
            // server rejects, so this overload cannot clear the table; Clear does that.
            strSql.Append(p_strWhere);
            // The params array is null only when the caller passes null explicitly. A call with no
            // extra arguments yields an empty array, which the loop handles as well.
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }

		    try
            {
				 // Returns the number of rows the condition removed, which may be 0 or many.
				 iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
	
		}

		//(3) Delete 删除数据记录	
	   /// <summary>
	   /// 删除一条或多条数据记录
	   /// </summary>
       /// <param name="p_trans">事务</param>
       /// <param name="entity">实体对象</param>
	   /// <returns></returns>
	   public int Delete(TransactionManager p_trans, SmsSet entity)
	   {
		    // This is the entity-keyed delete, run inside the caller's transaction.
		    int iResult=0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("delete  shop_smsSet ");
		    strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {					        new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach (SqlParameter var in parameters)
            {
                if (var.Value == null)
                {
                    var.Value = DBNull.Value;
                }
            }

		    try
            {
				 // The deletion stays pending until p_trans is committed. A rollback restores the
				 // row.
				 iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		}
	
	    /// <summary>
	    /// 删除一条或多条数据记录
	    /// </summary>
	    /// <param name="p_strKey">主键值</param>
	    /// <returns></returns>
	    public int Delete(TransactionManager p_trans, string p_strKey)
	    {
		    // This is the string-keyed delete inside a transaction, with the same NVarChar-to-key
		    // conversion as Delete(string).
		    int iResult=0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("delete  shop_smsSet ");
		    strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {					        new SqlParameter("@GUIDCode", p_strKey)};
            foreach (SqlParameter var in parameters)
            {
                if (var.Value == null)
                {
                    var.Value = DBNull.Value;
                }
             }

		    try
            {
				 iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		}
		
	    /// <summary>
	    /// 删除一条或多条数据记录
	    /// </summary>
	    /// <param name="p_strWhere">满足条件的Where字符串</param>
	    /// <returns></returns>
	    public int Delete(TransactionManager p_trans, string p_strWhere,  params SqlParameter[] parameters)
		{
		    // This is the free-form WHERE delete run inside p_trans. The same rules apply: the
		    // condition text is inserted verbatim, and an empty condition produces invalid SQL.
		    int iResult=0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("delete  shop_smsSet ");
		    strSql.Append(" where " );
            strSql.Append(p_strWhere);
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }

		    try
            {
				 // Because the statement runs inside the transaction, the server holds locks on
				 // all matched rows until the caller ends the transaction.
				 iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
			   return iResult;
		}

        /// <summary>
        /// 删除一条或多条数据记录
        /// </summary>
        /// <param name="entityList">实体对象列表</param>
        public int Delete(List<SmsSet> entityList)
        {
            // Deletes entities one by one by their GUIDCode values, each as a separate statement
            // outside any transaction.
            int iResult = 0;
            StringBuilder strSql;

            foreach (SmsSet m_SmsSet in entityList)
            {

                strSql = new StringBuilder();
                strSql.Append("delete  shop_smsSet ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                // A fresh one-element parameter array is built for every entity, with the type
                // inferred from the decimal key.
                SqlParameter[] parameters = {					        new SqlParameter("@GUIDCode", m_SmsSet.GUIDCode)};
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // The counter increments even when the key no longer exists and nothing was
                    // deleted. A failure stops the loop after the earlier deletes have already
                    // taken effect.
                    iResult ++;
                }
                catch (System.Exception ex)
                {
                    string m_StrDALMessage = String.Empty;
                    m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(m_StrDALMessage);
                }
            }
            // An empty list returns 0 without contacting the database.
            return iResult;
        }

        /// <summary>
        /// 删除一条或多条数据记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体对象列表</param>
        public int Delete(TransactionManager p_trans, List<SmsSet> entityList)
        {
            // This is the same per-entity delete, but every statement joins p_trans, so the whole
            // batch can be undone together by the caller.
            int iResult = 0;
            StringBuilder strSql;

            foreach (SmsSet m_SmsSet in entityList)
            {

                strSql = new StringBuilder();
                strSql.Append("delete  shop_smsSet ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {					        new SqlParameter("@GUIDCode", m_SmsSet.GUIDCode)};
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Statements run in list order on one transaction. A failing entity throws
                    // before any later entity is attempted.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult ++;
                }
                catch (System.Exception ex)
                {
                    string m_StrDALMessage = String.Empty;
                    m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(m_StrDALMessage);
                }
            }
            // The result is the number of statements that ran, not the number of rows removed.
            return iResult;
        }
       #endregion
       #region Clear

	    /// <summary>
        /// 清空表所有数据
        /// </summary>
	    public int Clear()
		{
		    // Deletes every row with no condition and returns the number of rows removed, which is
		    // 0 for an empty table.
		    int iResult=0;
		    StringBuilder strSql = new StringBuilder();
		    strSql.Append("delete shop_smsSet ");
		    try
            {
				 // A null parameter array is passed because the statement has no placeholders.
				 iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		}

        //(4) Clear使用事务DataBaseTransactions
	    /// <summary>
        /// 清空表所有数据
        /// </summary>
	    /// <param name="p_trans">事务</param>
	    public int Clear(TransactionManager p_trans)
		{
		    // This is the transactional form of Clear. The emptied table stays pending until the
		    // caller commits, and a rollback brings every row back.
		    int iResult=0;
		    StringBuilder strSql = new StringBuilder();
		    strSql.Append("delete shop_smsSet ");
		    try
            {
				 // Until the transaction ends, the deletion keeps locks on the rows it removed.
				 iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }
		    return iResult;
		}
       #endregion
	    /// <summary>
        /// 根据IDataReader自定义实体
        /// </summary>
	    /// <param name="entity">实体对象</param>
	    /// <param name="rd">IDataReader对象</param>
		public void FillEntity(SmsSet entity, SqlDataReader rd)
        {
            // Advances the reader exactly once and ignores the result, so only the first row is
            // mapped and any further rows are discarded. Callers must ensure at least one row
            // exists, as Find does with HasRows.
            rd.Read();
            // Columns are read by position 0 to 7, so the SELECT list in Find must keep this exact
            // order. GetDecimal also requires GUIDCode to be a decimal or numeric column, or it
            // throws InvalidCastException.
            entity.GUIDCode = rd[0] != DBNull.Value ? rd.GetDecimal(0):new decimal(0);
            // SQL NULL becomes "" and non-null text is trimmed, so a stored value padded as "abc
            // " comes back as "abc". Callers cannot tell an empty string from NULL.
            entity.SMSUserID = rd[1] != DBNull.Value ? rd.GetString(1).Trim():"";
            entity.SMSPwd = rd[2] != DBNull.Value ? rd.GetString(2).Trim():"";
            // NULL bit columns read as false, the same as a stored 0.
            entity.OrderNotify = rd[3] != DBNull.Value ? rd.GetBoolean(3):false;
            entity.MemberNotify = rd[4] != DBNull.Value ? rd.GetBoolean(4):false;
            entity.MessageNotify = rd[5] != DBNull.Value ? rd.GetBoolean(5):false;
            entity.PayNotify = rd[6] != DBNull.Value ? rd.GetBoolean(6):false;
            entity.ManagerMobi = rd[7] != DBNull.Value ? rd.GetString(7).Trim():"";
        }  

 
	    /// <summary>
        /// 根据IDataReader自定义实体列表
        /// </summary>
	    /// <param name="entityList">实体对象列表</param>
	    /// <param name="rd">DataReader对象</param>
        public void FillEntity(List<SmsSet> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted and appends one new SmsSet per row. Items
            // already in entityList are kept, so results accumulate when the same list is reused.
            while (rd.Read())
            {
                // A new object for every row keeps the list entries independent. Reusing one
                // instance would leave the list full of references to the last row.
                SmsSet m_SmsSet = new SmsSet();
                m_SmsSet.GUIDCode = rd[0] != DBNull.Value ? rd.GetDecimal(0):new decimal(0);
                m_SmsSet.SMSUserID = rd[1] != DBNull.Value ? rd.GetString(1).Trim():"";
                m_SmsSet.SMSPwd = rd[2] != DBNull.Value ? rd.GetString(2).Trim():"";
                m_SmsSet.OrderNotify = rd[3] != DBNull.Value ? rd.GetBoolean(3):false;
                m_SmsSet.MemberNotify = rd[4] != DBNull.Value ? rd.GetBoolean(4):false;
                m_SmsSet.MessageNotify = rd[5] != DBNull.Value ? rd.GetBoolean(5):false;
                m_SmsSet.PayNotify = rd[6] != DBNull.Value ? rd.GetBoolean(6):false;
                m_SmsSet.ManagerMobi = rd[7] != DBNull.Value ? rd.GetString(7).Trim():"";
                entityList.Add(m_SmsSet);
            }
        } 

        #region Find
	    /// <summary>
	    /// 根据条件实体对象，返回实体对象
	    /// </summary>
	    /// <param name="entity">实体对象</param>
	    /// <param name="p_strWhere">满足条件的Where字符串</param>
		public void Find(SmsSet entity,string p_strWhere, params SqlParameter[] parameters)
        {
             // Fills the caller's existing SmsSet from the first row that matches p_strWhere. With
             // several matches, the row that comes first is unspecified because no ORDER BY is
             // applied.
             SqlDataReader dr = null;
             StringBuilder strSql = new StringBuilder();
             strSql.Append("select GUIDCode,SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi");
	        strSql.Append(" from shop_smsSet");
	        // Only the empty string skips the clause. A null p_strWhere still appends " where "
	        // with nothing after it and fails at the server, so pass "" for no filter.
	        if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            // Parameters are normalized before the try, so a null array is simply passed through
            // to SqlHelper.
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }
            try
            {
                // The reader stays open until the finally block, because FillEntity must read from
                // it before it is closed.
                dr = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                // With no rows, FillEntity is not called and the caller's object keeps whatever
                // values it already had.
                if (dr == null || dr.HasRows == false)
                {
                    entity = null;                  
                }
                else
                {
                   // Because entity is a reference, FillEntity writes into the caller's object.
                   // Nothing is returned.
                   FillEntity(entity, dr);
                }
            }
            catch (System.Exception ex)
            {
                entity = null;
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(m_StrDALMessage);
				
            }
            finally
            {
                // The reader is closed on every path, including when FillEntity throws, so it does
                // not stay bound to its connection. It may still be null if ExecuteReader itself
                // threw.
                if (dr != null)
                {
				    dr.Close();
                }
            }
            
		}
	
	    /// <summary>
	    /// 根据条件实体对象，返回实体对象列表
	    /// </summary>
	    /// <param name="entityList">实体对象列表</param>
	    /// <param name="p_strWhere">满足条件的Where字符串</param>
		public void Find(List<SmsSet> entityList,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
             // Appends every matching row to the caller's list in the order given by p_strOrderBy,
             // for example "GUIDCode desc". Both strings are inserted as raw SQL.
             SqlDataReader dr = null;
             StringBuilder strSql = new StringBuilder();
             strSql.Append("select GUIDCode,SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi");
	        strSql.Append(" from shop_smsSet");
	        if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            // As with the filter, only "" skips ORDER BY. A null value leaves a dangling " order
            // by " that the server rejects.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by "+p_strOrderBy);
            }
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }
            try
            {
                dr = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                // When nothing matches, the caller's list is not touched, so an empty result shows
                // up as an unchanged list.
                if (dr == null || dr.HasRows == false)
                {
                    entityList = null;                    
                }
                else
                {
                   // Rows go through the list FillEntity, which uses the same positional column
                   // mapping as the single-row version.
                   FillEntity(entityList, dr);
                }
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(m_StrDALMessage);
            }
            finally
            {
                if (dr != null)
                {
				    dr.Close();
                }
            }
        }
	
	    /// <summary>
	    /// 根据条件实体对象，返回实体对象（使用事务）
	    /// </summary>
	    /// <param name="p_trans">事务</param>
	    /// <param name="entity">实体对象</param>
	    /// <param name="p_strWhere">满足条件的Where字符串</param>
		public void Find(TransactionManager p_trans,SmsSet entity,string p_strWhere, params SqlParameter[] parameters)
        {
             // This single-entity lookup runs on p_trans.Trans. It sees uncommitted changes made
             // earlier in the same transaction, such as a row just inserted there.
             SqlDataReader dr = null;
             StringBuilder strSql = new StringBuilder();
             strSql.Append("select GUIDCode,SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi");
	        strSql.Append(" from shop_smsSet");
	        if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }
            try
            {
                // The reader is opened on the transaction's connection and must be closed before
                // that connection runs another command, which the finally block below ensures.
                dr = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (dr == null || dr.HasRows == false)
                {
                    entity = null;                  
                }
                else
                {
                    FillEntity(entity, dr);
                }
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(m_StrDALMessage);
            }
            finally
            {
                if (dr != null)
                {
				    dr.Close();
                }
            }
        }
	
	    /// <summary>
	    /// 根据条件实体对象，返回实体对象列表（使用事务）
	    /// </summary>
	    /// <param name="p_trans">事务</param>
	    /// <param name="entityList">实体对象列表</param>
	    /// <param name="p_strWhere">满足条件的Where字符串</param>
        public void Find(TransactionManager p_trans, List<SmsSet> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
             // This list lookup runs inside p_trans, with the same raw WHERE and ORDER BY rules as
             // the non-transactional Find.
             SqlDataReader dr = null;
             StringBuilder strSql = new StringBuilder();
             strSql.Append("select GUIDCode,SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi");
	        strSql.Append(" from shop_smsSet");
	        if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }
            try
            {
                // The transaction argument is required, and p_trans must not be null, because its
                // Trans property is read before the call.
                dr = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (dr == null || dr.HasRows == false)
                {
                    entityList = null;                 
                }
                else
                {
                    FillEntity(entityList, dr);
                }
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(m_StrDALMessage);
            }
            finally
            {
                if (dr != null)
                {
				    dr.Close();
                }
            }
        }
        #endregion
        #region 得到实体集合

	    /// <summary>
        /// 得到实体集合
        /// </summary>
        /// <param name="p_dt">DataTable</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_strOrderBy">排序字段语句</param>
        /// <param name="parameters">SqlParameter[]</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
		    // Loads matching rows into a DataTable supplied by the caller. Column names and order
		    // follow the SELECT list here rather than any mapping in FillEntity.
		    string strSql=String.Empty;
		    strSql="select GUIDCode,SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi from shop_smsSet";
		    // Unlike Find, this method treats both null and "" as no filter and no ordering, so
		    // either may be passed.
		    if (p_strWhere != null && p_strWhere !="")
            {
                strSql=strSql+" where "+p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }

		    try
            {
				 // The caller owns p_dt and receives the rows through it. The method itself
				 // returns nothing.
				 SqlHelper.FillDataTable(strSql, p_dt, parameters);
			    }
			    catch (System.Exception ex)
			    {
				string m_StrDALMessage= String.Empty;
				m_StrDALMessage="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(m_StrDALMessage);
			   }

		}
		
        /// <summary>
	    /// 分页获取数据列表
	    /// </summary>
	    /// <param name="p_strTableName">表名称</param>
	    /// <param name="p_strFields">需要返回的列</param>
	    /// <param name="p_strKey">索引Key</param>
	    /// <param name="p_strWhere">查询条件</param>
	    /// <param name="p_iCurrentPage">当前页号</param>
	    /// <param name="p_iPageSize">每页大小</param>
	    /// <param name="p_dt">DataTable</param>
	    /// <param name="p_iTotalRows">总记录数</param>
	    public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,
					        string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Delegates the whole paging operation, including table, columns, key and filter, to
            // SqlHelper.FillPageDataTable, so it can page any table, not just shop_smsSet.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception ex)
            {              
                // The total is set to 0 before rethrowing. The wrapped message holds only the
                // error text, because no SQL is built here.
                p_iTotalRows = 0;
                string m_DALMessage = string.Empty;
                m_DALMessage = "异常信息：" + ex.Message;
                throw new DALException(m_DALMessage);
            }           
	    }
		 /// <summary>
	    /// 分页获取数据列表
	    /// </summary>
	    /// <param name="p_strWhere">查询条件</param>
	    /// <param name="p_iPageSize">每页大小</param>
	    /// <param name="p_iCurPage">当前页号</param>
	    /// <param name="p_iTotalRows">总记录数</param>
	    /// <param name="p_strOrder">排序字段语句</param>
	    public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize,
           int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of shop_smsSet rows and reports the total number of rows matching
            // the same filter through p_iTotalRows.
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int iBegin = 0;
            DataTable dt = new DataTable();
           
            // Converts a 1-based page number to the number of rows to skip. For page 3 with 20
            // rows per page, iBegin is 40, and page 1 gives 0. A page of 0 or below yields a
            // negative offset.
            iBegin = ((p_iCurPage - 1) * p_iPageSize);

            strSql = "select GUIDCode,SMSUserID,SMSPwd,orderNotify,memberNotify,messageNotify,payNotify,managerMobi";
            strSql += " from shop_smsSet";

            // The count query shares the WHERE text but not the ORDER BY, which would not change a
            // count.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_smsSet ";
            
           
            // Both null and "" skip the filter. The same filter text goes into both queries, so
            // the total and the page describe the same set of rows.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            // Without p_strOrder, the rows that fall on a given page depend on the server's
            // unspecified row order and can differ between calls.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are passed to either query, so p_strWhere cannot refer to @names and
            // must carry its values inline.
            SqlParameter[] parameters = null;
            //提取当前页数据
            try
            {
                // Which rows are returned for iBegin and p_iPageSize is decided by
                // SqlHelper.FillPageDataTable.
                dt = SqlHelper.FillPageDataTable(strSql, iBegin, p_iPageSize, parameters);
            }
            catch (System.Exception ex)
            {
                dt = null;
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(m_StrDALMessage);
            }
            //求符合条件的总记录数
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
	        // The total was set just above by a separate count query that runs outside the try, so
	        // its failures are not wrapped in DALException. The ?? 0 maps a null result to 0
	        // before the int cast.
	        return dt;
	    }
        #endregion

        #region SqlHelper函数

        /// <summary>
        /// 返回数据集
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataTable数据集</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {

            // Runs arbitrary SQL text, not limited to shop_smsSet, and returns a new DataTable
            // filled with the result.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // A query that returns no rows produces an empty table rather than null.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(m_StrDALMessage);
            }
            return dt;

        }

        /// <summary>
        /// 返回数据集
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as FillDataTable, but the query runs on the caller's transaction and sees its
            // uncommitted changes.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(m_StrDALMessage);
            }
            return dt;
        }

        /// <summary>
        /// 执行SQL语句，返回受影响的行数
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // A general-purpose pass-through for any statement. It adds null-to-DBNull conversion
            // and the DALException wrapping around SqlHelper.ExecuteNonQuery.
            int iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The result is whatever count SqlHelper reports for the statement. For statements
                // that affect no rows, ADO.NET reports -1.
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(m_StrDALMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 执行SQL语句，返回受影响的行数（使用事务）
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // The transactional pass-through. p_trans must already hold an open transaction, whose
            // Trans property carries the connection as well.
            int iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(m_StrDALMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row, or null when the query yields no rows.
            // The caller must cast the result to the column's CLR type.
            object objResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // A SQL NULL in that cell comes back as DBNull.Value rather than null, so callers
                // should check for both.
                objResult = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(m_StrDALMessage);
            }
            return objResult;
        }

        /// <summary>
        /// 返回第一行第一列的值（使用事务）
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // This is the scalar query inside p_trans, for example to read a value written earlier
            // in the same transaction.
            object objResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                objResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(m_StrDALMessage);
            }
            return objResult;
        }
        #endregion
        /// <summary>
	    /// 判断满足条件的记录是否存在
	    /// </summary>
	    /// <returns></returns>
	   public bool IsExist(string strWhere,params SqlParameter[] parameters)
	   {
	        // Answers whether any row matches strWhere by counting. With no filter, it reports
	        // whether the table has any rows at all.
	        bool IResult=false;
	        int iResult = 0;
	        StringBuilder strSql = new StringBuilder();
	        strSql.Append("select count(1) from shop_smsSet");
	        // Both null and "" mean no condition.
	        if (strWhere != null && strWhere !="")
            {
                 strSql.Append(" where "+strWhere);
            }
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }
            try
            {
                // COUNT returns an int, so the unboxing cast holds, and a count of 3 or 1 both
                // give true. The full count is computed even though only "greater than zero" is
                // used.
                iResult = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    IResult = true;
                }
                else
                {
                    IResult = false;
                }
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(m_StrDALMessage);
            }
		    return IResult;

		   }
        /// <summary>
	    /// 判断满足条件的记录是否存在（使用事务）
	    /// </summary>
	    /// <returns></returns>
	   public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
       {
            // The transactional existence check. It tests the same condition as IsExist but also
            // locks the table for the life of p_trans.
            bool IResult=false;
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // The TABLOCKX hint takes an exclusive lock on all of shop_smsSet, held until the
            // caller commits or rolls back. Other sessions' reads and writes of the table wait
            // meanwhile, so a check followed by an insert inside the same transaction cannot race
            // another writer.
            strSql.Append("select count(1) from shop_smsSet WITH (TABLOCKX)");
            if (strWhere != null && strWhere !="")
            {
                 strSql.Append(" where "+strWhere);
            }
            if(parameters!=null)
             {
                foreach (SqlParameter var in parameters)
                {
                    if (var.Value == null)
                    {
                        var.Value = DBNull.Value;
                    }
                 }
             }
            try
            {
                // Evaluates the count on the transaction's connection, so rows inserted or deleted
                // earlier in p_trans are reflected in the answer.
                iResult = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
                if (iResult > 0)
                {
                    IResult = true;
                }
                else
                {
                    IResult = false;
                }
            }
            catch (System.Exception ex)
            {
                string m_StrDALMessage = string.Empty;
                m_StrDALMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(m_StrDALMessage);
            }
            return IResult;
     
        }
        #endregion
	}
}
