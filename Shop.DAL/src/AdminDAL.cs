/*
 * Reads and writes the shop_admin table for SQL Server and maps each row to and from an Admin
 * object. Every operation follows the same pattern: build a T-SQL string, turn null parameter
 * values into DBNull.Value, and run the statement through the static SqlHelper. Each operation
 * comes in two forms, one on its own and one that runs inside the SqlTransaction held by a
 * caller's TransactionManager. Any failure is rethrown as a DALException whose text holds the
 * database message and the SQL. Reads go through Find, which hands an open reader to FillEntity;
 * that step depends on the fixed 14-column order of the select list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
    /// <summary>
    /// Implements IAdmin with no fields. An instance keeps no state between calls, and every method
    /// builds its own SQL, parameters and reader. Committing or rolling back any transaction is
    /// left to the code that owns the TransactionManager.
    /// </summary>
    public class AdminDAL : IAdmin
    {
        #region 新增实体对象
        /// <summary>
        /// 新增实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        public int Insert(Admin entity)
        {
            // Replaced by SqlHelper's affected-row count on success. A failed statement throws
            // instead of returning, so a caller never receives this initial 0 from an insert that
            // failed.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();

            // The column list and the placeholder list on the values line must name the same 14
            // columns in the same order. adminID is among them, so the caller supplies the key and
            // nothing here generates it.
            sbr_strSQL.Append("insert into shop_admin(");
            sbr_strSQL.Append("adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser");
            sbr_strSQL.Append(")");
            sbr_strSQL.Append(" values (");
            sbr_strSQL.Append("@adminID,@roleID,@adminPwd,@adminStatus,@creator,@createDate,@creatorIP,@IPLocation,@isSystem,@adminName,@lastLoginDate,@recentLoginDate,@remark,@isApiUser)");

            // Each array position is bound by index below: position 0 is @adminID and position 13
            // is @isApiUser. A new column needs a parameter added here and a matching assignment
            // at the same index. No Size is set, so ADO.NET derives the length of the
            // variable-length types from each value.
            SqlParameter[] parameters = {new SqlParameter("@adminID",SqlDbType.VarChar),
											new SqlParameter("@roleID",SqlDbType.VarChar),
											new SqlParameter("@adminPwd",SqlDbType.VarChar),
											new SqlParameter("@adminStatus",SqlDbType.Bit),
											new SqlParameter("@creator",SqlDbType.VarChar),
											new SqlParameter("@createDate",SqlDbType.DateTime),
											new SqlParameter("@creatorIP",SqlDbType.VarChar),
											new SqlParameter("@IPLocation",SqlDbType.NVarChar),
											new SqlParameter("@isSystem",SqlDbType.Bit),
											new SqlParameter("@adminName",SqlDbType.NVarChar),
											new SqlParameter("@lastLoginDate",SqlDbType.DateTime),
											new SqlParameter("@recentLoginDate",SqlDbType.DateTime),
											new SqlParameter("@remark",SqlDbType.NText),
											new SqlParameter("@isApiUser",SqlDbType.Bit)};
            // Reads every property straight from entity. A null entity throws
            // NullReferenceException here, before any SQL is built into a command or sent.
            parameters[0].Value = entity.AdminID;
            parameters[1].Value = entity.RoleID;
            parameters[2].Value = entity.AdminPwd;
            parameters[3].Value = entity.AdminStatus;
            parameters[4].Value = entity.Creator;
            parameters[5].Value = entity.CreateDate;
            parameters[6].Value = entity.CreatorIP;
            parameters[7].Value = entity.IPLocation;
            parameters[8].Value = entity.IsSystem;
            parameters[9].Value = entity.AdminName;
            parameters[10].Value = entity.LastLoginDate;
            parameters[11].Value = entity.RecentLoginDate;
            parameters[12].Value = entity.Remark;
            parameters[13].Value = entity.IsApiUser;
            // ADO.NET does not send a parameter whose Value is null as SQL NULL, so each null is
            // swapped for DBNull.Value. Empty strings are left as they are and are stored as empty
            // strings, not NULL.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            // Used only inside the catch block, where it builds the message for the rethrown
            // exception.
            string strErr = string.Empty;
            try
            {
                // This overload passes no transaction, so the insert is not tied to any
                // TransactionManager the caller may hold.
                i_returnValue = SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                // The new exception's text keeps e.Message and the SQL text with its @
                // placeholders. The parameter values and the original exception object are not
                // passed on.
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }
        /// <summary>
        /// 新增实体对象
        /// </summary>
        /// <param name="entityList">实体对象</param>
        public int Insert(List<Admin> entityList)
        {
            // Counts statements that returned without an exception, not rows reported by the
            // database. An empty list runs no SQL and returns 0. A null list throws
            // NullReferenceException from the foreach.
            int i_returnValue = 0;
            foreach (Admin entity in entityList)
            {
                // The SQL and the parameter array are rebuilt for each entity, so every statement
                // gets its own SqlParameter objects carrying that entity's values.
                StringBuilder sbr_strSQL = new StringBuilder();

                sbr_strSQL.Append("insert into shop_admin(");
                sbr_strSQL.Append("adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser");
                sbr_strSQL.Append(")");
                sbr_strSQL.Append(" values (");
                sbr_strSQL.Append("@adminID,@roleID,@adminPwd,@adminStatus,@creator,@createDate,@creatorIP,@IPLocation,@isSystem,@adminName,@lastLoginDate,@recentLoginDate,@remark,@isApiUser)");

                SqlParameter[] parameters = {new SqlParameter("@adminID",SqlDbType.VarChar),
											new SqlParameter("@roleID",SqlDbType.VarChar),
											new SqlParameter("@adminPwd",SqlDbType.VarChar),
											new SqlParameter("@adminStatus",SqlDbType.Bit),
											new SqlParameter("@creator",SqlDbType.VarChar),
											new SqlParameter("@createDate",SqlDbType.DateTime),
											new SqlParameter("@creatorIP",SqlDbType.VarChar),
											new SqlParameter("@IPLocation",SqlDbType.NVarChar),
											new SqlParameter("@isSystem",SqlDbType.Bit),
											new SqlParameter("@adminName",SqlDbType.NVarChar),
											new SqlParameter("@lastLoginDate",SqlDbType.DateTime),
											new SqlParameter("@recentLoginDate",SqlDbType.DateTime),
											new SqlParameter("@remark",SqlDbType.NText),
											new SqlParameter("@isApiUser",SqlDbType.Bit)};
                parameters[0].Value = entity.AdminID;
                parameters[1].Value = entity.RoleID;
                parameters[2].Value = entity.AdminPwd;
                parameters[3].Value = entity.AdminStatus;
                parameters[4].Value = entity.Creator;
                parameters[5].Value = entity.CreateDate;
                parameters[6].Value = entity.CreatorIP;
                parameters[7].Value = entity.IPLocation;
                parameters[8].Value = entity.IsSystem;
                parameters[9].Value = entity.AdminName;
                parameters[10].Value = entity.LastLoginDate;
                parameters[11].Value = entity.RecentLoginDate;
                parameters[12].Value = entity.Remark;
                parameters[13].Value = entity.IsApiUser;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                string strErr = string.Empty;
                try
                {
                    // The affected-row count from SqlHelper is discarded; the counter below goes
                    // up by one per statement that did not throw.
                    SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
                    i_returnValue++;
                }
                catch (Exception e)
                {
                    strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                    // Throwing here ends the loop. Entities after the failing one are not
                    // attempted, and the partial count is lost with the exception.
                    throw new DALException(strErr);
                }
            }
            return i_returnValue;
        }
        #endregion

        #region 新增实体对象
        /// <summary>
        /// 新增实体对象
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体对象</param>
        public int Insert(TransactionManager p_trans, Admin entity)
        {
            // Same statement and bindings as the single-entity Insert without a transaction; only
            // the execution call differs.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();

            sbr_strSQL.Append("insert into shop_admin(");
            sbr_strSQL.Append("adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser");
            sbr_strSQL.Append(")");
            sbr_strSQL.Append(" values (");
            sbr_strSQL.Append("@adminID,@roleID,@adminPwd,@adminStatus,@creator,@createDate,@creatorIP,@IPLocation,@isSystem,@adminName,@lastLoginDate,@recentLoginDate,@remark,@isApiUser)");

            SqlParameter[] parameters = {new SqlParameter("@adminID",SqlDbType.VarChar),
											new SqlParameter("@roleID",SqlDbType.VarChar),
											new SqlParameter("@adminPwd",SqlDbType.VarChar),
											new SqlParameter("@adminStatus",SqlDbType.Bit),
											new SqlParameter("@creator",SqlDbType.VarChar),
											new SqlParameter("@createDate",SqlDbType.DateTime),
											new SqlParameter("@creatorIP",SqlDbType.VarChar),
											new SqlParameter("@IPLocation",SqlDbType.NVarChar),
											new SqlParameter("@isSystem",SqlDbType.Bit),
											new SqlParameter("@adminName",SqlDbType.NVarChar),
											new SqlParameter("@lastLoginDate",SqlDbType.DateTime),
											new SqlParameter("@recentLoginDate",SqlDbType.DateTime),
											new SqlParameter("@remark",SqlDbType.NText),
											new SqlParameter("@isApiUser",SqlDbType.Bit)};
            parameters[0].Value = entity.AdminID;
            parameters[1].Value = entity.RoleID;
            parameters[2].Value = entity.AdminPwd;
            parameters[3].Value = entity.AdminStatus;
            parameters[4].Value = entity.Creator;
            parameters[5].Value = entity.CreateDate;
            parameters[6].Value = entity.CreatorIP;
            parameters[7].Value = entity.IPLocation;
            parameters[8].Value = entity.IsSystem;
            parameters[9].Value = entity.AdminName;
            parameters[10].Value = entity.LastLoginDate;
            parameters[11].Value = entity.RecentLoginDate;
            parameters[12].Value = entity.Remark;
            parameters[13].Value = entity.IsApiUser;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strErr = string.Empty;
            try
            {
                // Runs under p_trans.Trans with CommandType.Text. p_trans must not be null, and
                // this method neither commits nor rolls back.
                i_returnValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }
        /// <summary>
        /// 新增实体对象
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">实体对象</param>
        public int Insert(TransactionManager p_trans, List<Admin> entityList)
        {
            // Holds the number of inserts that ran without an exception. Because every insert uses
            // the same p_trans.Trans, the caller's handling of that transaction after a
            // DALException decides whether earlier rows in the list are kept.
            int i_returnValue = 0;
            foreach (Admin entity in entityList)
            {
                StringBuilder sbr_strSQL = new StringBuilder();

                sbr_strSQL.Append("insert into shop_admin(");
                sbr_strSQL.Append("adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser");
                sbr_strSQL.Append(")");
                sbr_strSQL.Append(" values (");
                sbr_strSQL.Append("@adminID,@roleID,@adminPwd,@adminStatus,@creator,@createDate,@creatorIP,@IPLocation,@isSystem,@adminName,@lastLoginDate,@recentLoginDate,@remark,@isApiUser)");

                SqlParameter[] parameters = {new SqlParameter("@adminID",SqlDbType.VarChar),
											new SqlParameter("@roleID",SqlDbType.VarChar),
											new SqlParameter("@adminPwd",SqlDbType.VarChar),
											new SqlParameter("@adminStatus",SqlDbType.Bit),
											new SqlParameter("@creator",SqlDbType.VarChar),
											new SqlParameter("@createDate",SqlDbType.DateTime),
											new SqlParameter("@creatorIP",SqlDbType.VarChar),
											new SqlParameter("@IPLocation",SqlDbType.NVarChar),
											new SqlParameter("@isSystem",SqlDbType.Bit),
											new SqlParameter("@adminName",SqlDbType.NVarChar),
											new SqlParameter("@lastLoginDate",SqlDbType.DateTime),
											new SqlParameter("@recentLoginDate",SqlDbType.DateTime),
											new SqlParameter("@remark",SqlDbType.NText),
											new SqlParameter("@isApiUser",SqlDbType.Bit)};
                parameters[0].Value = entity.AdminID;
                parameters[1].Value = entity.RoleID;
                parameters[2].Value = entity.AdminPwd;
                parameters[3].Value = entity.AdminStatus;
                parameters[4].Value = entity.Creator;
                parameters[5].Value = entity.CreateDate;
                parameters[6].Value = entity.CreatorIP;
                parameters[7].Value = entity.IPLocation;
                parameters[8].Value = entity.IsSystem;
                parameters[9].Value = entity.AdminName;
                parameters[10].Value = entity.LastLoginDate;
                parameters[11].Value = entity.RecentLoginDate;
                parameters[12].Value = entity.Remark;
                parameters[13].Value = entity.IsApiUser;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                string strErr = string.Empty;
                try
                {
                    // The row count from SqlHelper is ignored, as in the list Insert without a
                    // transaction.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
                    i_returnValue++;
                }
                catch (Exception e)
                {
                    strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                    throw new DALException(strErr);
                }
            }
            return i_returnValue;
        }
        #endregion

        #region 修改实体对象
        /// <summary>
        /// 修改实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        public int Update(Admin entity)
        {
            // Returns the affected-row count. That is 0 when no row has the entity's adminID, and
            // nothing is inserted in that case.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            // Every column except adminID is overwritten from the entity, including creator and
            // createDate. Properties the caller left empty replace whatever is stored, so an
            // entity loaded through Find and then edited keeps the other columns. adminID appears
            // only in the where clause, so this method cannot change a row's key.
            sbr_strSQL.Append("update  shop_admin set ");
            sbr_strSQL.Append("roleID=@roleID,");
            sbr_strSQL.Append("adminPwd=@adminPwd,");
            sbr_strSQL.Append("adminStatus=@adminStatus,");
            sbr_strSQL.Append("creator=@creator,");
            sbr_strSQL.Append("createDate=@createDate,");
            sbr_strSQL.Append("creatorIP=@creatorIP,");
            sbr_strSQL.Append("IPLocation=@IPLocation,");
            sbr_strSQL.Append("isSystem=@isSystem,");
            sbr_strSQL.Append("adminName=@adminName,");
            sbr_strSQL.Append("lastLoginDate=@lastLoginDate,");
            sbr_strSQL.Append("recentLoginDate=@recentLoginDate,");
            sbr_strSQL.Append("remark=@remark,");
            sbr_strSQL.Append("isApiUser=@isApiUser");
            sbr_strSQL.Append(" where adminID=@adminID ");


            // Same 14-parameter layout as Insert. Here @adminID is used only to pick the row, and
            // the other 13 fill the SET list.
            SqlParameter[] parameters = {new SqlParameter("@adminID",SqlDbType.VarChar),
											new SqlParameter("@roleID",SqlDbType.VarChar),
											new SqlParameter("@adminPwd",SqlDbType.VarChar),
											new SqlParameter("@adminStatus",SqlDbType.Bit),
											new SqlParameter("@creator",SqlDbType.VarChar),
											new SqlParameter("@createDate",SqlDbType.DateTime),
											new SqlParameter("@creatorIP",SqlDbType.VarChar),
											new SqlParameter("@IPLocation",SqlDbType.NVarChar),
											new SqlParameter("@isSystem",SqlDbType.Bit),
											new SqlParameter("@adminName",SqlDbType.NVarChar),
											new SqlParameter("@lastLoginDate",SqlDbType.DateTime),
											new SqlParameter("@recentLoginDate",SqlDbType.DateTime),
											new SqlParameter("@remark",SqlDbType.NText),
											new SqlParameter("@isApiUser",SqlDbType.Bit)};
            parameters[0].Value = entity.AdminID;
            parameters[1].Value = entity.RoleID;
            parameters[2].Value = entity.AdminPwd;
            parameters[3].Value = entity.AdminStatus;
            parameters[4].Value = entity.Creator;
            parameters[5].Value = entity.CreateDate;
            parameters[6].Value = entity.CreatorIP;
            parameters[7].Value = entity.IPLocation;
            parameters[8].Value = entity.IsSystem;
            parameters[9].Value = entity.AdminName;
            parameters[10].Value = entity.LastLoginDate;
            parameters[11].Value = entity.RecentLoginDate;
            parameters[12].Value = entity.Remark;
            parameters[13].Value = entity.IsApiUser;
            // Null values become DBNull.Value, so a null property writes SQL NULL into its column
            // instead of leaving the column unchanged.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            string strErr = string.Empty;
            try
            {
                // The statement runs without a transaction, so the update is not grouped with
                // other calls.
                i_returnValue = SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        /// <summary>
        /// 修改实体对象
        /// </summary>
        /// <param name="entityList">实体对象</param>
        public int Update(List<Admin> entityList)
        {
            // Counts statements, not rows changed. For example, with two entities where only the
            // first adminID exists, both statements succeed, one row changes, and the method still
            // returns 2.
            int i_returnValue = 0;
            foreach (Admin entity in entityList)
            {
                // The SQL and parameters are rebuilt for every entity, so each update binds only
                // that entity's values.
                StringBuilder sbr_strSQL = new StringBuilder();
                sbr_strSQL.Append("update  shop_admin set ");
                sbr_strSQL.Append("roleID=@roleID,");
                sbr_strSQL.Append("adminPwd=@adminPwd,");
                sbr_strSQL.Append("adminStatus=@adminStatus,");
                sbr_strSQL.Append("creator=@creator,");
                sbr_strSQL.Append("createDate=@createDate,");
                sbr_strSQL.Append("creatorIP=@creatorIP,");
                sbr_strSQL.Append("IPLocation=@IPLocation,");
                sbr_strSQL.Append("isSystem=@isSystem,");
                sbr_strSQL.Append("adminName=@adminName,");
                sbr_strSQL.Append("lastLoginDate=@lastLoginDate,");
                sbr_strSQL.Append("recentLoginDate=@recentLoginDate,");
                sbr_strSQL.Append("remark=@remark,");
                sbr_strSQL.Append("isApiUser=@isApiUser");
                sbr_strSQL.Append(" where adminID=@adminID ");


                SqlParameter[] parameters = {new SqlParameter("@adminID",SqlDbType.VarChar),
											new SqlParameter("@roleID",SqlDbType.VarChar),
											new SqlParameter("@adminPwd",SqlDbType.VarChar),
											new SqlParameter("@adminStatus",SqlDbType.Bit),
											new SqlParameter("@creator",SqlDbType.VarChar),
											new SqlParameter("@createDate",SqlDbType.DateTime),
											new SqlParameter("@creatorIP",SqlDbType.VarChar),
											new SqlParameter("@IPLocation",SqlDbType.NVarChar),
											new SqlParameter("@isSystem",SqlDbType.Bit),
											new SqlParameter("@adminName",SqlDbType.NVarChar),
											new SqlParameter("@lastLoginDate",SqlDbType.DateTime),
											new SqlParameter("@recentLoginDate",SqlDbType.DateTime),
											new SqlParameter("@remark",SqlDbType.NText),
											new SqlParameter("@isApiUser",SqlDbType.Bit)};
                parameters[0].Value = entity.AdminID;
                parameters[1].Value = entity.RoleID;
                parameters[2].Value = entity.AdminPwd;
                parameters[3].Value = entity.AdminStatus;
                parameters[4].Value = entity.Creator;
                parameters[5].Value = entity.CreateDate;
                parameters[6].Value = entity.CreatorIP;
                parameters[7].Value = entity.IPLocation;
                parameters[8].Value = entity.IsSystem;
                parameters[9].Value = entity.AdminName;
                parameters[10].Value = entity.LastLoginDate;
                parameters[11].Value = entity.RecentLoginDate;
                parameters[12].Value = entity.Remark;
                parameters[13].Value = entity.IsApiUser;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                string strErr = string.Empty;
                try
                {
                    SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
                    i_returnValue++;
                }
                catch (Exception e)
                {
                    strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                    // A failure stops the loop at that entity, and the updates already counted are
                    // not reported to the caller.
                    throw new DALException(strErr);
                }
            }
            return i_returnValue;
        }
        #endregion

        #region 修改实体对象
        /// <summary>
        /// 修改实体对象
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体对象</param>
        public int Update(TransactionManager p_trans, Admin entity)
        {
            // Transactional form of the single-entity Update, returning the affected-row count
            // from SqlHelper.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            sbr_strSQL.Append("update  shop_admin set ");
            sbr_strSQL.Append("roleID=@roleID,");
            sbr_strSQL.Append("adminPwd=@adminPwd,");
            sbr_strSQL.Append("adminStatus=@adminStatus,");
            sbr_strSQL.Append("creator=@creator,");
            sbr_strSQL.Append("createDate=@createDate,");
            sbr_strSQL.Append("creatorIP=@creatorIP,");
            sbr_strSQL.Append("IPLocation=@IPLocation,");
            sbr_strSQL.Append("isSystem=@isSystem,");
            sbr_strSQL.Append("adminName=@adminName,");
            sbr_strSQL.Append("lastLoginDate=@lastLoginDate,");
            sbr_strSQL.Append("recentLoginDate=@recentLoginDate,");
            sbr_strSQL.Append("remark=@remark,");
            sbr_strSQL.Append("isApiUser=@isApiUser");
            sbr_strSQL.Append(" where adminID=@adminID ");


            SqlParameter[] parameters = {new SqlParameter("@adminID",SqlDbType.VarChar),
											new SqlParameter("@roleID",SqlDbType.VarChar),
											new SqlParameter("@adminPwd",SqlDbType.VarChar),
											new SqlParameter("@adminStatus",SqlDbType.Bit),
											new SqlParameter("@creator",SqlDbType.VarChar),
											new SqlParameter("@createDate",SqlDbType.DateTime),
											new SqlParameter("@creatorIP",SqlDbType.VarChar),
											new SqlParameter("@IPLocation",SqlDbType.NVarChar),
											new SqlParameter("@isSystem",SqlDbType.Bit),
											new SqlParameter("@adminName",SqlDbType.NVarChar),
											new SqlParameter("@lastLoginDate",SqlDbType.DateTime),
											new SqlParameter("@recentLoginDate",SqlDbType.DateTime),
											new SqlParameter("@remark",SqlDbType.NText),
											new SqlParameter("@isApiUser",SqlDbType.Bit)};
            parameters[0].Value = entity.AdminID;
            parameters[1].Value = entity.RoleID;
            parameters[2].Value = entity.AdminPwd;
            parameters[3].Value = entity.AdminStatus;
            parameters[4].Value = entity.Creator;
            parameters[5].Value = entity.CreateDate;
            parameters[6].Value = entity.CreatorIP;
            parameters[7].Value = entity.IPLocation;
            parameters[8].Value = entity.IsSystem;
            parameters[9].Value = entity.AdminName;
            parameters[10].Value = entity.LastLoginDate;
            parameters[11].Value = entity.RecentLoginDate;
            parameters[12].Value = entity.Remark;
            parameters[13].Value = entity.IsApiUser;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            string strErr = string.Empty;
            try
            {
                // Executes on p_trans.Trans, so the change becomes visible to other sessions
                // according to the caller's commit.
                i_returnValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        /// <summary>
        /// 修改实体对象
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">实体对象</param>
        public int Update(TransactionManager p_trans, List<Admin> entityList)
        {
            // All updates share p_trans.Trans. The return value counts statements that did not
            // throw, including any that matched no row.
            int i_returnValue = 0;
            foreach (Admin entity in entityList)
            {
                StringBuilder sbr_strSQL = new StringBuilder();
                sbr_strSQL.Append("update  shop_admin set ");
                sbr_strSQL.Append("roleID=@roleID,");
                sbr_strSQL.Append("adminPwd=@adminPwd,");
                sbr_strSQL.Append("adminStatus=@adminStatus,");
                sbr_strSQL.Append("creator=@creator,");
                sbr_strSQL.Append("createDate=@createDate,");
                sbr_strSQL.Append("creatorIP=@creatorIP,");
                sbr_strSQL.Append("IPLocation=@IPLocation,");
                sbr_strSQL.Append("isSystem=@isSystem,");
                sbr_strSQL.Append("adminName=@adminName,");
                sbr_strSQL.Append("lastLoginDate=@lastLoginDate,");
                sbr_strSQL.Append("recentLoginDate=@recentLoginDate,");
                sbr_strSQL.Append("remark=@remark,");
                sbr_strSQL.Append("isApiUser=@isApiUser");
                sbr_strSQL.Append(" where adminID=@adminID ");


                SqlParameter[] parameters = {new SqlParameter("@adminID",SqlDbType.VarChar),
											new SqlParameter("@roleID",SqlDbType.VarChar),
											new SqlParameter("@adminPwd",SqlDbType.VarChar),
											new SqlParameter("@adminStatus",SqlDbType.Bit),
											new SqlParameter("@creator",SqlDbType.VarChar),
											new SqlParameter("@createDate",SqlDbType.DateTime),
											new SqlParameter("@creatorIP",SqlDbType.VarChar),
											new SqlParameter("@IPLocation",SqlDbType.NVarChar),
											new SqlParameter("@isSystem",SqlDbType.Bit),
											new SqlParameter("@adminName",SqlDbType.NVarChar),
											new SqlParameter("@lastLoginDate",SqlDbType.DateTime),
											new SqlParameter("@recentLoginDate",SqlDbType.DateTime),
											new SqlParameter("@remark",SqlDbType.NText),
											new SqlParameter("@isApiUser",SqlDbType.Bit)};
                parameters[0].Value = entity.AdminID;
                parameters[1].Value = entity.RoleID;
                parameters[2].Value = entity.AdminPwd;
                parameters[3].Value = entity.AdminStatus;
                parameters[4].Value = entity.Creator;
                parameters[5].Value = entity.CreateDate;
                parameters[6].Value = entity.CreatorIP;
                parameters[7].Value = entity.IPLocation;
                parameters[8].Value = entity.IsSystem;
                parameters[9].Value = entity.AdminName;
                parameters[10].Value = entity.LastLoginDate;
                parameters[11].Value = entity.RecentLoginDate;
                parameters[12].Value = entity.Remark;
                parameters[13].Value = entity.IsApiUser;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                string strErr = string.Empty;
                try
                {
                    // The per-statement row count is not inspected, so an adminID missing from the
                    // table does not raise an error here.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
                    i_returnValue++;
                }
                catch (Exception e)
                {
                    strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                    throw new DALException(strErr);
                }
            }
            return i_returnValue;
        }
        #endregion

        #region 删除实体对象
        /// <summary>
        /// 删除实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        public int Delete(Admin entity)
        {
            // Only entity.AdminID is used; every other property of the entity is ignored when
            // choosing the row to delete.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            // The FROM keyword is optional in T-SQL DELETE, so "delete shop_admin" removes rows
            // from that table directly.
            sbr_strSQL.Append("delete  shop_admin ");
            sbr_strSQL.Append(" where adminID= @adminID ");


            // This constructor infers the SqlDbType from the value's CLR type; a string key is
            // sent as NVarChar, not the VarChar used by Insert and Update.
            SqlParameter[] parameters = {
											new SqlParameter("@adminID",entity.AdminID)
										};
            // A null AdminID becomes DBNull.Value. Under the default ANSI_NULLS setting, "adminID
            // = NULL" matches no row, and the method returns 0.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strErr = string.Empty;
            try
            {
                // Returns the number of rows removed: 0 when the key is absent, and 1 when a
                // single row has that adminID.
                i_returnValue = SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        /// <summary>
        /// 按adminID条件删除方法
        /// </summary>
        /// <returns></returns>
        public int Delete(string p_strKey)
        {
            // Same delete as the entity overload, keyed directly by p_strKey.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            sbr_strSQL.Append("delete  shop_admin ");
            sbr_strSQL.Append(" where adminID= @adminID ");


            SqlParameter[] parameters = {
											new SqlParameter("@adminID",p_strKey)
										};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strErr = string.Empty;
            try
            {
                i_returnValue = SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        /// <summary>
        /// 按条件删除方法
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句，不加“Where”</param>
        /// <param name="parameters">参数名称加“@”</param>
        /// <returns></returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Returns the number of rows removed by whatever condition the caller supplies.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            sbr_strSQL.Append("delete  shop_admin ");
            // p_strWhere is inserted as written. An empty or null condition leaves a bare " where
            // ", which fails as a SQL syntax error and surfaces as a DALException. Clear is the
            // way to remove every row.
            sbr_strSQL.Append(" where " + p_strWhere);
            // The params array is null when a caller passes null explicitly, so the loop is
            // skipped in that case; an empty array also skips it.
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
            string strErr = string.Empty;
            try
            {
                i_returnValue = SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }
        #endregion

        #region 删除实体对象
        /// <summary>
        /// 删除实体对象
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="entity">实体对象</param>
        public int Delete(TransactionManager p_trans, Admin entity)
        {
            // Transactional form of the entity delete; p_trans must not be null.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            sbr_strSQL.Append("delete  shop_admin ");
            sbr_strSQL.Append(" where adminID= @adminID ");


            SqlParameter[] parameters = {
											new SqlParameter("@adminID",entity.AdminID)
										};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strErr = string.Empty;
            try
            {
                // The row is deleted within p_trans.Trans, so a later rollback by the caller
                // restores it.
                i_returnValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        /// <summary>
        /// 按adminID条件删除方法
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional delete by key; returns 0 when no row has p_strKey as its adminID.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            sbr_strSQL.Append("delete  shop_admin ");
            sbr_strSQL.Append(" where adminID= @adminID ");


            SqlParameter[] parameters = {
											new SqlParameter("@adminID",p_strKey)
										};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strErr = string.Empty;
            try
            {
                i_returnValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;

        }

        /// <summary>
        /// 按条件删除方法
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="p_strWhere">SQL条件语句，不加“Where”</param>
        /// <param name="parameters">参数名称加“@”</param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional form of the conditional delete. The same rule applies: p_strWhere must
            // be a non-empty condition.
            int i_returnValue = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            sbr_strSQL.Append("delete  shop_admin ");
            sbr_strSQL.Append(" where " + p_strWhere);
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
            string strErr = string.Empty;
            try
            {
                // Caller-supplied parameters run under the transaction with CommandType.Text, so
                // p_strWhere cannot name a stored procedure.
                i_returnValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        #endregion

        #region 删除实体对象
        /// <summary>
        /// 删除实体对象
        /// </summary>
        /// <param name="entityList">实体对象</param>
        public int Delete(List<Admin> entityList)
        {
            // Counts delete statements that did not throw, whatever each one removed. A list with
            // the same ID twice returns 2 even though only the first statement removes a row.
            int i_returnValue = 0;
            foreach (Admin entity in entityList)
            {
                StringBuilder sbr_strSQL = new StringBuilder();
                sbr_strSQL.Append("delete  shop_admin ");
                sbr_strSQL.Append(" where adminID= @adminID ");


                // Each entity gets its own parameter array, so the statements share no
                // SqlParameter objects.
                SqlParameter[] parameters = {
											new SqlParameter("@adminID",entity.AdminID)
										};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                string strErr = string.Empty;
                try
                {
                    SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
                    i_returnValue++;
                }
                catch (Exception e)
                {
                    strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                    throw new DALException(strErr);
                }
            }
            return i_returnValue;
        }
        #endregion

        #region 删除实体对象
        /// <summary>
        /// 删除实体对象
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="entityList">实体对象</param>
        public int Delete(TransactionManager p_trans, List<Admin> entityList)
        {
            // All deletes share p_trans.Trans; a DALException stops the loop at the failing
            // entity.
            int i_returnValue = 0;
            foreach (Admin entity in entityList)
            {
                StringBuilder sbr_strSQL = new StringBuilder();
                sbr_strSQL.Append("delete  shop_admin ");
                sbr_strSQL.Append(" where adminID= @adminID ");


                SqlParameter[] parameters = {
											new SqlParameter("@adminID",entity.AdminID)
										};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                string strErr = string.Empty;
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
                    i_returnValue++;
                }
                catch (Exception e)
                {
                    strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                    throw new DALException(strErr);
                }
            }
            return i_returnValue;
        }
        #endregion

        #region 清空实体表
        /// <summary>
        /// 清空实体表
        /// </summary>
        public int Clear()
        {
            // Removes every row of shop_admin and returns how many were deleted; an empty table
            // gives 0.
            int i_returnValue = 0;
            StringBuilder sbr_strSQL = new StringBuilder();

            sbr_strSQL.Append("delete shop_admin ");
            // The statement has no placeholders, so a null parameter array is passed through to
            // SqlHelper.
            SqlParameter[] parameters = null;
            string strErr = string.Empty;
            try
            {
                i_returnValue = SqlHelper.ExecuteNonQuery(sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        /// <summary>
        /// 清空实体表
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        public int Clear(TransactionManager p_trans)
        {
            // Removes every row under p_trans.Trans, so the caller can still undo it by rolling
            // back.
            int i_returnValue = 0;
            StringBuilder sbr_strSQL = new StringBuilder();

            sbr_strSQL.Append("delete shop_admin ");
            SqlParameter[] parameters = null;
            string strErr = string.Empty;
            try
            {
                i_returnValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return i_returnValue;
        }
        #endregion

        #region 实体填充
        /// <summary>
        /// 实体填充
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="rd">读取器</param>
        public void FillEntity(Admin entity, SqlDataReader rd)
        {
            // Precondition: the reader is positioned before a first row that exists. This single
            // Read moves onto that row, and any later rows are ignored. Find checks HasRows first,
            // because with no rows Read returns false and the indexing below throws
            // InvalidOperationException.
            rd.Read();
            // Ordinals 0 to 13 follow the select list used by Find. Reordering that list without
            // changing these indexes would put values into the wrong properties or fail with an
            // invalid cast. A NULL string column becomes "", and non-NULL strings are trimmed of
            // leading and trailing whitespace.
            entity.AdminID = (rd[0] == System.DBNull.Value) ? "" : rd.GetString(0).Trim();
            entity.RoleID = (rd[1] == System.DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.AdminPwd = (rd[2] == System.DBNull.Value) ? "" : rd.GetString(2).Trim();
            // A NULL bit column reads as false, so a missing status cannot be told apart from a
            // stored false.
            entity.AdminStatus = (rd[3] == System.DBNull.Value) ? false : rd.GetBoolean(3);
            entity.Creator = (rd[4] == System.DBNull.Value) ? "" : rd.GetString(4).Trim();
            // A NULL datetime becomes 1901-01-01, parsed again on every row. Code that needs to
            // detect a missing date compares against that value.
            entity.CreateDate = (rd[5] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(5);
            entity.CreatorIP = (rd[6] == System.DBNull.Value) ? "" : rd.GetString(6).Trim();
            entity.IPLocation = (rd[7] == System.DBNull.Value) ? "" : rd.GetString(7).Trim();
            entity.IsSystem = (rd[8] == System.DBNull.Value) ? false : rd.GetBoolean(8);
            entity.AdminName = (rd[9] == System.DBNull.Value) ? "" : rd.GetString(9).Trim();
            entity.LastLoginDate = (rd[10] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(10);
            entity.RecentLoginDate = (rd[11] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(11);
            entity.Remark = (rd[12] == System.DBNull.Value) ? "" : rd.GetString(12).Trim();
            entity.IsApiUser = (rd[13] == System.DBNull.Value) ? false : rd.GetBoolean(13);
        }

        /// <summary>
        /// 实体填充
        /// </summary>
        /// <param name="entityList">实体对象</param>
        /// <param name="rd">读取器</param>
        public void FillEntity(List<Admin> entityList, SqlDataReader rd)
        {
            // Adds one new Admin per row until Read returns false. Items already in entityList are
            // kept, and an empty result adds nothing.
            while (rd.Read())
            {
                Admin entity = new Admin();

                // Uses the same ordinal mapping and the same NULL substitutes as the single-entity
                // FillEntity.
                entity.AdminID = (rd[0] == System.DBNull.Value) ? "" : rd.GetString(0).Trim();
                entity.RoleID = (rd[1] == System.DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.AdminPwd = (rd[2] == System.DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.AdminStatus = (rd[3] == System.DBNull.Value) ? false : rd.GetBoolean(3);
                entity.Creator = (rd[4] == System.DBNull.Value) ? "" : rd.GetString(4).Trim();
                entity.CreateDate = (rd[5] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(5);
                entity.CreatorIP = (rd[6] == System.DBNull.Value) ? "" : rd.GetString(6).Trim();
                entity.IPLocation = (rd[7] == System.DBNull.Value) ? "" : rd.GetString(7).Trim();
                entity.IsSystem = (rd[8] == System.DBNull.Value) ? false : rd.GetBoolean(8);
                entity.AdminName = (rd[9] == System.DBNull.Value) ? "" : rd.GetString(9).Trim();
                entity.LastLoginDate = (rd[10] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(10);
                entity.RecentLoginDate = (rd[11] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(11);
                entity.Remark = (rd[12] == System.DBNull.Value) ? "" : rd.GetString(12).Trim();
                entity.IsApiUser = (rd[13] == System.DBNull.Value) ? false : rd.GetBoolean(13);
                entityList.Add(entity);
            }

        }
        #endregion

        #region 查询实体对象
        /// <summary>
        /// 查询返回一个实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">Where条件语句</param>
        /// <param name="parameters">传入的参数，注意参数名加“@”</param>
        public void Find(Admin entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Loads the first matching row into the caller's Admin object in place. The method
            // returns nothing, so the caller reads the result from the object it passed in.
            SqlDataReader rd = null;
            StringBuilder sbr_strSQL = new StringBuilder();

            // This column order is the contract FillEntity relies on; any change here must be
            // matched there.
            sbr_strSQL.Append("select adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser");
            sbr_strSQL.Append(" from shop_admin");
            // Only an empty string skips the where clause, so pass "" to read without a condition.
            // The condition text is appended as written, after " where ".
            if (p_strWhere != "")
                sbr_strSQL.Append(" where " + p_strWhere);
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
            string strErr = string.Empty;
            try
            {
                // The parameters are bound to the placeholders named in p_strWhere, each name
                // starting with @.
                rd = SqlHelper.ExecuteReader(sbr_strSQL.ToString(), parameters);
                // Guards the precondition of FillEntity, which reads one row without checking
                // whether it exists.
                if (rd != null && rd.HasRows)
                {
                    // When the condition matches several rows, only the first row the server
                    // returns is copied. Without an order by clause, which row that is, is not
                    // defined.
                    FillEntity(entity, rd);
                }
                else
                {
                    entity = null;
                }
            }
            catch (Exception e)
            {
                entity = null;
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                // Closes the reader on success and on failure, so an exception from FillEntity
                // does not leave it open.
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查询返回一个实体对象列表
        /// </summary>
        /// <param name="entityList">实体对象列表</param>
        /// <param name="p_strWhere">Where条件语句</param>
        /// <param name="p_strOrderBy">Order By排序语句</param>
        /// <param name="parameters">传入的参数，注意参数名加“@”</param>
        public void Find(List<Admin> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every matching row to the caller's list; calling it twice with the same list
            // accumulates both results.
            SqlDataReader rd = null;
            StringBuilder sbr_strSQL = new StringBuilder();

            sbr_strSQL.Append("select adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser");
            sbr_strSQL.Append(" from shop_admin");
            if (p_strWhere != "")
                sbr_strSQL.Append(" where " + p_strWhere);
            // The order by text is appended after the where clause as written; pass "" for
            // unordered results.
            if (p_strOrderBy != "")
                sbr_strSQL.Append(" order by " + p_strOrderBy);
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
            string strErr = string.Empty;
            try
            {
                rd = SqlHelper.ExecuteReader(sbr_strSQL.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                    // FillEntity on a list reads every row, unlike the single-entity form, which
                    // reads only one.
                    FillEntity(entityList, rd);
                }
                else
                {
                    entityList = null;
                }
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查询返回一个实体对象
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">Where条件语句</param>
        /// <param name="parameters">传入的参数，注意参数名加“@”</param>
        public void Find(TransactionManager p_trans, Admin entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional form of the single-entity Find. It reads under p_trans.Trans, so rows
            // the caller's transaction wrote but has not committed are visible.
            SqlDataReader rd = null;
            StringBuilder sbr_strSQL = new StringBuilder();

            sbr_strSQL.Append("select adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser");
            sbr_strSQL.Append(" from shop_admin");
            if (p_strWhere != "")
                sbr_strSQL.Append(" where " + p_strWhere);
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
            string strErr = string.Empty;
            try
            {
                // The reader shares the transaction's connection. Without MARS a connection allows
                // only one open reader, so the finally block's Close matters before the same
                // transaction runs another command.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entity, rd);
                }
                else
                {
                    entity = null;
                }
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }

        }

        /// <summary>
        /// 查询返回一个实体对象列表
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="entityList">实体对象列表</param>
        /// <param name="p_strWhere">Where条件语句</param>
        /// <param name="p_strOrderBy">Order By排序语句</param>
        /// <param name="parameters">传入的参数，注意参数名加“@”</param>
        public void Find(TransactionManager p_trans, List<Admin> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list read; matching rows are appended in the order set by
            // p_strOrderBy.
            SqlDataReader rd = null;
            StringBuilder sbr_strSQL = new StringBuilder();

            sbr_strSQL.Append("select adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser");
            sbr_strSQL.Append(" from shop_admin");
            if (p_strWhere != "")
                sbr_strSQL.Append(" where " + p_strWhere);
            if (p_strOrderBy != "")
                sbr_strSQL.Append(" order by " + p_strOrderBy);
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
            string strErr = string.Empty;
            try
            {
                // Executes on p_trans.Trans; the reader is closed in finally before control
                // returns to the caller.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entityList, rd);
                }
                else
                {
                    entityList = null;
                }
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }

        }
        #endregion

        #region 数据集填充
        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <param name="p_dt">DataTable对象</param>
        /// <param name="p_strWhere">Where条件语句</param>
        /// <param name="p_strOrderBy">Order By排序语句</param>
        /// <param name="parameters">传入的参数，注意参数名加“@”</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the caller's DataTable instead of Admin objects. Here null and "" are treated
            // alike for both the where and the order by parts.
            string p_strSql = string.Empty;
            p_strSql = "select adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser from shop_admin";
            if (p_strWhere != null && p_strWhere != "")
                p_strSql = p_strSql + " where " + p_strWhere;
            if (p_strOrderBy != null && p_strOrderBy != "")
                p_strSql = p_strSql + " order by " + p_strOrderBy;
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
            string strErr = string.Empty;
            try
            {
                // p_dt is filled in place through SqlHelper, and the column names come from the
                // select list.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">待查询字段</param>
        /// <param name="p_strKey">表主键</param>
        /// <param name="p_strWhere">Where条件语句</param>
        /// <param name="p_iCurrentPage">待返回记录集的当前页码</param>
        /// <param name="p_iPageSize">待返回记录集的每页大小</param>
        /// <param name="p_dt">DataTable对象</param>
        /// <param name="p_iTotalRows">传出：总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Passes table, fields, key, condition and paging straight to SqlHelper, so this
            // overload is not limited to shop_admin. The page SQL is built inside SqlHelper, which
            // is why the error text below carries only the message.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception e)
            {
                // Reports no rows before rethrowing the failure as a DALException.
                p_iTotalRows = 0;

                string strErr = string.Empty;
                strErr = "异常信息：" + e.Message;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <param name="p_strWhere">Where条件语句</param>
        /// <param name="p_iPageSize">待返回记录集的每页大小</param>
        /// <param name="p_iCurPage">待返回记录集的当前页码</param>
        /// <param name="p_iTotalRows">传出：总记录数</param>
        /// <param name="p_strOrder">Order By排序语句</param>
        /// <returns>包含记录集的DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Builds two statements that share one condition: a page query and a count query. It
            // returns the page and sets p_iTotalRows to the count.
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            int p_iRecordIndex = 0;
            DataTable objDT = new DataTable();
            // Number of rows to skip before the page starts. For example, page 3 with 20 rows per
            // page gives (3 - 1) * 20 = 40, so the page begins at the 41st row; page 1 gives 0.
            p_iRecordIndex = (p_iCurPage - 1) * p_iPageSize;
            #region 待查询的表：shop_admin
            strSql = "select adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser";
            strSql += " from shop_admin";
            #endregion

            #region 查询总条数
            // The count shares the where clause but not the order, since sorting does not change a
            // count.
            strSqlCount = "select count(1) ";
            strSqlCount += " from shop_admin ";
            #endregion

            #region 附加条件
            // The same condition text goes into both statements, so the total matches the rows
            // this page is drawn from.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
                strSql = strSql + " order by " + p_strOrder;
            #endregion

            // No parameters are passed, so p_strWhere cannot use @ placeholders; any values must
            // already be written into the condition text.
            SqlParameter[] parameters = null;
            try
            {
                // objDT is replaced by the table SqlHelper returns, which holds at most
                // p_iPageSize rows starting at p_iRecordIndex.
                objDT = SqlHelper.FillPageDataTable(strSql, p_iRecordIndex, p_iPageSize, parameters);
            }
            catch (Exception e)
            {
                objDT = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }

            // The count runs as a separate query after the page and outside the try block, so a
            // failure here reaches the caller as the raw exception rather than a DALException. If
            // SqlHelper returns null, the ?? supplies a boxed 0, so the cast to int still
            // succeeds.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlCount) ?? 0);

            return objDT;
        }
        /// <summary>
        /// 填充DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL the caller supplies, on any table, and returns a new DataTable for each
            // call.
            DataTable dt_returnDataTable = new DataTable();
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
            string strErr = string.Empty;
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt_returnDataTable, parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt_returnDataTable;
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional form; the query runs on p_trans.Trans, so it sees the caller's
            // uncommitted changes.
            DataTable dt_returnDataTable = new DataTable();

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
            string strErr = string.Empty;
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt_returnDataTable, parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt_returnDataTable;
        }
        #endregion

        #region 执行SQL
        /// <summary>
        /// 执行查询语句，返回受影响的行数
        /// </summary>
        /// <param name="cmdText">T-SQL语句</param>
        /// <param name="parameters">参数名称加“@”</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any caller statement, with the same null-to-DBNull step and error wrapping as
            // the table methods, and returns SqlHelper's affected-row count.
            int i_returnValue = 0;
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
            string strErr = string.Empty;
            try
            {
                i_returnValue = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        /// <summary>
        /// 执行查询语句，返回受影响的行数
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="cmdText">T-SQL语句</param>
        /// <param name="parameters">参数名称加“@”</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form; p_trans must not be null, and the caller decides when the work
            // commits.
            int i_returnValue = 0;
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
            string strErr = string.Empty;
            try
            {
                i_returnValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return i_returnValue;
        }

        /// <summary>
        /// 执行查询语句，返回第一行第一列的对象
        /// </summary>
        /// <param name="cmdText">T-SQL语句</param>
        /// <param name="parameters">参数名称加“@”</param>
        /// <returns>第一行第一列的对象</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns SqlHelper's result without conversion, so the caller casts the value to the
            // type the query yields.
            object obj_returnValue = null;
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
            string strErr = string.Empty;
            try
            {
                obj_returnValue = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return obj_returnValue;
        }

        /// <summary>
        /// 执行查询语句，返回第一行第一列的对象
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="cmdText">T-SQL语句</param>
        /// <param name="parameters">参数名称加“@”</param>
        /// <returns>第一行第一列的对象</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional scalar query; the value is returned as received from SqlHelper.
            object obj_returnValue = null;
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
            string strErr = string.Empty;
            try
            {
                obj_returnValue = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return obj_returnValue;
        }

        #endregion

        #region 是否存在该记录

        /// <summary>
        /// strWhere条件是否存在记录
        /// </summary>
        /// <param name="strWhere">Where条件语句</param>
        /// <param name="parameters">传入的参数，注意参数名加“@”</param>
        /// <returns>是否存在记录</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Answers whether at least one row satisfies strWhere; a null or empty condition asks
            // whether the table has any rows at all.
            bool b_returnValue = false;
            int i_count = 0;

            StringBuilder sbr_strSQL = new StringBuilder();
            // count(1) counts every row that matches the condition, whatever the column values.
            sbr_strSQL.Append("select count(1) from shop_admin");
            if (strWhere != null && strWhere != "")
                sbr_strSQL.Append(" where " + strWhere);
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
            string strErr = string.Empty;

            try
            {
                // The unboxing cast works because COUNT returns int in SQL Server. Changing the
                // query to COUNT_BIG would return a long, and this cast would then throw
                // InvalidCastException.
                i_count = (int)SqlHelper.ExecuteScalar(sbr_strSQL.ToString(), parameters);
                // Any count of 1 or more gives true; for example, 3 matching rows and 1 matching
                // row both return true.
                if (i_count > 0)
                    b_returnValue = true;
                else
                    b_returnValue = false;
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return b_returnValue;
        }

        /// <summary>
        /// strWhere条件是否存在记录
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="strWhere">Where条件语句</param>
        /// <param name="parameters">传入的参数，注意参数名加“@”</param>
        /// <returns>是否存在记录</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check that locks the whole table while it counts.
            bool b_returnValue = false;
            int i_count = 0;
            StringBuilder sbr_strSQL = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table. Inside the caller's
            // transaction, SQL Server keeps it until that transaction commits or rolls back, so
            // other sessions touching shop_admin wait. A check followed by an insert in the same
            // transaction therefore cannot be interleaved with another session's writes.
            sbr_strSQL.Append("select count(1) from shop_admin WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
                sbr_strSQL.Append(" where " + strWhere);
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
            string strErr = string.Empty;

            try
            {
                // Runs on p_trans.Trans, so the lock belongs to the caller's transaction; the same
                // int cast rule as the non-transactional IsExist applies.
                i_count = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, sbr_strSQL.ToString(), parameters);
                if (i_count > 0)
                    b_returnValue = true;
                else
                    b_returnValue = false;
            }
            catch (Exception e)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbr_strSQL.ToString();
                throw new DALException(strErr);
            }
            return b_returnValue;
        }
        #endregion
    }
}
