/*
 * Reads and writes rows of the shop_comment table as Comment objects, and also runs
 * caller-supplied SQL, all through the static SqlHelper. Most operations come in pairs: a plain
 * form, and a form taking a TransactionManager whose Trans is handed to SqlHelper so the statement
 * joins the caller's transaction, leaving commit and rollback to the caller. Each method builds
 * its SQL text, turns null parameter values into DBNull, runs the statement, and rethrows a
 * failure as a DALException built from the message and the SQL text. Queries map reader columns by
 * ordinal in one fixed select order, through the two FillEntity methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Common.Utility;

using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
	/// <summary>
	/// Comment数据访问层
	/// </summary>
	public class CommentDAL:IComment
	{

		#region 增，插入数据操作===================================
		
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Insert(Comment entity)
		{
			// Receives whatever SqlHelper.ExecuteNonQuery reports. A failure never reaches the
			// return, because the catch below throws instead.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			// GUIDCode is not in the column list, so the insert supplies no key value. The n-th
			// column name here pairs with the n-th placeholder on the values line, so the two
			// lists must stay aligned.
			strSql.Append("insert into shop_comment(");
			strSql.Append("productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@productID,@memberID,@commentSubject,@commentRank,@content,@postDate,@isChecked,@weighing,@contact,@isTrash)");
	        // Each parameter's type is set explicitly, and its position in the array is the index
	        // used in the assignments below. Adding a column therefore means changing the SQL
	        // text, this array and the index assignments together.
	        SqlParameter[]   parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@commentSubject", SqlDbType.NVarChar),
					new SqlParameter("@commentRank", SqlDbType.Int),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@isChecked", SqlDbType.Bit),
					new SqlParameter("@weighing", SqlDbType.Int),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
		    			    // Indexes 0 to 9 follow the array order, from ProductID into
		    			    // @productID through IsTrash into @isTrash.
		    			    parameters[0].Value = entity.ProductID;
			    			    parameters[1].Value = entity.MemberID;
			    			    parameters[2].Value = entity.CommentSubject;
			    			    parameters[3].Value = entity.CommentRank;
			    			    parameters[4].Value = entity.Content;
			    			    parameters[5].Value = entity.PostDate;
			    			    parameters[6].Value = entity.IsChecked;
			    			    parameters[7].Value = entity.Weighing;
			    			    parameters[8].Value = entity.Contact;
			    			    parameters[9].Value = entity.IsTrash;
			    			
            // ADO.NET treats a parameter whose Value is null as not supplied, and the command then
            // fails. DBNull.Value sends SQL NULL instead, so a null ProductID, for example, is
            // stored as NULL rather than aborting the insert.
            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                    para.Value = DBNull.Value;
            }
                     		// The overload that takes only text and parameters is used, so no
                     		// transaction is passed along with this insert.
                     		try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                // Only the exception's message and the SQL text go into the DALException. The text
                // holds placeholders such as @content, so the parameter values themselves never
                // appear in the message.
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult;
		}
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Insert(List<Comment> entityList)
		{
			// Counts statements that ran, not rows affected. For example, three entities inserted
			// without error give 3.
			int iResult=0;
			// An empty list runs nothing and returns 0. Every entity gets its own freshly built
			// SQL text and its own parameter array.
			foreach(Comment entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_comment(");
				strSql.Append("productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@productID,@memberID,@commentSubject,@commentRank,@content,@postDate,@isChecked,@weighing,@contact,@isTrash)");
	        SqlParameter[]   parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@commentSubject", SqlDbType.NVarChar),
					new SqlParameter("@commentRank", SqlDbType.Int),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@isChecked", SqlDbType.Bit),
					new SqlParameter("@weighing", SqlDbType.Int),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
		    		    parameters[0].Value = entity.ProductID;
			    		    parameters[1].Value = entity.MemberID;
			    		    parameters[2].Value = entity.CommentSubject;
			    		    parameters[3].Value = entity.CommentRank;
			    		    parameters[4].Value = entity.Content;
			    		    parameters[5].Value = entity.PostDate;
			    		    parameters[6].Value = entity.IsChecked;
			    		    parameters[7].Value = entity.Weighing;
			    		    parameters[8].Value = entity.Contact;
			    		    parameters[9].Value = entity.IsTrash;
			    				     		
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
			    		   		try
                {
                    // The value returned by ExecuteNonQuery is discarded here. The counter rises
                    // only after the call comes back without throwing.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception e)
                {
                    // Throwing here abandons the rest of the list. If the third entity fails, the
                    // first two inserts have already run with no transaction passed, nothing in
                    // this method undoes them, and the caller gets the exception instead of the
                    // count 2.
                    string strErrMsg = string.Empty;
                    strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrMsg);
                }
			}
			return iResult;
		}
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Insert(TransactionManager p_trans, Comment entity)
		{
			// Same statement and parameters as the plain single insert. The only difference is the
			// execution call, which passes a transaction.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_comment(");
			strSql.Append("productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@productID,@memberID,@commentSubject,@commentRank,@content,@postDate,@isChecked,@weighing,@contact,@isTrash)");
	        SqlParameter[]   parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@commentSubject", SqlDbType.NVarChar),
					new SqlParameter("@commentRank", SqlDbType.Int),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@isChecked", SqlDbType.Bit),
					new SqlParameter("@weighing", SqlDbType.Int),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
		    			    parameters[0].Value = entity.ProductID;
			    			    parameters[1].Value = entity.MemberID;
			    			    parameters[2].Value = entity.CommentSubject;
			    			    parameters[3].Value = entity.CommentRank;
			    			    parameters[4].Value = entity.Content;
			    			    parameters[5].Value = entity.PostDate;
			    			    parameters[6].Value = entity.IsChecked;
			    			    parameters[7].Value = entity.Weighing;
			    			    parameters[8].Value = entity.Contact;
			    			    parameters[9].Value = entity.IsTrash;
			    			
            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                    para.Value = DBNull.Value;
            }
                     		try
            {
                // p_trans.Trans is evaluated inside the try. A null p_trans therefore raises a
                // NullReferenceException that surfaces as a DALException. The insert runs on
                // whatever transaction Trans holds, with CommandType.Text because the command is a
                // plain statement.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult;
		}
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Insert(TransactionManager p_trans, List<Comment> entityList)
		{
			int iResult=0;
			// Every insert in the loop goes through the same p_trans.Trans. Whether the rows
			// before a failing one are kept is decided by the caller's commit or rollback after it
			// catches the DALException.
			foreach(Comment entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_comment(");
				strSql.Append("productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@productID,@memberID,@commentSubject,@commentRank,@content,@postDate,@isChecked,@weighing,@contact,@isTrash)");
	        SqlParameter[]   parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@commentSubject", SqlDbType.NVarChar),
					new SqlParameter("@commentRank", SqlDbType.Int),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@isChecked", SqlDbType.Bit),
					new SqlParameter("@weighing", SqlDbType.Int),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
		    		    parameters[0].Value = entity.ProductID;
			    		    parameters[1].Value = entity.MemberID;
			    		    parameters[2].Value = entity.CommentSubject;
			    		    parameters[3].Value = entity.CommentRank;
			    		    parameters[4].Value = entity.Content;
			    		    parameters[5].Value = entity.PostDate;
			    		    parameters[6].Value = entity.IsChecked;
			    		    parameters[7].Value = entity.Weighing;
			    		    parameters[8].Value = entity.Contact;
			    		    parameters[9].Value = entity.IsTrash;
			    				     		
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
			    		   		try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                    // The count rises only after a successful call. On a throw the partial count
                    // is lost along with the method's result.
                    iResult++;
                }
                catch (Exception e)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrMsg);
                }
			}
			return iResult;
		}
	
		#endregion
	
		#region 删，删除数据操作===================================
	
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Delete(Comment entity)
		{
			// Deletes by primary selection on GUIDCode taken from the entity. Every other property
			// of the entity is ignored.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			// SQL Server accepts delete without FROM. The row is chosen only by the GUIDCode
			// equality that follows.
			strSql.Append("delete  shop_comment ");
            strSql.Append(" where GUIDCode= @GUIDCode " );
			// The (name, value) constructor infers the parameter type from the value, so a decimal
			// GUIDCode is sent as a decimal parameter.
			SqlParameter[] parameters =
			{
					new SqlParameter("@GUIDCode", entity.GUIDCode)
			};
               
            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                    para.Value = DBNull.Value;
            }           
			try
            {
                // Returns the affected count SqlHelper reports. For example, 1 when the key exists
                // and 0 when it does not.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult;
		}
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Delete(string p_strKey)
		{
			// Same delete as the entity overload, but the key comes in as a string.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_comment ");
            strSql.Append(" where GUIDCode= @GUIDCode " );
			// A string key is inferred as a string parameter, and SQL Server converts it for the
			// comparison with GUIDCode. A non-numeric key makes that conversion fail, which
			// surfaces as a DALException. A null key becomes DBNull below, and under the default
			// ANSI_NULLS setting GUIDCode = NULL matches no row, giving 0.
			SqlParameter[] parameters =
			{
					new SqlParameter("@GUIDCode", p_strKey)
			};
               
            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                    para.Value = DBNull.Value;
            }           
			try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult;
		}
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_comment ");
            // p_strWhere is appended verbatim after "where", so it must be complete SQL that names
            // its own placeholders. For example, "productID=@pid" together with a @pid parameter.
            // An empty string leaves a bare where, and the statement fails as a DALException.
            strSql.Append(" where "+p_strWhere);

            // With params, omitting the arguments yields an empty array. This check matters only
            // when a caller passes null explicitly, and that null is then handed on to SqlHelper
            // unchanged.
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult;
		}
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
	    public int Delete(TransactionManager p_trans, Comment entity)
	    {
			// Transactional twin of Delete(Comment). Its key handling is identical.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_comment ");
            strSql.Append(" where GUIDCode= @GUIDCode " );
			SqlParameter[] parameters =
			{
					new SqlParameter("@GUIDCode", entity.GUIDCode)
			};
               
            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                    para.Value = DBNull.Value;
            }           
			try
            {
                // Runs on p_trans.Trans, so the removal is undone if the caller later rolls back
                // that transaction.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult;
	    }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
	    public int Delete(TransactionManager p_trans, string p_strKey)
	    {
			// Transactional twin of Delete(string). A null or non-numeric key behaves as in that
			// overload.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_comment ");
            strSql.Append(" where GUIDCode= @GUIDCode " );
			SqlParameter[] parameters =
			{
					new SqlParameter("@GUIDCode", p_strKey)
			};
               
            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                    para.Value = DBNull.Value;
            }           
			try
            {
                // The delete joins the caller's transaction. The affected count comes back as soon
                // as the statement runs, before any commit.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
	    public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_comment ");
            // The caller's filter text is used as-is, exactly as in the non-transactional filtered
            // delete.
            strSql.Append(" where " + p_strWhere);
                     
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
            {
                // A bare "where" from an empty p_strWhere fails here too. The resulting exception
                // leaves the caller's transaction for the caller to roll back.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult; 
	    }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Delete(List<Comment> entityList)
		{
			int iResult=0;
			// Deletes one entity at a time by GUIDCode. Because the count is of statements run, an
			// entity whose key is already gone still adds 1; two entities of which only one still
			// exists return 2.
			foreach(Comment entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_comment ");
                strSql.Append(" where GUIDCode= @GUIDCode " );
				SqlParameter[] parameters =
				{
						new SqlParameter("@GUIDCode", entity.GUIDCode)
				};
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }		
                try
                {
                    // The affected-row value is not checked, so a delete that matched nothing
                    // looks the same as one that removed a row.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception e)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    // Stops the loop at the failing entity. Earlier deletes have run without a
                    // transaction, and nothing here reverses them.
                    throw new DALException(strErrMsg);
                }
			}
			return iResult;
		}
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Delete(TransactionManager p_trans, List<Comment> entityList)
		{
			int iResult=0;
			// Same per-entity loop as the plain list delete, but every statement shares
			// p_trans.Trans.
			foreach(Comment entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_comment ");
                strSql.Append(" where GUIDCode= @GUIDCode " );
				SqlParameter[] parameters =
				{
						new SqlParameter("@GUIDCode", entity.GUIDCode)
				};
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }			   	    	
                try
                {
                    // A rollback by the caller after a failure restores every row removed earlier
                    // in this loop.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception e)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrMsg);
                }
			}
			return iResult;
		}
        /// <summary>
        /// 清空数据表
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
        public int Clear()
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // There is no where clause, so every row of shop_comment is removed. Null is passed as
            // the parameter list because the text has no placeholders.
            strSql.Append("delete shop_comment ");
            try
            {
                // Returns the count SqlHelper reports for the delete, so an already empty table
                // gives 0.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
            return iResult;
        }
		/// <summary>
        /// 清空数据表
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
        public int Clear(TransactionManager p_trans)
		{
			// Transactional form of Clear. All rows disappear only when the caller commits.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_comment ");
            try
            {
                // Until the caller commits, a rollback brings back every cleared row.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null );
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			return iResult;
		}
		#endregion
	
		#region 查，查找数据操作===================================
	
		/// <summary>
        /// 表数据填充实体类
        /// </summary>
		public void FillEntity(Comment entity,SqlDataReader rd)
		{
            // Advances to the first row and ignores the result of Read, so this may only be called
            // when the reader has a row, as Find does after checking HasRows. Later rows are never
            // read.
            rd.Read();
            // Ordinals 0 to 10 follow the select list used by every Find. Each NULL column gets a
            // default instead (0, empty string or false). The typed getters cast rather than
            // convert, so each column's database type must match its getter; GetDecimal, for
            // instance, requires a decimal GUIDCode.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // Non-null strings are trimmed, so a stored " abc " comes back as "abc".
            entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.MemberID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.CommentSubject = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.CommentRank = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
            entity.Content = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
            // A NULL postDate becomes a fixed placeholder date parsed from a literal. Code that
            // tests for a missing date has to compare against that value, not against
            // DateTime.MinValue.
            entity.PostDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
            entity.IsChecked = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
            entity.Weighing = rd[8] == DBNull.Value ? 0 : rd.GetInt32(8);
            entity.Contact = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
            entity.IsTrash = rd[10] == DBNull.Value ? false : rd.GetBoolean(10);
		}
		/// <summary>
        /// 表数据填充实体类
        /// </summary>
		public void FillEntity( List<Comment> entityList,SqlDataReader rd)
		{
            // Reads every remaining row and creates a new Comment for each. The list is not
            // cleared first, so entries already in it stay ahead of the new ones; two existing
            // items plus three rows leave five.
            while (rd.Read())
            {
                Comment entity = new Comment();
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.MemberID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.CommentSubject = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.CommentRank = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
                entity.Content = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
                entity.PostDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
                entity.IsChecked = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
                entity.Weighing = rd[8] == DBNull.Value ? 0 : rd.GetInt32(8);
                entity.Contact = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
                entity.IsTrash = rd[10] == DBNull.Value ? false : rd.GetBoolean(10);
                // Rows are appended in the order the reader returns them, which is the order by
                // order when one was given.
                entityList.Add(entity);
            }
		}
        /// <summary>
        /// 查询数据
        /// </summary>
		public void Find(Comment entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // The reader is declared outside the try so the finally block can close it.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // The column order here is what the ordinals in FillEntity depend on. The select lists
            // in the other Find methods, GetDataTable and GetPageDataTable repeat it and must
            // change with it.
            strSql.Append("select GUIDCode,productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash");
            strSql.Append(" from shop_comment");
            // Only the empty string skips the where clause. With an empty filter every row is
            // selected, and FillEntity keeps whichever comes first, an order SQL Server leaves
            // undefined without an order by.
            if (p_strWhere != "") { strSql.Append(" where " + p_strWhere); }          
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
            {
                // The filter's placeholders are bound from the same params array whose nulls were
                // converted above.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // HasRows guards FillEntity, whose unconditional Read assumes that a row exists.
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entity, rd);
                }
                else
                { entity = null; }

            }
            catch (Exception e)
            {
                entity = null;
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
            finally
            {
                // The reader is closed whether filling succeeded or the catch rethrew, so this
                // method never returns with it open.
                if (rd != null)
                    rd.Close();
            }
        } 
		/// <summary>
        /// 查询数据
        /// </summary>
		public void Find(List<Comment> entityList, string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash");
            strSql.Append(" from shop_comment");
            // An empty filter selects the whole table into the list.
            if (p_strWhere != "") { strSql.Append(" where " + p_strWhere); }
            // p_strOrderBy is appended verbatim. For example, "postDate desc" yields " order by
            // postDate desc". An empty string leaves the row order to the server.
            if (p_strOrderBy != "") { strSql.Append(" order by " + p_strOrderBy); }        
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                if (rd != null && rd.HasRows)
                {
                    // FillEntity appends all rows, keeping whatever entityList already held.
                    FillEntity(entityList, rd);
                }
                else
                { entityList = null; }

            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        } 
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(TransactionManager p_trans, Comment entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same single-row lookup as the plain Find, executed within the caller's transaction.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash");
            strSql.Append(" from shop_comment");
            if (p_strWhere != "") { strSql.Append(" where " + p_strWhere); }	
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
            {
                // Running on p_trans.Trans means the select sees rows this same transaction has
                // inserted or changed but not yet committed.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (rd != null && rd.HasRows)
                {
                    FillEntity(entity, rd);
                }
                else
                { entity = null; }

            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        } 
		/// <summary>
        /// 查询数据
        /// </summary>
        public void Find(TransactionManager p_trans, List<Comment> entityList, string p_strWhere
			, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // List form of the transactional Find. The filter and ordering rules match the plain
            // list Find.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash");
            strSql.Append(" from shop_comment");
            if (p_strWhere != "") { strSql.Append(" where " + p_strWhere); }
            if (p_strOrderBy != "") { strSql.Append(" order by " + p_strOrderBy); }	
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
            {
                // Reads within p_trans.Trans, so uncommitted changes made earlier in the same
                // transaction are included.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (rd != null && rd.HasRows)
                {
                    FillEntity(entityList, rd);
                }
                else
                { entityList = null; }

            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        } 
        /// <summary>
        /// 查询数据
        /// </summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            string strSql = string.Empty;
            strSql = "select GUIDCode,productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash from shop_comment";
            // Unlike the Find methods, both null and the empty string skip the clause here.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }
            // The order-by text is taken verbatim, just like the filter.
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
            {
                // Rows go into the DataTable the caller passed in, and the method returns nothing.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
		}

        /// <summary>
        /// 带分页带传入存储过程名返回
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
            // Passes every argument unchanged to SqlHelper.FillPageDataTable. The table is not
            // fixed to shop_comment here, so whatever table name the caller gives is used, and
            // this method adds only the error wrapping.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception err)
            {
                // The out count is set to 0 before the exception leaves. The message has no SQL
                // text, since this method builds none.
                p_iTotalRows = 0;
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息：" + err.Message;
                throw new DALException(strErrMsg);
            }
        }
		/// <summary>
        /// 查询数据
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			string strSql = string.Empty;
			string strSqlTotal=string.Empty;
			int iStartRow = 0;
			DataTable dt = new DataTable();			
			// Zero-based offset of the page's first row. Page 3 with 20 rows per page starts at
			// (3-1)*20 = 40, page 1 starts at 0, and page 0 would give -20.
			iStartRow=(p_iCurPage-1) * p_iPageSize;
			strSql="select GUIDCode,productID,memberID,commentSubject,commentRank,content,postDate,isChecked,weighing,contact,isTrash";
			strSql+=" from shop_comment";
			// The count query shares the filter but not the order by, which cannot change a count.
			strSqlTotal = "select count(1) ";
			strSqlTotal += " from shop_comment ";
            // The filter is spliced as text into both queries, and neither call receives
            // parameters. Any @ placeholder in it would be unbound, so values have to be written
            // into the text itself.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlTotal = strSqlTotal + " where " + p_strWhere;
            }
			if(p_strOrder != "" && p_strOrder != null)
			{
				strSql = strSql + " order by " + p_strOrder;
			}
            try
            {
                // SqlHelper returns a new table for the requested slice, replacing the empty one
                // created above.
                dt = SqlHelper.FillPageDataTable(strSql, iStartRow, p_iPageSize, null);
            }
            catch (Exception e)
            {
                dt = null;               
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
			// The total is read after the page is filled and outside the try, so a failure here
			// propagates as the raw exception rather than a DALException. count(1) comes back
			// boxed as an int, so the unboxing cast holds; ?? 0 covers only a null result.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlTotal) ?? 0);
			return dt;
		}
        /// <summary>
        /// 执行查询语句，返回DataTable
        /// </summary>
        /// <param name="strSql">查询语句</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied SQL text, not limited to shop_comment, into a new DataTable
            // that is returned. The error message repeats the caller's text.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErrMsg);
            }
            return dt;
        }
        /// <summary>
        /// 执行查询语句，返回DataTable
        /// </summary>
        /// <param name="strSql">查询语句</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain FillDataTable, but the query runs on p_trans.Trans.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
            try
            {
                // The transactional SqlHelper overload needs CommandType.Text to treat p_strSql as
                // a statement.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErrMsg);
            }
            return dt;
        }
		
		/// <summary>
        /// 执行SQL语句，返回影响的行数
        /// </summary>
        /// <param name="strSql">sql语句</param>
        /// <returns>影响的行数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			// General-purpose statement runner. The caller supplies the whole SQL text and its
			// parameters.
			int iResult=0;
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
			{
				// The result is the affected-row value from SqlHelper, passed back unchanged.
				iResult = SqlHelper.ExecuteNonQuery (cmdText, parameters);
			}
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrMsg);
            }
			return iResult;
		}
        /// <summary>
        /// 执行查询，返回影响的行数
        /// </summary>
		public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
		{
			int iResult=0;
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
			{
				// Joins p_trans.Trans, so the change follows the caller's commit or rollback.
				iResult = SqlHelper.ExecuteNonQuery (p_trans.Trans,CommandType.Text, cmdText, parameters);
			}
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrMsg);
            }
			return iResult;
		}
        /// <summary>
        /// 执行查询，返回记录集中的第一行第一列，忽略其他行列
        /// </summary>
		public Object  ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns the raw object, so the caller casts it. When the query produces no row, the
			// value is whatever SqlHelper returns for that case.
			Object orlResult=null;
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
			{
				orlResult = SqlHelper.ExecuteScalar (cmdText, parameters);
			}
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrMsg);
            }
			return orlResult;
		}
		/// <summary>
        /// 执行查询，返回记录集中的第一行第一列，忽略其他行列
        /// </summary>
		public Object  ExecuteScalar(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
		{
			Object orlResult=null;
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }
			try
			{
				// Same scalar read, but on p_trans.Trans, so it sees the transaction's uncommitted
				// changes.
				orlResult = SqlHelper.ExecuteScalar (p_trans.Trans,CommandType.Text, cmdText, parameters);
			}
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrMsg);
            }
			return orlResult;
		}
		/// <summary>
		/// 判断记录是否存在
		/// </summary>
		/// <returns>true:记录存在;false:记录不存在</returns>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			bool bResult=false;
			int  iCount=0;
			StringBuilder strSql=new StringBuilder();
			// Any count above 0 makes the result true. For example, 3 matches give true and 0
			// gives false. An empty or null filter asks whether the table has any row at all.
			strSql.Append("select count(1) from shop_comment");
			if(strWhere != null && strWhere != "")
			{
				strSql.Append(" where "+strWhere);
			}
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }			
            try
            {
                // The cast unboxes the count as an int, which is what count(1) produces.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);

                if (iCount > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
            return bResult;
		}
        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <returns>true:记录存在;false:记录不存在</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
			bool bResult=false;
			int  iCount=0;
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table, held until the caller's
			// transaction ends, so other sessions cannot read or change shop_comment meanwhile. A
			// check followed by an insert in that same transaction therefore cannot interleave
			// with another session's.
			strSql.Append("select count(1) from shop_comment WITH (TABLOCKX)");
			if(strWhere != null && strWhere != "")
			{
				strSql.Append(" where "+strWhere);
			}	
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
            }		
            try
            {
                // The lock is taken on p_trans.Trans, so its lifetime is bound to that transaction
                // rather than to this call.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);

                if (iCount > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception e)
            {
                string strErrMsg = string.Empty;
                strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrMsg);
            }
            return bResult;
        }
		#endregion
	
		#region 改，修改数据操作===================================
	
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Update(Comment entity)
		{
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			// Every column except GUIDCode is overwritten from the entity, so unset properties are
			// written too. For example, a null Contact stores NULL over the existing value.
			strSql.Append("update  shop_comment set ");
            			strSql.Append("productID=@productID,");
			            			strSql.Append("memberID=@memberID,");
			            			strSql.Append("commentSubject=@commentSubject,");
			            			strSql.Append("commentRank=@commentRank,");
			            			strSql.Append("content=@content,");
			            			strSql.Append("postDate=@postDate,");
			            			strSql.Append("isChecked=@isChecked,");
			            			strSql.Append("weighing=@weighing,");
			            			strSql.Append("contact=@contact,");
			            			strSql.Append("isTrash=@isTrash");
			            strSql.Append(" where GUIDCode=@GUIDCode " );
						// Here GUIDCode is index 0, so every other column sits one index higher
						// than in Insert. The SQL text, this array and the assignments must change
						// together.
						SqlParameter[]   parameters = { 
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@commentSubject", SqlDbType.NVarChar),
					new SqlParameter("@commentRank", SqlDbType.Int),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@isChecked", SqlDbType.Bit),
					new SqlParameter("@weighing", SqlDbType.Int),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			                        // GUIDCode only selects the row. If no row has it, nothing
			                        // changes and the reported count is 0.
			                        parameters[0].Value = entity.GUIDCode;
                        			            parameters[1].Value = entity.ProductID;
			            			            parameters[2].Value = entity.MemberID;
			            			            parameters[3].Value = entity.CommentSubject;
			            			            parameters[4].Value = entity.CommentRank;
			            			            parameters[5].Value = entity.Content;
			            			            parameters[6].Value = entity.PostDate;
			            			            parameters[7].Value = entity.IsChecked;
			            			            parameters[8].Value = entity.Weighing;
			            			            parameters[9].Value = entity.Contact;
			            			            parameters[10].Value = entity.IsTrash;
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
			    		               		try
                {
                    // Returns the affected count SqlHelper reports for the single update.
                    iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception e)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrMsg);
                }
			return iResult;
		}
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Update(List<Comment> entityList)
		{
			int iResult=0;
			// Each entity is updated by its own statement, and the count is of statements run, so
			// an entity whose GUIDCode matches no row still adds 1.
			foreach(Comment entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_comment set ");
                strSql.Append("productID=@productID,");
            strSql.Append("memberID=@memberID,");
            strSql.Append("commentSubject=@commentSubject,");
            strSql.Append("commentRank=@commentRank,");
            strSql.Append("content=@content,");
            strSql.Append("postDate=@postDate,");
            strSql.Append("isChecked=@isChecked,");
            strSql.Append("weighing=@weighing,");
            strSql.Append("contact=@contact,");
            strSql.Append("isTrash=@isTrash");
                        strSql.Append(" where GUIDCode=@GUIDCode " );
						SqlParameter[]   parameters = { 
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@commentSubject", SqlDbType.NVarChar),
					new SqlParameter("@commentRank", SqlDbType.Int),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@isChecked", SqlDbType.Bit),
					new SqlParameter("@weighing", SqlDbType.Int),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
					    parameters[0].Value = entity.GUIDCode;
                    		parameters[1].Value = entity.ProductID;
			    		    parameters[2].Value = entity.MemberID;
			    		    parameters[3].Value = entity.CommentSubject;
			    		    parameters[4].Value = entity.CommentRank;
			    		    parameters[5].Value = entity.Content;
			    		    parameters[6].Value = entity.PostDate;
			    		    parameters[7].Value = entity.IsChecked;
			    		    parameters[8].Value = entity.Weighing;
			    		    parameters[9].Value = entity.Contact;
			    		    parameters[10].Value = entity.IsTrash;
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
			    		   				try
                {
                    // The per-row affected value is discarded, so zero-row updates cannot be told
                    // apart from real ones through this count.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception e)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    // A failure stops the loop. Earlier updates were run without a transaction,
                    // and nothing here reverts them.
                    throw new DALException(strErrMsg);
                }
			}
			return iResult;
		}
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Update(TransactionManager p_trans, Comment entity)
		{
			// Transactional single update, with the same statement and parameter layout as
			// Update(Comment).
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_comment set ");
            			strSql.Append("productID=@productID,");
			            			strSql.Append("memberID=@memberID,");
			            			strSql.Append("commentSubject=@commentSubject,");
			            			strSql.Append("commentRank=@commentRank,");
			            			strSql.Append("content=@content,");
			            			strSql.Append("postDate=@postDate,");
			            			strSql.Append("isChecked=@isChecked,");
			            			strSql.Append("weighing=@weighing,");
			            			strSql.Append("contact=@contact,");
			            			strSql.Append("isTrash=@isTrash");
			            strSql.Append(" where GUIDCode=@GUIDCode " );
						SqlParameter[]   parameters = { 
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@commentSubject", SqlDbType.NVarChar),
					new SqlParameter("@commentRank", SqlDbType.Int),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@isChecked", SqlDbType.Bit),
					new SqlParameter("@weighing", SqlDbType.Int),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			                        parameters[0].Value = entity.GUIDCode;
                        			            parameters[1].Value = entity.ProductID;
			            			            parameters[2].Value = entity.MemberID;
			            			            parameters[3].Value = entity.CommentSubject;
			            			            parameters[4].Value = entity.CommentRank;
			            			            parameters[5].Value = entity.Content;
			            			            parameters[6].Value = entity.PostDate;
			            			            parameters[7].Value = entity.IsChecked;
			            			            parameters[8].Value = entity.Weighing;
			            			            parameters[9].Value = entity.Contact;
			            			            parameters[10].Value = entity.IsTrash;
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
			    		               		try
                {
                    // The update is visible to other sessions only after the caller commits
                    // p_trans.
                    iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                }
                catch (Exception e)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrMsg);
                }
			return iResult;
		}
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <returns>成功执行的SQL语句数</returns>
		public int Update(TransactionManager p_trans, List<Comment> entityList)
		{
			int iResult=0;
			// All updates share p_trans.Trans. After a DALException the caller decides whether the
			// earlier ones are kept.
			foreach(Comment entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_comment set ");
                strSql.Append("productID=@productID,");
            strSql.Append("memberID=@memberID,");
            strSql.Append("commentSubject=@commentSubject,");
            strSql.Append("commentRank=@commentRank,");
            strSql.Append("content=@content,");
            strSql.Append("postDate=@postDate,");
            strSql.Append("isChecked=@isChecked,");
            strSql.Append("weighing=@weighing,");
            strSql.Append("contact=@contact,");
            strSql.Append("isTrash=@isTrash");
                        strSql.Append(" where GUIDCode=@GUIDCode " );
						SqlParameter[]   parameters = { 
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@commentSubject", SqlDbType.NVarChar),
					new SqlParameter("@commentRank", SqlDbType.Int),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@isChecked", SqlDbType.Bit),
					new SqlParameter("@weighing", SqlDbType.Int),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
					    parameters[0].Value = entity.GUIDCode;
                    		parameters[1].Value = entity.ProductID;
			    		    parameters[2].Value = entity.MemberID;
			    		    parameters[3].Value = entity.CommentSubject;
			    		    parameters[4].Value = entity.CommentRank;
			    		    parameters[5].Value = entity.Content;
			    		    parameters[6].Value = entity.PostDate;
			    		    parameters[7].Value = entity.IsChecked;
			    		    parameters[8].Value = entity.Weighing;
			    		    parameters[9].Value = entity.Contact;
			    		    parameters[10].Value = entity.IsTrash;
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
			    		   				try
                {
                    // Runs within the caller's transaction, and the counter rises only once the
                    // call returns without throwing.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception e)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrMsg);
                }
			}
			return iResult;
		}
		#endregion
	}	
}	
