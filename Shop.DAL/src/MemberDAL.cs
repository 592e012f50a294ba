/*
 * Maps rows of the shop_member table to and from Member objects for the data layer behind IMember.
 * Write methods build fixed INSERT, UPDATE or DELETE text with named parameters filled from an
 * entity or a key. Read methods build a SELECT over the same eighteen columns and pass the reader
 * to FillEntity, which depends on that column order. Most operations have a twin that takes a
 * TransactionManager and runs on its Trans, so the caller groups statements and decides commit or
 * rollback. The class keeps no state: each call builds its own SQL and parameters, turns null
 * parameter values into DBNull, and rethrows database errors as DALException carrying the message
 * and the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;

namespace Shop.DAL
{
    /// <summary>
    /// shop_member数据访问
    /// </summary>
    public class MemberDAL : IMember
    {
        /// <summary>
        /// Nothing needs setting up because the class has no fields, so any instance behaves like
        /// any other and each method depends only on its arguments.
        /// </summary>
        public MemberDAL()
		{}
	

        #region Insert
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(Member entity)
        {
            // Stays 0 until the execute call returns; on failure the catch rethrows, so this value
            // is never returned after an error.
            int result = 0;
            
            // The column list and the VALUES list must name the same eighteen columns in the same
            // order. memberID is taken from the entity, so this statement does not generate the
            // key; the caller must supply it.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_member(");
            strSql.Append("memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@memberID,@memberPwd,@memberEmail,@memberStatus,@levelID,@registerIP,@registerIPLocation,@registerDate,@activationCode,@isNew,@isTrash,@isWholesalers,@lastLoginDate,@memberPhoto,@expireDate,@firstName,@middleName,@lastName)");
                
			
            // Explicit SqlDbType values stop ADO.NET from inferring types from the values. The
            // location and name fields are NVarChar so they carry Unicode text, while the VarChar
            // ones are sent as non-Unicode. No Size is set, so the provider sizes each
            // variable-length parameter from its value.
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@memberPwd", SqlDbType.VarChar),
					new SqlParameter("@memberEmail", SqlDbType.VarChar),
					new SqlParameter("@memberStatus", SqlDbType.Int),
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@registerIP", SqlDbType.VarChar),
					new SqlParameter("@registerIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@registerDate", SqlDbType.DateTime),
					new SqlParameter("@activationCode", SqlDbType.VarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isWholesalers", SqlDbType.Bit),
					new SqlParameter("@lastLoginDate", SqlDbType.DateTime),
					new SqlParameter("@memberPhoto", SqlDbType.VarChar),
					new SqlParameter("@expireDate", SqlDbType.DateTime),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar)};
            // Values are assigned by array position, so index n must match the n-th declaration
            // above. For example, index 3 is @memberStatus (Int) and receives entity.MemberStatus.
            // Adding a column means extending the column list, the VALUES list, this array and
            // these assignments together, and the same change is needed in each insert and update
            // overload.
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.MemberPwd;
            parameters[2].Value = entity.MemberEmail;
            parameters[3].Value = entity.MemberStatus;
            parameters[4].Value = entity.LevelID;
            parameters[5].Value = entity.RegisterIP;
            parameters[6].Value = entity.RegisterIPLocation;
            parameters[7].Value = entity.RegisterDate;
            parameters[8].Value = entity.ActivationCode;
            parameters[9].Value = entity.IsNew;
            parameters[10].Value = entity.IsTrash;
            parameters[11].Value = entity.IsWholesalers;
            parameters[12].Value = entity.LastLoginDate;
            parameters[13].Value = entity.MemberPhoto;
            parameters[14].Value = entity.ExpireDate;
            parameters[15].Value = entity.FirstName;
            parameters[16].Value = entity.MiddleName;
            parameters[17].Value = entity.LastName;
				// ADO.NET treats a SqlParameter whose Value is null as not supplied, and the
				// command then fails for a missing parameter. Replacing null with DBNull.Value
				// makes an unset string property, such as a null MiddleName, store SQL NULL
				// instead.
				foreach( SqlParameter p in parameters)
            {
                if (p.Value == null)
                {
                    p.Value = System.DBNull.Value;
                }
               
            }
            try
            {
                // Runs without an explicit transaction, and the count SqlHelper returns becomes
                // the method's result.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                // The message joins the original exception text with the full SQL text but not the
                // parameter values, so member data such as memberPwd does not appear in it. The
                // original exception is not passed to DALException, so its stack trace is not
                // carried along.
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;

        }

        /// <summary>
        /// 批量增加多条数据
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Insert(List<Member> entityList)
        {
            // Counts the statements that completed, one per entity. It is not the sum of the
            // counts SqlHelper returns.
            int result = 0;
            // Entities are written one statement at a time in list order, and an empty list
            // returns 0 without touching the database. This method opens no transaction around the
            // loop: if the third of five inserts fails, the first two are not undone here, and the
            // exception replaces the count.
            foreach(Member entity in entityList)
            {
                // The SQL text is identical for every entity, but a fresh builder and a fresh
                // parameter array are made on each pass so each statement gets its own values.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_member(");
                strSql.Append("memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@memberID,@memberPwd,@memberEmail,@memberStatus,@levelID,@registerIP,@registerIPLocation,@registerDate,@activationCode,@isNew,@isTrash,@isWholesalers,@lastLoginDate,@memberPhoto,@expireDate,@firstName,@middleName,@lastName)");
                
			
                // Same declarations as the single-row insert; the index assignments below depend
                // on this order.
                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@memberPwd", SqlDbType.VarChar),
					new SqlParameter("@memberEmail", SqlDbType.VarChar),
					new SqlParameter("@memberStatus", SqlDbType.Int),
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@registerIP", SqlDbType.VarChar),
					new SqlParameter("@registerIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@registerDate", SqlDbType.DateTime),
					new SqlParameter("@activationCode", SqlDbType.VarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isWholesalers", SqlDbType.Bit),
					new SqlParameter("@lastLoginDate", SqlDbType.DateTime),
					new SqlParameter("@memberPhoto", SqlDbType.VarChar),
					new SqlParameter("@expireDate", SqlDbType.DateTime),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar)};
                // Same positional mapping as the single-row insert. The four insert overloads must
                // stay in step when columns change.
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.MemberPwd;
                parameters[2].Value = entity.MemberEmail;
                parameters[3].Value = entity.MemberStatus;
                parameters[4].Value = entity.LevelID;
                parameters[5].Value = entity.RegisterIP;
                parameters[6].Value = entity.RegisterIPLocation;
                parameters[7].Value = entity.RegisterDate;
                parameters[8].Value = entity.ActivationCode;
                parameters[9].Value = entity.IsNew;
                parameters[10].Value = entity.IsTrash;
                parameters[11].Value = entity.IsWholesalers;
                parameters[12].Value = entity.LastLoginDate;
                parameters[13].Value = entity.MemberPhoto;
                parameters[14].Value = entity.ExpireDate;
                parameters[15].Value = entity.FirstName;
                parameters[16].Value = entity.MiddleName;
                parameters[17].Value = entity.LastName;
				// Null to DBNull for this entity only, so one entity's nulls cannot leak into the
				// next statement.
				foreach( SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
               
                }
                try
                {
                    // The returned count is not used; each completed call adds one to result.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incremented only after the call returns, so a failing entity is never
                    // counted.
                    result++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    // Throwing from inside the loop stops the remaining entities from being
                    // processed.
                    throw new DALException(errMsg);
                }
            }
            return result;
        }

        /// <summary>
        /// 直接在一个数据库事务中增加一条数据
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(TransactionManager p_trans, Member entity)
        {
           // Same statement and parameters as the plain single insert; only the execute call
           // differs.
           int result=0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_member(");
            strSql.Append("memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@memberID,@memberPwd,@memberEmail,@memberStatus,@levelID,@registerIP,@registerIPLocation,@registerDate,@activationCode,@isNew,@isTrash,@isWholesalers,@lastLoginDate,@memberPhoto,@expireDate,@firstName,@middleName,@lastName)");
                
			
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@memberPwd", SqlDbType.VarChar),
					new SqlParameter("@memberEmail", SqlDbType.VarChar),
					new SqlParameter("@memberStatus", SqlDbType.Int),
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@registerIP", SqlDbType.VarChar),
					new SqlParameter("@registerIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@registerDate", SqlDbType.DateTime),
					new SqlParameter("@activationCode", SqlDbType.VarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isWholesalers", SqlDbType.Bit),
					new SqlParameter("@lastLoginDate", SqlDbType.DateTime),
					new SqlParameter("@memberPhoto", SqlDbType.VarChar),
					new SqlParameter("@expireDate", SqlDbType.DateTime),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar)};
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.MemberPwd;
            parameters[2].Value = entity.MemberEmail;
            parameters[3].Value = entity.MemberStatus;
            parameters[4].Value = entity.LevelID;
            parameters[5].Value = entity.RegisterIP;
            parameters[6].Value = entity.RegisterIPLocation;
            parameters[7].Value = entity.RegisterDate;
            parameters[8].Value = entity.ActivationCode;
            parameters[9].Value = entity.IsNew;
            parameters[10].Value = entity.IsTrash;
            parameters[11].Value = entity.IsWholesalers;
            parameters[12].Value = entity.LastLoginDate;
            parameters[13].Value = entity.MemberPhoto;
            parameters[14].Value = entity.ExpireDate;
            parameters[15].Value = entity.FirstName;
            parameters[16].Value = entity.MiddleName;
            parameters[17].Value = entity.LastName;
				foreach( SqlParameter p in parameters)
            {
                if (p.Value == null)
                {
                    p.Value = System.DBNull.Value;
                }
               
            }
            try
            {
               // Runs on the transaction exposed by p_trans.Trans with CommandType.Text.
               // Committing or rolling back stays with whoever owns p_trans, so after a
               // DALException that owner decides whether to undo this and earlier statements.
               result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text ,strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
            
        }

        /// <summary>
        /// 直接在一个数据库事务中增加多条数据
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Insert(TransactionManager p_trans, List<Member> entityList)
        {
            // Counts completed statements; when every insert succeeds it equals the list length.
            int result = 0;
            // Every entity goes through the same transaction object, so a caller that rolls back
            // after a DALException can undo the rows inserted before the failing one. An empty
            // list returns 0 and sends nothing.
            foreach(Member entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_member(");
                strSql.Append("memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@memberID,@memberPwd,@memberEmail,@memberStatus,@levelID,@registerIP,@registerIPLocation,@registerDate,@activationCode,@isNew,@isTrash,@isWholesalers,@lastLoginDate,@memberPhoto,@expireDate,@firstName,@middleName,@lastName)");
                
			
                // Built per entity, exactly like the non-transactional batch insert.
                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@memberPwd", SqlDbType.VarChar),
					new SqlParameter("@memberEmail", SqlDbType.VarChar),
					new SqlParameter("@memberStatus", SqlDbType.Int),
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@registerIP", SqlDbType.VarChar),
					new SqlParameter("@registerIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@registerDate", SqlDbType.DateTime),
					new SqlParameter("@activationCode", SqlDbType.VarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isWholesalers", SqlDbType.Bit),
					new SqlParameter("@lastLoginDate", SqlDbType.DateTime),
					new SqlParameter("@memberPhoto", SqlDbType.VarChar),
					new SqlParameter("@expireDate", SqlDbType.DateTime),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar)};
                // Positional mapping shared with the other insert overloads.
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.MemberPwd;
                parameters[2].Value = entity.MemberEmail;
                parameters[3].Value = entity.MemberStatus;
                parameters[4].Value = entity.LevelID;
                parameters[5].Value = entity.RegisterIP;
                parameters[6].Value = entity.RegisterIPLocation;
                parameters[7].Value = entity.RegisterDate;
                parameters[8].Value = entity.ActivationCode;
                parameters[9].Value = entity.IsNew;
                parameters[10].Value = entity.IsTrash;
                parameters[11].Value = entity.IsWholesalers;
                parameters[12].Value = entity.LastLoginDate;
                parameters[13].Value = entity.MemberPhoto;
                parameters[14].Value = entity.ExpireDate;
                parameters[15].Value = entity.FirstName;
                parameters[16].Value = entity.MiddleName;
                parameters[17].Value = entity.LastName;
				// Null values become DBNull before the statement runs, as in the other inserts.
				foreach( SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
               
                }
                try
                {
                    // Same transaction for every entity; the returned count is ignored in favour
                    // of result++.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    // The exception leaves the loop, and the transaction stays open for its owner
                    // to roll back or commit.
                    throw new DALException(errMsg);
                }
            }
            return result;
            
        }
        #endregion
        #region Update
			/// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(Member entity)
        {
            // Holds the count returned by the execute call. A MemberID that matches no row does
            // not raise an error here.
            int result=0;
          
            // Every column except memberID is overwritten from the entity, so the caller should
            // load the full record first; a null string property writes NULL. memberID appears
            // only in the WHERE clause, so Update cannot change a member's key.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_member set ");
            strSql.Append("memberPwd=@memberPwd,");
            strSql.Append("memberEmail=@memberEmail,");
            strSql.Append("memberStatus=@memberStatus,");
            strSql.Append("levelID=@levelID,");
            strSql.Append("registerIP=@registerIP,");
            strSql.Append("registerIPLocation=@registerIPLocation,");
            strSql.Append("registerDate=@registerDate,");
            strSql.Append("activationCode=@activationCode,");
            strSql.Append("isNew=@isNew,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("isWholesalers=@isWholesalers,");
            strSql.Append("lastLoginDate=@lastLoginDate,");
            strSql.Append("memberPhoto=@memberPhoto,");
            strSql.Append("expireDate=@expireDate,");
            strSql.Append("firstName=@firstName,");
            strSql.Append("middleName=@middleName,");
            strSql.Append("lastName=@lastName");
            // The leading space separates WHERE from the last SET item, lastName=@lastName, which
            // is the only one without a trailing comma.
            strSql.Append(" where memberID=@memberID ");
            

            // Keeps the same declaration order as Insert, with @memberID first even though it is
            // used only in the WHERE clause. SqlClient binds parameters by name, so their position
            // in the SQL text does not matter, but the index assignments below do.
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@memberPwd", SqlDbType.VarChar),
					new SqlParameter("@memberEmail", SqlDbType.VarChar),
					new SqlParameter("@memberStatus", SqlDbType.Int),
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@registerIP", SqlDbType.VarChar),
					new SqlParameter("@registerIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@registerDate", SqlDbType.DateTime),
					new SqlParameter("@activationCode", SqlDbType.VarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isWholesalers", SqlDbType.Bit),
					new SqlParameter("@lastLoginDate", SqlDbType.DateTime),
					new SqlParameter("@memberPhoto", SqlDbType.VarChar),
					new SqlParameter("@expireDate", SqlDbType.DateTime),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar)};
            // Index 0 supplies the WHERE key; indexes 1 to 17 supply the SET values.
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.MemberPwd;
            parameters[2].Value = entity.MemberEmail;
            parameters[3].Value = entity.MemberStatus;
            parameters[4].Value = entity.LevelID;
            parameters[5].Value = entity.RegisterIP;
            parameters[6].Value = entity.RegisterIPLocation;
            parameters[7].Value = entity.RegisterDate;
            parameters[8].Value = entity.ActivationCode;
            parameters[9].Value = entity.IsNew;
            parameters[10].Value = entity.IsTrash;
            parameters[11].Value = entity.IsWholesalers;
            parameters[12].Value = entity.LastLoginDate;
            parameters[13].Value = entity.MemberPhoto;
            parameters[14].Value = entity.ExpireDate;
            parameters[15].Value = entity.FirstName;
            parameters[16].Value = entity.MiddleName;
            parameters[17].Value = entity.LastName;
				// Null to DBNull, so unset text fields are stored as NULL.
				foreach( SqlParameter p in parameters)
            {
                if (p.Value == null)
                {
                    p.Value = System.DBNull.Value;
                }
               
            }
            try
            {
                // Runs without an explicit transaction and returns SqlHelper's count.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
        }

        /// <summary>
        /// 更新多条数据
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
      public int Update(List<Member> entityList)
        {
            // Counts entities processed, not rows changed: an entity whose memberID matches
            // nothing still adds one.
            int result = 0;
            // Entities are updated one by one in list order. An empty list returns 0, and a
            // failure part-way leaves earlier updates in place as far as this method is concerned.
            foreach (Member entity in entityList)
            {
                // Rebuilt for each entity with the same text as the single update.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_member set ");
                strSql.Append("memberPwd=@memberPwd,");
                strSql.Append("memberEmail=@memberEmail,");
                strSql.Append("memberStatus=@memberStatus,");
                strSql.Append("levelID=@levelID,");
                strSql.Append("registerIP=@registerIP,");
                strSql.Append("registerIPLocation=@registerIPLocation,");
                strSql.Append("registerDate=@registerDate,");
                strSql.Append("activationCode=@activationCode,");
                strSql.Append("isNew=@isNew,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("isWholesalers=@isWholesalers,");
                strSql.Append("lastLoginDate=@lastLoginDate,");
                strSql.Append("memberPhoto=@memberPhoto,");
                strSql.Append("expireDate=@expireDate,");
                strSql.Append("firstName=@firstName,");
                strSql.Append("middleName=@middleName,");
                strSql.Append("lastName=@lastName");
                strSql.Append(" where memberID=@memberID ");
                

                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@memberPwd", SqlDbType.VarChar),
					new SqlParameter("@memberEmail", SqlDbType.VarChar),
					new SqlParameter("@memberStatus", SqlDbType.Int),
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@registerIP", SqlDbType.VarChar),
					new SqlParameter("@registerIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@registerDate", SqlDbType.DateTime),
					new SqlParameter("@activationCode", SqlDbType.VarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isWholesalers", SqlDbType.Bit),
					new SqlParameter("@lastLoginDate", SqlDbType.DateTime),
					new SqlParameter("@memberPhoto", SqlDbType.VarChar),
					new SqlParameter("@expireDate", SqlDbType.DateTime),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar)};
                // Same positional mapping as the single update.
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.MemberPwd;
                parameters[2].Value = entity.MemberEmail;
                parameters[3].Value = entity.MemberStatus;
                parameters[4].Value = entity.LevelID;
                parameters[5].Value = entity.RegisterIP;
                parameters[6].Value = entity.RegisterIPLocation;
                parameters[7].Value = entity.RegisterDate;
                parameters[8].Value = entity.ActivationCode;
                parameters[9].Value = entity.IsNew;
                parameters[10].Value = entity.IsTrash;
                parameters[11].Value = entity.IsWholesalers;
                parameters[12].Value = entity.LastLoginDate;
                parameters[13].Value = entity.MemberPhoto;
                parameters[14].Value = entity.ExpireDate;
                parameters[15].Value = entity.FirstName;
                parameters[16].Value = entity.MiddleName;
                parameters[17].Value = entity.LastName;
				// Null to DBNull for this entity's parameters.
				foreach( SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
               
                }
                try
                {
                    // The returned count is ignored; result++ counts calls that returned.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    // Remaining entities are skipped once an update throws.
                    throw new DALException(errMsg);
                }
            }
          return result;
        }

        /// <summary>
        /// 直接在数据库事务中更新一条数据
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
     public int Update(TransactionManager p_trans, Member entity)
        {
            // Same statement as Update(Member), executed inside the caller's transaction.
            int result=0;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_member set ");
            strSql.Append("memberPwd=@memberPwd,");
            strSql.Append("memberEmail=@memberEmail,");
            strSql.Append("memberStatus=@memberStatus,");
            strSql.Append("levelID=@levelID,");
            strSql.Append("registerIP=@registerIP,");
            strSql.Append("registerIPLocation=@registerIPLocation,");
            strSql.Append("registerDate=@registerDate,");
            strSql.Append("activationCode=@activationCode,");
            strSql.Append("isNew=@isNew,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("isWholesalers=@isWholesalers,");
            strSql.Append("lastLoginDate=@lastLoginDate,");
            strSql.Append("memberPhoto=@memberPhoto,");
            strSql.Append("expireDate=@expireDate,");
            strSql.Append("firstName=@firstName,");
            strSql.Append("middleName=@middleName,");
            strSql.Append("lastName=@lastName");
            strSql.Append(" where memberID=@memberID ");
            

            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@memberPwd", SqlDbType.VarChar),
					new SqlParameter("@memberEmail", SqlDbType.VarChar),
					new SqlParameter("@memberStatus", SqlDbType.Int),
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@registerIP", SqlDbType.VarChar),
					new SqlParameter("@registerIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@registerDate", SqlDbType.DateTime),
					new SqlParameter("@activationCode", SqlDbType.VarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isWholesalers", SqlDbType.Bit),
					new SqlParameter("@lastLoginDate", SqlDbType.DateTime),
					new SqlParameter("@memberPhoto", SqlDbType.VarChar),
					new SqlParameter("@expireDate", SqlDbType.DateTime),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar)};
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.MemberPwd;
            parameters[2].Value = entity.MemberEmail;
            parameters[3].Value = entity.MemberStatus;
            parameters[4].Value = entity.LevelID;
            parameters[5].Value = entity.RegisterIP;
            parameters[6].Value = entity.RegisterIPLocation;
            parameters[7].Value = entity.RegisterDate;
            parameters[8].Value = entity.ActivationCode;
            parameters[9].Value = entity.IsNew;
            parameters[10].Value = entity.IsTrash;
            parameters[11].Value = entity.IsWholesalers;
            parameters[12].Value = entity.LastLoginDate;
            parameters[13].Value = entity.MemberPhoto;
            parameters[14].Value = entity.ExpireDate;
            parameters[15].Value = entity.FirstName;
            parameters[16].Value = entity.MiddleName;
            parameters[17].Value = entity.LastName;
				foreach( SqlParameter p in parameters)
            {
                if (p.Value == null)
                {
                    p.Value = System.DBNull.Value;
                }
               
            }
            try
            {
                // Uses p_trans.Trans, so the change becomes permanent only when the owner of
                // p_trans commits.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                // The caller's transaction is left as it is; rolling it back is up to the caller.
                throw new DALException(errMsg);
            }

            return result;
        }
    
     /// <summary>
     /// 直接在数据库事务中更新多条数据
     /// </summary>
     /// <param name="p_trans"></param>
     /// <param name="entityList"></param>
     /// <returns></returns>
     public int Update(TransactionManager p_trans, List<Member> entityList)
        {
            // Counts entities whose update call returned, not rows changed.
            int result = 0;
            // All updates share p_trans.Trans, so the caller can make the whole list succeed or
            // fail together by choosing commit or rollback after this returns or throws.
            foreach (Member entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_member set ");
                strSql.Append("memberPwd=@memberPwd,");
                strSql.Append("memberEmail=@memberEmail,");
                strSql.Append("memberStatus=@memberStatus,");
                strSql.Append("levelID=@levelID,");
                strSql.Append("registerIP=@registerIP,");
                strSql.Append("registerIPLocation=@registerIPLocation,");
                strSql.Append("registerDate=@registerDate,");
                strSql.Append("activationCode=@activationCode,");
                strSql.Append("isNew=@isNew,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("isWholesalers=@isWholesalers,");
                strSql.Append("lastLoginDate=@lastLoginDate,");
                strSql.Append("memberPhoto=@memberPhoto,");
                strSql.Append("expireDate=@expireDate,");
                strSql.Append("firstName=@firstName,");
                strSql.Append("middleName=@middleName,");
                strSql.Append("lastName=@lastName");
                strSql.Append(" where memberID=@memberID ");


                // Fresh parameters for each entity.
                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@memberPwd", SqlDbType.VarChar),
					new SqlParameter("@memberEmail", SqlDbType.VarChar),
					new SqlParameter("@memberStatus", SqlDbType.Int),
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@registerIP", SqlDbType.VarChar),
					new SqlParameter("@registerIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@registerDate", SqlDbType.DateTime),
					new SqlParameter("@activationCode", SqlDbType.VarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isWholesalers", SqlDbType.Bit),
					new SqlParameter("@lastLoginDate", SqlDbType.DateTime),
					new SqlParameter("@memberPhoto", SqlDbType.VarChar),
					new SqlParameter("@expireDate", SqlDbType.DateTime),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar)};
                // Positional mapping shared with the other update overloads.
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.MemberPwd;
                parameters[2].Value = entity.MemberEmail;
                parameters[3].Value = entity.MemberStatus;
                parameters[4].Value = entity.LevelID;
                parameters[5].Value = entity.RegisterIP;
                parameters[6].Value = entity.RegisterIPLocation;
                parameters[7].Value = entity.RegisterDate;
                parameters[8].Value = entity.ActivationCode;
                parameters[9].Value = entity.IsNew;
                parameters[10].Value = entity.IsTrash;
                parameters[11].Value = entity.IsWholesalers;
                parameters[12].Value = entity.LastLoginDate;
                parameters[13].Value = entity.MemberPhoto;
                parameters[14].Value = entity.ExpireDate;
                parameters[15].Value = entity.FirstName;
                parameters[16].Value = entity.MiddleName;
                parameters[17].Value = entity.LastName;
				// Null to DBNull, as in the other updates.
				foreach( SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
               
                }
                try
                {
                    // Runs within the shared transaction; the count it returns is not used.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }
         return result;
        }
        #endregion
        #region Delete
        #region
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(Member entity)
        {
            // Only entity.MemberID is read; the other fields of the entity do not affect which row
            // is removed.
            int result=0;
            
            // T-SQL accepts DELETE without FROM, so this removes the rows of shop_member whose
            // memberID equals the parameter.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_member ");
            strSql.Append(" where memberID= @memberID ");
                	
            // This constructor infers the SQL type from the value, so a string MemberID is sent as
            // NVarChar rather than the VarChar declared in insert and update.
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", entity.MemberID)			};
            
			// If MemberID is null the parameter becomes DBNull. Under SQL Server's default ANSI
			// null handling, memberID = NULL matches no row, and nothing is deleted.
			foreach( SqlParameter p in parameters)
            {
                if (p.Value == null)
                {
                    p.Value = System.DBNull.Value;
                }
               
            }
            try
            {
                // Returns SqlHelper's count to the caller.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
        }

        /// <summary>
        /// 根据主键删除一条数据
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(string p_strKey)
        {
            // Works like Delete(Member) but takes the key directly, so no entity has to be loaded
            // first.
            int result=0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_member ");
            strSql.Append(" where memberID= @memberID ");
                	
            // Type is inferred from p_strKey, as in Delete(Member).
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", p_strKey)			};
            
			foreach( SqlParameter p in parameters)
            {
                if (p.Value == null)
                {
                    p.Value = System.DBNull.Value;
                }
               
            }
            try
            {
                // Runs outside any transaction and returns SqlHelper's count.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
            
        }

        /// <summary>
        /// 根据条件删除多条数据
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row that matches a caller-written condition.
            int result=0;
           
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_member ");
            // p_strWhere is appended verbatim after WHERE, so every placeholder it names, such as
            // @levelID, must be in parameters. An empty string leaves a bare WHERE, and the
            // database error comes back as DALException.
            strSql.Append(" where " + p_strWhere);

            // params lets a caller pass nothing (an empty array) or an explicit null; only null
            // skips this loop. Null values are replaced inside the caller's own SqlParameter
            // objects, so the change is still there after the call.
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // parameters is passed through unchanged, null included.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
        }

        /// <summary>
        /// 直接在数据库事务中删除一条数据
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, Member entity)
        {
            // Same as Delete(Member), but the delete is part of the caller's transaction.
            int result=0;
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_member ");
            strSql.Append(" where memberID= @memberID ");
                	
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", entity.MemberID)			};
            
			foreach( SqlParameter p in parameters)
            {
                if (p.Value == null)
                {
                    p.Value = System.DBNull.Value;
                }
               
            }
            try
            {
                // Runs on p_trans.Trans; the delete becomes permanent only if the owner of p_trans
                // commits.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
            
        }

        /// <summary>
        /// 直接在数据库事务中根据主键删除一条数据
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Delete by key inside the caller's transaction.
            int result=0;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_member ");
            strSql.Append(" where memberID= @memberID ");
                	
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", p_strKey)			};
            
			foreach( SqlParameter p in parameters)
            {
                if (p.Value == null)
                {
                    p.Value = System.DBNull.Value;
                }
               
            }
            try
            {
                // Same statement as Delete(string), executed on the transaction.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
            
        }

        /// <summary>
        /// 直接在数据库事务中根据条件删除多条数据
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Delete by condition inside the caller's transaction.
            int result=0;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_member ");
            // Appended verbatim, exactly as in the non-transactional overload.
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // A null parameter array is passed through as given.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
        }
        #endregion
        #region
        /// <summary>
        /// 删除多条数据
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Delete(List<Member> entityList)
        {
            // Counts entities whose delete call returned, not rows removed.
            int result = 0;
            // One DELETE per entity in list order without a surrounding transaction. An empty list
            // returns 0, and earlier deletes stay done if a later one throws.
            foreach (Member entity in entityList)
            {
                
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_member ");
                strSql.Append(" where memberID= @memberID ");
                                
                  // Only the MemberID of each entity is used; the type is inferred from the value.
                  SqlParameter[] parameters = {
					new SqlParameter("@memberID", entity.MemberID)			};
            
			    foreach( SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
               
                }
                try
                {
                    // The returned count is ignored; result++ counts calls that returned.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }
            return result;
        }

        /// <summary>
        /// 直接在数据库事务中删除多条数据
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, List<Member> entityList)
        {
            // Counts entities processed within the transaction.
            int result = 0;
            // All deletes share p_trans.Trans, so rolling back after a failure can restore every
            // row removed earlier in the list.
            foreach (Member entity in entityList)
            {

                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_member ");
                strSql.Append(" where memberID= @memberID ");
                                
                  SqlParameter[] parameters = {
					new SqlParameter("@memberID", entity.MemberID)			};
            
			    foreach( SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
               
                }
                try
                {
                    // Executes inside the caller's transaction.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception e)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }
            return result;
        }
        #endregion
        #region
        /// <summary>
        /// 清除一个表的数据
        /// </summary>
        /// <returns></returns>
        public int Clear()
        {
            // Removes every row of shop_member, because the statement has no WHERE clause.
            int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_member ");
            try
            {
                // A null parameter array is passed because the statement has no placeholders.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
        }

        /// <summary>
        /// 直接在数据库事务中清除一个表的数据
        /// </summary>
        /// <returns></returns>
        public int Clear(TransactionManager p_trans)
        {
            // Empties the table within the caller's transaction.
            int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_member ");
                       
            try
            {
                // Runs on p_trans.Trans, so the deletion takes part in the caller's transaction
                // and ends with it.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return result;
        }
        #endregion
        #endregion

		 #region Query
        /// <summary>
        /// Moves the reader to its next row and copies that row into the caller's entity by column
        /// ordinal, so the reader must come from a SELECT listing the eighteen columns in the order
        /// the Find methods use. It expects at least one unread row; the Find methods call it only
        /// after HasRows is true.
        /// </summary>
        public void FillEntity(Member entity, SqlDataReader rd)
        {
               rd.Read();
                    // Each column is tested against DBNull before its typed getter runs, because
                    // GetString, GetInt32 and the like throw on SQL NULL. Strings map NULL to ""
                    // and are trimmed, so a value stored as "abc  " reads back as "abc".
                    entity.MemberID = (rd[0]==DBNull.Value)? "":rd.GetString(0).Trim();  
        					entity.MemberPwd = (rd[1]==DBNull.Value)? "":rd.GetString(1).Trim();  
        					entity.MemberEmail = (rd[2]==DBNull.Value)? "":rd.GetString(2).Trim();  
        					// NULL memberStatus reads as 0, so a stored 0 and a missing value look
        					// the same to callers.
        					entity.MemberStatus = (rd[3]==DBNull.Value)? 0:rd.GetInt32(3);  
        					entity.LevelID = (rd[4]==DBNull.Value)? "":rd.GetString(4).Trim();  
        					entity.RegisterIP = (rd[5]==DBNull.Value)? "":rd.GetString(5).Trim();  
        					entity.RegisterIPLocation = (rd[6]==DBNull.Value)? "":rd.GetString(6).Trim();  
        					// A NULL date becomes a fixed date parsed from a literal, so callers
        					// should compare against that same value rather than expect null or
        					// DateTime.MinValue.
        					entity.RegisterDate = (rd[7]==DBNull.Value)? DateTime.Parse("1901-01-01"):rd.GetDateTime(7);  
        					entity.ActivationCode = (rd[8]==DBNull.Value)? "":rd.GetString(8).Trim();  
        					// NULL bit columns read as false, matching the default of a bool.
        					entity.IsNew = (rd[9]==DBNull.Value)? false:rd.GetBoolean(9);  
        					entity.IsTrash = (rd[10]==DBNull.Value)? false:rd.GetBoolean(10);  
        					entity.IsWholesalers = (rd[11]==DBNull.Value)? false:rd.GetBoolean(11);  
        					entity.LastLoginDate = (rd[12]==DBNull.Value)? DateTime.Parse("1901-01-01"):rd.GetDateTime(12);  
        					entity.MemberPhoto = (rd[13]==DBNull.Value)? "":rd.GetString(13).Trim();  
        					// expireDate follows the same NULL-to-fixed-date rule as the other
        					// date columns; it is written as an if/else with the same effect.
        					if (rd[14]==DBNull.Value)
					entity.ExpireDate = DateTime.Parse("1901-01-01");
				else
					entity.ExpireDate = rd.GetDateTime(14);
				
					
        					// The three name parts are trimmed and default to "" like the other
        					// text columns.
        					entity.FirstName = (rd[15]==DBNull.Value)? "":rd.GetString(15).Trim();  
        					entity.MiddleName = (rd[16]==DBNull.Value)? "":rd.GetString(16).Trim();  
        					entity.LastName = (rd[17]==DBNull.Value)? "":rd.GetString(17).Trim();  
        			      
        }

		/// <summary>
		/// 得到实体列表
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="rd"></param>
		public void FillEntity(List<Member> entityList, SqlDataReader rd)
		{
			 // Reads until the reader is exhausted, creating one Member per row and appending it.
			 // Rows already in entityList stay ahead of the new ones; with no rows nothing is
			 // added.
			 while (rd.Read())
           {
               // A new object per row is required; reusing one would make every list entry the
               // same reference holding the last row.
               Member entity=new Member();
			   
               // Same ordinal mapping and NULL defaults as the single-row overload; both must
               // change together when the SELECT list changes.
               entity.MemberID = (rd[0]==DBNull.Value)? "":rd.GetString(0).Trim();  
        					entity.MemberPwd = (rd[1]==DBNull.Value)? "":rd.GetString(1).Trim();  
        					entity.MemberEmail = (rd[2]==DBNull.Value)? "":rd.GetString(2).Trim();  
        					entity.MemberStatus = (rd[3]==DBNull.Value)? 0:rd.GetInt32(3);  
        					entity.LevelID = (rd[4]==DBNull.Value)? "":rd.GetString(4).Trim();  
        					entity.RegisterIP = (rd[5]==DBNull.Value)? "":rd.GetString(5).Trim();  
        					entity.RegisterIPLocation = (rd[6]==DBNull.Value)? "":rd.GetString(6).Trim();  
        					entity.RegisterDate = (rd[7]==DBNull.Value)? DateTime.Parse("1901-01-01"):rd.GetDateTime(7);  
        					entity.ActivationCode = (rd[8]==DBNull.Value)? "":rd.GetString(8).Trim();  
        					entity.IsNew = (rd[9]==DBNull.Value)? false:rd.GetBoolean(9);  
        					entity.IsTrash = (rd[10]==DBNull.Value)? false:rd.GetBoolean(10);  
        					entity.IsWholesalers = (rd[11]==DBNull.Value)? false:rd.GetBoolean(11);  
        					entity.LastLoginDate = (rd[12]==DBNull.Value)? DateTime.Parse("1901-01-01"):rd.GetDateTime(12);  
        					entity.MemberPhoto = (rd[13]==DBNull.Value)? "":rd.GetString(13).Trim();  
        					// Same fixed-date default for expireDate as the single-row overload.
        					if (rd[14]==DBNull.Value)
					entity.ExpireDate = DateTime.Parse("1901-01-01");
				else
					entity.ExpireDate = rd.GetDateTime(14);
				
					
        					entity.FirstName = (rd[15]==DBNull.Value)? "":rd.GetString(15).Trim();  
        					entity.MiddleName = (rd[16]==DBNull.Value)? "":rd.GetString(16).Trim();  
        					entity.LastName = (rd[17]==DBNull.Value)? "":rd.GetString(17).Trim();  
        			      
               // Appended in reader order, which follows any ORDER BY the query carried.
               entityList.Add(entity);
           }
		}

        /// <summary>
        /// 根据条件查询符合条件的第一行记录
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public void Find(Member entity, string p_strWhere, params SqlParameter[] parameters)
        {
            
            // Starts null so the finally block can tell whether a reader was opened.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            // This column order fixes the ordinals FillEntity reads: index 0 is memberID and index
            // 17 is lastName.
            strSql.Append("select memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            strSql.Append(" from shop_member");
            // Only "" omits the WHERE clause; any other text is appended verbatim and may name
            // parameters supplied below.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
			
			// Null values become DBNull in the caller's parameter objects.
			if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Returns an open reader that must be closed; the finally block closes it on every
                // path.
                rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);

                // A null reader or one with no rows means no member matched the condition.
                if ((rd == null)|| (rd.HasRows == false))
                {
                    entity = null;
                }
                else
                {
                    // Copies only the first matching row into the caller's object; further rows
                    // stay unread and are dropped when the reader closes.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception e)
            {
                entity = null;
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }
            finally
            {
                // Runs after success and after failure, so the reader is released even when
                // DALException is thrown.
                if (rd != null)
                    rd.Close();
            }
            
        }

        /// <summary>
        /// 根据条件查询符合条件的记录
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public void Find(List<Member> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            
            // Tracks the reader so finally can close it.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            strSql.Append(" from shop_member");
            // As in the single-row Find, only "" skips the WHERE clause.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
			
			// p_strOrderBy is appended verbatim after ORDER BY, for example "registerDate desc";
			// "" leaves the order up to the database.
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
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Runs outside any transaction and returns an open reader.
                rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);

                if ((rd == null)|| (rd.HasRows == false))
                {
                    entityList = null;
                }
                else
                {
                    // Appends every matching row to the caller's list, in the order set by
                    // p_strOrderBy when one is given.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }
            finally
            {
                // Closes the reader whether filling succeeded or threw.
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 直接在数据库事务中根据条件查询符合条件的第一行记录
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public void Find(TransactionManager p_trans,Member entity, string p_strWhere, params SqlParameter[] parameters)
        {
            
            // Reads inside the caller's transaction, so rows written earlier in that same
            // transaction are visible to it.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            strSql.Append(" from shop_member");
            // Only "" skips the WHERE clause.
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
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // The reader is opened on p_trans.Trans. While a SqlDataReader is open, its
                // connection cannot run another command unless multiple active result sets are
                // enabled, so closing it in finally lets the transaction continue.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text,strSql.ToString(),parameters);

                if ((rd == null)|| (rd.HasRows == false))
                {
                    entity = null;
                }
                else
                {
                    // Fills the caller's entity from the first row only.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
            
        }

        /// <summary>
        /// 直接在数据库事务中根据条件查询符合条件的记录
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public void Find(TransactionManager p_trans,List<Member> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
           
            // Same as the list Find, run within the caller's transaction.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            strSql.Append(" from shop_member");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
			
			// Ordering text is appended verbatim after ORDER BY.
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
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Opened on the transaction's connection and closed in finally before the caller
                // issues more commands on it.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if ((rd == null)|| (rd.HasRows == false))
                {
                    entityList = null;
                }
                else
                {
                    // Appends all matching rows to the caller's list.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 取数据集
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
           // Builds the same SELECT as Find, but the result goes into a DataTable instead of
           // Member objects.
           string strSql = string.Empty;
           strSql = "select memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName from shop_member";
            // Unlike Find, both null and "" skip the WHERE clause here, and likewise for ORDER BY
            // below.
            if (p_strWhere != null && p_strWhere!= "")
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;
            }

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
           try
            {
                // Loads rows into the DataTable the caller passes in; its columns come from the
                // SELECT list.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }
        }

        /// <summary>
        /// 按分页取数据
        /// </summary>
        /// <param name="p_strTableName"></param>
        /// <param name="p_strFields"></param>
        /// <param name="p_strKey"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_iCurrentPage"></param>
        /// <param name="p_iPageSize"></param>
        /// <param name="p_dt"></param>
        /// <param name="p_iTotalRows"></param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Hands table name, field list, key, filter and paging directly to
            // SqlHelper.FillPageDataTable, which fills p_dt and sets the total; this method adds
            // only error wrapping.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The out count is set to 0 before rethrowing. The message carries no SQL text
                // because none is built in this method.
                p_iTotalRows = 0;
                string _strErrorMsg = string.Empty;
                _strErrorMsg = "异常信息：" + ex.Message;
                throw new DALException(_strErrorMsg);
            }
        }

        /// <summary>
        /// 按条件、分页和排序取数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_iCurPage">当前页码(第一页为1)</param>
        /// <param name="p_iTotalRows">查询到的总记录数</param>
        /// <param name="p_strOrder">排序表达式</param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int iBeginNum=0;
            // Offset of the first row on the requested page. p_iCurPage is 1-based, so page 1
            // starts at 0 and page 3 with 20 rows per page starts at (3-1)*20 = 40.
            iBeginNum = (p_iCurPage - 1) * p_iPageSize;
            DataTable dt = new DataTable();
            strSql = "select memberID,memberPwd,memberEmail,memberStatus,levelID,registerIP,registerIPLocation,registerDate,activationCode,isNew,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName";
            strSql += " from shop_member";
            // The count query shares the WHERE text but not ORDER BY, because ordering does not
            // change a count.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_member ";
            // Both null and "" leave the whole table in scope for the page and for the total.
            if (p_strWhere!="" && p_strWhere!=null)
            {
                strSql += " where " + p_strWhere;
                strCountSql+=" where " + p_strWhere;
            }
            if (p_strOrder!="" && p_strOrder!=null)
            {
                strSql += " order by " + p_strOrder;
            }
            
            // No parameters are sent for either query, so p_strWhere must be complete SQL with
            // literal values and no @ placeholders.
            SqlParameter[] parameters=null;
            try
            {
                // SqlHelper receives the full ordered query together with the start offset and
                // page size, and returns the page as a DataTable that replaces the empty one
                // created above.
                dt = SqlHelper.FillPageDataTable(strSql, iBeginNum, p_iPageSize, parameters);
            }
            catch (Exception e)
            {
                dt = null;
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }
  
            // The total is computed after the page, as a separate query outside the try block, so
            // its errors reach the caller unwrapped. ?? 0 turns a null scalar into a boxed 0
            // before unboxing, and count(1) yields an int, so the cast matches.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
            return dt;
        }


       /// <summary>
       /// 执行SQL语句返回数据集
       /// </summary>
       /// <param name="p_strSql"></param>
       /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL text the caller supplies, not only queries on shop_member, and returns
            // a new table that SqlHelper fills.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Fills dt without a transaction; on success the table is returned to the caller.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                // The caller's SQL text is echoed into the error message.
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errMsg);
            }
            return dt;
        }

        /// <summary>
        /// 直接在数据库事务中执行SQL语句返回数据集
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // A new table per call, filled inside the caller's transaction.
            DataTable dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Runs on p_trans.Trans, so the query sees that transaction's own uncommitted
                // changes.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errMsg);
            }
            return dt;
        }

        /// <summary>
        /// 执行SQL语句返回影响的记录数
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // General pass-through for statements the fixed methods do not cover; the text is not
            // limited to shop_member.
            int result = 0;

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Returns SqlHelper's count without interpreting it.
                result=SqlHelper.ExecuteNonQuery(cmdText, parameters);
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
        /// 直接在数据库事务中执行SQL语句返回影响的记录数
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Pass-through statement executed inside the caller's transaction.
            int result = 0;

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Runs on p_trans.Trans; the effect is permanent only after the owner commits.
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
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Holds the single value SqlHelper returns, the first column of the first row for a
            // scalar query; the caller casts it.
            object objResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // The object is returned as it is, without conversion.
                objResult = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }

            return objResult;
        }

        /// <summary>
        /// 直接在数据库事务中执行SQL语句
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Scalar query inside the caller's transaction.
            object objResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Runs on p_trans.Trans and sees that transaction's pending changes.
                objResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }

            return objResult;
        }
        
        /// <summary>
        /// 根据条件判断是否存在数据记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Reports whether any row matches: a count above zero, such as 3 rows sharing one
            // email, gives true, and 0 gives false.
            bool isExist = false;
            int result=0;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from shop_member");
            // null and "" both count the whole table, so the result then says whether shop_member
            // has any row at all.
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
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // The scalar is unboxed directly to int, which matches the type count(1) returns.
                result = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                
                if (result > 0)
                {
                    isExist = true;
                }
                else
                {
                    isExist = false;
                }
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return isExist;
        }

        /// <summary>
        /// 直接在数据库事务中判断是否存在记录
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
             // Same existence test as IsExist, but run inside the caller's transaction and under a
             // table lock.
             bool isExist = false;
            int result=0;

            StringBuilder strSql=new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole shop_member table. Inside a
            // transaction SQL Server holds it until commit or rollback, so other sessions wait to
            // read or write the table until then, and a check followed by an insert in the same
            // transaction sees no other session's change in between.
            strSql.Append("select count(1) from shop_member WITH (TABLOCKX)");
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
                        p.Value = System.DBNull.Value;
                    }

                }
            }
            try
            {
                // Counted on p_trans.Trans, so rows inserted earlier in the same transaction are
                // included.
                result = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                
                if (result > 0)
                {
                    isExist = true;
                }
                else
                {
                    isExist = false;
                }
            }
            catch (Exception e)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return isExist;
        }
        #endregion 

    }
}
