//------------------------------------------------------------------------------
//
//  文件名称：SiteNoticeDAL.cs
//  功能描述：网站通知的数据库操作类
//  数据表 ：
//  	shop_SiteNotice
//
//------------------------------------------------------------------------------


using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Shop.Model;
using Shop.IDAL;
using Common.Utility;




namespace Shop.DAL
{
    /// <summary>
    /// 网站通知的数据库操作类
    /// 数据表:shop_SiteNotice 的SqlServer数据访问实现类
    /// 表名：shop_SiteNotice
    /// </summary>
    public class SiteNoticeDAL : ISiteNotice
    {
        #region 增加数据的方法

        #region 增加一行数据

        #region 增加一行数据,entity的数据没有事务

        /// <summary>
        /// 增加一行数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns> 0:没有记录被插入 大于0:插入了记录</returns>
        public int Insert(SiteNotice entity)
        {
            // Builds one parameterised INSERT for the seven writable columns and binds the
            // entity's properties by position. It turns nulls into DBNull and runs the statement
            // outside any transaction, returning the count that SqlHelper.ExecuteNonQuery reports.
            // GUIDCode is not in the column list, so the entity's GUIDCode is not written. The
            // method also does not read back the key the new row receives, so the entity still
            // lacks its row key after a successful insert.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("insert into shop_siteNotice(");
            strSql.Append("noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash");
            strSql.Append(")");

            strSql.Append(" values (");
            strSql.Append("@noticeTitle,@noticeContent,@adminID,@orderIndex,@postDate,@isChecked,@isTrash)");

            SqlParameter[] arrParms;
            // The order of this array fixes the index used below: index 0 is @noticeTitle and
            // index 6 is @isTrash. Values are assigned by position, not looked up by name, so
            // adding, removing or reordering a parameter means shifting every arrParms[n] line
            // with it. Each SqlDbType is declared here rather than inferred, so NText, VarChar and
            // Bit are sent even when the value turns out to be null.
            SqlParameter[] SqlParms ={
                                          new SqlParameter("@noticeTitle",SqlDbType.NVarChar),
                                          new SqlParameter("@noticeContent",SqlDbType.NText),
                                          new SqlParameter("@adminID",SqlDbType.VarChar),
                                          new SqlParameter("@orderIndex",SqlDbType.Int),
                                          new SqlParameter("@postDate",SqlDbType.DateTime),
                                          new SqlParameter("@isChecked",SqlDbType.Bit),
                                          new SqlParameter("@isTrash",SqlDbType.Bit)};

            // An array assignment copies only the reference. arrParms and SqlParms therefore point
            // at the same SqlParameter objects, and the assignments below fill the parameters
            // created just above.
            arrParms = SqlParms;

            arrParms[0].Value = entity.NoticeTitle;
            arrParms[1].Value = entity.NoticeContent;
            arrParms[2].Value = entity.AdminID;
            arrParms[3].Value = entity.OrderIndex;
            arrParms[4].Value = entity.PostDate;
            arrParms[5].Value = entity.IsChecked;
            arrParms[6].Value = entity.IsTrash;

            // ADO.NET treats a parameter whose Value is null as not supplied at all, and the
            // server then rejects the command. DBNull.Value sends a real SQL NULL instead, so a
            // null property such as a missing NoticeTitle is stored as NULL in that column.
            foreach (SqlParameter sp in arrParms)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }

            // An exception raised by the call is rethrown as DALException. Its message joins the
            // original message with the full SQL text. The original exception object is not
            // attached, so callers get only that text and not the inner stack trace.
            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), arrParms);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return iRowAffected;
        }
        #endregion ///<增加一行数据的方法，entity的数据无事务

        #region ///<增加一批数据的方法，entity的数据无事务

        /// <summary>
        /// 增加一批数据
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <returns> 0:没有记录被插入 大于0:插入了记录</returns>
        public int Insert(List<SiteNotice> entityList)
        {
            // Inserts the list one entity at a time. Each entity gets a fresh builder, fresh
            // parameters and its own command, and the commands share no transaction. The return
            // value counts commands that completed without throwing; the database's own count is
            // not used. An empty list returns 0 with no database call. A null list makes the
            // foreach throw NullReferenceException, which happens outside the try and so is not
            // wrapped in DALException.
            int iRowAffected = 0;
            StringBuilder strSql = null;

            foreach (SiteNotice entity in entityList)
            {
                // The SQL text is rebuilt on every pass even though it is identical each time;
                // only the parameter values change from one entity to the next. It must match the
                // single-row Insert column for column.
                strSql = new StringBuilder();
                 strSql.Append("insert into shop_siteNotice(");
            strSql.Append("noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash");
            strSql.Append(")");

            strSql.Append(" values (");
            strSql.Append("@noticeTitle,@noticeContent,@adminID,@orderIndex,@postDate,@isChecked,@isTrash)");

            SqlParameter[] arrParms;
            // New SqlParameter objects are created on every iteration. A SqlParameter can sit in
            // only one SqlParameterCollection at a time, so reusing one set across commands could
            // fail if an earlier command still held them.
            SqlParameter[] SqlParms ={
                                          new SqlParameter("@noticeTitle",SqlDbType.NVarChar),
                                          new SqlParameter("@noticeContent",SqlDbType.NText),
                                          new SqlParameter("@adminID",SqlDbType.VarChar),
                                          new SqlParameter("@orderIndex",SqlDbType.Int),
                                          new SqlParameter("@postDate",SqlDbType.DateTime),
                                          new SqlParameter("@isChecked",SqlDbType.Bit),
                                          new SqlParameter("@isTrash",SqlDbType.Bit)};

                arrParms = SqlParms;

                arrParms[0].Value = entity.NoticeTitle;
            arrParms[1].Value = entity.NoticeContent;
            arrParms[2].Value = entity.AdminID;
            arrParms[3].Value = entity.OrderIndex;
            arrParms[4].Value = entity.PostDate;
            arrParms[5].Value = entity.IsChecked;
            arrParms[6].Value = entity.IsTrash;

                foreach (SqlParameter sp in arrParms)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }

                // Suppose three entities are passed and the second fails. The first row has
                // already been written in its own command, and this method does not undo it. The
                // exception then propagates, and the count of 1 reached so far is never returned
                // to the caller.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), arrParms);
                    iRowAffected++;
                }
                catch (System.Exception ex)
                {
                    string sErrorMsg = String.Empty;
                    sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sErrorMsg);
                }

            }

            return iRowAffected;
        }
        #endregion ///<增加一批数据的方法，entity的数据无事务

        #endregion ///<增加一行数据

        #region 增加一行数据,entity的数据有事务
        #region ///<增加一行数据的方法， entity的数据有事务

        /// <summary>
        /// 增加一行数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体类</param>
        /// <returns>0:没有记录被插入 大于0:插入了记录</returns>
        public int Insert(TransactionManager p_trans, SiteNotice entity)
        {
            // Runs the same INSERT as the single-row overload, but on p_trans.Trans, so the row
            // belongs to the caller's transaction. Whether the row is kept or discarded depends on
            // what the caller later does with that transaction. p_trans is first read inside the
            // try, so a null p_trans ends up as a DALException rather than a bare
            // NullReferenceException.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("insert into shop_siteNotice(");
            strSql.Append("noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash");
            strSql.Append(")");

            strSql.Append(" values (");
            strSql.Append("@noticeTitle,@noticeContent,@adminID,@orderIndex,@postDate,@isChecked,@isTrash)");

            SqlParameter[] arrParms;
            SqlParameter[] SqlParms ={
                                          new SqlParameter("@noticeTitle",SqlDbType.NVarChar),
                                          new SqlParameter("@noticeContent",SqlDbType.NText),
                                          new SqlParameter("@adminID",SqlDbType.VarChar),
                                          new SqlParameter("@orderIndex",SqlDbType.Int),
                                          new SqlParameter("@postDate",SqlDbType.DateTime),
                                          new SqlParameter("@isChecked",SqlDbType.Bit),
                                          new SqlParameter("@isTrash",SqlDbType.Bit)};

            arrParms = SqlParms;

            // Same positional mapping as the non-transactional Insert. Keep the two in step
            // whenever a column is added or renamed, or the two paths will write different data.
            arrParms[0].Value = entity.NoticeTitle;
            arrParms[1].Value = entity.NoticeContent;
            arrParms[2].Value = entity.AdminID;
            arrParms[3].Value = entity.OrderIndex;
            arrParms[4].Value = entity.PostDate;
            arrParms[5].Value = entity.IsChecked;
            arrParms[6].Value = entity.IsTrash;

            foreach (SqlParameter sp in arrParms)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }

            try
            {
                // CommandType.Text is passed explicitly because this SqlHelper overload takes the
                // transaction first. The command string is plain SQL, not a stored-procedure name.
                iRowAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), arrParms);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return iRowAffected;
        }
        #endregion ///<增加一行数据的方法， entity的数据有事务

        #region ///<增加一批数据的方法， entity的数据有事务

        /// <summary>
        /// 增加一批数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体类列表</param>
        /// <returns>0:没有记录被插入 大于0:插入了记录</returns>
        public int Insert(TransactionManager p_trans, List<SiteNotice> entityList)
        {
            // Batch insert inside the caller's transaction. The first failing entity throws
            // DALException and the loop stops. Rows already inserted by this call stay pending in
            // p_trans. A rollback discards them along with everything else done under that
            // transaction, while a commit would keep a partial batch.
            int iRowAffected = 0;

            StringBuilder strSql = null;

            foreach (SiteNotice entity in entityList)
            {
                strSql = new StringBuilder();
                 strSql.Append("insert into shop_siteNotice(");
            strSql.Append("noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash");
            strSql.Append(")");

            strSql.Append(" values (");
            strSql.Append("@noticeTitle,@noticeContent,@adminID,@orderIndex,@postDate,@isChecked,@isTrash)");

            SqlParameter[] arrParms;
            SqlParameter[] SqlParms ={
                                          new SqlParameter("@noticeTitle",SqlDbType.NVarChar),
                                          new SqlParameter("@noticeContent",SqlDbType.NText),
                                          new SqlParameter("@adminID",SqlDbType.VarChar),
                                          new SqlParameter("@orderIndex",SqlDbType.Int),
                                          new SqlParameter("@postDate",SqlDbType.DateTime),
                                          new SqlParameter("@isChecked",SqlDbType.Bit),
                                          new SqlParameter("@isTrash",SqlDbType.Bit)};

                arrParms = SqlParms;

                arrParms[0].Value = entity.NoticeTitle;
            arrParms[1].Value = entity.NoticeContent;
            arrParms[2].Value = entity.AdminID;
            arrParms[3].Value = entity.OrderIndex;
            arrParms[4].Value = entity.PostDate;
            arrParms[5].Value = entity.IsChecked;
            arrParms[6].Value = entity.IsTrash;

                foreach (SqlParameter sp in arrParms)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), arrParms);
                    // Incremented once for each ExecuteNonQuery call that returns without
                    // throwing; the value that call returns is discarded. Three entities with no
                    // errors therefore give 3.
                    iRowAffected++;
                }
                catch (System.Exception ex)
                {
                    string sErrorMsg = String.Empty;
                    sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sErrorMsg);
                }

            }

            return iRowAffected;
        }
        #endregion ///<增加一批数据的方法， entity的数据有事务

        #endregion ///<增加一行数据

        #endregion ///<增加数据的方法

        #region 更新数据的方法

        #region 更新一行数据,entity的数据无事务

        #region  ///<根据实体主键更新一行数据的方法， entity的数据无事务

        /// <summary>
        /// 更新一行数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>0:没有记录被更新 大于0:更新了记录</returns>
        public int Update(SiteNotice entity)
        {
            // Overwrites all seven data columns of the row whose GUIDCode equals entity.GUIDCode.
            // The SET list has no optional parts, so a null property clears its column to NULL
            // rather than leaving the stored value alone. Callers doing a partial change should
            // load the row first, for example with Find, then change only the needed properties.
            // If no row has the key, the statement matches nothing; actual failures throw
            // DALException instead.
            int iRowAffected = 0;

            StringBuilder strSql = new StringBuilder();

            strSql.Append("update  shop_siteNotice set ");
            strSql.Append("noticeTitle=@noticeTitle,");
            strSql.Append("noticeContent=@noticeContent,");
            strSql.Append("adminID=@adminID,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("postDate=@postDate,");
            strSql.Append("isChecked=@isChecked,");
            strSql.Append("isTrash=@isTrash");
            strSql.Append(" where GUIDCode=@GUIDCode ");

            SqlParameter[] parms;
            // Unlike the insert arrays, index 0 here is @GUIDCode, declared Decimal, so each data
            // field sits one position higher than in Insert. GUIDCode is first in the array but
            // last in the SQL. That works because SqlClient binds named parameters by name, not by
            // their order in the text.
            SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",SqlDbType.Decimal),
                                          new SqlParameter("@noticeTitle",SqlDbType.NVarChar),
                                          new SqlParameter("@noticeContent",SqlDbType.NText),
                                          new SqlParameter("@adminID",SqlDbType.VarChar),
                                          new SqlParameter("@orderIndex",SqlDbType.Int),
                                          new SqlParameter("@postDate",SqlDbType.DateTime),
                                          new SqlParameter("@isChecked",SqlDbType.Bit),
                                          new SqlParameter("@isTrash",SqlDbType.Bit)};

            parms = SqlParms;

            // entity.GUIDCode must hold the key of the row to change, such as one set by
            // FillEntity. Note that FillEntity stores 0 when the column is NULL, so an entity
            // loaded from such a row points at key 0.
            parms[0].Value = entity.GUIDCode;
            parms[1].Value = entity.NoticeTitle;
            parms[2].Value = entity.NoticeContent;
            parms[3].Value = entity.AdminID;
            parms[4].Value = entity.OrderIndex;
            parms[5].Value = entity.PostDate;
            parms[6].Value = entity.IsChecked;
            parms[7].Value = entity.IsTrash;

            // Same null-to-DBNull step as in Insert, also applied to @GUIDCode. A null key would
            // be compared as NULL and so match no row.
            foreach (SqlParameter sp in parms)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parms);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }

            return iRowAffected;
        }
        #endregion  ///<根据实体主键更新一行数据的方法， entity的数据无事务

        #region  ///<根据实体主键更新批量数据的方法， entity的数据无事务

        /// <summary>
        /// 更新一批数据
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <returns>0:没有记录被更新 大于0:更新了记录</returns>
        public int Update(List<SiteNotice> entityList)
        {
            // Per-entity update loop with the same contract as the batch insert: one command per
            // entity, no shared transaction, stop on the first exception. An entity whose key
            // matches no row still adds 1 to the result, because the count ExecuteNonQuery returns
            // is ignored. The return value is the number of statements run, not the number of rows
            // changed.
            int iRowAffected = 0;
            StringBuilder strSql = null;

            foreach (SiteNotice entity in entityList)
            {
                // The UPDATE text and the parameter array are rebuilt for each entity. They must
                // stay identical to Update(SiteNotice) so that single and batch updates write the
                // same columns.
                strSql = new StringBuilder();
                strSql.Append("update  shop_siteNotice set ");
                strSql.Append("noticeTitle=@noticeTitle,");
                strSql.Append("noticeContent=@noticeContent,");
                strSql.Append("adminID=@adminID,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("postDate=@postDate,");
                strSql.Append("isChecked=@isChecked,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parms;
                SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",SqlDbType.Decimal),
                                          new SqlParameter("@noticeTitle",SqlDbType.NVarChar),
                                          new SqlParameter("@noticeContent",SqlDbType.NText),
                                          new SqlParameter("@adminID",SqlDbType.VarChar),
                                          new SqlParameter("@orderIndex",SqlDbType.Int),
                                          new SqlParameter("@postDate",SqlDbType.DateTime),
                                          new SqlParameter("@isChecked",SqlDbType.Bit),
                                          new SqlParameter("@isTrash",SqlDbType.Bit)};

                parms = SqlParms;

                parms[0].Value = entity.GUIDCode;
                parms[1].Value = entity.NoticeTitle;
                parms[2].Value = entity.NoticeContent;
                parms[3].Value = entity.AdminID;
                parms[4].Value = entity.OrderIndex;
                parms[5].Value = entity.PostDate;
                parms[6].Value = entity.IsChecked;
                parms[7].Value = entity.IsTrash;

                foreach (SqlParameter sp in parms)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parms);
                    iRowAffected++;
                }
                catch (System.Exception ex)
                {
                    string sErrorMsg = String.Empty;
                    sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sErrorMsg);
                }

            }
            return iRowAffected;
        }
        #endregion  ///<根据实体主键更新批量数据的方法， entity的数据无事务

        #endregion ///<更新一行数据,entity的数据无事务

        #region 更新数据的方法,entity的数据有事务

        #region ///<根据实体主键更新一行数据的方法,entity的数据有事务

        /// <summary>
        /// 更新一行数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public int Update(TransactionManager p_trans, SiteNotice entity)
        {
            // Transactional single-row update. The SQL and parameter layout are the same as in
            // Update(SiteNotice); only the execution runs on p_trans.Trans. Because the change is
            // part of the caller's transaction, a Find made on the same p_trans afterwards sees
            // the new values before they are committed.
            int iRowAffected = 0;

            StringBuilder strSql = new StringBuilder();

            strSql.Append("update  shop_siteNotice set ");
            strSql.Append("noticeTitle=@noticeTitle,");
            strSql.Append("noticeContent=@noticeContent,");
            strSql.Append("adminID=@adminID,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("postDate=@postDate,");
            strSql.Append("isChecked=@isChecked,");
            strSql.Append("isTrash=@isTrash");
            strSql.Append(" where GUIDCode=@GUIDCode ");

            SqlParameter[] parms;
            SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",SqlDbType.Decimal),
                                          new SqlParameter("@noticeTitle",SqlDbType.NVarChar),
                                          new SqlParameter("@noticeContent",SqlDbType.NText),
                                          new SqlParameter("@adminID",SqlDbType.VarChar),
                                          new SqlParameter("@orderIndex",SqlDbType.Int),
                                          new SqlParameter("@postDate",SqlDbType.DateTime),
                                          new SqlParameter("@isChecked",SqlDbType.Bit),
                                          new SqlParameter("@isTrash",SqlDbType.Bit)};

            parms = SqlParms;

            parms[0].Value = entity.GUIDCode;
            parms[1].Value = entity.NoticeTitle;
            parms[2].Value = entity.NoticeContent;
            parms[3].Value = entity.AdminID;
            parms[4].Value = entity.OrderIndex;
            parms[5].Value = entity.PostDate;
            parms[6].Value = entity.IsChecked;
            parms[7].Value = entity.IsTrash;

            foreach (SqlParameter sp in parms)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parms);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }

            return iRowAffected;
        }
        #endregion ///<根据实体主键更新一行数据的方法,entity的数据有事务

        #region ///<根据实体主键更新一批数据的方法,entity的数据有事务

        /// <summary>
        /// 更新一批数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体类列表</param>
        /// <returns></returns>
        public int Update(TransactionManager p_trans, List<SiteNotice> entityList)
        {
            // Transactional batch update. All statements share p_trans, so a caller that rolls
            // back after a DALException undoes every update made here, including those for
            // entities before the failing one. The count has the same per-statement meaning as in
            // the non-transactional batch.
            int iRowAffected = 0;
            StringBuilder strSql = null;

            foreach (SiteNotice entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_siteNotice set ");
                strSql.Append("noticeTitle=@noticeTitle,");
                strSql.Append("noticeContent=@noticeContent,");
                strSql.Append("adminID=@adminID,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("postDate=@postDate,");
                strSql.Append("isChecked=@isChecked,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parms;
                SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",SqlDbType.Decimal),
                                          new SqlParameter("@noticeTitle",SqlDbType.NVarChar),
                                          new SqlParameter("@noticeContent",SqlDbType.NText),
                                          new SqlParameter("@adminID",SqlDbType.VarChar),
                                          new SqlParameter("@orderIndex",SqlDbType.Int),
                                          new SqlParameter("@postDate",SqlDbType.DateTime),
                                          new SqlParameter("@isChecked",SqlDbType.Bit),
                                          new SqlParameter("@isTrash",SqlDbType.Bit)};

                parms = SqlParms;

                parms[0].Value = entity.GUIDCode;
                parms[1].Value = entity.NoticeTitle;
                parms[2].Value = entity.NoticeContent;
                parms[3].Value = entity.AdminID;
                parms[4].Value = entity.OrderIndex;
                parms[5].Value = entity.PostDate;
                parms[6].Value = entity.IsChecked;
                parms[7].Value = entity.IsTrash;

                foreach (SqlParameter sp in parms)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parms);
                    iRowAffected++;
                }
                catch (System.Exception ex)
                {
                    string sErrorMsg = String.Empty;
                    sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sErrorMsg);
                }

            }

            return iRowAffected;
        }
        #endregion ///<根据实体主键更新一批数据的方法,entity的数据有事务

        #endregion ///<更新数据的方法,entity的数据有事务

        #endregion ///<更新数据的方法

        #region 删除数据的方法

        #region 根据主键和条件删除数据的方法，entity的数据无事务

        #region /// <summary>根据实体主键删除数据的方法，entity的数据无事务

        /// <summary>
        /// 删除一行
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>0:没有记录被删除 大于0:删除了记录</returns>
        public int Delete(SiteNotice entity)
        {
            // Deletes the row whose GUIDCode matches the entity. Only the key is read; all other
            // properties are ignored. The parameter is built with the name/value constructor, so
            // its SqlDbType is inferred from the runtime type of entity.GUIDCode rather than
            // declared, as it is in Update.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete  shop_siteNotice ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parms;
            SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",entity.GUIDCode)
                          };
            parms = SqlParms;

            // If the key were null it would be sent as SQL NULL. Under the default ANSI null
            // comparison, GUIDCode = NULL matches no row, so nothing would be deleted.
            foreach (SqlParameter sp in parms)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parms);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return iRowAffected;
        }
        #endregion /// <根据实体主键删除数据的方法，entity的数据无事务

        #region /// <根据主键删除数据的方法，entity的数据无事务

        /// <summary>
        /// 删除一行
        /// </summary>
        /// <param name="p_strKey">主键</param>
        /// <returns>0:没有记录被删除 大于0:删除了记录</returns>
        public int Delete(string p_strKey)
        {
            // Deletes by a key given as a string. The parameter type is inferred from the string,
            // so the server receives text and converts it for the comparison with GUIDCode. A
            // string it cannot convert makes the command fail, and that failure comes back to the
            // caller as DALException.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete  shop_siteNotice ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parms;
            SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",p_strKey)
                          };
            parms = SqlParms;

            foreach (SqlParameter sp in parms)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parms);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return iRowAffected;
        }
        #endregion /// <根据主键删除数据的方法，entity的数据无事务

        #region ///<根据条件删除数据的方法，entity的数据无事务

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>0:没有记录被删除 大于0:删除了记录</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching p_strWhere, which is appended after "where" exactly as
            // given. It must be a valid condition over this table's columns, and any @name it uses
            // must be present in parameters. An empty p_strWhere produces a statement ending in
            // "where", which the server rejects instead of deleting every row; Clear is the method
            // that empties the table.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteNotice ");
            strSql.Append(" where " + p_strWhere);

            // A params array can still be null when a caller passes null explicitly, hence the
            // check. When the caller passes no parameters at all, the array is empty and the loop
            // does nothing.
            if (parameters != null)
            {
                // Nulls are replaced on the caller's own SqlParameter objects. After the call,
                // their Value reads DBNull.Value rather than null, which matters if the same
                // parameters are reused elsewhere.
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return iRowAffected;
        }
        #endregion ///<根据条件删除数据的方法，entity的数据无事务

        #endregion  //根据主键和条件删除数据的方法，entity的数据无事务

        #region 根据主键和条件删除数据的方法，entity的数据有事务

        #region /// <根据实体主键删除数据的方法，entity的数据有事务

        /// <summary>
        /// 删除一行
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体类</param>
        /// <returns>0:没有记录被删除 大于0:删除了记录</returns>
        public int Delete(TransactionManager p_trans, SiteNotice entity)
        {
            // Transactional counterpart of Delete(SiteNotice). The delete stays pending in
            // p_trans, so a rollback brings the row back and a Find on the same p_trans no longer
            // returns it.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete  shop_siteNotice ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parms;
            SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",entity.GUIDCode)
                          };
            parms = SqlParms;

            foreach (SqlParameter sp in parms)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parms);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return iRowAffected;
        }
        #endregion /// <根据实体主键删除数据的方法，entity的数据有事务

        #region /// <根据主键删除数据的方法，entity的数据有事务

        /// <summary>
        /// 删除一行
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strKey">主键</param>
        /// <returns>0:没有记录被删除 大于0:删除了记录</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional counterpart of Delete(string). The key again goes through the
            // inferred-type constructor and is converted by the server for the comparison.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete  shop_siteNotice ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parms;
            SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",p_strKey)
                          };
            parms = SqlParms;

            foreach (SqlParameter sp in parms)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parms);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return iRowAffected;
        }
        #endregion /// <根据主键删除数据的方法，entity的数据有事务

        #region /// <根据条件删除数据的方法，entity的数据有事务

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>0:没有记录被删除 大于0:删除了记录</returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional conditional delete. The same rules for p_strWhere and parameters
            // apply, and the rows it removes are only gone for other sessions once the caller
            // commits p_trans.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteNotice ");
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return iRowAffected;
        }
        #endregion ///<根据条件删除数据的方法，entity的数据有事务

        #endregion //根据主键和条件删除数据的方法，entity的数据有事务

        #region 根据主键和条件删除数据的方法，entity的数据无事务

        #region /// <根据实体主键删除批量数据的方法，entity的数据无事务

        /// <summary>
        /// 删除一批数据的方法
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <returns>0:没有记录被删除 大于0:删除了记录</returns>
        public int Delete(List<SiteNotice> entityList)
        {
            // Deletes the listed entities by key, one command each, with no shared transaction,
            // and stops at the first failure. Keys that match nothing still count, so for a list
            // of 4 where one key is already gone the method still returns 4. An empty list returns
            // 0 with no database call.
            int iRowAffected = 0;
            StringBuilder strSql = null;
            foreach (SiteNotice entity in entityList)
            {

                // The builder and parameter are recreated per entity. The parameter is built from
                // each entity's own GUIDCode, and each command gets SqlParameter objects that no
                // other command holds.
                strSql = new StringBuilder();
                strSql.Append("delete  shop_siteNotice ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parms;
                SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",entity.GUIDCode)
                          };
                parms = SqlParms;

                foreach (SqlParameter sp in parms)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parms);
                    iRowAffected++;
                }
                catch (System.Exception ex)
                {
                    string sErrorMsg = String.Empty;
                    sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sErrorMsg);
                }

            }
            return iRowAffected;
        }
        #endregion /// <根据实体主键删除批量数据的方法，entity的数据无事务

        #endregion //根据主键和条件删除数据的方法，entity的数据无事务

        #region 根据主键和条件删除数据的方法，entity的数据有事务
        #region /// <根据实体主键删除批量数据的方法，entity的数据有事务

        /// <summary>
        /// 删除一批数据的方法
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体类列表</param>
        /// <returns>0:没有记录被删除 大于0:删除了记录</returns>
        public int Delete(TransactionManager p_trans, List<SiteNotice> entityList)
        {
            // Transactional batch delete. A DALException part-way leaves the earlier deletes
            // pending in p_trans, and rolling back restores all of them together.
            int iRowAffected = 0;
            StringBuilder strSql = null;
            foreach (SiteNotice entity in entityList)
            {

                strSql = new StringBuilder();
                strSql.Append("delete  shop_siteNotice ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parms;
                SqlParameter[] SqlParms ={
                                         new SqlParameter("@GUIDCode",entity.GUIDCode)
                          };
                parms = SqlParms;

                foreach (SqlParameter sp in parms)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parms);
                    iRowAffected++;
                }
                catch (System.Exception ex)
                {
                    string sErrorMsg = String.Empty;
                    sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sErrorMsg);
                }

            }
            return iRowAffected;
        }
        #endregion /// <根据实体主键删除批量数据的方法，entity的数据有事务

        #endregion  //根据主键和条件删除数据的方法，entity的数据有事务

        #region 删除数据表数据

        /// <summary>
        /// 清除数据库的数据
        /// </summary>

        public int Clear()
        {
            // Removes every row of the table with an unconditional DELETE that takes no condition
            // and no parameters. This differs from Delete(string, ...), which rejects an empty
            // condition. The cast on null fixes which ExecuteNonQuery overload the null binds to,
            // so the command is sent with no parameters.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete shop_siteNotice ");

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }

            return iRowAffected;
        }

        /// <summary>
        /// 清除数据库的数据
        /// </summary>

        public int Clear(TransactionManager p_trans)
        {
            // Same unconditional delete, run inside p_trans. If the caller rolls back, every
            // removed row is restored.
            int iRowAffected = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete shop_siteNotice ");

            try
            {
                iRowAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }

            return iRowAffected;
        }

        #endregion //删除数据表数据

        #endregion //删除数据的方法


        #region 查询数据的方法

        #region 生成实体数据的方法

        #region ///<用SqlDataReader当前的记录生成一个实体类
        /// <summary>
        /// 用SqlDataReader的下一条记录填充实体类
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="rd">数据读取器</param>
        public void FillEntity(SiteNotice entity, SqlDataReader rd)
        {
            // Advances the reader itself, so it fills from the first row when handed a fresh
            // reader and from the next row otherwise. The bool from Read is ignored. Callers must
            // confirm a row exists first, as Find does with HasRows, because reading fields with
            // no current row throws. Exactly one row is consumed, and any further rows are left
            // unread.
            rd.Read();

            // Ordinals 0 to 7 follow the column order of the select list used by Find, from
            // GUIDCode to isTrash. A query with a different column order would put values into the
            // wrong properties or fail the typed Get calls. Database NULLs become fixed defaults:
            // 0 for GUIDCode and OrderIndex, "" for text, 1901-01-01 for PostDate and false for
            // the flags. After loading, a stored NULL cannot be told apart from those values.
            entity.GUIDCode = rd[0] == DBNull.Value ? 00M : rd.GetDecimal(0);
            // Text columns are trimmed, so "  News " becomes "News". Writing the entity back with
            // Update then saves the trimmed text, which removes the spaces from the database as
            // well.
            entity.NoticeTitle = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.NoticeContent = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.AdminID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.OrderIndex = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
            entity.PostDate = rd[5] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(5);
            entity.IsChecked = (rd[6] == System.DBNull.Value) ? false : rd.GetBoolean(6);
            entity.IsTrash = (rd[7] == System.DBNull.Value) ? false : rd.GetBoolean(7);
        }
        #endregion ///<用SqlDataReader当前的记录生成一个实体类

        #region ///<用SqlDataReader当前的记录生成实体类列表
        /// <summary>
        /// 用SqlDataReader的全部记录填充实体类列表
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <param name="rd">数据读取器</param>
        public void FillEntity(List<SiteNotice> entityList, SqlDataReader rd)
        {
            // Reads every remaining row and appends a new SiteNotice for each one to entityList.
            // The list is not cleared first, so items already in it stay ahead of the new ones.
            // The field mapping repeats the single-row FillEntity, so both must change together
            // when a column is added.
            while (rd.Read())
            {
                SiteNotice entity = new SiteNotice();

                entity.GUIDCode = rd[0] == DBNull.Value ? 00M : rd.GetDecimal(0);
            entity.NoticeTitle = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.NoticeContent = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.AdminID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.OrderIndex = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
            entity.PostDate = rd[5] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(5);
            entity.IsChecked = (rd[6] == System.DBNull.Value) ? false : rd.GetBoolean(6);
            entity.IsTrash = (rd[7] == System.DBNull.Value) ? false : rd.GetBoolean(7);
                entityList.Add(entity);
            }

        }
        #endregion ///<用SqlDataReader当前的记录生成一个实体类列表

        #endregion ///<生成实体数据的方法

        #region 不带事务的查询方法

        #region ///<查找单条数据的方法 ,entity的数据无事务

        /// <summary>
        /// 生成一个实体类
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        public void Find(SiteNotice entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Selects all eight columns in the order FillEntity expects, with an optional where
            // clause, and fills the caller's entity from the first row only. There is no ORDER BY.
            // When several rows match, which one comes first is up to the server, so p_strWhere
            // should single out one row, for example by GUIDCode.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash");
            strSql.Append(" from shop_siteNotice");
            // Only the exact empty string leaves out the where clause. Any other text goes in
            // verbatim, so it must be a condition over this table whose @names match parameters,
            // for example "GUIDCode=@GUIDCode".
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);

            }
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, FillEntity is skipped and none of the entity's properties are set
                // by this call. Callers that need to know whether a row exists can use IsExist
                // first.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }

            }
            catch (System.Exception ex)
            {
                entity = null;
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            finally
            {
                // The finally block closes the reader on every path, including after a
                // DALException, so this method does not leave the reader open.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        #endregion ///<查找单条数据的方法 ,entity的数据无事务
        #region ///<查找批量数据的方法 ,entity的数据无事务

        /// <summary>
        /// 批量查询实体类
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters">参数列表</param>
        public void Find(List<SiteNotice> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Selects all eight columns with an optional where and an optional order by, both
            // appended verbatim. Every row is appended to the caller's list through FillEntity.
            // The where clause is added before the order by, as SQL requires.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash");
            strSql.Append(" from shop_siteNotice");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);

            }

            // p_strOrderBy goes after "order by" exactly as given. For example, "orderIndex desc,
            // postDate desc" yields "... order by orderIndex desc, postDate desc". Without it, the
            // row order in the list is whatever the server returns.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);

            }
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, FillEntity is skipped and the list the caller passed is left as it
                // was, with no items added.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }

            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        #endregion ///<查找批量数据的方法 ,entity的数据无事务

        #endregion ///<不带事务的查询方法

        #region 带事务的查询方法

        #region ///<查找单条数据的方法 ,entity的数据有事务

        /// <summary>
        /// 生成一个实体类
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体类</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        public void Find(TransactionManager p_trans, SiteNotice entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same query as the non-transactional single Find, run on p_trans.Trans. Because it
            // shares the caller's transaction, it sees rows inserted or updated earlier in that
            // transaction that are not yet committed.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash");
            strSql.Append(" from shop_siteNotice");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);

            }
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Fills from the first matching row only, as in the non-transactional version.
                    // HasRows is checked first so that FillEntity always has a row to read.
                    FillEntity(entity, rd);
                }

            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }

        #endregion ///<查找单条数据的方法 ,entity的数据有事务

        #region ///<批量查找数据的方法 ,entity的数据有事务

        /// <summary>
        /// 批量查询实体类
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体类列表</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters">参数列表</param>
        public void Find(TransactionManager p_trans, List<SiteNotice> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list query. The where and order by rules are the same, and results
            // include changes made earlier under the same p_trans.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash");
            strSql.Append(" from shop_siteNotice");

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
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }

            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        #endregion ///<批量查找数据的方法 ,entity的数据有事务

        #endregion ///<带事务的查询方法

        #region 复合查询方法

        #region ///<复合查询，得到数据表的查询方法

        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="p_dt"></param>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>     
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Runs the same eight-column select but hands the result to SqlHelper.FillDataTable
            // for the caller's DataTable, not to entities. Unlike Find, null and empty strings are
            // both treated as "no clause" for the where and order by.
            string strSql = string.Empty;

            strSql = "select GUIDCode,noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash from shop_siteNotice";

            if (p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;

            }

            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;

            }

            // Same in-place null replacement on the caller's parameters before they are passed
            // along.
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
        }
        #endregion  ////<复合查询，得到数据表的查询方法

        #region ///<复合查询方法，查询一页数据

        /// <summary>
        /// 查询一页数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strFields">栏目列表</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strTableName">表名</param>
        /// <returns></returns>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Passes every paging argument through to SqlHelper.FillPageDataTable unchanged,
            // including the table name, field list and key. Nothing here limits it to
            // shop_siteNotice. No SQL is built here, so the error message carries only the
            // original exception text, and p_iTotalRows is set to 0 before the exception leaves.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception ex)
            {
                p_iTotalRows = 0;
                string sErrorMsg = string.Empty;
                sErrorMsg = "异常信息：" + ex.Message;
                throw new DALException(sErrorMsg);
            }
        }

        #endregion  ///<复合查询方法，查询一页数据

        #region ///<复合查询方法，查询一页数据

        /// <summary>
        /// 查询一页数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">返回总记录数</param>
        /// <param name="p_strOrder">排序</param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            //用于查询数据的SQL
            string p_strSql = string.Empty;
            //用于查询记录总数的SQL
            string strSql1 = string.Empty;
            //用于查询总记录数的变量
            int iTotalRows = 0;
            //从第几条记录，开始读取
            int iStartNo = 0;
            //数据表
            DataTable dt = new DataTable();

            //计算开始记录
            iStartNo = (p_iCurPage - 1) * p_iPageSize;

            // The page query and the count query are built from the same p_strWhere, so the total
            // counts all matching rows while dt holds at most one page. Pages are numbered from 1,
            // and the offset is (p_iCurPage - 1) * p_iPageSize. For example, page 3 with size 20
            // starts at offset 40, and page 1 starts at 0.
            p_strSql = "select GUIDCode,noticeTitle,noticeContent,adminID,orderIndex,postDate,isChecked,isTrash";
            p_strSql += " from shop_siteNotice";


            // count(1) gives the same total regardless of row order, so the order clause is added
            // only to the page query.
            strSql1 = "select count(1) ";
            strSql1 += " from shop_siteNotice ";
            
            if (p_strWhere != "" && p_strWhere != null)
            {
                p_strSql = p_strSql + " where " + p_strWhere;

                strSql1 = strSql1 + " where " + p_strWhere;
            }
            // Pass an order, for example "orderIndex desc". Offset paging over a result with no
            // defined order can return rows in a different order on each call, so consecutive
            // pages may not line up.
            if (p_strOrder != "" && p_strOrder != null)
            {
                p_strSql = p_strSql + " order by " + p_strOrder;
            }

            // parameters stays null, so neither query is sent any SqlParameter. p_strWhere must
            // therefore be complete text with no @names.
            SqlParameter[] parameters = null;

            try
            {
                //获得数据
                dt = SqlHelper.FillPageDataTable(p_strSql, iStartNo, p_iPageSize, parameters);
            }
            catch (System.Exception ex)
            {
                dt = null;
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(sErrorMsg);
            }

            //获得总的记录数
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSql1) ?? 0);

            // p_iTotalRows comes from a second round trip that runs after the page query and
            // outside the try. A failure there reaches the caller as the original exception, not
            // as DALException. A null scalar becomes 0 through the ?? before the cast to int.
            return dt;
        }

        #endregion  ///<复合查询方法，查询一页数据

        #region ///<复合查询方法，执行SQL语句得到结果DataTable

        /// <summary>
        /// 根据SQL语句填充DataTable
        /// </summary>
        /// <param name="p_strSql">SQL</param>
        /// <param name="parameters">参数列表</param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL text with the given parameters and returns a new DataTable on each
            // call. The result columns follow whatever the query selects, not SiteNotice, and the
            // query is not limited to this table.
            DataTable dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(sErrorMsg);
            }

            return dt;
        }

        /// <summary>
        /// 根据SQL语句填充DataTable
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strSql">SQL</param>
        /// <param name="parameters">参数列表</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the non-transactional FillDataTable, but runs on p_trans.Trans, so the
            // result includes uncommitted changes made under that transaction.
            DataTable dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(sErrorMsg);
            }

            return dt;
        }

        #endregion ///<复合查询方法，执行SQL语句得到结果DataTable

        #region ///<执行无返回结果的SQL语句
        /// <summary>
        /// 直接执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>返回值</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs arbitrary SQL with parameters and returns SqlHelper's result unchanged. Unlike
            // the typed Insert, Update and Delete methods, it applies no table or column rules of
            // its own.
            int iResult = 0;

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(sErrorMsg);
            }

            return iResult;
        }
        /// <summary>
        /// 直接执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>返回值</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteNonQuery. Changes stay pending in p_trans until the
            // caller commits or rolls back.
            int iResult = 0;

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(sErrorMsg);
            }

            return iResult;
        }

        #endregion ///<执行无返回结果的SQL语句

        #region ///<执行带返回结果的SQL语句
        /// <summary>
        /// 直接执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>返回值</returns>
        public Object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first value of the result exactly as SqlHelper returns it, as an object.
            // Callers must cast it to the column's exact type; for example, count(1) on SQL Server
            // needs (int), because unboxing to another numeric type throws.
            Object objResult = null;

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                objResult = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(sErrorMsg);
            }

            return objResult;
        }

        /// <summary>
        /// 直接执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>返回值</returns>
        public Object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteScalar, run on p_trans.Trans, so it reads data as seen
            // inside that transaction.
            Object objResult = null;

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                objResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(sErrorMsg);
            }

            return objResult;
        }

        #endregion ///<执行带返回结果的SQL语句

        #region ///<复合查询方法，查询是否存在

        /// <summary>
        /// 查询是否存在
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts matching rows and returns true when the count is above 0. For example, 3
            // matches give true and 0 matches give false. The (int) unbox works because SQL
            // Server's COUNT returns int.
            bool result = false;
            int iRowAffected = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_siteNotice");
            // A null or empty condition counts the whole table, so the result then says whether
            // the table has any rows at all.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                iRowAffected = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iRowAffected > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return result;

        }
        #endregion ///<复合查询方法，查询是否存在

        #region ///<复合查询方法，查询是否存在

        /// <summary>
        /// 查询是否存在
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int iRowAffected = 0;

            StringBuilder strSql = new StringBuilder();
            // WITH (TABLOCKX) takes an exclusive lock on the whole table for this count. Inside a
            // transaction, that lock is held until p_trans commits or rolls back, so no other
            // session can read or write shop_siteNotice in the meantime. A check followed by an
            // Insert on the same p_trans therefore cannot be interleaved with another session's
            // writes, at the cost of blocking other sessions until the transaction ends.
            strSql.Append("select count(1) from shop_siteNotice WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The count runs on p_trans.Trans so the lock belongs to the caller's transaction.
                // It includes rows inserted earlier in that transaction but not yet committed.
                iRowAffected = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iRowAffected > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (System.Exception ex)
            {
                string sErrorMsg = String.Empty;
                sErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sErrorMsg);
            }
            return result;
        }
        #endregion ///<复合查询方法，查询是否存在

        #endregion ///<复合查询方法

        #endregion ///<查询数据的方法
    }
}
