/*
 * Maps rows of the shop_orderTag table (a decimal GUIDCode key and a tagName text) to and from
 * OrderTag objects for the IOrderTag contract. The data methods usually build SQL text, change
 * null parameter values to DBNull, pass the command to SqlHelper, and rethrow any failure as a
 * DALException whose message joins the original error text with the SQL that failed. Most
 * operations come in pairs. One variant runs on its own, and the other takes a TransactionManager
 * and runs on its Trans, so several calls can commit or roll back together. Reads go through
 * FillEntity, which depends on GUIDCode being column 0 and tagName column 1 of every select list
 * here.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;

namespace Shop.DAL
{
	/// <summary>
	/// OrderTagDAL
	/// </summary>
	public class OrderTagDAL:IOrderTag
	{
		#region  ExtensionMethod

		#region Insert

		/// <summary>
		/// 插入
		/// </summary>
		public int Insert(OrderTag entity)
        {
            int iResult = 0;
			// Only tagName is in the column list, so this insert never writes GUIDCode.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_orderTag(");
			strSql.Append("tagName");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@tagName)");

            // The type is given as NVarChar rather than inferred, so TagName always binds as
            // Unicode text.
            SqlParameter[] parameters = {
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
            parameters[0].Value=entity.TagName;
            // ADO.NET treats a parameter whose Value is null as not supplied, and a query that
            // references it then fails. Putting DBNull.Value in its place sends SQL NULL instead,
            // so an entity with a null TagName inserts a NULL tagName.
            foreach(SqlParameter parameter in parameters)
            {
                if(parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // This runs outside any caller transaction, and the count SqlHelper returns is
                // passed straight back.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                // Any failure, including one raised inside SqlHelper, becomes a DALException built
                // from text only. That text is the original message followed by the SQL string, so
                // it shows the @tagName placeholder but not the value that was bound.
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 插入
		/// </summary>
		public int Insert(List<OrderTag> entityList)
        {
            int iResult = 0;
            // The statement and parameter array are rebuilt for each entity, so no SqlParameter
            // object is shared between commands. An empty list returns 0 without touching the
            // database. A null list throws from the foreach, before any try block is reached.
            foreach(OrderTag entity in entityList)
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("insert into shop_orderTag(");
			    strSql.Append("tagName");
			    strSql.Append(")");
			    strSql.Append(" values (");
			    strSql.Append("@tagName)");

                SqlParameter[] parameters = {
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
                parameters[0].Value=entity.TagName;
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // The counter goes up only after a statement returns, so it counts statements
                    // executed, not rows reported. For example, three entities that all succeed
                    // return 3.
                    iResult++;
                }
                catch(Exception ex)
                {
                    string strErrorMsg = string.Empty;
                    strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The first failure ends the loop by throwing, so the partial count is never
                    // returned. Rows inserted by earlier iterations are not undone by this method,
                    // because each one ran as its own command.
                    throw new DALException(strErrorMsg);
                }
            }
            return iResult;
        }

		/// <summary>
		/// 事务内插入
		/// </summary>
		public int Insert(TransactionManager p_trans,OrderTag entity)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_orderTag(");
			strSql.Append("tagName");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@tagName)");

            SqlParameter[] parameters = {
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
            parameters[0].Value=entity.TagName;
            foreach(SqlParameter parameter in parameters)
            {
                if(parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // This is the same insert, sent through p_trans.Trans as CommandType.Text so it
                // joins the caller's open transaction. The row is kept only if the caller commits.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 事务内插入
		/// </summary>
		public int Insert(TransactionManager p_trans,List<OrderTag> entityList)
        {
            int iResult = 0;
            // Every insert in the loop uses the same p_trans.Trans. A caller that rolls back after
            // a DALException therefore discards all rows this loop added before the failure.
            foreach(OrderTag entity in entityList)
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("insert into shop_orderTag(");
			    strSql.Append("tagName");
			    strSql.Append(")");
			    strSql.Append(" values (");
			    strSql.Append("@tagName)");

                SqlParameter[] parameters = {
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
                parameters[0].Value=entity.TagName;
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch(Exception ex)
                {
                    string strErrorMsg = string.Empty;
                    strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMsg);
                }
            }
            return iResult;
        }
		#endregion Insert

		#region Update

		/// <summary>
		/// 更新
		/// </summary>
		public int Update(OrderTag entity)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// Only tagName is updated. The target row is chosen by GUIDCode, and the key itself is
			// never changed.
			strSql.Append("update  shop_orderTag set ");
			strSql.Append("tagName=@tagName");
			strSql.Append(" where GUIDCode=@GUIDCode ");

            // Parameters bind by name, so listing @GUIDCode first does not matter even though the
            // SQL mentions @tagName first. GUIDCode is sent as Decimal, the same type FillEntity
            // reads back with GetDecimal.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.TagName;
            foreach(SqlParameter parameter in parameters)
            {
                if(parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // A GUIDCode that matches no row is not an error here. The statement succeeds and
                // changes nothing.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 更新
		/// </summary>
		public int Update(List<OrderTag> entityList)
        {
            int iResult = 0;
            // Each statement that succeeds adds one to the count, whether or not its GUIDCode
            // matched a row. The result is therefore the number of entities processed, not the
            // number of rows changed.
            foreach(OrderTag entity in entityList)
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("update  shop_orderTag set ");
			    strSql.Append("tagName=@tagName");
			    strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
			    parameters[0].Value = entity.GUIDCode;
			    parameters[1].Value = entity.TagName;
                 foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // The counter is incremented only after ExecuteNonQuery returns without
                    // throwing.
                    iResult++;
                }
                catch(Exception ex)
                {
                    string strErrorMsg = string.Empty;
                    strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMsg);
                }
            }
            return iResult;
        }

		/// <summary>
		/// 事务内更新
		/// </summary>
		public int Update(TransactionManager p_trans,OrderTag entity)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_orderTag set ");
			strSql.Append("tagName=@tagName");
			strSql.Append(" where GUIDCode=@GUIDCode ");

            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.TagName;
            foreach(SqlParameter parameter in parameters)
            {
                if(parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // This runs on the caller's transaction. The new tagName stays only if that
                // transaction is committed.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 事务内更新
		/// </summary>
		public int Update(TransactionManager p_trans,List<OrderTag> entityList)
        {
            int iResult = 0;
            // All updates in the list share p_trans.Trans, so one commit or rollback by the caller
            // covers the whole list.
            foreach(OrderTag entity in entityList)
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("update  shop_orderTag set ");
			    strSql.Append("tagName=@tagName");
			    strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
			    parameters[0].Value = entity.GUIDCode;
			    parameters[1].Value = entity.TagName;
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch(Exception ex)
                {
                    string strErrorMsg = string.Empty;
                    strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMsg);
                }
            }
            return iResult;
        }
		#endregion Update

		#region Delete

		/// <summary>
		/// 删除
		/// </summary>
		public int Delete(OrderTag entity)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// T-SQL makes FROM optional in DELETE, so "delete shop_orderTag" names the target
			// table directly. Only GUIDCode is read from the entity.
			strSql.Append("delete  shop_orderTag ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

            // The SqlParameter(string, object) constructor infers the SQL type from the value,
            // here decimal from GUIDCode, instead of naming it as Update does.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach(SqlParameter parameter in parameters)
            {
                if(parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 删除
		/// </summary>
		public int Delete(string p_strKey)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_orderTag ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

            // The key arrives as a string, so the parameter is inferred as NVarChar and SQL Server
            // converts it when comparing it with the decimal GUIDCode. A string that cannot
            // convert makes the command fail and surfaces as a DALException. A null key becomes
            // DBNull, and "GUIDCode = NULL" matches no row, so 0 is returned.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)};
            foreach(SqlParameter parameter in parameters)
            {
                if(parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 删除
		/// </summary>
		public int Delete(string p_strWhere,params SqlParameter [] parameters)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_orderTag ");
			// " where " is always appended, so p_strWhere must be a complete condition. It is
			// pasted into the SQL exactly as given and can refer to @names supplied in parameters.
			// An empty string leaves a bare WHERE, which fails and is rethrown as a DALException.
			strSql.Append(" where " + p_strWhere);
            // A params array is null when a caller passes null explicitly, so it is checked before
            // the loop. The null array is then passed on to SqlHelper unchanged.
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 事务内删除
		/// </summary>
		public int Delete(TransactionManager p_trans,OrderTag entity)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_orderTag ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach(SqlParameter parameter in parameters)
            {
                if(parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // This uses the caller's transaction. The row disappears permanently only on
                // commit.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 事务内删除
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strKey)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_orderTag ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

            // As in the standalone string-key delete, the key is sent as inferred NVarChar and
            // converted by the server when compared with GUIDCode.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)};
            foreach(SqlParameter parameter in parameters)
            {
                if(parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 事务内删除
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter [] parameters)
        {
            int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_orderTag ");
			// The condition rules are the same as for the standalone condition delete, but the
			// command runs inside p_trans, so its effect depends on the caller committing.
			strSql.Append(" where " + p_strWhere);
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
        /// <summary>
		/// 删除
		/// </summary>
		public int Delete(List<OrderTag> entityList)
        {
            int iResult = 0;
            // The count is the number of delete statements that finished. An entity whose row is
            // already gone still counts as one.
            foreach(OrderTag entity in entityList)
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("delete  shop_orderTag ");
			    strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch(Exception ex)
                {
                    string strErrorMsg = string.Empty;
                    strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMsg);
                }
            }
            return iResult;
        }
        /// <summary>
		/// 事务内删除
		/// </summary>
		public int Delete(TransactionManager p_trans,List<OrderTag> entityList)
        {
            int iResult = 0;
            // Every delete in the loop shares p_trans.Trans, so a rollback by the caller restores
            // all rows removed here.
            foreach(OrderTag entity in entityList)
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("delete  shop_orderTag ");
			    strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch(Exception ex)
                {
                    string strErrorMsg = string.Empty;
                    strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMsg);
                }
            }
            return iResult;
        }
		#endregion Delete

		#region Clear

		/// <summary>
		/// 清空数据表
		/// </summary>
		public int Clear()
        {
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// With no where clause, this removes every row of shop_orderTag. The SQL has no
			// placeholders, so null is passed as the parameter array.
			strSql.Append("delete shop_orderTag ");
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
		/// <summary>
		/// 事务内清空数据表
		/// </summary>
		public int Clear(TransactionManager p_trans)
        {
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_orderTag ");
            try
            {
                // The same full-table delete inside the caller's transaction. A rollback restores
                // the rows.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
		#endregion Clear

		#region FillEntity

		/// <summary>
		/// 填充实体
		/// </summary>
		/// <param name="entity">实体</param>
		/// <param name="rd">读取行的游标</param>
		public void FillEntity(OrderTag entity,SqlDataReader rd)
        {
			// This moves to the first row without checking the result of Read, so the caller must
			// already know a row exists, as Find does by checking HasRows. Only that one row is
			// read, and any further rows are ignored.
			rd.Read();
			// A NULL GUIDCode becomes 0, and a NULL tagName becomes an empty string. A non-null
			// tagName is trimmed, so "  vip " is stored as "vip". GetDecimal and GetString require
			// the column types to be decimal and string.
			entity.GUIDCode=rd[0]==DBNull.Value?(Decimal)0:rd.GetDecimal(0);
			entity.TagName=rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
        }

		/// <summary>
		/// 填充对象
		/// </summary>
		/// <param name="entityList">对象</param>
		/// <param name="rd">读取行的游标</param>
		public void FillEntity(List<OrderTag> entityList,SqlDataReader rd)
        {
			// Reading continues until the reader is exhausted, adding one new OrderTag per row.
			// Items already in entityList are kept, so calling twice with the same list appends
			// both results.
			while(rd.Read())
			{
				OrderTag entity=new OrderTag();
			    entity.GUIDCode = rd[0] == DBNull.Value ? (Decimal)0 : rd.GetDecimal(0);
			    entity.TagName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entityList.Add(entity);
			}
        }

		#endregion FillEntity 

		#region Find

		/// <summary>
		/// find
		/// </summary>
		public void Find(OrderTag entity,string p_strWhere, params SqlParameter [] parameters)
        {
			// rd is declared outside the try block so that finally can close it on every path,
			// including the early return and exceptions.
			SqlDataReader rd = null;

            StringBuilder strSql=new StringBuilder();
			// The column order here must stay GUIDCode then tagName, because FillEntity reads the
			// columns by index 0 and 1.
			strSql.Append("select GUIDCode,tagName");
			strSql.Append(" from shop_orderTag");
            // An empty p_strWhere selects the whole table. With no order by, a condition that
            // matches several rows fills the entity from whichever row the server returns first.
            if(p_strWhere!="")
            {
			    strSql.Append(" where " + p_strWhere);
            }
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When no row matches, the method returns before FillEntity, so the object the
                // caller passed in is not filled.
                if(rd == null || !rd.HasRows)
                {
                    entity = null;
                    return;
                }

			    // The caller's object is filled in place from the first row, and nothing is
			    // returned.
			    FillEntity(entity,rd);
            }
            catch(Exception ex)
            {
                entity = null;
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            finally
            {
                // The reader is closed whether the fill succeeded, returned early or threw.
                if(rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
		/// find
		/// </summary>
		public void Find(List<OrderTag> entityList,string p_strWhere,string p_strOrderBy, params SqlParameter [] parameters)
        {
			SqlDataReader rd = null;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,tagName");
			strSql.Append(" from shop_orderTag");
            // Both clauses are optional and appear in SQL order. For example, "tagName like @p"
            // with "tagName desc" gives "select GUIDCode,tagName from shop_orderTag where tagName
            // like @p order by tagName desc".
            if(p_strWhere!="")
            {
			    strSql.Append(" where "+ p_strWhere);
            }
            if(p_strOrderBy!="")
            {
			    strSql.Append(" order by " + p_strOrderBy);
            }
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no matching rows, FillEntity is not called, and the caller's list keeps
                // whatever items it already had.
                if(rd == null || !rd.HasRows)
                {
                    entityList = null;
                    return;
                }

			    // Rows are appended to the caller's list in the order the reader returns them, so
			    // p_strOrderBy controls their order.
			    FillEntity(entityList,rd);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            finally
            {
                if(rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
		/// 事务内根据查询条件获取数据实体
		/// </summary>
		public void Find(TransactionManager p_trans,OrderTag entity,string p_strWhere, params SqlParameter [] parameters)
        {
			SqlDataReader rd = null;

            StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,tagName");
			strSql.Append(" from shop_orderTag");
            if(p_strWhere!="")
            {
			    strSql.Append(" where " + p_strWhere);
            }
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
            {
                // The reader runs on the transaction's connection. Unless that connection allows
                // multiple active result sets, the reader must be closed before the transaction
                // runs another command, which the finally block ensures.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if(rd == null || !rd.HasRows)
                {
                    entity = null;
                    return;
                }

			    FillEntity(entity,rd);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            finally
            {
                if(rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
		/// 事务内根据查询条件获取数据实体
		/// </summary>
		public void Find(TransactionManager p_trans,List<OrderTag> entityList,string p_strWhere,string p_strOrderBy, params SqlParameter [] parameters)
        {
			SqlDataReader rd = null;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,tagName");
			strSql.Append(" from shop_orderTag");
            if(p_strWhere!="")
            {
			    strSql.Append(" where " + p_strWhere);
            }
            if(p_strOrderBy!="")
            {
			    strSql.Append(" order by " + p_strOrderBy);
            }
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
            {
                // This is the same transactional read as the single-entity version, but every row
                // is collected into the caller's list.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if(rd == null || !rd.HasRows)
                {
                    entityList = null;
                    return;
                }

			    FillEntity(entityList,rd);
            }
            catch(Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            finally
            {
                if(rd != null)
                {
                    rd.Close();
                }
            }
        }

		#endregion Find 
       
		#region DataTable

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public void GetDataTable( DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter [] parameters)
		{
			string strSql= string.Empty;
			strSql="select GUIDCode,tagName from shop_orderTag";
			// Unlike Find, this method treats both null and empty as "no clause" for the condition
			// and for the ordering.
			if (p_strWhere!=null && p_strWhere!="")
			{
				strSql=strSql+" where "+p_strWhere;
			}
			if (p_strOrderBy!=null && p_strOrderBy!="")
			{
				strSql=strSql+" order by "+p_strOrderBy;
			}
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
			{
                 // The caller's DataTable p_dt is filled and nothing is returned. The table
                 // therefore has to be created by the caller.
                 SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch(Exception ex)
			{
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
			}
		}

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage,int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
		{
            try
            {
                // Paging is handed entirely to SqlHelper.FillPageDataTable, which receives the
                // table name, field list, key column and condition. p_iTotalRows is whatever that
                // call sets.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
            	// The out count is set to 0 before the error is rethrown. The message carries no
            	// SQL because this method builds none.
            	p_iTotalRows = 0;
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息：" + ex.Message;
                throw new DALException(strErrorMsg);
            }
		}
        /// <summary>
        /// 获得分页数据表
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页数</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">排序字段</param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            int intCurCount = 0;
            DataTable dt = new DataTable();

            // This is the number of rows to skip before the requested page. Page 3 with a size of
            // 20 gives (3-1)*20 = 40, and page 1 gives 0.
            intCurCount = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,tagName";
            strSql = strSql + " from shop_orderTag";
            // The count query gets the same condition but no order by, because ordering does not
            // change a count.
            strSqlCount = "select count(1) ";
            strSqlCount = strSqlCount + " from shop_orderTag ";
            // The condition is pasted into both queries. Because the parameters passed to
            // SqlHelper are null below, p_strWhere cannot use @placeholders and must carry its
            // values as literal text.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            try
            {
                SqlParameter[] parameters = null;
                // The ordered query, the skip count and the page size go to
                // SqlHelper.FillPageDataTable, which returns the table for that page.
                dt = SqlHelper.FillPageDataTable(strSql, intCurCount, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            // The total comes from a separate ExecuteScalar run after the page is fetched. A null
            // result becomes 0 through the ?? operator, and SQL Server's count returns int, which
            // matches the unboxing cast.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlCount) ?? 0);
            return dt;
        }
		/// <summary>
		/// 不带参数的Sql语句，根据条件返回DataTable
		/// </summary>
		/// <param name="p_strSql">带问号的Sql语句</param>
        /// <param name="parameters">参数数组</param>
		/// <returns>DataTable</returns>
		public DataTable FillDataTable( string p_strSql, params SqlParameter [] parameters)
		{
            // Runs whatever SQL the caller supplies, not limited to shop_orderTag. The result goes
            // into a new DataTable that SqlHelper fills.
            DataTable dt = new DataTable();
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
			{
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
			}
			catch(Exception ex)
			{
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErrorMsg);
			}
            return dt;
		}
		/// <summary>
		/// 事务内不带参数的Sql语句，根据条件返回DataTable
		/// </summary>
		/// <param name="p_strSql">带问号的Sql语句</param>
        /// <param name="parameters">参数数组</param>
		/// <returns>DataTable</returns>
		public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter [] parameters)
		{
            DataTable dt = new DataTable();
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
			{
                // This is the same general query run inside p_trans. The returned table reflects
                // changes the transaction has made but not yet committed.
                SqlHelper.FillDataTable(p_trans.Trans, System.Data.CommandType.Text, p_strSql, dt, parameters);
			}
			catch(Exception ex)
			{
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErrorMsg);
			}
            return dt;
		}
		#endregion DataTable

		#region ExecuteNonQuery

		/// <summary>
        /// 执行SQL
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>影响行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter [] parameters)
		{
            int iResult = 0;
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
			{
                // This is a pass-through to SqlHelper. On failure, the caller's SQL text appears
                // unchanged in the DALException message.
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch(Exception ex)
			{
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrorMsg);
			}
            return iResult;
		}

        /// <summary>
        /// 事务内执行SQL返回影响行数
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>影响行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iResult = 0;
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
                // The caller's statement runs on p_trans.Trans as plain text, and the count
                // SqlHelper reports is returned.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, System.Data.CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrorMsg);
            }
            return iResult;
        }
		#endregion ExecuteNonQuery

		#region ExecuteScalar

		/// <summary>
        /// 执行SQL
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>执行结果集中的第一行第一列</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter [] parameters)
		{
            object oResult = null;
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
			{
                // The object from SqlHelper is returned without conversion, so the caller must
                // cast it to the column's type.
                oResult = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch(Exception ex)
			{
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrorMsg);
			}
            return oResult;
		}

        /// <summary>
        /// 事务内执行SQL
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>执行结果集中的第一行第一列</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter [] parameters)
		{
            object oResult = null;
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
			{
                // This is the same scalar call run inside the caller's transaction.
                oResult = SqlHelper.ExecuteScalar(p_trans.Trans, System.Data.CommandType.Text, cmdText, parameters);
			}
			catch(Exception ex)
			{
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrorMsg);
			}
            return oResult;
		}
		#endregion ExecuteScalar

		#region IsExist

        /// <summary>
        /// 自定义查询语句查询是否存在记录
        /// </summary>
        /// <param name="strWhere">查询语句</param>
        /// <returns>存在返回true，不存在返回false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool bResult = false;
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
			// The result is true when count(1) over the matching rows is above 0. For example, a
			// count of 0 gives false and a count of 2 gives true. A null or empty strWhere counts
			// the whole table, so the result is true whenever the table has any row.
			strSql.Append("select count(1) from shop_orderTag");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // SQL Server's count returns int, so unboxing the scalar straight to int matches
                // the boxed type.
                iResult = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return bResult;
        }
        /// <summary>
        /// 事务内自定义查询语句查询是否存在记录
        /// </summary>
        /// <param name="strWhere">查询语句</param>
        /// <returns>存在返回true，不存在返回false</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool bResult = false;
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
			// TABLOCKX asks SQL Server for an exclusive lock on the whole table for this read. SQL
			// Server keeps exclusive locks until the transaction ends, so other sessions that need
			// shop_orderTag wait until the caller commits or rolls back p_trans.
			strSql.Append("select count(1) from shop_orderTag WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if(parameters != null)
            {
                foreach(SqlParameter parameter in parameters)
                {
                    if(parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The count is read through the caller's transaction, so rows that transaction
                // inserted or deleted but has not committed are reflected in the result.
                iResult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, System.Data.CommandType.Text, strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception ex)
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMsg);
            }
            return bResult;
        }
		#endregion IsExist

		#endregion  ExtensionMethod
	}
}
