/*
 * Reads member rows joined with their level data from the membLeveInfo_view view, and runs
 * caller-supplied SQL against SQL Server through SqlHelper. The Find overloads build a fixed
 * 38-column select and append the caller's where and order-by fragments. They replace null
 * parameter values with DBNull.Value, open a reader, and pass it to the matching FillEntity, whose
 * column indexes follow that select list. Overloads taking a TransactionManager run their command
 * through p_trans.Trans. Failures inside each try block come back as DALException carrying the
 * message and the SQL text.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Common.Utility;


namespace Shop.DAL
{
    /// <summary>
    /// 数据访问类:MembLeveInfo_view
    /// </summary>
    public class MembLeveInfo_viewDAL : Shop.IDAL.IMembLeveInfo_view
    {
        #region  获取实体成员值和数据库记录的映射关系(直接通过记录集的索引获取，比较快)
        /// <summary>
        /// 获取实体成员值和数据库记录的映射关系
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="rd">记录集</param>
        public void FillEntity(Shop.Model.MembLeveInfo_view entity, SqlDataReader rd)
        {
            // Expects the reader to have at least one row, which Find checks with HasRows before
            // calling. Only the first row is read; any further rows stay unread. Indexes 0 to 37
            // follow the select list in Find, so adding, removing or reordering a column there
            // shifts every assignment here.
            rd.Read();
            // Null string columns become empty strings and non-null ones are trimmed, so a padded
            // value such as "A001   " becomes "A001". GetString throws InvalidCastException if the
            // column is not a character type.
            entity.MemberID = (rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
            entity.MemberPwd = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.MemberEmail = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
            // Null integer columns become 0, so a null status and a stored 0 read the same.
            entity.MemberStatus = (rd[3] == DBNull.Value) ? 0 : rd.GetInt32(3);
            entity.LevelID = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
            entity.LevelName = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
            entity.RegisterIP = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
            entity.RegisterIPLocation = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
            // Null dates become a fixed sentinel DateTime parsed from a literal, so callers
            // compare against that value rather than testing for null. The same literal is used
            // for the other date columns below.
            entity.RegisterDate = (rd[8] == DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(8);
            entity.ActivationCode = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
            entity.RequiredIntegral = (rd[10] == DBNull.Value) ? 0 : rd.GetInt32(10);
            entity.DiscountRate = (rd[11] == DBNull.Value) ? 0 : rd.GetInt32(11);
            entity.LevelKind = (rd[12] == DBNull.Value) ? "" : rd.GetString(12).Trim();
            // Null bit columns read as false. The && stops before GetBoolean, which would throw on
            // a null column.
            entity.IsDefault = (rd[13] != DBNull.Value) && rd.GetBoolean(13);
            entity.IsNew = (rd[14] != DBNull.Value) && rd.GetBoolean(14);
            entity.RealName = (rd[15] == DBNull.Value) ? "" : rd.GetString(15).Trim();
            entity.Sex = (rd[16] == DBNull.Value) ? "" : rd.GetString(16).Trim();
            // Birthday is read with GetString, so the view column has to be a character type, not
            // a date type.
            entity.Birthday = (rd[17] == DBNull.Value) ? "" : rd.GetString(17).Trim();
            entity.RealAdd = (rd[18] == DBNull.Value) ? "" : rd.GetString(18).Trim();
            entity.RealZip = (rd[19] == DBNull.Value) ? "" : rd.GetString(19).Trim();
            entity.RealTel = (rd[20] == DBNull.Value) ? "" : rd.GetString(20).Trim();
            entity.MobilCode = (rd[21] == DBNull.Value) ? "" : rd.GetString(21).Trim();
            entity.QQ = (rd[22] == DBNull.Value) ? "" : rd.GetString(22).Trim();
            entity.Ww = (rd[23] == DBNull.Value) ? "" : rd.GetString(23).Trim();
            entity.Skype = (rd[24] == DBNull.Value) ? "" : rd.GetString(24).Trim();
            entity.MSN = (rd[25] == DBNull.Value) ? "" : rd.GetString(25).Trim();
            entity.Yahoo = (rd[26] == DBNull.Value) ? "" : rd.GetString(26).Trim();
            entity.ICQ = (rd[27] == DBNull.Value) ? "" : rd.GetString(27).Trim();
            entity.Answer = (rd[28] == DBNull.Value) ? "" : rd.GetString(28).Trim();
            entity.AnswerKey = (rd[29] == DBNull.Value) ? "" : rd.GetString(29).Trim();
            entity.IsTrash = (rd[30] != DBNull.Value) && rd.GetBoolean(30);
            entity.IsWholesalers = (rd[31] != DBNull.Value) && rd.GetBoolean(31);
            entity.LastLoginDate = (rd[32] == DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(32);
            entity.MemberPhoto = (rd[33] == DBNull.Value) ? "" : rd.GetString(33).Trim();
            entity.ExpireDate = (rd[34] == DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(34);
            entity.FirstName = (rd[35] == DBNull.Value) ? "" : rd.GetString(35).Trim();
            entity.MiddleName = (rd[36] == DBNull.Value) ? "" : rd.GetString(36).Trim();
            entity.LastName = (rd[37] == DBNull.Value) ? "" : rd.GetString(37).Trim();
        }
        

        /// <summary>
        /// 获取实体成员值和数据库记录的映射关系
        /// </summary>
        /// <param name="entityList">实体对象列表</param>
        /// <param name="rd">记录集</param>
        public void FillEntity(List<Shop.Model.MembLeveInfo_view> entityList, SqlDataReader rd)
        {
            // Reads every remaining row and builds one entity per row; an empty result adds
            // nothing. Entities are appended to the caller's list without clearing it, so items
            // already there stay in front.
            while (rd.Read())
            {
                // A fresh object per row keeps list entries from sharing fields. The assignments
                // below mirror the single-row overload index for index, so both must change
                // together.
                Shop.Model.MembLeveInfo_view entity = new Shop.Model.MembLeveInfo_view();
                entity.MemberID = (rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
                entity.MemberPwd = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.MemberEmail = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.MemberStatus = (rd[3] == DBNull.Value) ? 0 : rd.GetInt32(3);
                entity.LevelID = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
                entity.LevelName = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
                entity.RegisterIP = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
                entity.RegisterIPLocation = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
                entity.RegisterDate = (rd[8] == DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(8);
                entity.ActivationCode = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
                entity.RequiredIntegral = (rd[10] == DBNull.Value) ? 0 : rd.GetInt32(10);
                entity.DiscountRate = (rd[11] == DBNull.Value) ? 0 : rd.GetInt32(11);
                entity.LevelKind = (rd[12] == DBNull.Value) ? "" : rd.GetString(12).Trim();
                entity.IsDefault = (rd[13] != DBNull.Value) && rd.GetBoolean(13);
                entity.IsNew = (rd[14] != DBNull.Value) && rd.GetBoolean(14);
                entity.RealName = (rd[15] == DBNull.Value) ? "" : rd.GetString(15).Trim();
                entity.Sex = (rd[16] == DBNull.Value) ? "" : rd.GetString(16).Trim();
                entity.Birthday = (rd[17] == DBNull.Value) ? "" : rd.GetString(17).Trim();
                entity.RealAdd = (rd[18] == DBNull.Value) ? "" : rd.GetString(18).Trim();
                entity.RealZip = (rd[19] == DBNull.Value) ? "" : rd.GetString(19).Trim();
                entity.RealTel = (rd[20] == DBNull.Value) ? "" : rd.GetString(20).Trim();
                entity.MobilCode = (rd[21] == DBNull.Value) ? "" : rd.GetString(21).Trim();
                entity.QQ = (rd[22] == DBNull.Value) ? "" : rd.GetString(22).Trim();
                entity.Ww = (rd[23] == DBNull.Value) ? "" : rd.GetString(23).Trim();
                entity.Skype = (rd[24] == DBNull.Value) ? "" : rd.GetString(24).Trim();
                entity.MSN = (rd[25] == DBNull.Value) ? "" : rd.GetString(25).Trim();
                entity.Yahoo = (rd[26] == DBNull.Value) ? "" : rd.GetString(26).Trim();
                entity.ICQ = (rd[27] == DBNull.Value) ? "" : rd.GetString(27).Trim();
                entity.Answer = (rd[28] == DBNull.Value) ? "" : rd.GetString(28).Trim();
                entity.AnswerKey = (rd[29] == DBNull.Value) ? "" : rd.GetString(29).Trim();
                entity.IsTrash = (rd[30] != DBNull.Value) && rd.GetBoolean(30);
                entity.IsWholesalers = (rd[31] != DBNull.Value) && rd.GetBoolean(31);
                entity.LastLoginDate = (rd[32] == DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(32);
                entity.MemberPhoto = (rd[33] == DBNull.Value) ? "" : rd.GetString(33).Trim();
                entity.ExpireDate = (rd[34] == DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(34);
                entity.FirstName = (rd[35] == DBNull.Value) ? "" : rd.GetString(35).Trim();
                entity.MiddleName = (rd[36] == DBNull.Value) ? "" : rd.GetString(36).Trim();
                entity.LastName = (rd[37] == DBNull.Value) ? "" : rd.GetString(37).Trim();
                entityList.Add(entity);
            }
        }
        #endregion

        #region  查询实体对象
        /// <summary>
        /// 查询实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(Shop.Model.MembLeveInfo_view entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close whatever reader was opened,
            // even when the query throws.
            SqlDataReader rd = null;
            StringBuilder p_strSql = new StringBuilder();
            // This column order defines the indexes FillEntity reads. The same list is repeated in
            // the other select methods of this class, and all of them must stay in step.
            p_strSql.Append("select memberID,memberPwd,memberEmail,memberStatus,levelID,levelName,registerIP,registerIPLocation,registerDate,activationCode,requiredIntegral,discountRate,levelKind,isDefault,isNew,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            p_strSql.Append(" from membLeveInfo_view");

            // An empty string leaves out the where clause and selects every row of the view. The
            // fragment is appended exactly as given: for example, "memberID=@id" yields "... from
            // membLeveInfo_view where memberID=@id", with @id bound from parameters.
            if (p_strWhere != "")
            {
                p_strSql.Append(" where " + p_strWhere);
            }

            // ADO.NET treats a SqlParameter whose Value is null as not supplied, so each null is
            // replaced with DBNull.Value to send SQL NULL instead. The caller's parameter objects
            // are changed in place.
            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // Takes no transaction, unlike the TransactionManager overload further down.
                rd = SqlHelper.ExecuteReader(p_strSql.ToString(), parameters);

                // With no rows, FillEntity is not called and the entity's fields keep whatever
                // values the caller gave them.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    //调用函数，使记录集和实体产生映射
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string msg = string.Empty;
                // Only ex.Message and the SQL text are carried into DALException; parameter values
                // are not part of the message.
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            finally
            {
                // Runs on success and on failure, after FillEntity has finished reading, so the
                // reader is not left open.
                if (rd != null) rd.Close();
            }
            return;
        }
        #endregion
        #region  查询记录集
        /// <summary>
        /// 查询记录集
        /// </summary>
        /// <param name="entityList">实体对象列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(List<Shop.Model.MembLeveInfo_view> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder p_strSql = new StringBuilder();
            // Uses the same column list as the single-entity Find, so the list overload of
            // FillEntity reads the same indexes.
            p_strSql.Append("select memberID,memberPwd,memberEmail,memberStatus,levelID,levelName,registerIP,registerIPLocation,registerDate,activationCode,requiredIntegral,discountRate,levelKind,isDefault,isNew,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            p_strSql.Append(" from membLeveInfo_view");

            if (p_strWhere != "")
            {
                p_strSql.Append(" where " + p_strWhere);
            }

            // The order-by fragment is appended after the where clause. An empty string leaves
            // rows in whatever order the server returns them.
            if (p_strOrderBy != "")
            {
                p_strSql.Append(" order by " + p_strOrderBy);
            }

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(p_strSql.ToString(), parameters);

                // With no rows, the caller's list is left as it was passed in, with nothing added.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    //调用函数，使记录集和实体产生映射
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            finally
            {
                if (rd != null) rd.Close();
            }
            return;
        }
        #endregion
        
        #region  查询实体对象(带事务)
        /// <summary>
        /// 查询实体对象(带事务)
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(TransactionManager p_trans, Shop.Model.MembLeveInfo_view entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder p_strSql = new StringBuilder();
            // The transactional overloads repeat the select text of the non-transactional ones.
            // Changing the columns means editing all of them together with both FillEntity
            // overloads.
            p_strSql.Append("select memberID,memberPwd,memberEmail,memberStatus,levelID,levelName,registerIP,registerIPLocation,registerDate,activationCode,requiredIntegral,discountRate,levelKind,isDefault,isNew,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            p_strSql.Append(" from membLeveInfo_view");

            if (p_strWhere != "")
            {
                p_strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs inside the caller's transaction through p_trans.Trans with
                // CommandType.Text. A null p_trans fails here, inside the try, so it surfaces as
                // DALException rather than as a bare NullReferenceException.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, p_strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    //调用函数，使记录集和实体产生映射
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            finally
            {
                // Closing matters more on a transaction: without MARS a connection allows only one
                // open reader, so later commands on p_trans would fail while this one stayed open.
                if (rd != null) rd.Close();
            }
            return;
        }
        #endregion
        #region  查询记录集(带事务)
        /// <summary>
        /// 查询记录集(带事务)
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">实体对象列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(TransactionManager p_trans, List<Shop.Model.MembLeveInfo_view> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder p_strSql = new StringBuilder();
            p_strSql.Append("select memberID,memberPwd,memberEmail,memberStatus,levelID,levelName,registerIP,registerIPLocation,registerDate,activationCode,requiredIntegral,discountRate,levelKind,isDefault,isNew,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName");
            p_strSql.Append(" from membLeveInfo_view");

            if (p_strWhere != "")
            {
                p_strSql.Append(" where " + p_strWhere);
            }

            if (p_strOrderBy != "")
            {
                p_strSql.Append(" order by " + p_strOrderBy);
            }

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // Follows the same transactional path as the single-entity overload, with the
                // order-by applied before rows reach FillEntity.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, p_strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    //调用函数，使记录集和实体产生映射
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            finally
            {
                if (rd != null) rd.Close();
            }
            return;
        }
        #endregion


        #region 返回DataTable
        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="p_dt">记录集</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">Sql参数</param>
        public void GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds the same select as Find, but as one string. Unlike Find, null where and
            // order-by values are treated like empty ones here.
            string p_strSql = string.Empty;
            p_strSql = "select memberID,memberPwd,memberEmail,memberStatus,levelID,levelName,registerIP,registerIPLocation,registerDate,activationCode,requiredIntegral,discountRate,levelKind,isDefault,isNew,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName from membLeveInfo_view";

            if (p_strWhere != null && p_strWhere != "")
            {
                p_strSql += " where " + p_strWhere;
            }

            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                p_strSql += " order by " + p_strOrderBy;
            }

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // Rows go into the caller-supplied p_dt, and nothing is returned.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
        }
        #endregion
        
        #region 分页查询
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="p_strTableName">表名或视图名</param>
        /// <param name="p_strFields">字段列表</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页面记录数</param>
        /// <param name="p_dt">数据集</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // Passes every argument straight to SqlHelper.FillPageDataTable. No SQL text is
                // built in this method, so the error message below carries only ex.Message.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string msg = string.Empty;
                msg = "异常信息：" + ex.Message;
                throw new DALException(msg);
            }
        }
        #endregion
        #region 返回DataTable（带分页）
        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">页面记录数</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">页面排序方式</param>
        public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
	        string cmdText = string.Empty;
	        string cmdTextCount = string.Empty;
            int Start = 0; 
            System.Data.DataTable dt = new System.Data.DataTable();

            // Converts the 1-based page number into a count of rows to skip. Page 3 with 20 rows
            // per page gives (3 - 1) * 20 = 40, so the page starts at the 41st row; page 1 gives
            // 0.
            Start = (p_iCurPage - 1) * p_iPageSize;

            cmdText = "select memberID,memberPwd,memberEmail,memberStatus,levelID,levelName,registerIP,registerIPLocation,registerDate,activationCode,requiredIntegral,discountRate,levelKind,isDefault,isNew,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey,isTrash,isWholesalers,lastLoginDate,memberPhoto,expireDate,firstName,middleName,lastName";
            cmdText += " from membLeveInfo_view";

            // The count query takes no order by, since ordering does not change a count.
            cmdTextCount = "select count(1) ";
            cmdTextCount += " from membLeveInfo_view ";

            // The where fragment goes into both queries, so the total counts exactly the rows the
            // pages are taken from.
            if (p_strWhere != "" && p_strWhere != null)
            {
                cmdText += " where " + p_strWhere;
                cmdTextCount += " where " + p_strWhere;
            }

            // The order applies only to the page query. Without one, which rows land on which page
            // depends on the server's row order.
            if (p_strOrder != "" && p_strOrder != null)
            {
                cmdText += " order by " + p_strOrder;
            }

            // No parameters are bound on this path, so p_strWhere has to be complete SQL with
            // literal values; an @name placeholder in it would have no value.
            SqlParameter[] parameters=null;

            try
            {
                // The table created above is replaced by the one SqlHelper returns for the given
                // Start and p_iPageSize.
                dt = SqlHelper.FillPageDataTable(cmdText, Start, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText.ToString();
                throw new DALException(msg);
            }
            // The count runs after the page query and outside the try, so a failure here is not
            // wrapped in DALException. The ?? 0 turns a null result into 0 before the unboxing
            // cast. A non-null result has to be a boxed int for the cast to work, which count(1)
            // yields on SQL Server.
            p_iTotalRows =(int)(SqlHelper.ExecuteScalar(cmdTextCount) ?? 0);
            return dt;
        }
        #endregion


        #region 查询某字段的值返回DataTable
        /// <summary>
        /// 查询某字段的值返回DataTable
        /// </summary>
        /// <param name="p_strSql">Sql语句</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs whatever SQL the caller passes, not limited to this view, and returns a new
            // table holding the result.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters); 
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            } 
            return dt;
        }
        #endregion
        #region 查询某字段的值返回DataTable（带事务）
        /// <summary>
        /// 查询某字段的值返回DataTable
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="p_strSql">Sql语句</param>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // Same as the overload above, but inside the caller's transaction, with
                // CommandType.Text.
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
        #endregion
        

        #region  通用类执行包含参数的Sql语句(用于增,删,改)
        /// <summary>
        /// 执行包含参数的Sql语句
        /// </summary>
        /// <param name="cmdText">Sql语句</param>
        public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
        {
            // i stays 0 only until the call succeeds. Any failure throws instead of returning, so
            // a returned value always comes from SqlHelper.ExecuteNonQuery.
            int i = 0;

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            { 
                // Takes arbitrary insert, update or delete text, not tied to this view's columns.
                i = SqlHelper.ExecuteNonQuery(cmdText,parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:"+ex.Message+";SQL语句:" + cmdText;
                throw new DALException(msg);
            }  
            return i;

        }
        #endregion

        #region  通用类执行包含参数的Sql语句(带事务)
        /// <summary>
        /// 执行包含参数的Sql语句(带事务)
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="cmdText">Sql语句</param>
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
        {
            int i=0;

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs on p_trans.Trans, so the change commits or rolls back with that transaction
                // rather than on its own.
                i = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters); 
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:"+ex.Message+";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return i;
        }
        #endregion
        #region  通用类执行包含参数的Sql语句(用于查询)
        /// <summary>
        /// 执行包含参数的Sql语句
        /// </summary>
        /// <param name="cmdText">Sql语句</param>
        public object ExecuteScalar(string cmdText,params SqlParameter[] parameters)
        {
            object obj = null;

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            { 
                // The result is returned unchanged, so callers handle null or DBNull.Value
                // themselves and cast it to the type their query yields.
                obj = SqlHelper.ExecuteScalar(cmdText,parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }  
            return obj;
        }
        #endregion
        #region  通用类执行包含参数的Sql语句(带事务)
        /// <summary>
        /// 执行包含参数的Sql语句(带事务)
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="cmdText">Sql语句</param>
        public object ExecuteScalar(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
        {
            object obj = null;

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // Same as the overload above, but the scalar is read inside the caller's
                // transaction and sees its uncommitted changes.
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters); 
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return obj;
        }
        #endregion


        #region  通用类是否存在包含参数的Sql语句
        /// <summary>
        /// 通用类是否存在包含参数的Sql语句
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">Sql参数</param>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool bRes = false;
            int iRes = 0;

            StringBuilder strSql = new StringBuilder();
            // Counts matching rows of the view; null and empty strWhere both count every row.
            strSql.Append("select count(1) from membLeveInfo_view");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // The unboxing cast needs a boxed int, which count(1) gives. A cast error is
                // inside the try and comes back as DALException.
                iRes = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);

                // Any positive count means true: 3 matching rows give true, and 0 gives false.
                if (iRes > 0)
                {
                    bRes = true;
                }
                else
                {
                    bRes = false;
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return bRes;
        }
        #endregion
        #region  通用类是否存在指定ID带锁的包含参数的Sql语句
        /// <summary>
        /// 通用类是否存在指定ID带锁的包含参数的Sql语句
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">Sql参数</param>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool bRes = false;
            int iRes = 0;

            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the tables behind the view, held until p_trans
            // commits or rolls back. Other sessions reading or writing them wait until then, so
            // the answer stays valid for the rest of the transaction, at the cost of blocking.
            strSql.Append("select count(1) from membLeveInfo_view WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }


            if (parameters != null)
            {
                foreach (SqlParameter t in parameters)
                {
                    if (t.Value == null) t.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs on p_trans.Trans so the lock belongs to that transaction; a null p_trans
                // fails inside the try and surfaces as DALException.
                iRes = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (iRes > 0)
                {
                    bRes = true;
                }
                else
                {
                    bRes = false;
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return bRes;
        }
        #endregion

    }
}
