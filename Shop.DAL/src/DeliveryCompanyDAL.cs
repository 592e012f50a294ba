/*
 * Maps rows of the shop_deliveryCompany table to and from Shop.Model.DeliveryCompany objects,
 * using parameterized SQL text that SqlHelper runs. Most operations come in pairs: one form lets
 * SqlHelper run the command by itself, and the other takes a TransactionManager and runs on its
 * Trans, so several calls can commit or roll back together. Before each call, the supplied
 * parameters have any null Value replaced with DBNull.Value. Any failure is rethrown as a
 * DALException whose message joins the underlying error text and the SQL that was built. Readers
 * build an entity through FillEntity, which reads columns by position and so depends on the fixed
 * column order written into every select statement here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Shop.IDAL;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// Data-access class for delivery companies; it keeps no fields, so each call builds its own
	/// SQL and parameter array and instances share no state between calls.
	/// </summary>
	public class DeliveryCompanyDAL : IDeliveryCompany
	{
        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <param name="entity">实体类</param>
        public int Insert(Shop.Model.DeliveryCompany entity)
        {
            // Holds whatever SqlHelper.ExecuteNonQuery reports; it stays 0 only if the call
            // returns 0, because any exception leaves the method before the return.
            int rtn = 0;
            // The column list and the placeholder list must stay in the same order, because each
            // placeholder fills the column in the same position.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_deliveryCompany(");
            strSql.Append("expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@expressID,@expressName,@expressWebsite,@orderIndex,@isTrash,@transportCode)");
            // Each parameter gets an explicit SqlDbType, so the types sent do not depend on the
            // runtime type of the entity property; expressName is the only NVarChar column among
            // the text fields.
            SqlParameter[] parameters =
			{
					new SqlParameter("@expressID", SqlDbType.VarChar),
					new SqlParameter("@expressName", SqlDbType.NVarChar),
					new SqlParameter("@expressWebsite", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@transportCode", SqlDbType.VarChar)
			};
            // The index positions must match the declaration order above: 0 is the key expressID
            // and 5 is transportCode.
            parameters[0].Value = entity.ExpressID;
            parameters[1].Value = entity.ExpressName;
            parameters[2].Value = entity.ExpressWebsite;
            parameters[3].Value = entity.OrderIndex;
            parameters[4].Value = entity.IsTrash;
            parameters[5].Value = entity.TransportCode;

            // SqlParameter does not send a C# null as SQL NULL, so a missing string property, for
            // example a null ExpressWebsite, is swapped for DBNull.Value to store NULL in that
            // column.
            foreach (SqlParameter parm in parameters)
                if (parm.Value == null)
                    parm.Value = DBNull.Value;
            try
            {
                // This overload runs outside any caller transaction, so the insert stands on its
                // own once SqlHelper finishes.
                rtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // The message joins the original error text with the full SQL statement, but not
                // the parameter values, so the failing row has to be found from the caller's
                // context.
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            // Returned unchanged from SqlHelper.ExecuteNonQuery.
            return rtn;
        }
		
		/// <summary>
		/// 新增一批记录
		/// </summary>
		/// <param name="entityList">实体类-泛型数组或者泛型集合</param>
		public int Insert(List<Shop.Model.DeliveryCompany> entityList)
		{
			// Counts entities whose command ran without throwing, not rows reported by the
			// database.
			int rtn = 0;
			
			// One separate INSERT is issued per entity, in list order; an empty list issues
			// nothing and returns 0.
			foreach(Shop.Model.DeliveryCompany entity in entityList)
			{
				// The SQL and the parameter array are rebuilt on each pass, so no parameter object
				// is shared between two commands.
				StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_deliveryCompany(");
                strSql.Append("expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode");
				strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@expressID,@expressName,@expressWebsite,@orderIndex,@isTrash,@transportCode)");
				SqlParameter[] parameters =
				{
                    new SqlParameter("@expressID", SqlDbType.VarChar),
                    new SqlParameter("@expressName", SqlDbType.NVarChar),
                    new SqlParameter("@expressWebsite", SqlDbType.VarChar),
                    new SqlParameter("@orderIndex", SqlDbType.Int),
                    new SqlParameter("@isTrash", SqlDbType.Bit),
                    new SqlParameter("@transportCode", SqlDbType.VarChar)
				};
				// The same positional mapping as the single-entity Insert; a change to the column
				// list must be repeated in every copy.
				parameters[0].Value = entity.ExpressID;
                parameters[1].Value = entity.ExpressName;
                parameters[2].Value = entity.ExpressWebsite;
                parameters[3].Value = entity.OrderIndex;
                parameters[4].Value = entity.IsTrash;
                parameters[5].Value = entity.TransportCode;

				// Only this entity's parameters are normalized, just before its own command runs.
				foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
				// With no transaction, rows inserted before a failing entity are not rolled back
				// here. With entities A, B and C where B fails, A stays in the table, C is never
				// tried, and the count of 1 is lost because the exception is thrown.
				try
				{
					// The value SqlHelper returns is ignored; the counter below increases once per
					// command that did not throw.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					rtn++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// Rethrowing ends the loop at the first failing entity, so later entities in
					// the list are not attempted.
					throw new DALException(msg);
				}	
			}
			
			// Equals entityList.Count whenever the method returns normally, because any failure
			// throws instead of returning.
			return rtn;
		}

        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entity">实体类</param>
        public int Insert(TransactionManager p_trans, Shop.Model.DeliveryCompany entity)
        {
            // Same statement as the standalone Insert; only the execution path differs.
            int rtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_deliveryCompany(");
            strSql.Append("expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@expressID,@expressName,@expressWebsite,@orderIndex,@isTrash,@transportCode)");
            SqlParameter[] parameters =
			{
					new SqlParameter("@expressID", SqlDbType.VarChar),
					new SqlParameter("@expressName", SqlDbType.NVarChar),
					new SqlParameter("@expressWebsite", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@transportCode", SqlDbType.VarChar)
			};
            parameters[0].Value = entity.ExpressID;
            parameters[1].Value = entity.ExpressName;
            parameters[2].Value = entity.ExpressWebsite;
            parameters[3].Value = entity.OrderIndex;
            parameters[4].Value = entity.IsTrash;
            parameters[5].Value = entity.TransportCode;

            foreach (SqlParameter parm in parameters)
                if (parm.Value == null)
                    parm.Value = DBNull.Value;
            try
            {
                // Runs on the caller's open transaction through p_trans.Trans, so the row becomes
                // permanent only when the caller commits; p_trans must not be null and must hold a
                // live transaction.
                rtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // The transaction is not rolled back here; the caller that owns p_trans decides
                // whether to roll back after this DALException.
                throw new DALException(msg);
            }
            return rtn;
        }
		
		/// <summary>
		/// 新增一批记录
		/// </summary>
		/// <param name="p_trans">事务管理类</param>
		/// <param name="entityList">实体类-泛型数组或者泛型集合</param>
		public int Insert(TransactionManager p_trans, List<Shop.Model.DeliveryCompany> entityList)
		{
			// Counts successfully executed commands, as in the non-transactional batch.
			int rtn = 0;
			
			// Every entity's INSERT runs in the same caller transaction, so the caller can roll
			// back the whole batch after a failure instead of keeping a partial set.
			foreach(Shop.Model.DeliveryCompany entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_deliveryCompany(");
                strSql.Append("expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode");
				strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@expressID,@expressName,@expressWebsite,@orderIndex,@isTrash,@transportCode)");
				SqlParameter[] parameters =
				{
                    new SqlParameter("@expressID", SqlDbType.VarChar),
                    new SqlParameter("@expressName", SqlDbType.NVarChar),
                    new SqlParameter("@expressWebsite", SqlDbType.VarChar),
                    new SqlParameter("@orderIndex", SqlDbType.Int),
                    new SqlParameter("@isTrash", SqlDbType.Bit),
                    new SqlParameter("@transportCode", SqlDbType.VarChar)
				};
				parameters[0].Value = entity.ExpressID;
                parameters[1].Value = entity.ExpressName;
                parameters[2].Value = entity.ExpressWebsite;
                parameters[3].Value = entity.OrderIndex;
                parameters[4].Value = entity.IsTrash;
                parameters[5].Value = entity.TransportCode;

				foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
				try
				{
					// The result of SqlHelper is discarded; only the fact that no exception
					// occurred is counted.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					rtn++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// After this throw, earlier inserts of the batch remain pending in p_trans
					// until the caller commits or rolls back.
					throw new DALException(msg);
				}	
			}
			
			// On normal return this equals the number of entities in the list.
			return rtn;
		}
		
		/// <summary>
		/// Overwrites every non-key column of the row whose expressID matches the entity; expressID
		/// itself is only used to find the row and cannot be changed through this method.
		/// </summary>
		public int Update(Shop.Model.DeliveryCompany entity)
		{
			// Receives the value from SqlHelper.ExecuteNonQuery; if no row has a matching
			// expressID, the statement itself still succeeds and no exception is raised.
			int rtn = 0;
			StringBuilder strSql = new StringBuilder();
			// All five non-key columns are always written, so a null property on the entity sets
			// that column to NULL rather than keeping its old value.
			strSql.Append("update  shop_deliveryCompany set ");
            strSql.Append("expressName=@expressName,");
            strSql.Append("expressWebsite=@expressWebsite,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("transportCode=@transportCode");
            // The WHERE clause binds @expressID, which is parameter 0 in the array below even
            // though it appears last in the text; SqlClient matches parameters by name, not by
            // position.
            strSql.Append(" where expressID=@expressID ");
			// Uses the same types as Insert, so one entity passes through Insert and Update with
			// the same conversions.
			SqlParameter[] parameters =
			{
					new SqlParameter("@expressID", SqlDbType.VarChar),
					new SqlParameter("@expressName", SqlDbType.NVarChar),
					new SqlParameter("@expressWebsite", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@transportCode", SqlDbType.VarChar)
			};
			parameters[0].Value = entity.ExpressID;
            parameters[1].Value = entity.ExpressName;
            parameters[2].Value = entity.ExpressWebsite;
            parameters[3].Value = entity.OrderIndex;
            parameters[4].Value = entity.IsTrash;
            parameters[5].Value = entity.TransportCode;

			// A null ExpressID becomes DBNull, and "expressID = NULL" matches no row in SQL, so
			// such an entity updates nothing.
			foreach (SqlParameter parm in parameters)
                if (parm.Value == null)
					parm.Value = DBNull.Value;
			try
			{
				// Runs on its own, outside any caller transaction.
				rtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return rtn;
		}
		
		public int Update(List<Shop.Model.DeliveryCompany> entityList)
		{
			// Counts commands that ran, not rows changed.
			int rtn = 0;
			
			// Issues one UPDATE per entity in list order; an entity whose expressID matches no row
			// still adds 1 to the count below.
			foreach(Shop.Model.DeliveryCompany entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_deliveryCompany set ");
                strSql.Append("expressName=@expressName,");
                strSql.Append("expressWebsite=@expressWebsite,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("transportCode=@transportCode");
                strSql.Append(" where expressID=@expressID ");
				SqlParameter[] parameters =
				{
                    new SqlParameter("@expressID", SqlDbType.VarChar),
                    new SqlParameter("@expressName", SqlDbType.NVarChar),
                    new SqlParameter("@expressWebsite", SqlDbType.VarChar),
                    new SqlParameter("@orderIndex", SqlDbType.Int),
                    new SqlParameter("@isTrash", SqlDbType.Bit),
                    new SqlParameter("@transportCode", SqlDbType.VarChar)
				};
				parameters[0].Value = entity.ExpressID;
                parameters[1].Value = entity.ExpressName;
                parameters[2].Value = entity.ExpressWebsite;
                parameters[3].Value = entity.OrderIndex;
                parameters[4].Value = entity.IsTrash;
                parameters[5].Value = entity.TransportCode;

				foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
				
				try
				{
					// The affected-row result is ignored, so a list of 3 entities where one key is
					// missing still returns 3.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					rtn++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// Stops at the first failure; updates already applied stay in place because no
					// transaction is involved.
					throw new DALException(msg);
				}	
			}
			
			// On normal return this equals entityList.Count.
			return rtn;
		}
		
		/// <summary>
		/// Same UPDATE as the standalone form, executed inside the caller's transaction.
		/// </summary>
		public int Update(TransactionManager p_trans, Shop.Model.DeliveryCompany entity)
		{
			int rtn = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_deliveryCompany set ");
            strSql.Append("expressName=@expressName,");
            strSql.Append("expressWebsite=@expressWebsite,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("transportCode=@transportCode");
            strSql.Append(" where expressID=@expressID ");
			SqlParameter[] parameters =
			{
					new SqlParameter("@expressID", SqlDbType.VarChar),
					new SqlParameter("@expressName", SqlDbType.NVarChar),
					new SqlParameter("@expressWebsite", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@transportCode", SqlDbType.VarChar)
			};
			parameters[0].Value = entity.ExpressID;
            parameters[1].Value = entity.ExpressName;
            parameters[2].Value = entity.ExpressWebsite;
            parameters[3].Value = entity.OrderIndex;
            parameters[4].Value = entity.IsTrash;
            parameters[5].Value = entity.TransportCode;

			foreach (SqlParameter parm in parameters)
                if (parm.Value == null)
					parm.Value = DBNull.Value;
			try
			{
				// Needs p_trans to carry an open transaction; the change is committed or rolled
				// back by its owner, not here.
				rtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return rtn;
		}
		
		public int Update(TransactionManager p_trans, List<Shop.Model.DeliveryCompany> entityList)
		{
			// Counts executed commands within the caller's transaction.
			int rtn = 0;
			
			// All updates share p_trans, so the caller can undo every earlier update of the batch
			// if a later one fails.
			foreach(Shop.Model.DeliveryCompany entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_deliveryCompany set ");
                strSql.Append("expressName=@expressName,");
                strSql.Append("expressWebsite=@expressWebsite,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("transportCode=@transportCode");
                strSql.Append(" where expressID=@expressID ");
				SqlParameter[] parameters =
				{
                    new SqlParameter("@expressID", SqlDbType.VarChar),
                    new SqlParameter("@expressName", SqlDbType.NVarChar),
                    new SqlParameter("@expressWebsite", SqlDbType.VarChar),
                    new SqlParameter("@orderIndex", SqlDbType.Int),
                    new SqlParameter("@isTrash", SqlDbType.Bit),
                    new SqlParameter("@transportCode", SqlDbType.VarChar)
				};
				parameters[0].Value = entity.ExpressID;
                parameters[1].Value = entity.ExpressName;
                parameters[2].Value = entity.ExpressWebsite;
                parameters[3].Value = entity.OrderIndex;
                parameters[4].Value = entity.IsTrash;
                parameters[5].Value = entity.TransportCode;

				foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
				
				try
				{
					// The affected-row result is ignored here as well; only the loop's progress is
					// counted.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					rtn++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}	
			}
			
			// On normal return this equals the size of the list.
			return rtn;
		}
		
		/// <summary>
		/// Removes the row whose expressID equals entity.ExpressID; the other properties of the
		/// entity are not used.
		/// </summary>
		public int Delete(Shop.Model.DeliveryCompany entity)
		{
			int rtn = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_deliveryCompany ");
			strSql.Append(" where expressID= @expressID ");
			// This constructor takes its type from the value, unlike the explicit types used for
			// Insert and Update.
			SqlParameter[] parameters =
			{
					new SqlParameter("@expressID", entity.ExpressID)
			};

			// A null ExpressID is turned into DBNull, and comparing with NULL matches nothing, so
			// no row is deleted.
			foreach (SqlParameter parm in parameters)
                if (parm.Value == null)
					parm.Value = DBNull.Value;
			try
			{
				// The value from SqlHelper is returned as given; deleting a key that does not
				// exist is not an error.
				rtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return rtn;
		}
		
		/// <summary>
		/// Same delete as above but keyed by a bare expressID string, for callers that hold no
		/// entity.
		/// </summary>
		public int Delete(string p_strKey)
		{
			int rtn = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_deliveryCompany ");
            strSql.Append(" where expressID= @expressID ");
			SqlParameter[] parameters =
			{
					new SqlParameter("@expressID", p_strKey)
			};

			foreach (SqlParameter parm in parameters)
                if (parm.Value == null)
					parm.Value = DBNull.Value;
			try
			{
				// Runs without a transaction, so the delete stands on its own.
				rtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return rtn;
		}

        /// <summary>
        /// 删除记录（根据指定条件）
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">指定对象</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row that matches a caller-written condition.
            int rtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_deliveryCompany ");
            // p_strWhere is appended word for word after "where", so it must be complete SQL text
            // whose @names match the supplied parameters; for example, "isTrash = @t" with a
            // parameter named @t whose value is true.
            strSql.Append(" where " + p_strWhere);
            // The params array can be null when a caller passes null explicitly, hence the guard
            // before normalizing values.
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }

            try
            {
                // The parameter array is passed on as given, null included.
                rtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return rtn;
        }
		
		/// <summary>
		/// Transactional delete by the entity's expressID; the row is gone for good only when
		/// p_trans commits.
		/// </summary>
		public int Delete(TransactionManager p_trans, Shop.Model.DeliveryCompany entity)
		{
			int rtn = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_deliveryCompany ");
			strSql.Append(" where expressID= @expressID ");
			SqlParameter[] parameters =
			{
					new SqlParameter("@expressID", entity.ExpressID)
			};

			foreach (SqlParameter parm in parameters)
                if (parm.Value == null)
					parm.Value = DBNull.Value;
			try
			{
				// p_trans.Trans must be a live transaction; a null p_trans fails here and is
				// reported as a DALException like any SQL error.
				rtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return rtn;
		}
		
		/// <summary>
		/// Transactional delete by a bare key string.
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strKey)
		{
			int rtn = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_deliveryCompany ");
            strSql.Append(" where expressID= @expressID ");
			SqlParameter[] parameters =
			{
					new SqlParameter("@expressID", p_strKey)
			};

			foreach (SqlParameter parm in parameters)
                if (parm.Value == null)
					parm.Value = DBNull.Value;
			try
			{
				// Runs in the caller's transaction, same as the entity-based form.
				rtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return rtn;
		}

        /// <summary>
        /// 删除记录（根据指定条件）
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">指定对象</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional form of the condition-based delete; the same rules apply to the text
            // in p_strWhere.
            int rtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_deliveryCompany ");
            // The condition text is concatenated unchanged, so its parameter names must match the
            // array passed in.
            strSql.Append(" where " + p_strWhere);
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }
            try
            {
                // The affected rows stay locked until the caller's transaction ends.
                rtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return rtn;
        }
		
		/// <summary>
		/// Deletes entities one by one by expressID, in list order.
		/// </summary>
		public int Delete(List<Shop.Model.DeliveryCompany> entityList)
		{
			// Counts commands that ran, including those whose key matched no row.
			int rtn = 0;
			
			foreach(Shop.Model.DeliveryCompany entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_deliveryCompany ");
				strSql.Append(" where expressID= @expressID ");
				SqlParameter[] parameters =
				{
						new SqlParameter("@expressID", entity.ExpressID)
				};

				foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
				
				try
				{
					// Each delete commits by itself, so a failure partway leaves the earlier
					// deletes in effect.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					rtn++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// The first failure ends the loop; later entities are not attempted.
					throw new DALException(msg);
				}	
			}
			
			// On normal return this equals entityList.Count.
			return rtn;
		}
		
		/// <summary>
		/// Batch delete inside the caller's transaction, so the whole batch can be rolled back
		/// together.
		/// </summary>
		public int Delete(TransactionManager p_trans, List<Shop.Model.DeliveryCompany> entityList)
		{
			int rtn = 0;
			
			foreach(Shop.Model.DeliveryCompany entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_deliveryCompany ");
				strSql.Append(" where expressID= @expressID ");
				SqlParameter[] parameters =
				{
						new SqlParameter("@expressID", entity.ExpressID)
				};

				foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
				
				try
				{
					// Every delete shares p_trans.Trans; none is final until the caller commits.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					rtn++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}	
			}
			
			// On normal return this equals the number of entities in the list.
			return rtn;
		}

        /// <summary>
        /// 删除全部记录
        /// </summary>
        public int Clear()
        {
            // Holds the value SqlHelper reports for a DELETE with no WHERE clause.
            int rtn = 0;
            StringBuilder strSql = new StringBuilder();
            // With no WHERE clause this removes every row in the table, trashed or not.
            strSql.Append("delete shop_deliveryCompany ");
            try
            {
                // null is passed for the parameter array because the statement has no
                // placeholders.
                rtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return rtn;
        }

        /// <summary>
        /// 删除全部记录
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Transactional form; the table is emptied only for good when p_trans commits.
            int rtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_deliveryCompany ");
            try
            {
                // Holds the same kind of delete in the caller's transaction, so a rollback by the
                // caller restores every row.
                rtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return rtn;
        }
		
		/// <summary>
		/// Loads the first row of rd into an existing entity; callers check HasRows first, because
		/// the result of Read is not checked here.
		/// </summary>
		public void FillEntity(Shop.Model.DeliveryCompany entity, SqlDataReader rd)
		{
			// Moves the reader to the first row; only that row is used, and any later rows are
			// left unread.
			rd.Read();
			 // Columns are read by position 0 to 5, matching the select list. NULL becomes "" for
			 // text, 0 for orderIndex and false for isTrash. Trim removes padding, so a stored
			 // "EMS   " becomes "EMS".
			 entity.ExpressID=rd[0] == DBNull.Value ?"" :rd.GetString(0).Trim();
             entity.ExpressName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
             entity.ExpressWebsite = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
             entity.OrderIndex = rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
             entity.IsTrash = rd[4] == DBNull.Value ? false : rd.GetBoolean(4);
             entity.TransportCode = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
		}
		
		/// <summary>
		/// Appends one new entity per remaining row of rd to the caller's list; items already in
		/// the list are kept, and a reader with no rows adds nothing.
		/// </summary>
		public void FillEntity(List<Shop.Model.DeliveryCompany> entityList, SqlDataReader rd)
		{
			// Read returns false after the last row, which ends the loop; rows come in the order
			// the query returned them.
			while (rd.Read())
			{
				Shop.Model.DeliveryCompany entity = new Shop.Model.DeliveryCompany();
				 // Uses the same positional, NULL-defaulting mapping as the single-row FillEntity,
				 // so a column change must be made in both.
				 entity.ExpressID=rd[0] == DBNull.Value ?"" :rd.GetString(0).Trim();
                 entity.ExpressName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                 entity.ExpressWebsite = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                 entity.OrderIndex = rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
                 entity.IsTrash = rd[4] == DBNull.Value ? false : rd.GetBoolean(4);
                 entity.TransportCode = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
				// Each row gets its own new DeliveryCompany, so list items never share an object.
				entityList.Add(entity);
			}
		}
		
		/// <summary>
		/// Fills the caller's entity from the first row matching p_strWhere; the caller must supply
		/// a non-null entity because its properties are written in place.
		/// </summary>
		public void Find(Shop.Model.DeliveryCompany entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			// This column order is what FillEntity reads by index; reordering it without changing
			// FillEntity would load values into the wrong properties.
			strSql.Append("select expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode");
			strSql.Append(" from shop_deliveryCompany");
			// An empty string means no filter, so the first row of the whole table in the
			// database's own order is loaded.
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
            }
			try
			{
				// Runs outside any transaction; the reader is closed in the finally block on every
				// path.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					// When nothing matches, the caller's entity keeps whatever values it had
					// before, so callers need another way, such as checking the key, to tell that
					// nothing was found.
					entity = null;
				}
				else
				{
					// Only reached when the reader has at least one row, which keeps FillEntity's
					// Read from landing on no data.
					FillEntity(entity, rd);
				}
			}
			catch (Exception ex)
			{
				entity = null;
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			finally
			{
				// Closing the reader in finally frees it even when FillEntity throws partway
				// through a row.
				if (rd != null)
					rd.Close();
			}
		}
		
		/// <summary>
		/// Appends every row matching p_strWhere, sorted by p_strOrderBy, to the caller's list.
		/// </summary>
		public void Find(List<Shop.Model.DeliveryCompany> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode");
			strSql.Append(" from shop_deliveryCompany");
			// Empty strings for the filter or the ordering leave that clause out; the ordering
			// text is added verbatim, for example "orderIndex asc".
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
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
            }
			try
			{
				// Runs outside any transaction; the reader is closed in finally.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					// With no matching rows the caller's list is left as it was, with no items
					// added.
					entityList = null;
				}
				else
				{
					// New entities are added after any items already in the caller's list.
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			finally
			{
				// Always runs, so the reader is closed on success, on an empty result and on
				// failure.
				if (rd != null)
					rd.Close();
			}
		}

        /// <summary>
        /// 查询(根据约束条件查询单个实体)
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entity">实体类</param>
        /// <param name="p_strWhere">约束条件</param>
        /// <param name="parameters">参数对象</param>
        public void Find(TransactionManager p_trans, Shop.Model.DeliveryCompany entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Transactional single-entity lookup; the select runs on p_trans.Trans so it sees rows
			// changed earlier in the same transaction.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode");
			strSql.Append(" from shop_deliveryCompany");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
            }
			try
			{
				// The reader is opened on the caller's transaction; it must be closed before other
				// commands run on that connection, which the finally block ensures.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					// The caller's entity keeps its prior values when no row matches.
					entity = null;
				}
				else
				{
					// Loads only the first matching row, even if the condition matches several.
					FillEntity(entity, rd);
				}
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			finally
			{
				if (rd != null)
					rd.Close();
			}
		}

        /// <summary>
        /// 查询(根据约束条件查询多个实体)
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entityList">实体类</param>
        /// <param name="p_strWhere">约束条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数对象</param>
		public void Find(TransactionManager p_trans, List<Shop.Model.DeliveryCompany> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Transactional list lookup with optional filter and ordering.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode");
			strSql.Append(" from shop_deliveryCompany");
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
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
            }
			try
			{
				// Runs inside p_trans, so rows inserted or changed earlier in the same transaction
				// are included.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					// With no rows, the caller's list keeps its previous contents unchanged.
					entityList = null;
				}
				else
				{
					// Matching rows are appended in the order given by p_strOrderBy, if any.
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			finally
			{
				if (rd != null)
					rd.Close();
			}
		}
		
		/// <summary>
		/// Fills the caller's DataTable instead of creating one, so the caller owns the table and
		/// any rows or columns already in it.
		/// </summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            string strSql = string.Empty;
            strSql = "select expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode from shop_deliveryCompany";
			// Unlike Find, null and "" are both treated as no filter here, and likewise for the
			// ordering below.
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
					if (parm.Value == null)
						parm.Value = DBNull.Value;
			}
			try
			{
				// The filled rows come from SqlHelper.FillDataTable; how it merges with rows
				// already in p_dt is decided there.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
                // strSql is already a string, so ToString returns the same text for the message.
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">查询字段,用逗号分隔</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">查询条件,SQL语句Where后面的内容，不需要where</param>
        /// <param name="p_iCurrentPage">当前第几页</param>
        /// <param name="p_iPageSize">每页多少条记录</param>
        /// <param name="p_dt">返回的datatable</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage,int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Paging is done entirely by SqlHelper from the table name, field list, key and
            // condition given; no SQL is built in this method.
            try
            {
                // p_iTotalRows is set by SqlHelper through its own out parameter when the call
                // succeeds.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);                
            }
            catch(Exception ex)
            {
                // The total is set to 0 before the DALException is thrown; the message has no SQL
                // text because the statement is built inside SqlHelper.
                p_iTotalRows = 0;
                string msg = string.Empty;
                msg = "异常信息：" + ex.Message;
                throw new DALException(msg);
            }
        }
		
		/// <summary>
		/// Returns one page of rows matching p_strWhere, sorted by p_strOrder, and reports the
		/// total number of matching rows through p_iTotalRows.
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			string strSql = string.Empty;
            string sqlpage = string.Empty;
			int startRow = 0;
            DataTable dt = new DataTable();

            // Converts a 1-based page number into a 0-based row offset: page 3 with 20 rows per
            // page gives (3 - 1) * 20 = 40, so the page starts at the 41st row.
            startRow = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select expressID,expressName,expressWebsite,orderIndex,isTrash,transportCode";
            strSql += " from shop_deliveryCompany";

            // A separate count query is built so the total covers every matching row, not just the
            // page.
            sqlpage = "select count(1) ";
            sqlpage += " from shop_deliveryCompany ";

            // The same condition is added to both queries, so the total and the page use the same
            // set of rows.
            if (p_strWhere != "" && p_strWhere != null)
			{
                strSql = strSql + " where " + p_strWhere;
                sqlpage = sqlpage + " where " + p_strWhere;
			}
			// Ordering is added only to the row query, because it does not change a count.
			if (p_strOrder != "" && p_strOrder != null)
			{
                strSql = strSql + " order by " + p_strOrder;		
			}
			
			// No parameters are passed to either query, so p_strWhere must be complete SQL with no
			// @placeholders.
			SqlParameter[] parm = null;
            try
            {
                // SqlHelper receives the full ordered query with the row offset and page size and
                // returns a new DataTable for that page.
                dt = SqlHelper.FillPageDataTable(strSql, startRow, p_iPageSize, parm);
            }
            catch (Exception ex)
            {
                dt = null;
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            // The count runs after the page query and outside the try, so a failure here reaches
            // the caller as SqlHelper's own exception and not as a DALException.
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(sqlpage));
			
			return dt;
		}

        /// <summary>
        /// 执行存储过程或SQL语句，返回DataTable对象
        /// </summary>
        /// <param name="p_strSql">存储过程或SQL语句</param>
        /// <param name="parameters">参数对象</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Each call returns a new DataTable, so results from different calls never share rows.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }

            try
            {
                // p_strSql is run exactly as given; it is not limited to the delivery company
                // table.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                // The message includes the caller's SQL text as given.
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            return dt;
        }

        /// <summary>
        /// 执行存储过程或SQL语句，返回DataTable对象
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="p_strSql">存储过程或SQL语句</param>
        /// <param name="parameters">参数对象</param>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional form of FillDataTable, returning a new table filled on p_trans.Trans.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }
            try
            {
                // The command type is fixed to Text, so p_strSql is run as SQL text on the
                // transaction.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            return dt;
        }

        /// <summary>
        /// 执行存储过程或SQL语句，无返回结果集
        /// </summary>
        /// <param name="cmdText">存储过程或SQL语句</param>
        /// <param name="parameters">指定对象</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any SQL text the caller gives, outside a transaction, and returns what
            // SqlHelper reports.
            int intRtn = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }
            try
            {
                // Parameters are passed on after their null values have been turned into DBNull.
                intRtn = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return intRtn;
        }

        /// <summary>
        /// 执行存储过程或SQL语句，无返回结果集
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="cmdText">存储过程或SQL语句</param>
        /// <param name="parameters">指定对象</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Same pass-through as above, run on the caller's transaction.
            int intRtn = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }
            try
            {
                // CommandType.Text is fixed, so cmdText must be a SQL statement.
                intRtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return intRtn;
        }

        /// <summary>
        /// 执行存储过程或SQL语句，返回第一行第一列的结果
        /// </summary>
        /// <param name="cmdText">存储过程或SQL语句</param>
        /// <param name="parameters">指定对象</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row as an untyped object; the caller must
            // convert it.
            object objRtn = null;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }
            try
            {
                // The result from SqlHelper is returned as is.
                objRtn = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return objRtn;
        }

        /// <summary>
        /// 执行存储过程或SQL语句，返回第一行第一列的结果
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="cmdText">存储过程或SQL语句</param>
        /// <param name="parameters">指定对象</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional scalar query on p_trans.Trans.
            object objRtn = null;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }
            try
            {
                // The command type is fixed to Text on the caller's transaction.
                objRtn = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return objRtn;
        }
		
		/// <summary>
		/// Reports whether at least one row matches strWhere by counting rows instead of loading
		/// them; null or "" counts the whole table.
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			bool rtn = false;
			int intExist = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_deliveryCompany");
			if (strWhere != null && strWhere != "")
			{
                strSql.Append(" where " + strWhere);
			}
			if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
						parm.Value = DBNull.Value;
            }
			try
			{
				// count(1) comes back from SQL Server as an int, which the direct cast relies on.
				// A count of 0 gives false and any positive count gives true.
				intExist = (int) SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if (intExist > 0)
				{
					rtn = true;
				}
				else
				{
					rtn = false;
				}
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return rtn;
		}

        /// <summary>
        /// Transactional existence check that also takes a table lock inside the caller's
        /// transaction.
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool rtn = false;
            int intExist = 0;
            StringBuilder strSql = new StringBuilder();
            // The TABLOCKX hint takes an exclusive lock on the whole table, held until p_trans
            // ends, so other sessions cannot insert a matching row between this check and a later
            // insert in the same transaction.
            strSql.Append("select count(1) from shop_deliveryCompany WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                    if (parm.Value == null)
                        parm.Value = DBNull.Value;
            }
            try
            {
                // Runs on p_trans.Trans; the count reflects rows changed earlier in the same
                // transaction.
                intExist = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (intExist > 0)
                {
                    rtn = true;
                }
                else
                {
                    rtn = false;
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            // True means at least one matching row was seen while holding the table lock.
            return rtn;
        }
	}
}
