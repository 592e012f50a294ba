/*
 * Maps rows of the shop_blogInTag table to BlogInTag objects and back through SqlHelper; each row
 * holds a GUIDCode key and a blogID/tagID pair. Each write method builds its SQL text, binds
 * SqlParameters, turns null values into DBNull, runs the command, and rethrows any failure as a
 * DALException whose message carries the driver error and the SQL text. Most operations have two
 * forms: one that lets SqlHelper run the command alone, and one that takes a TransactionManager
 * and runs on its Trans, so the work commits or rolls back with the caller's transaction. Find
 * selects GUIDCode, blogID, tagID in that fixed order and hands the open reader to FillEntity,
 * which depends on that column order. The DataTable, paging, scalar and raw-SQL methods pass the
 * caller's text on to SqlHelper with the same null and error handling.
 */
using System; 
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Common.Utility;
using Shop.Model;
namespace Shop.DAL
{   
    /// <summary>
    /// 类 名 称：BlogInTagDAL
    /// </summary>
    public class BlogInTagDAL : IBlogInTag
   {   
   
    #region IBaseDAL 成员

     /// <summary>
     /// Inserts one link row and returns the row count SqlHelper reports, normally 1. GUIDCode is
     /// not in the column list, so any value already on entity.GUIDCode is neither sent nor read
     /// back into the entity after the insert.
     /// </summary>
     public int Insert(BlogInTag entity)
        {
             int result = 0;
             StringBuilder strSql = new StringBuilder();
             strSql.Append("insert into shop_blogInTag(");
             strSql.Append("blogID,tagID");
             strSql.Append(")");
             strSql.Append(" values (");
             strSql.Append("@blogID,@tagID)");

             // Both ids are bound as VarChar with no size given, so SqlClient takes the length
             // from the value assigned below.
             SqlParameter[] parameters = {
			            new SqlParameter("@blogID", SqlDbType.VarChar) ,            
                        new SqlParameter("@tagID", SqlDbType.VarChar)             
              
            };

             parameters[0].Value = entity.BlogID;
             parameters[1].Value = entity.TagID;
             // SqlClient does not send a parameter whose Value is null, and the command then fails
             // with a missing-parameter error. Replacing null with DBNull writes SQL NULL into the
             // column instead, so a BlogInTag with no TagID inserts a row whose tagID is NULL.
             foreach (SqlParameter parm in parameters)
             {
                 if (parm.Value == null)
                 {
                     parm.Value = System.DBNull.Value;
                 }
             }
            try
            {
                 // No transaction is passed, so the statement runs on its own; the returned number
                 // is the rows affected as reported by SqlHelper.
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                // Any failure, including one raised inside SqlHelper, is rethrown as DALException
                // built from a label, the caught Message, and the SQL text. Only the message
                // string is passed on, not the caught exception object.
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Inserts each entity with its own command. It returns how many commands completed without
        /// throwing, not the sum of rows affected. An empty list returns 0 without touching the
        /// database; three entities with no failure return 3.
        /// </summary>
        public int Insert(List<BlogInTag> entityList)
        {
            int result = 0;
            foreach (BlogInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_blogInTag(");
                strSql.Append("blogID,tagID");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@blogID,@tagID)");

                SqlParameter[] parameters = {
			            new SqlParameter("@blogID", SqlDbType.VarChar) ,            
                        new SqlParameter("@tagID", SqlDbType.VarChar)             
              
            };

                parameters[0].Value = entity.BlogID;
                parameters[1].Value = entity.TagID;
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // The row count from SqlHelper is ignored here; result grows by one for each
                    // statement that ran.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception ex)
                {
                    string exMsg = string.Empty;
                    exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The first failing entity ends the loop through this throw, and statements
                    // already run for earlier entities are not undone by this method.
                    throw new DALException(exMsg);
                }
            }
            return result;
        }         public int Insert(TransactionManager p_trans, BlogInTag entity)
        {
             int result = 0;
             StringBuilder strSql = new StringBuilder();
             strSql.Append("insert into shop_blogInTag(");
             strSql.Append("blogID,tagID");
             strSql.Append(")");
             strSql.Append(" values (");
             strSql.Append("@blogID,@tagID)");

             SqlParameter[] parameters = {
			            new SqlParameter("@blogID", SqlDbType.VarChar) ,            
                        new SqlParameter("@tagID", SqlDbType.VarChar)             
              
            };

             parameters[0].Value = entity.BlogID;
             parameters[1].Value = entity.TagID;
             foreach (SqlParameter parm in parameters)
             {
                 if (parm.Value == null)
                 {
                     parm.Value = System.DBNull.Value;
                 }
             }
            try
            {
                 // Same insert as the single-entity form, but it runs as CommandType.Text on
                 // p_trans.Trans, so the new row becomes permanent only when the caller commits
                 // that transaction.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Loops like the list insert above, but every statement shares p_trans.Trans. If the loop
        /// throws partway, a rollback by the caller also removes the rows this loop had already
        /// inserted.
        /// </summary>
        public int Insert(TransactionManager p_trans, List<BlogInTag> entityList)
        {
            int result = 0;
            foreach (BlogInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_blogInTag(");
                strSql.Append("blogID,tagID");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@blogID,@tagID)");

                SqlParameter[] parameters = {
			            new SqlParameter("@blogID", SqlDbType.VarChar) ,            
                        new SqlParameter("@tagID", SqlDbType.VarChar)             
              
            };

                parameters[0].Value = entity.BlogID;
                parameters[1].Value = entity.TagID;
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // Each entity gets its own command on the same transaction object; result
                    // again counts statements, not rows.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception ex)
                {
                    string exMsg = string.Empty;
                    exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exMsg);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Overwrites blogID and tagID on the row whose GUIDCode equals entity.GUIDCode. Returns
        /// the rows affected, which is 0 when no row has that key. Every call writes both columns,
        /// so an entity with a null BlogID stores NULL rather than keeping the old value.
        /// </summary>
        public int Update(BlogInTag entity)
        {
             int result = 0;
             StringBuilder strSql = new StringBuilder();
             strSql.Append("update  shop_blogInTag set ");
             strSql.Append("blogID=@blogID,");
             strSql.Append("tagID=@tagID");
             strSql.Append(" where GUIDCode=@GUIDCode ");

             // GUIDCode is first in the array but last in the SQL. SqlClient matches parameters by
             // name, so array position matters only for the index assignments below.
             SqlParameter[] parameters = {
			            new SqlParameter("@GUIDCode", SqlDbType.Decimal),            
                        new SqlParameter("@blogID", SqlDbType.VarChar) ,            
                        new SqlParameter("@tagID", SqlDbType.VarChar)             
              
            };

             // The key is bound as Decimal, matching the GetDecimal read in FillEntity, so a value
             // loaded by Find can be passed back here unchanged.
             parameters[0].Value = entity.GUIDCode;
             parameters[1].Value = entity.BlogID;
             parameters[2].Value = entity.TagID;
             foreach (SqlParameter parm in parameters)
             {
                 if (parm.Value == null)
                 {
                     parm.Value = System.DBNull.Value;
                 }
             }
            try
            {
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Updates entity by entity and counts statements that ran, so an entity whose GUIDCode
        /// matches no row still adds 1. For example, two entities where one has an unknown key
        /// return 2, though only one row changed.
        /// </summary>
        public int Update(List<BlogInTag> entityList)
        {
            int result = 0;
            foreach (BlogInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_blogInTag set ");
                strSql.Append("blogID=@blogID,");
                strSql.Append("tagID=@tagID");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
			            new SqlParameter("@GUIDCode", SqlDbType.Decimal),            
                        new SqlParameter("@blogID", SqlDbType.VarChar) ,            
                        new SqlParameter("@tagID", SqlDbType.VarChar)             
              
            };

                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.BlogID;
                parameters[2].Value = entity.TagID;
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // Rows affected by each update are ignored; only success of the call is
                    // counted.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception ex)
                {
                    string exMsg = string.Empty;
                    exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exMsg);
                }
            }
            return result;
        }         public int Update(TransactionManager p_trans, BlogInTag entity)
        {
             int result = 0;
             StringBuilder strSql = new StringBuilder();
             strSql.Append("update  shop_blogInTag set ");
             strSql.Append("blogID=@blogID,");
             strSql.Append("tagID=@tagID");
             strSql.Append(" where GUIDCode=@GUIDCode ");

             SqlParameter[] parameters = {
			            new SqlParameter("@GUIDCode", SqlDbType.Decimal),            
                        new SqlParameter("@blogID", SqlDbType.VarChar) ,            
                        new SqlParameter("@tagID", SqlDbType.VarChar)             
              
            };

             parameters[0].Value = entity.GUIDCode;
             parameters[1].Value = entity.BlogID;
             parameters[2].Value = entity.TagID;
             foreach (SqlParameter parm in parameters)
             {
                 if (parm.Value == null)
                 {
                     parm.Value = System.DBNull.Value;
                 }
             }
            try
            {
                 // Same keyed update bound to p_trans.Trans, so later reads through that
                 // transaction see the new values before commit.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Transactional form of the list update. A throw on any entity leaves earlier updates
        /// pending in p_trans, where the caller decides whether to commit or roll them back.
        /// </summary>
        public int Update(TransactionManager p_trans, List<BlogInTag> entityList)
        {
            int result = 0;
            foreach (BlogInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_blogInTag set ");
                strSql.Append("blogID=@blogID,");
                strSql.Append("tagID=@tagID");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
			            new SqlParameter("@GUIDCode", SqlDbType.Decimal),            
                        new SqlParameter("@blogID", SqlDbType.VarChar) ,            
                        new SqlParameter("@tagID", SqlDbType.VarChar)             
              
            };

                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.BlogID;
                parameters[2].Value = entity.TagID;
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // Every statement in the loop joins the same transaction through
                    // p_trans.Trans.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception ex)
                {
                    string exMsg = string.Empty;
                    exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exMsg);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Deletes the row whose GUIDCode equals entity.GUIDCode; only the key is read from the
        /// entity. The statement omits FROM, which T-SQL accepts for DELETE.
        /// </summary>
        public int Delete(BlogInTag entity)
        {
             int result = 0;
             StringBuilder strSql=new StringBuilder();
             strSql.Append("delete  shop_blogInTag ");
             strSql.Append(" where GUIDCode= @GUIDCode ");				
						// This SqlParameter constructor infers the database type from the value's
						// runtime type, unlike the explicit SqlDbType used by Insert and Update.
						SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)			};
       
          foreach (SqlParameter parm in parameters)
          {
              if (parm.Value == null)
              {
                  parm.Value = System.DBNull.Value;
              }
          }
            try
            {
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Deletes by a key given as text. The parameter is inferred as a string type, so SQL
        /// Server converts it to the decimal key column, and text that cannot convert makes the
        /// command fail and surface as DALException. A null key becomes DBNull, and "GUIDCode =
        /// NULL" matches no row under default null handling, so 0 is returned.
        /// </summary>
        public int Delete(string p_strKey)
        {
             int result = 0;
             StringBuilder strSql=new StringBuilder();
             strSql.Append("delete  shop_blogInTag ");
             strSql.Append(" where GUIDCode= @GUIDCode ");				
						SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", p_strKey)			};
       
          foreach (SqlParameter parm in parameters)
          {
              if (parm.Value == null)
              {
                  parm.Value = System.DBNull.Value;
              }
          }
            try
            {
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
             int result = 0;
             StringBuilder strSql=new StringBuilder();
             strSql.Append("delete  shop_blogInTag ");
             strSql.Append(" where " + p_strWhere);

          // With params, a call with no extra arguments arrives as an empty array; this check
          // covers an explicit null array.
          if(parameters!=null)
          {
             foreach (SqlParameter parm in parameters)
             {
                 if (parm.Value == null)
                 {
                     parm.Value = System.DBNull.Value;
                 }
             }
          }
            try
            {
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
         /// <summary>
         /// Keyed delete by entity, run on p_trans.Trans so the removal can still be rolled back by
         /// the caller.
         /// </summary>
         public int Delete(TransactionManager p_trans,BlogInTag entity)
        {
             int result = 0;
             StringBuilder strSql=new StringBuilder();
             strSql.Append("delete  shop_blogInTag ");
             strSql.Append(" where GUIDCode= @GUIDCode ");				
						SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)			};
       
          foreach (SqlParameter parm in parameters)
          {
              if (parm.Value == null)
              {
                  parm.Value = System.DBNull.Value;
              }
          }
            try
            {
                 // Returns the rows the transactional delete affected, 0 when the key is absent.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
         /// <summary>
         /// Transactional form of the delete by key text, with the same string-to-decimal
         /// conversion done by SQL Server.
         /// </summary>
         public int Delete(TransactionManager p_trans,string p_strKey)
        {
             int result = 0;
             StringBuilder strSql=new StringBuilder();
             strSql.Append("delete  shop_blogInTag ");
             strSql.Append(" where GUIDCode= @GUIDCode ");				
						SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", p_strKey)			};
       
          foreach (SqlParameter parm in parameters)
          {
              if (parm.Value == null)
              {
                  parm.Value = System.DBNull.Value;
              }
          }
            try
            {
                 // Runs on the caller's transaction; a conversion error on the key surfaces here
                 // as DALException.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Transactional condition-based delete; the condition text and parameters follow the same
        /// rules as the non-transactional form.
        /// </summary>
        public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
        {
             int result = 0;
             StringBuilder strSql=new StringBuilder();
             strSql.Append("delete  shop_blogInTag ");
             strSql.Append(" where " + p_strWhere);

          if(parameters!=null)
          {
             foreach (SqlParameter parm in parameters)
             {
                 if (parm.Value == null)
                 {
                     parm.Value = System.DBNull.Value;
                 }
             }
          }
            try
            {
                 // All rows matching the condition are removed inside p_trans and are restored if
                 // the caller rolls back.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Deletes row by row by each entity's GUIDCode. Entities whose key matches nothing still
        /// count, so the result is the number of statements run. An empty list returns 0.
        /// </summary>
        public int Delete(List<BlogInTag> entityList)
        {
            int result = 0;
            foreach (BlogInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_blogInTag ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // The affected-row count of each delete is discarded; a key that no longer
                    // exists does not raise an error here.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception ex)
                {
                    string exMsg = string.Empty;
                    exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exMsg);
                }
            }
            return result;
        }         public int Delete(TransactionManager p_trans, List<BlogInTag> entityList)
        {
            int result = 0;
            foreach (BlogInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_blogInTag ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // Transactional list delete: each keyed delete joins p_trans.Trans, and the
                    // first failure stops the loop with earlier deletes still pending.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception ex)
                {
                    string exMsg = string.Empty;
                    exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exMsg);
                }
            }
            return result;
        }
        /// <summary>
        /// Removes every row of shop_blogInTag and returns how many were deleted. Null is passed as
        /// the parameter array because the statement has no placeholders.
        /// </summary>
        public int Clear()
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_blogInTag ");
            try
            {
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Empties the table inside the caller's transaction, so a rollback restores all rows.
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_blogInTag ");
            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),null);
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Advances the reader once and copies that row into the caller's entity. Columns are read
        /// by position 0, 1, 2, so the query must select GUIDCode, blogID, tagID in that order, as
        /// Find does. The result of Read is not checked, so a row must exist first; Find checks
        /// HasRows before calling.
        /// </summary>
        public void FillEntity(BlogInTag entity,SqlDataReader rd)
        {
            rd.Read();
            // A NULL key becomes 0. GetDecimal needs a SQL decimal or numeric column and throws
            // InvalidCastException for other types.
            entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
            // NULL becomes an empty string, and surrounding spaces are trimmed, so " T1 " is
            // stored as "T1".
            entity.BlogID = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.TagID = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
        }
        /// <summary>
        /// Reads until the reader is exhausted and appends a new BlogInTag per row. Items already
        /// in the list are kept, so two calls with the same list accumulate both results. Column
        /// order and NULL mapping follow the single-entity form.
        /// </summary>
        public void FillEntity(List<BlogInTag> entityList, SqlDataReader rd)
        {
            while (rd.Read())
            {
                BlogInTag entity = new BlogInTag();
                entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
                entity.BlogID = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.TagID = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
                entityList.Add(entity);
            }
        }
        /// <summary>
        /// Loads the first row that matches p_strWhere into the caller's entity. Only an empty
        /// string omits the where clause. With no order by, which of several matching rows is used
        /// is up to the database.
        /// </summary>
        public void Find(BlogInTag entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,blogID,tagID");
            strSql.Append(" from shop_blogInTag");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
              if(parameters!=null)
              {
                 foreach (SqlParameter parm in parameters)
                 {
                     if (parm.Value == null)
                     {
                         parm.Value = System.DBNull.Value;
                     }
                 }
              }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters); 
                // A null reader and a reader without rows take the same path: FillEntity is not
                // called and the caller's object is not filled.
                if (rd == null)
                {
                     entity = null;
                }
                else 
                {
                    if (rd.HasRows)
                    {
                        // FillEntity is reached only when HasRows is true, which keeps its
                        // unchecked Read valid.
                        FillEntity(entity, rd);
                    }
                    else 
                    {
                        entity = null;
                    }
                }
            }
            catch(Exception ex) 
            {
                entity=null;
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            finally
            {
              if (rd != null)
              {
                  // Closing in finally releases the reader whether the fill succeeded or threw.
                  rd.Close();
              }
            }
        }
        /// <summary>
        /// Appends every row that matches p_strWhere to the caller's list through FillEntity. Rows
        /// are sorted by p_strOrderBy when it is not empty; an empty p_strOrderBy leaves order to
        /// the database. Both strings are spliced in as given and must be valid SQL fragments.
        /// </summary>
        public void Find(List<BlogInTag> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,blogID,tagID");
            strSql.Append(" from shop_blogInTag");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                // p_strOrderBy is raw SQL such as "tagID desc"; parameters cannot stand in for
                // column names here.
                strSql.Append(" order by "+ p_strOrderBy);
            }
                if (parameters != null)
                {
                    foreach (SqlParameter parm in parameters)
                    {
                        if (parm.Value == null)
                        {
                            parm.Value = System.DBNull.Value;
                        }
                    }
                }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters); 
                if (rd == null)
                {
                     entityList = null;
                }
                else 
                {
                    if (rd.HasRows)
                    {
                        // All rows are added in reader order; no rows means the list receives
                        // nothing.
                        FillEntity(entityList, rd);
                    }
                    else 
                    {
                        entityList = null;
                    }
                }
            }
            catch(Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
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
        /// Same single-row lookup run on p_trans.Trans, so it sees rows the same transaction has
        /// written but not yet committed.
        /// </summary>
        public void Find(TransactionManager p_trans, BlogInTag entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,blogID,tagID");
            strSql.Append(" from shop_blogInTag");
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
                        parm.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // The reader uses the transaction's connection, so it is closed in finally before
                // that connection can run another command.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null)
                {
                    entity = null;
                }
                else
                {
                    if (rd.HasRows)
                    {
                        FillEntity(entity, rd);
                    }
                    else
                    {
                        entity = null;
                    }
                }
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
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
        /// Transactional list lookup; the where and order rules match the non-transactional list
        /// form.
        /// </summary>
        public void Find(TransactionManager p_trans, List<BlogInTag> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,blogID,tagID");
            strSql.Append(" from shop_blogInTag");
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
                        parm.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // Rows written earlier in p_trans are included in the result.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null)
                {
                    entityList = null;
                }
                else
                {
                    if (rd.HasRows)
                    {
                        FillEntity(entityList, rd);
                    }
                    else
                    {
                        entityList = null;
                    }
                }
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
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
        /// Fills the caller's DataTable with GUIDCode, blogID, tagID rows. Unlike Find, both null
        /// and empty where or order text are treated as absent here.
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select GUIDCode,blogID,tagID from shop_blogInTag";
            if (p_strWhere != null && p_strWhere != "") 
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by "+ p_strOrderBy;
            }
                if (parameters != null)
                {
                    foreach (SqlParameter parm in parameters)
                    {
                        if (parm.Value == null)
                        {
                            parm.Value = System.DBNull.Value;
                        }
                    }
                }
            try
            {
                // SqlHelper.FillDataTable receives the caller's table, so the result arrives in
                // p_dt rather than as a return value.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
        }
        /// <summary>
        /// Hands table name, field list, key, condition and page position straight to
        /// SqlHelper.FillPageDataTable, which fills p_dt with one page and reports the total row
        /// count. No SQL is built here, so the error message carries only the driver message.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
                  try
                  {
                      SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
                  }
                  catch (Exception ex)
                  {
                      // out writes straight to the caller's variable, so a caller that catches the
                      // DALException sees 0 rather than a leftover value.
                      p_iTotalRows = 0;
                      string exMsg = string.Empty;
                      exMsg = "异常信息：" + ex.Message;
                      throw new DALException(exMsg);
                  }
        }
        /// <summary>
        /// Returns one page of rows and the total matching count. The where and order text must
        /// contain no @ placeholders, because no parameters are sent.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
                string strSql = string.Empty;
                string strCountSql = string.Empty;
                int m = 0;
                DataTable dt = new DataTable();
                  // m counts the rows before the requested page: page 3 with a page size of 20
                  // gives (3 - 1) * 20 = 40, and page 1 gives 0.
                  m = (p_iCurPage - 1) * p_iPageSize;

                strSql = "select GUIDCode,blogID,tagID";
                strSql += " from shop_blogInTag";

                // The count query shares the where text but not the order by, so the total does
                // not depend on which page is asked for.
                strCountSql = "select count(1) ";
                strCountSql += " from shop_blogInTag ";
                if (p_strWhere != "" && p_strWhere != null)
                {
                    strSql = strSql + " where " + p_strWhere;
                    strCountSql = strCountSql + " where " + p_strWhere;
                }

                if (p_strOrder != "" && p_strOrder != null)
                {
                   strSql = strSql + " order by "+ p_strOrder;
                }
                // With parameters null, SqlHelper runs the page query with no bound values.
                SqlParameter[] parameters = null;
                try
                {
                      // SqlHelper builds the page from the full select using m as the start
                      // position and p_iPageSize as the number of rows.
                      dt = SqlHelper.FillPageDataTable(strSql, m, p_iPageSize, parameters);
                }
                catch (Exception ex)
                {
                     dt = null;
                     string exMsg = string.Empty;
                          exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                         throw new DALException(exMsg);
                  }

                // count(1) returns an int, which is unboxed here; ?? 0 turns a null scalar into 0.
                // This call runs after the page fill and outside the try, so a failure here is not
                // wrapped in DALException.
                p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
            return dt;
        }
        /// <summary>
        /// Runs any caller-supplied query text and returns a new DataTable holding its result.
        /// Nothing ties it to shop_blogInTag, so joins or other tables work through it too.
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
             DataTable dt = new DataTable();

          if(parameters!=null)
          {
             foreach (SqlParameter parm in parameters)
             {
                 if (parm.Value == null)
                 {
                     parm.Value = System.DBNull.Value;
                 }
             }
          }
            try
            {
                 // The error message uses p_strSql, so a caller passing null would fail again
                 // while the message is being built.
                 SqlHelper.FillDataTable(p_strSql, dt,parameters); 
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(exMsg);
            }
            return dt;
        }
        
        /// <summary>
        /// Same raw query run on p_trans.Trans, so it reads rows the transaction has changed but
        /// not yet committed.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
             DataTable dt = new DataTable();

          if(parameters!=null)
          {
             foreach (SqlParameter parm in parameters)
             {
                 if (parm.Value == null)
                 {
                     parm.Value = System.DBNull.Value;
                 }
             }
          }
            try
            {
                 SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters); 
            }
            catch (Exception ex) 
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(exMsg);
            }
            return dt;
        }
        /// <summary>
        /// Runs caller SQL as plain text and returns SqlHelper's count of affected rows, with the
        /// same null-to-DBNull and DALException handling as the typed methods.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int result = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exMsg);
            }
            return result;
        }         public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int result = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // Transactional raw statement: p_trans.Trans and CommandType.Text are passed so
                // the change joins the caller's transaction.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exMsg);
            }
            return result;
        }
        /// <summary>
        /// Returns the first column of the first row as an object, leaving the cast to the caller;
        /// the value on an empty result is whatever SqlHelper.ExecuteScalar returns.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object result = null;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exMsg);
            }
            return result;
        }         public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object result = null;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // Transactional scalar, useful for reading a value that earlier statements in
                // p_trans have just written.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exMsg);
            }
            return result;
        }
                 /// <summary>
                 /// Reports whether any row matches strWhere by counting the matches. Null or empty
                 /// strWhere asks whether the table has any rows at all.
                 /// </summary>
                 public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int iExist = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_blogInTag");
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
                        parm.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // The scalar is unboxed directly to int, which matches the int that count(1)
                // returns.
                iExist = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                // Any count above zero means true: two matching rows give 2 and true, none gives 0
                // and false.
                if (iExist > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }         public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int iExist = 0;

            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, and SQL Server keeps exclusive
            // locks until the transaction ends. Other sessions therefore cannot read or change
            // shop_blogInTag until p_trans commits or rolls back, so an insert that follows this
            // check in the same transaction sees the table as it was checked.
            strSql.Append("select count(1) from shop_blogInTag WITH (TABLOCKX)");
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
                        parm.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // The count and its lock both belong to p_trans.Trans; the non-transactional
                // IsExist takes no such table lock.
                iExist = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iExist > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                exMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exMsg);
            }
            return result;
        }
    #endregion
   }
}
