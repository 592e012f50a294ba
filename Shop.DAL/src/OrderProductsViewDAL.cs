/*
 * Reads rows of orderProductsView into OrderProductsView objects, lists or DataTables, and passes
 * caller-written SQL through SqlHelper for table, scalar and affected-row results. The Find,
 * GetDataTable and second GetPageDataTable methods build a select over the same fourteen columns
 * in one fixed order, then append the caller's where and order-by text. Most methods turn null
 * parameter values into DBNull and run the statement either on its own or on the SqlTransaction
 * held by a TransactionManager. Failures caught around the SqlHelper call are rethrown as
 * DALException, with the message and usually the SQL text. The FillEntity overloads read columns
 * by position, so they depend on that select list keeping its order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Shop.IDAL;

using Common.Utility;
using Shop.Model;
namespace Shop.DAL
{
    /// <summary>
    ///数据访问:OrderProductsView
    /// </summary>
    public class OrderProductsViewDAL : IOrderProductsView
    {
        /// <summary>
        ///读取一条记录,给对象赋值
        /// </summary>
        /// <param name="entity">对象list</param>
        /// <param name="rd">SqlDataReader返回的数据对象</param>
        public void FillEntity(OrderProductsView entity, SqlDataReader rd)
        {
            // Advances the reader once and fills the entity from that first row only; any further
            // rows in the reader are ignored. The Find methods call this only after HasRows is
            // true.
            rd.Read();
            // Columns are read by index 0 to 13, matching the select list in Find. A NULL becomes
            // decimal.Zero, 0 or an empty string, so afterwards a NULL cannot be told apart from a
            // real zero or empty value. The typed getters need matching SQL types: GetDecimal
            // needs a decimal column and GetDouble a float column.
            entity.GUIDCode = rd[0] == System.DBNull.Value ? decimal.Zero : rd.GetDecimal(0);
            // String columns are trimmed, so a padded char value such as "A001  " is stored as
            // "A001".
            entity.OrderID = rd[1] == System.DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.ProductID = rd[2] == System.DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.BuyPrice = rd[3] == System.DBNull.Value ? decimal.Zero : rd.GetDecimal(3);
            // Quantities and the product sum are read as double, while price and GUIDCode are
            // decimal; a NULL buyQty becomes 0.
            entity.BuyQty = rd[4] == System.DBNull.Value ? 0 : rd.GetDouble(4);
            entity.ProductSum = rd[5] == System.DBNull.Value ? 0 : rd.GetDouble(5);
            entity.SentQty = rd[6] == System.DBNull.Value ? 0 : rd.GetDouble(6);
            entity.ReturnQty = rd[7] == System.DBNull.Value ? 0 : rd.GetDouble(7);
            entity.ProductSize = rd[8] == System.DBNull.Value ? "" : rd.GetString(8).Trim();
            entity.ProductColor = rd[9] == System.DBNull.Value ? "" : rd.GetString(9).Trim();
            entity.ProductName = rd[10] == System.DBNull.Value ? "" : rd.GetString(10).Trim();
            entity.ImageSmall = rd[11] == System.DBNull.Value ? "" : rd.GetString(11).Trim();
            entity.HtmlID = rd[12] == System.DBNull.Value ? "" : rd.GetString(12).Trim();
            entity.OutProductID = rd[13] == System.DBNull.Value ? "" : rd.GetString(13).Trim();
        }

        /// <summary>
        ///读取多条记录
        /// </summary>
        /// <param name="entityList">对象list</param>
        /// <param name="rd">SqlDataReader返回的数据对象</param>
        public void FillEntity(List<OrderProductsView> entityList, SqlDataReader rd)
        {
            // Each successful Read creates one new entity and appends it to the caller's list.
            // Items already in the list are kept, and with no rows the list is left unchanged.
            while(rd.Read())
            {
                OrderProductsView entity = new OrderProductsView();
                // Same positional mapping and NULL defaults as the single-row FillEntity; a change
                // to one should be made in both.
                entity.GUIDCode = rd[0] == System.DBNull.Value ? decimal.Zero : rd.GetDecimal(0);
                entity.OrderID = rd[1] == System.DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.ProductID = rd[2] == System.DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.BuyPrice = rd[3] == System.DBNull.Value ? decimal.Zero : rd.GetDecimal(3);
                entity.BuyQty = rd[4] == System.DBNull.Value ? 0 : rd.GetDouble(4);
                entity.ProductSum = rd[5] == System.DBNull.Value ? 0 : rd.GetDouble(5);
                entity.SentQty = rd[6] == System.DBNull.Value ? 0 : rd.GetDouble(6);
                entity.ReturnQty = rd[7] == System.DBNull.Value ? 0 : rd.GetDouble(7);
                entity.ProductSize = rd[8] == System.DBNull.Value ? "" : rd.GetString(8).Trim();
                entity.ProductColor = rd[9] == System.DBNull.Value ? "" : rd.GetString(9).Trim();
                entity.ProductName = rd[10] == System.DBNull.Value ? "" : rd.GetString(10).Trim();
                entity.ImageSmall = rd[11] == System.DBNull.Value ? "" : rd.GetString(11).Trim();
                entity.HtmlID = rd[12] == System.DBNull.Value ? "" : rd.GetString(12).Trim();
                entity.OutProductID = rd[13] == System.DBNull.Value ? "" : rd.GetString(13).Trim();
                // The entity is added only after all fourteen columns are read, so a failing
                // column read leaves no half-filled item in the list.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 查找符合条件记录
        /// </summary>
        /// <param name="entity">唯一标识此记录的对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数</param>
        public void Find(OrderProductsView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // The column order here is the order FillEntity reads by index; adding, removing or
            // moving a column means changing FillEntity too.
            strSql.Append("select GUIDCode,orderID,productID,buyPrice,buyQty,productSum,sentQty,returnQty,productSize,productColor,productName,imageSmall,htmlID,outProductID");
            strSql.Append(" from orderProductsView");

            // The condition text is appended as written. Values in it come through the parameters
            // array, e.g. p_strWhere "orderID=@orderID" with a matching SqlParameter. An empty
            // string adds no filter, so the whole view is read.
            if(p_strWhere != "")
            {
               strSql.Append(" where " + p_strWhere);
            }

            // ADO.NET treats a SqlParameter whose Value is null as not supplied, so nulls are
            // swapped for DBNull.Value to send SQL NULL. This changes the caller's parameter
            // objects in place.
            if(parameters != null)
            {
                foreach(SqlParameter p in parameters)
                {
                    if(p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // SqlHelper.ExecuteReader runs the statement outside any transaction; the reader
                // is closed in finally whether filling succeeds or throws.
                rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                // Assigning null here changes only the local parameter, so with no rows the
                // caller's entity is simply left unfilled and keeps its previous values.
                if ((rd == null) || (rd.HasRows == false))
                {
                    entity = null;                    
                }
                else
                {
                    FillEntity(entity, rd);
                }

            }
            catch(Exception ex)
            {
                entity = null;
                string strErr = string.Empty;                
                // The error text joins the database message with the full SQL statement. Only this
                // string is handed to DALException.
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
        ///查找符合条件的记录
        /// </summary>
        /// <param name="entityList">对象list</param> 
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(List<OrderProductsView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // Same column list as the single-row Find. The optional order-by text decides the
            // order in which entities are appended to the list.
            strSql.Append("select GUIDCode,orderID,productID,buyPrice,buyQty,productSum,sentQty,returnQty,productSize,productColor,productName,imageSmall,htmlID,outProductID");
            strSql.Append(" from orderProductsView");

            // Where and order-by are appended in that order, as SQL requires; an empty string
            // skips either clause.
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if(p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }


            if(parameters != null)
            {
                foreach(SqlParameter p in parameters)
                {
                    if(p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                // With no rows the caller's list is left as it was, because the null assignment
                // affects only the local reference.
                if ((rd == null) || (rd.HasRows == false))
                {
                    entityList = null;                    
                }
                else
                {
                    FillEntity(entityList, rd);
                }

            }
            catch(Exception ex)
            {
                string strErr = string.Empty;                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // Any failure, including a column type mismatch inside FillEntity, reaches this
                // handler and is rethrown with the SQL text.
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
 ///加入事务的---T
        public void Find(TransactionManager p_trans, OrderProductsView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same query as the non-transactional single-row Find, but it runs on p_trans.Trans,
            // so it sees changes made earlier in that transaction.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,productID,buyPrice,buyQty,productSum,sentQty,returnQty,productSize,productColor,productName,imageSmall,htmlID,outProductID");
            strSql.Append(" from orderProductsView");

            if(p_strWhere != "")
            {
               strSql.Append(" where " + p_strWhere);
            }

            if(parameters != null)
            {
                foreach(SqlParameter p in parameters)
                {
                    if(p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // The reader is opened on the transaction's connection. Closing it in finally
                // frees that connection for the transaction's next command.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(),parameters);
                if ((rd == null) || (rd.HasRows == false))
                {
                    entity = null;                    
                }
                else
                {
                    FillEntity(entity, rd);
                }

            }
            catch(Exception ex)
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
        /// List form of the transactional Find. It builds the same where and order-by query and
        /// fills entityList from a reader opened on p_trans.Trans.
        /// </summary>
        public void Find(TransactionManager p_trans, List<OrderProductsView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,productID,buyPrice,buyQty,productSum,sentQty,returnQty,productSize,productColor,productName,imageSmall,htmlID,outProductID");
            strSql.Append(" from orderProductsView");

            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if(p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }


            if(parameters != null)
            {
                foreach(SqlParameter p in parameters)
                {
                    if(p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // CommandType.Text marks the built string as ad hoc SQL rather than a stored
                // procedure name.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text ,strSql.ToString(),parameters);
                if ((rd == null) || (rd.HasRows == false))
                {
                    entityList = null;                    
                }
                else
                {
                    FillEntity(entityList, rd);
                }

            }
            catch(Exception ex)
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
        ///通过SQL语句填充DataTable
        /// </summary>
        /// <param name="p_dt">DataTable</param>
        /// <param name="p_strWhere">条件表达式</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters">参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Unlike Find, this treats both null and empty where and order-by text as absent.
            string strSql = string.Empty;
            strSql = "select GUIDCode,orderID,productID,buyPrice,buyQty,productSum,sentQty,returnQty,productSize,productColor,productName,imageSmall,htmlID,outProductID from orderProductsView";
            if(p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if(p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }

            if(parameters != null)
            {
                foreach(SqlParameter p in parameters)
                {
                    if(p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // SqlHelper.FillDataTable loads the result into the caller's DataTable p_dt, so
                // the caller owns the table and its columns follow the select list.
                SqlHelper.FillDataTable(strSql,p_dt,parameters);

            }
            catch(Exception ex)
            {
                string strErr = string.Empty;                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
        }


        /// <summary>
        ///分页获取DataTable
        /// </summary>
        /// <param name="p_strTableName">表名称</param>
        /// <param name="p_strFields">要查询的字段名称，用逗号隔开</param>
        /// <param name="p_strKey">主键字段名称</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页数</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_dt">返回结果集</param>        
        /// <param name="p_iTotalRows">返回记录总数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,int p_iCurrentPage, int p_iPageSize, DataTable p_dt,out int p_iTotalRows)
        {
            try
            {
                // Table name, field list, key and condition are passed to SqlHelper unchanged.
                // Paging and the total count are left entirely to SqlHelper.FillPageDataTable.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage,p_iPageSize, p_dt, out p_iTotalRows);
 
            }
            catch(Exception ex)
            {
                // p_iTotalRows is set to 0 before the rethrow. The message has no SQL text because
                // this method builds none.
                p_iTotalRows = 0;
                string strErr = string.Empty;                
                strErr = "异常信息：" + ex.Message;
                throw new DALException(strErr);
            }
        }


        /// <summary>
        /// Returns one page of the view. The select with the caller's where and order-by goes to
        /// SqlHelper with a starting row offset and page size, and a separate count(1) with the
        /// same where gives the total.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSql1 = string.Empty;

            int index = 0;
            DataTable dt = new DataTable();
            // Zero-based offset of the page's first row. For example, page 3 with size 20 gives
            // (3-1)*20 = 40, and page 1 gives 0.
            index = (p_iCurPage - 1) * p_iPageSize;


            strSql = "select GUIDCode,orderID,productID,buyPrice,buyQty,productSum,sentQty,returnQty,productSize,productColor,productName,imageSmall,htmlID,outProductID";
            strSql += " from orderProductsView";

            // The count query shares only the where clause; order-by is left off because it does
            // not change the count.
            strSql1 = "select count(1) ";
            strSql1 += " from orderProductsView ";

            if(p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSql1 = strSql1 + " where " + p_strWhere;
            }
            if(p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
        
            // No parameters are bound, so p_strWhere must be complete SQL without @placeholders.
            SqlParameter[] parameters = null;
            try
            {
                dt = SqlHelper.FillPageDataTable(strSql, index, p_iPageSize, parameters);
            }
            catch(Exception ex)
            {
                dt = null;
                string strErr = string.Empty;                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
           
            // The total is read after the page and outside the try block, so an error here is not
            // wrapped in DALException. A null scalar is counted as 0.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSql1) ?? 0);

            return dt;
        }

        /// <summary>
        ///通过SQL语句填充DataTable
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数</param>
        public DataTable FillDataTable( string p_strSql, params SqlParameter[] parameters)
        {
            // Runs caller-written SQL as it stands, without the fixed column list, and returns the
            // result in a new DataTable.
            DataTable dt = new DataTable();
            if(parameters != null)
            {
                foreach(SqlParameter p in parameters)
                {
                    if(p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch(Exception ex)
            {
                string strErr = string.Empty;                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt;
        }

        /// <summary>
        /// Transactional form: the same fill, run with CommandType.Text on p_trans.Trans.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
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
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt;
        }


        /// <summary>
        ///通过SQL语句返回受影响的行数
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>      
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the affected-row count reported by SqlHelper; on failure the method throws
            // instead of returning.
            int iRow = 0;
            if(parameters != null)
            {
                foreach(SqlParameter p in parameters)
                {
                    if(p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                iRow =  SqlHelper.ExecuteNonQuery(cmdText,parameters);
            }
            catch(Exception ex)
            {
                string strErr = string.Empty;                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iRow;
        }

        /// <summary>
        /// Same as ExecuteNonQuery, but enlisted in p_trans.Trans, so the change commits or rolls
        /// back with that transaction.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iRow = 0;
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
                iRow = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iRow;
        }
        /// <summary>
        ///通过SQL语句返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row as SqlHelper gives it, uncast, leaving the
            // conversion to the caller.
            object obj = null;

            if(parameters != null)
            {
                foreach(SqlParameter p in parameters)
                {
                    if(p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return obj;
        }
        
        /// <summary>
        /// Transactional form of ExecuteScalar, run on p_trans.Trans with CommandType.Text.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object obj = null;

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
                obj = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text, cmdText, parameters);

            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return obj;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数</param>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Existence is decided by counting matches rather than reading rows.
            bool flag = false;
            int iCount = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from orderProductsView");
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
                // The scalar is cast straight to int, matching the int returned by SQL Server's
                // count(1). Any count above zero, e.g. 3 matching rows, gives true.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);

                if (iCount > 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return flag;
        }

        /// <summary>
        /// 判断记录是否存在--事务
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数</param>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool flag = false;
            int iCount = 0;

            StringBuilder strSql = new StringBuilder();
            // WITH (TABLOCKX) takes an exclusive table lock for the count. Inside the caller's
            // transaction that lock is held until the transaction ends, so other sessions cannot
            // change the counted data in between.
            strSql.Append("select count(1) from orderProductsView WITH (TABLOCKX)");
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
                // Runs on p_trans.Trans, which is what ties the exclusive lock to the caller's
                // transaction.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);

                if (iCount > 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return flag;
        }


    }
}
