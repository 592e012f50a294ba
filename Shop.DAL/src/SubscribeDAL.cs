/*
 * Reads and writes rows of the shop_subscribe table, each holding an Email key, a first name, an
 * application date and a subscription status. Each method follows the same path: it builds SQL
 * text, swaps null parameter values for DBNull.Value, hands the command to SqlHelper, and rethrows
 * any failure as a DALException carrying the original message. Most operations come in pairs, one
 * running outside any TransactionManager and one running on p_trans.Trans so the caller decides
 * commit or rollback. Queries map reader rows to Subscribe objects through FillEntity, whose
 * column indexes rely on the select list order used in Find.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
namespace Shop.DAL
{
	/// <summary>
	/// Implements ISubscribe over SqlClient and has no fields, so calls share state only through
	/// the database and any TransactionManager passed in; one instance can serve any number of
	/// callers without setup.
	/// </summary>
	public class SubscribeDAL:Shop.IDAL.ISubscribe
	{
        #region  BasicMethod

        #region  AddMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
        public int Insert(Shop.Model.Subscribe entity)
        {
            // flag receives the count SqlHelper.ExecuteNonQuery returns; a failure throws instead
            // of returning, so flag never reports an error by itself.
            int flag = 0;
            StringBuilder strSql=new StringBuilder();
            // Columns and @ placeholders are listed in the same order, and the placeholder names
            // must match the SqlParameter names below, because values bind by name.
            strSql.Append("insert into shop_subscribe(");
            strSql.Append("Email,firstName,applicateDate,subscribeStatus");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@Email,@firstName,@applicateDate,@subscribeStatus)");
        
            // Email goes as non-Unicode VarChar while firstName goes as Unicode NVarChar; no Size
            // is set, so each parameter's length is inferred from its value.
            SqlParameter[] p = 
            {
				new SqlParameter("@Email", SqlDbType.VarChar),					new SqlParameter("@firstName", SqlDbType.NVarChar),					new SqlParameter("@applicateDate", SqlDbType.DateTime),					new SqlParameter("@subscribeStatus", SqlDbType.Int)};
            
			// Values are set by array index, so p[0] to p[3] must stay in the same order as the
			// initializer above: Email, firstName, applicateDate, subscribeStatus.
			p[0].Value = entity.Email;
			p[1].Value = entity.FirstName;
			p[2].Value = entity.ApplicateDate;
			p[3].Value = entity.SubscribeStatus;
            

            // ADO.NET treats a parameter whose Value is null as not supplied and the command
            // fails, so null fields are replaced with DBNull.Value, which stores SQL NULL instead.
            foreach (SqlParameter pp in p)
            {
                if (pp.Value == null)
                {
                    pp.Value = DBNull.Value;
                }
            }

			try
			{
             	// Runs without a TransactionManager, so this insert does not join any transaction
             	// the caller may have open elsewhere.
             	flag = SqlHelper.ExecuteNonQuery(strSql.ToString(), p);
			}
			catch (Exception objEx)
			{
                // Every exception type is caught; only its Message survives, joined with the SQL
                // text so the failing statement appears in the DALException message, and the
                // original exception is not attached.
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}

			return flag;
		}
        
        /// <summary>
        /// 增加多条数据
        /// </summary>
        /// <param name="entityList">Subscribe实体类对象集合</param>
        public int Insert(List<Shop.Model.Subscribe> entityList)
        {
            // flag counts statements that ran without error, not rows affected; an empty list
            // returns 0 without touching the database, and a null list throws
            // NullReferenceException from the foreach.
            int flag = 0;
            foreach (Shop.Model.Subscribe entity in entityList)
            {
                // SQL text and parameters are rebuilt for every entity, so no parameter value or
                // state carries from one row to the next.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_subscribe(");
                strSql.Append("Email,firstName,applicateDate,subscribeStatus");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@Email,@firstName,@applicateDate,@subscribeStatus)");

                SqlParameter[] p = 
                {
				new SqlParameter("@Email", SqlDbType.VarChar),					new SqlParameter("@firstName", SqlDbType.NVarChar),					new SqlParameter("@applicateDate", SqlDbType.DateTime),					new SqlParameter("@subscribeStatus", SqlDbType.Int)};
                
                p[0].Value = entity.Email;
                p[1].Value = entity.FirstName;
                p[2].Value = entity.ApplicateDate;
                p[3].Value = entity.SubscribeStatus;

                foreach (SqlParameter pp in p)
                {
                    if (pp.Value == null)
                    {
                        pp.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Each row runs as its own statement with no enclosing transaction: for a list
                    // of 5 where the third insert fails, the first two rows stay inserted, the
                    // last two are never tried, and no count is returned.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), p);
                    flag++;
                }
                catch (Exception objEx)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
            }
            return flag;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Insert(TransactionManager p_trans,Shop.Model.Subscribe entity)
        {
            // Same statement as the single-row Insert above; only the execution path differs.
            int flag = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_subscribe(");
            strSql.Append("Email,firstName,applicateDate,subscribeStatus");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@Email,@firstName,@applicateDate,@subscribeStatus)");
        
            SqlParameter[] p = 
            {
				new SqlParameter("@Email", SqlDbType.VarChar),					new SqlParameter("@firstName", SqlDbType.NVarChar),					new SqlParameter("@applicateDate", SqlDbType.DateTime),					new SqlParameter("@subscribeStatus", SqlDbType.Int)};
            
			p[0].Value = entity.Email;
			p[1].Value = entity.FirstName;
			p[2].Value = entity.ApplicateDate;
			p[3].Value = entity.SubscribeStatus;
            

            foreach (SqlParameter pp in p)
            {
                if (pp.Value == null)
                {
                    pp.Value = DBNull.Value;
                }
            }

			try
			{
             	// Runs on p_trans.Trans, so p_trans must hold an open transaction; the row
             	// persists only if the caller later commits it.
             	flag = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), p);
			}
			catch (Exception objEx)
			{
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}

			return flag;
		}

        /// <summary>
        /// 增加多条数据
        /// </summary>
        /// <param name="entityList">Subscribe实体类对象集合</param>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Insert(TransactionManager p_trans, List<Shop.Model.Subscribe> entityList)
        {
            // flag counts successful statements; an empty list returns 0 and issues no command on
            // the transaction.
            int flag = 0;
            foreach (Shop.Model.Subscribe entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_subscribe(");
                strSql.Append("Email,firstName,applicateDate,subscribeStatus");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@Email,@firstName,@applicateDate,@subscribeStatus)");

                SqlParameter[] p = 
                {
				new SqlParameter("@Email", SqlDbType.VarChar),					new SqlParameter("@firstName", SqlDbType.NVarChar),					new SqlParameter("@applicateDate", SqlDbType.DateTime),					new SqlParameter("@subscribeStatus", SqlDbType.Int)};
                
                p[0].Value = entity.Email;
                p[1].Value = entity.FirstName;
                p[2].Value = entity.ApplicateDate;
                p[3].Value = entity.SubscribeStatus;

                foreach (SqlParameter pp in p)
                {
                    if (pp.Value == null)
                    {
                        pp.Value = DBNull.Value;
                    }
                }

                try
                {
                    // All rows run inside the caller's transaction, so when one fails the
                    // exception leaves earlier inserts pending there, and rolling back p_trans
                    // removes them together.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), p);
                    flag++;
                }
                catch (Exception objEx)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
            }
            return flag;
        }

        #endregion

		#region  UpdateMethod
		/// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
		public int Update(Shop.Model.Subscribe entity)
		{
            // Updates the row whose Email matches entity.Email; Email is the key and is never
            // changed by this method.
            int flag = 0;
            
            StringBuilder strSql=new StringBuilder();
            // An entity whose Email has no row still runs without error; the statement simply
            // changes nothing.
            strSql.Append("update  shop_subscribe set ");
			strSql.Append("firstName=@firstName,");
			strSql.Append("applicateDate=@applicateDate,");
			strSql.Append("subscribeStatus=@subscribeStatus");
			strSql.Append(" where Email=@Email ");
			
        
        	// Same four parameters as Insert, with @Email now feeding only the where clause.
        	SqlParameter[] p = 
            {
				new SqlParameter("@Email", SqlDbType.VarChar),					new SqlParameter("@firstName", SqlDbType.NVarChar),					new SqlParameter("@applicateDate", SqlDbType.DateTime),					new SqlParameter("@subscribeStatus", SqlDbType.Int)};
            
			p[0].Value = entity.Email;
			p[1].Value = entity.FirstName;
			p[2].Value = entity.ApplicateDate;
			p[3].Value = entity.SubscribeStatus;
            

            foreach (SqlParameter pp in p)
            {
                if (pp.Value == null)
                {
                    pp.Value = DBNull.Value;
                }
            }

			try
			{
             	flag = SqlHelper.ExecuteNonQuery(strSql.ToString(), p);
			}
			catch (Exception objEx)
			{
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}

			return flag;
		}
        /// <summary>
        /// 更新多条数据
        /// </summary>
        /// <param name="entityList">Subscribe实体类对象集合</param>
        public int Update(List<Shop.Model.Subscribe> entityList)
        {
            // flag counts update statements executed, so an entity with no matching Email still
            // adds 1; for 3 entities where one Email is absent, the result is 3 even though 2 rows
            // changed.
            int flag = 0;
            foreach (Shop.Model.Subscribe entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_subscribe set ");
                strSql.Append("firstName=@firstName,");
                strSql.Append("applicateDate=@applicateDate,");
                strSql.Append("subscribeStatus=@subscribeStatus");
                strSql.Append(" where Email=@Email ");

                SqlParameter[] p = 
                {
				new SqlParameter("@Email", SqlDbType.VarChar),					new SqlParameter("@firstName", SqlDbType.NVarChar),					new SqlParameter("@applicateDate", SqlDbType.DateTime),					new SqlParameter("@subscribeStatus", SqlDbType.Int)};
                
                p[0].Value = entity.Email;
                p[1].Value = entity.FirstName;
                p[2].Value = entity.ApplicateDate;
                p[3].Value = entity.SubscribeStatus;

                foreach (SqlParameter pp in p)
                {
                    if (pp.Value == null)
                    {
                        pp.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Each update runs on its own: a failure on one entity stops the loop and
                    // earlier updates remain applied.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), p);
                    flag++;
                }
                catch (Exception objEx)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
            }
            return flag;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Update(TransactionManager p_trans,Shop.Model.Subscribe entity)
        {
            // Transactional form of the single-row Update; statement and parameters are the same.
            int flag = 0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_subscribe set ");
			strSql.Append("firstName=@firstName,");
			strSql.Append("applicateDate=@applicateDate,");
			strSql.Append("subscribeStatus=@subscribeStatus");
			strSql.Append(" where Email=@Email ");
			
        
        	SqlParameter[] p = 
            {
				new SqlParameter("@Email", SqlDbType.VarChar),					new SqlParameter("@firstName", SqlDbType.NVarChar),					new SqlParameter("@applicateDate", SqlDbType.DateTime),					new SqlParameter("@subscribeStatus", SqlDbType.Int)};
            
			p[0].Value = entity.Email;
			p[1].Value = entity.FirstName;
			p[2].Value = entity.ApplicateDate;
			p[3].Value = entity.SubscribeStatus;
            

            foreach (SqlParameter pp in p)
            {
                if (pp.Value == null)
                {
                    pp.Value = DBNull.Value;
                }
            }

			try
			{
             	// p_trans must hold an open transaction; the update becomes permanent only when
             	// the caller commits.
             	flag = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), p);
			}
			catch (Exception objEx)
			{
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}

			return flag;
		}
        /// <summary>
        /// 更新多条数据
        /// </summary>
        /// <param name="entityList">Subscribe实体类对象集合</param>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Update(TransactionManager p_trans, List<Shop.Model.Subscribe> entityList)
        {
            // flag counts executed statements, as in the non-transactional list update, not rows
            // actually changed.
            int flag = 0;
            foreach (Shop.Model.Subscribe entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_subscribe set ");
                strSql.Append("firstName=@firstName,");
                strSql.Append("applicateDate=@applicateDate,");
                strSql.Append("subscribeStatus=@subscribeStatus");
                strSql.Append(" where Email=@Email ");

                SqlParameter[] p = 
                {
				new SqlParameter("@Email", SqlDbType.VarChar),					new SqlParameter("@firstName", SqlDbType.NVarChar),					new SqlParameter("@applicateDate", SqlDbType.DateTime),					new SqlParameter("@subscribeStatus", SqlDbType.Int)};
                
                p[0].Value = entity.Email;
                p[1].Value = entity.FirstName;
                p[2].Value = entity.ApplicateDate;
                p[3].Value = entity.SubscribeStatus;

                foreach (SqlParameter pp in p)
                {
                    if (pp.Value == null)
                    {
                        pp.Value = DBNull.Value;
                    }
                }

                try
                {
                    // A failure mid-list leaves earlier updates pending in p_trans; the caller's
                    // rollback undoes every one of them.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), p);
                    flag++;
                }
                catch (Exception objEx)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
            }
            return flag;
        }
		#endregion

		#region  DeleteMethod
		/// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
        public int Delete(Shop.Model.Subscribe entity)
        {
            // Only entity.Email is used; the other fields of entity are ignored.
            int flag = 0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_subscribe ");
			strSql.Append(" where Email= @Email ");
        
        	// This SqlParameter constructor infers the type from the value; a null Email gives a
        	// null Value, the loop turns it into DBNull, and Email = NULL matches no rows under
        	// ANSI null comparison, so nothing is deleted.
        	SqlParameter[] p = 
            {
				new SqlParameter("@Email", entity.Email)			};
            

            foreach (SqlParameter pp in p)
            {
                if (pp.Value == null)
                {
                    pp.Value = DBNull.Value;
                }
            }

			try
			{
             	flag = SqlHelper.ExecuteNonQuery(strSql.ToString(), p);
			}
			catch (Exception objEx)
			{
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}

			return flag;
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="p_strKey">数据的主键</param>
		public int Delete(string p_strKey)
		{
            // p_strKey is the Email value to delete; behavior matches the delete-by-entity
            // overload.
            int flag = 0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_subscribe ");
			strSql.Append(" where Email= @Email ");
        
        	SqlParameter[] p = 
            {
				new SqlParameter("@Email", p_strKey)			};
            

            foreach (SqlParameter pp in p)
            {
                if (pp.Value == null)
                {
                    pp.Value = DBNull.Value;
                }
            }

			try
			{
             	flag = SqlHelper.ExecuteNonQuery(strSql.ToString(), p);
			}
			catch (Exception objEx)
			{
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}

			return flag;
		}
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching caller-supplied where text.
            int flag = 0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_subscribe ");
            // p_strWhere goes in verbatim after where and any @ names in it must match the
            // SqlParameter names passed; an empty string leaves a bare where and the statement
            // fails, so Clear is the way to delete every row.
            strSql.Append(" where " + p_strWhere);

            // An explicit null array skips the loop and is passed on as null; calling with no
            // parameter arguments gives an empty array instead.
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                flag = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }

            return flag;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Delete(TransactionManager p_trans,Shop.Model.Subscribe entity)
        {
            // Transactional delete by entity; only entity.Email is read.
            int flag = 0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_subscribe ");
			strSql.Append(" where Email= @Email ");
        
        	SqlParameter[] p = 
            {
				new SqlParameter("@Email", entity.Email)			};
            

            foreach (SqlParameter pp in p)
            {
                if (pp.Value == null)
                {
                    pp.Value = DBNull.Value;
                }
            }

			try
			{
             	// Runs on p_trans.Trans, so the row is gone for good only once the caller commits.
             	flag = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), p);
			}
			catch (Exception objEx)
			{
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}

			return flag;
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="p_strKey">数据的主键</param>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Delete(TransactionManager p_trans,string p_strKey)
        {
            // Transactional delete by key; p_strKey is the Email value.
            int flag = 0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_subscribe ");
			strSql.Append(" where Email= @Email ");
        
        	SqlParameter[] p = 
            {
				new SqlParameter("@Email", p_strKey)			};
            

            foreach (SqlParameter pp in p)
            {
                if (pp.Value == null)
                {
                    pp.Value = DBNull.Value;
                }
            }

			try
			{
             	flag = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), p);
			}
			catch (Exception objEx)
			{
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}

			return flag;
		}
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional form of the delete-by-where overload, with the same rules for
            // p_strWhere and parameters.
            int flag = 0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_subscribe ");
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Rows removed here stay recoverable through the caller's rollback until p_trans
                // is committed.
                flag = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }

            return flag;
        }
        /// <summary>
        /// 删除多条数据
        /// </summary>
        /// <param name="entityList">Subscribe实体类对象集合</param>
        public int Delete(List<Shop.Model.Subscribe> entityList)
        {
            // flag counts delete statements run, so an entity whose Email is absent still adds 1;
            // a repeated Email in the list deletes once and is counted twice.
            int flag = 0;
            foreach (Shop.Model.Subscribe entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_subscribe ");
                strSql.Append(" where Email= @Email ");

                SqlParameter[] p = 
                {
				new SqlParameter("@Email", entity.Email)			};
               
                foreach (SqlParameter pp in p)
                {
                    if (pp.Value == null)
                    {
                        pp.Value = DBNull.Value;
                    }
                }

                
                try
                {
                    // Each delete is separate: a failure stops the loop and rows already deleted
                    // stay deleted.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), p);
                    flag++;
                }
                catch (Exception objEx)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
            }
            return flag;
        }
        /// <summary>
        /// 删除多条数据
        /// </summary>
        /// <param name="entityList">Subscribe实体类对象集合</param>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Delete(TransactionManager p_trans, List<Shop.Model.Subscribe> entityList)
        {
            // Transactional list delete; the counting rule matches the non-transactional list
            // delete.
            int flag = 0;
            foreach (Shop.Model.Subscribe entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_subscribe ");
                strSql.Append(" where Email= @Email ");

                SqlParameter[] p = 
                {
				new SqlParameter("@Email", entity.Email)			};
               
                foreach (SqlParameter pp in p)
                {
                    if (pp.Value == null)
                    {
                        pp.Value = DBNull.Value;
                    }
                }

                try
                {
                    // On failure, deletes already issued remain pending in p_trans for the caller
                    // to commit or roll back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), p);
                    flag++;
                }
                catch (Exception objEx)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
            }
            return flag;
        }
        /// <summary>
        /// 清空表
        /// </summary>
        public int Clear()
        {
            // Removes every row in shop_subscribe because the statement has no where clause.
            int flag = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_subscribe ");

            try
            {
                // The cast gives null a type, so the call binds to the overload that takes a
                // SqlParameter array.
                flag = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }

            return flag;
        }
        /// <summary>
        /// 清空表
        /// </summary>
        /// <param name="p_trans">TransactionManager事务管理类对象</param>
        public int Clear(TransactionManager p_trans)
        {
            int flag = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_subscribe ");

            try
            {
                // Within p_trans the emptied table can still be restored by rolling back the
                // transaction.
                flag = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }

            return flag;
        }
		#endregion

		#region ExtendMethod
        /// <summary>
        /// 填充一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
        /// <param name="rd">SqlDataReader数据读取器对象</param>
		public void FillEntity(Shop.Model.Subscribe entity,SqlDataReader rd)
		{
			// Advances to the first row only, so the reader must have at least one row, as Find
			// checks through HasRows; any later rows are left unread.
			rd.Read();
			// Indexes 0 to 3 follow the select list order Email, firstName, applicateDate,
			// subscribeStatus, so changing that list means changing these indexes. NULL strings
			// become "" and other strings are trimmed of leading and trailing spaces.
			entity.Email = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
			entity.FirstName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			// A NULL date maps to one fixed fallback date, so code testing for an unset date must
			// compare against that same value.
			entity.ApplicateDate = rd[2] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(2);
			// A NULL status maps to 0, so a stored NULL and a stored 0 look the same in the model.
			entity.SubscribeStatus = rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
		}
        /// <summary>
        /// 填充多条数据
        /// </summary>
        /// <param name="entityList">Subscribe实体类对象集合</param>
        /// <param name="rd">SqlDataReader数据读取器对象</param>
        public void FillEntity(List<Shop.Model.Subscribe> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted and appends one new Subscribe per row; items
            // already in entityList are kept because the list is not cleared first.
            while (rd.Read())
            {
                Shop.Model.Subscribe entity = new Shop.Model.Subscribe();
	            entity.Email = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
				entity.FirstName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entity.ApplicateDate = rd[2] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(2);
				entity.SubscribeStatus = rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
                entityList.Add(entity);
            }
        }
		/// <summary>
        /// 查询一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find(Shop.Model.Subscribe entity,string p_strWhere, params SqlParameter[] parameters)
		{
			// Fills the caller's entity from the first row matching p_strWhere.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select Email,firstName,applicateDate,subscribeStatus");
			strSql.Append(" from shop_subscribe");
            // Only an empty string skips the where clause; otherwise the text is added verbatim
            // and may refer to the @ names in parameters.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

			try
			{
				// When no row comes back, FillEntity is not called and the passed entity keeps the
				// field values it had before the call.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    // With several matching rows only the first fills entity, in whatever order
                    // the server returns them, since no order by is added.
                    FillEntity(entity, rd);
                }
			}
			catch (Exception objEx)
			{
                entity = null;
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
			}
			finally
			{
				// The finally block closes the reader on every path, including when FillEntity
				// throws inside the try.
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
        /// <summary>
        /// 查询多条数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        public void Find(List<Shop.Model.Subscribe> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every row matching p_strWhere to entityList, sorted as p_strOrderBy asks.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Email,firstName,applicateDate,subscribeStatus");
            strSql.Append(" from shop_subscribe");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is appended verbatim, for example "applicateDate desc"; an empty string
            // leaves the server's own row order.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows the list passed in is left as it was; otherwise the matches are
                // appended after any items it already held.
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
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
        /// 查询一条数据
        /// </summary>
        /// <param name="entity">Subscribe实体类对象</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find(TransactionManager p_trans,Shop.Model.Subscribe entity,string p_strWhere, params SqlParameter[] parameters)
		{
			// Transactional single-row Find; where handling and mapping match the
			// non-transactional form.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select Email,firstName,applicateDate,subscribeStatus");
			strSql.Append(" from shop_subscribe");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

			try
			{
				// The reader runs on the caller's transaction and sees its uncommitted changes.
				// Closing it in finally matters, because a connection without MARS allows only one
				// open reader, and the transaction's later commands would fail while this one
				// stays open.
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			}
			catch (Exception objEx)
			{
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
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
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        public void Find(TransactionManager p_trans,List<Shop.Model.Subscribe> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list Find; it builds the same select, where and order by text as the
            // non-transactional version.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Email,firstName,applicateDate,subscribeStatus");
            strSql.Append(" from shop_subscribe");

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
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs within p_trans, so rows inserted or deleted earlier in that transaction are
                // reflected in the result.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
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
        /// 获得数据列表
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the caller's DataTable with the four columns of matching rows.
            string strSql = string.Empty;
            strSql = "select Email,firstName,applicateDate,subscribeStatus from shop_subscribe";
            // Here both null and empty skip the clause, unlike Find, which skips only on an empty
            // string.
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
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Rows go into the caller's p_dt rather than a new table, so the caller owns and
                // reuses it.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                // The SQL text in the message is the full statement, with where and order by
                // included.
                throw new DALException(strMsg);
            }
        }
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Pages through any table the caller names, not only shop_subscribe.
            try
            {
                // The paging logic lives in SqlHelper.FillPageDataTable; this method only wraps
                // its errors and passes p_iTotalRows through.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception objEx)
            {
                // p_iTotalRows is reset to 0 before the rethrow; the message carries no SQL text
                // because this method builds none.
                p_iTotalRows = 0;
                string strMsg = string.Empty;
                strMsg = "异常信息：" + objEx.Message;
                throw new DALException(strMsg);
            }
        }
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string cmd = string.Empty;
            string cmdCount = string.Empty;
            int startRow = 0;
            DataTable p_dt = new DataTable();
            // startRow is the zero-based offset of the page's first row: page 3 with size 20 gives
            // (3-1)*20 = 40, and page 1 gives 0. Pages start at 1; page 0 with size 20 gives -20.
            startRow = (p_iCurPage - 1) * p_iPageSize;

            cmd = "select Email,firstName,applicateDate,subscribeStatus";
            cmd = cmd + " from shop_subscribe";
            // The count query shares the where text but takes no order by, so p_iTotalRows counts
            // every matching row across all pages.
            cmdCount = "select count(1) ";
            cmdCount = cmdCount + " from shop_subscribe ";
            
            if (p_strWhere != "" && p_strWhere != null)
            {
                cmd = cmd + " where " + p_strWhere;
                cmdCount = cmdCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                cmd = cmd + " order by " + p_strOrder;
            }

            // No parameters go to either query, so p_strWhere cannot use @ names and must carry
            // its values inline.
            SqlParameter[] sqlParams = null;
            try
            {
                // FillPageDataTable returns a new table, replacing the empty one created above.
                p_dt = SqlHelper.FillPageDataTable(cmd, startRow, p_iPageSize, sqlParams);
            }
            catch (Exception objEx)
            {
                p_dt = null;
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + cmd.ToString();
                throw new DALException(strMsg);
            }

            // The count runs after the page query and outside the try, so an exception here
            // propagates as thrown and is not a DALException. A null result becomes 0; otherwise
            // the unboxing cast relies on count(1) returning a SQL int.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(cmdCount) ?? 0);

            return p_dt;
        }
        /// <summary>
        /// 执行任意SQL查询，返回结果数据表
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller SQL text, not limited to shop_subscribe, and returns a new table
            // filled from its result.
            DataTable p_dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strMsg);
            }

            return p_dt;
        }
        /// <summary>
        /// 执行任意SQL查询，返回结果数据表
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain FillDataTable, but the query runs on the caller's transaction.
            DataTable p_dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The query sees uncommitted changes made earlier in p_trans.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, p_dt, parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strMsg);
            }

            return p_dt;
        }
		/// <summary>
		/// 执行没有返回结果集,返回影响行数
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>返回影响行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any caller SQL text and returns the count SqlHelper.ExecuteNonQuery reports.
            int flag = 0;

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                flag = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + cmdText; ;
                throw new DALException(strMsg);
            }

            return flag;
        }
        /// <summary>
        /// 执行没有返回结果集,返回影响行数
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form; the statement's changes stand or fall with p_trans.
            int flag = 0;

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                flag = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + cmdText; ;
                throw new DALException(strMsg);
            }

            return flag;
        }
		/// <summary>
        /// 执行返回一行一列的结果集
		/// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the raw first column of the first row as SqlHelper gives it, so callers must
            // handle null or DBNull and cast the value themselves.
            object obj = null;

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + cmdText; ;
                throw new DALException(strMsg);
            }

            return obj;
        }
		/// <summary>
        /// 执行返回一行一列的结果集
		/// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteScalar, with the same raw return value.
            object obj = null;

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + cmdText; ;
                throw new DALException(strMsg);
            }

            return obj;
        }
		/// <summary>
        /// 判断记录是否存在
		/// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult = 0;

            StringBuilder strSql = new StringBuilder();
            // Counts matching rows and reports true for any count above 0; a null or empty
            // strWhere checks whether the table has any row at all.
            strSql.Append("select count(1) from shop_subscribe");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The unboxing cast to int matches SQL Server's int result type for count.
                cmdresult = (int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
                if (cmdresult > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }

            return result;
        }
		/// <summary>
        /// 判断记录是否存在
		/// </summary>
        public bool IsExist(TransactionManager p_trans,string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult = 0;

            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, and inside the caller's
            // transaction that lock is held until the transaction ends. Other sessions' ordinary
            // reads and writes of shop_subscribe then wait, so nothing can add a matching row
            // between this check and a later insert in the same transaction.
            strSql.Append("select count(1) from shop_subscribe WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs on p_trans.Trans, so the count includes rows inserted earlier in the same
                // transaction.
                cmdresult = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                if (cmdresult > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception objEx)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }

            return result;
        }
		#endregion
		#endregion
	}
}
