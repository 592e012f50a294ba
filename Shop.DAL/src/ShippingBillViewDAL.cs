/*
 * Reads rows of the shippingBillView view into ShippingBillView objects, DataTables or scalar
 * results, and also runs SQL that callers supply, with every call going through SqlHelper. The
 * Find overloads build one fixed 24-column select, append the caller's where and order by text,
 * run it and pass the open reader to FillEntity. FillEntity maps columns by position, so the
 * select list and the FillEntity ordinals must stay in the same order. Most methods first turn
 * null parameter values into DBNull.Value and wrap any failure in a DALException that carries the
 * message and, where one is built, the SQL text. Overloads that take a TransactionManager run the
 * same statement on its Trans, so they join the caller's transaction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// Implements IShippingBillView and holds no fields, so each call depends only on its arguments
	/// and on SqlHelper.
	/// </summary>
	public class ShippingBillViewDAL:Shop.IDAL.IShippingBillView 
	{
		#region FillEntity
		///<summary>
		/// 填充实体
		///</summary>
		public void FillEntity(Shop.Model.ShippingBillView entity,SqlDataReader rd)
		{
			// Moves to the first row without checking what Read returns, so callers must already
			// know the reader has rows, as Find does through HasRows; any rows after the first are
			// left unread.
			rd.Read();
			// Each column is read by position, 0 to 23, in the order of the select list in Find; a
			// NULL string column becomes an empty string and other strings are trimmed, so a
			// stored "ab  " gives "ab".
			entity.ShippBillID = rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
			entity.Receiptor = rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
			entity.ReceiptorAdd = rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
			entity.ReceiptorEmail = rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
			entity.ReceiptorMobi = rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
			entity.ReceiptorTell = rd[5]==DBNull.Value?"":rd.GetString(5).Trim();
			entity.ReceiptorZip = rd[6]==DBNull.Value?"":rd.GetString(6).Trim();
			entity.OrderID = rd[7]==DBNull.Value?"":rd.GetString(7).Trim();
			entity.DeliveryID = rd[8]==DBNull.Value?"":rd.GetString(8).Trim();
			// NULL fee columns become 0 instead of leaving the decimal at whatever it held.
			entity.ShippingFee = rd[9]==DBNull.Value?0:rd.GetDecimal(9);
			entity.InsuranceFee = rd[10]==DBNull.Value?0:rd.GetDecimal(10);
			entity.DeliveryBillID = rd[11]==DBNull.Value?"":rd.GetString(11).Trim();
			// A NULL date is replaced with a fixed early date parsed from a literal, so code that
			// must tell a missing date apart has to compare against that same value.
			entity.ShippingDate = rd[12]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(12);
			entity.ReceiptDate = rd[13]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(13);
			// NULL flags read as false.
			entity.IsReceipt = rd[14]==DBNull.Value?false:rd.GetBoolean(14);
			entity.BookDate = rd[15]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(15);
			entity.Remark = rd[16]==DBNull.Value?"":rd.GetString(16).Trim();
			entity.IsTrash = rd[17]==DBNull.Value?false:rd.GetBoolean(17);
			entity.IsComplete = rd[18]==DBNull.Value?false:rd.GetBoolean(18);
			entity.DeliveryName = rd[19]==DBNull.Value?"":rd.GetString(19).Trim();
			entity.ExpressID = rd[20]==DBNull.Value?"":rd.GetString(20).Trim();
			entity.ExpressName = rd[21]==DBNull.Value?"":rd.GetString(21).Trim();
			entity.ExpressWebsite = rd[22]==DBNull.Value?"":rd.GetString(22).Trim();
			entity.MemberID = rd[23]==DBNull.Value?"":rd.GetString(23).Trim();
		}
		///<summary>
		/// 填充实体List
		///</summary>
		public void FillEntity(List<Shop.Model.ShippingBillView> entityList,SqlDataReader rd)
		{
			// Read returns false once the rows run out, so an empty reader adds nothing; the list
			// is appended to and not cleared, so entries already in it stay ahead of the new ones.
			while(rd.Read())
			{
				// A new object for each row keeps the list entries independent; the mapping below
				// must match the single-row FillEntity column by column.
				Shop.Model.ShippingBillView entity=new Shop.Model.ShippingBillView();
				entity.ShippBillID = rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
				entity.Receiptor = rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
				entity.ReceiptorAdd = rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
				entity.ReceiptorEmail = rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
				entity.ReceiptorMobi = rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
				entity.ReceiptorTell = rd[5]==DBNull.Value?"":rd.GetString(5).Trim();
				entity.ReceiptorZip = rd[6]==DBNull.Value?"":rd.GetString(6).Trim();
				entity.OrderID = rd[7]==DBNull.Value?"":rd.GetString(7).Trim();
				entity.DeliveryID = rd[8]==DBNull.Value?"":rd.GetString(8).Trim();
				entity.ShippingFee = rd[9]==DBNull.Value?0:rd.GetDecimal(9);
				entity.InsuranceFee = rd[10]==DBNull.Value?0:rd.GetDecimal(10);
				entity.DeliveryBillID = rd[11]==DBNull.Value?"":rd.GetString(11).Trim();
				entity.ShippingDate = rd[12]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(12);
				entity.ReceiptDate = rd[13]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(13);
				entity.IsReceipt = rd[14]==DBNull.Value?false:rd.GetBoolean(14);
				entity.BookDate = rd[15]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(15);
				entity.Remark = rd[16]==DBNull.Value?"":rd.GetString(16).Trim();
				entity.IsTrash = rd[17]==DBNull.Value?false:rd.GetBoolean(17);
				entity.IsComplete = rd[18]==DBNull.Value?false:rd.GetBoolean(18);
				entity.DeliveryName = rd[19]==DBNull.Value?"":rd.GetString(19).Trim();
				entity.ExpressID = rd[20]==DBNull.Value?"":rd.GetString(20).Trim();
				entity.ExpressName = rd[21]==DBNull.Value?"":rd.GetString(21).Trim();
				entity.ExpressWebsite = rd[22]==DBNull.Value?"":rd.GetString(22).Trim();
				entity.MemberID = rd[23]==DBNull.Value?"":rd.GetString(23).Trim();
				entityList.Add(entity);
			}
		}
		#endregion
		#region Find
		///<summary>
		/// 查询一个实体
		///</summary>
		public void Find(Shop.Model.ShippingBillView entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			// FillEntity's ordinals depend on this column order, so adding or moving a column
			// means changing both FillEntity bodies as well.
			strSql.Append("select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete,deliveryName,expressID,expressName,expressWebsite,memberID");
			strSql.Append(" from shippingBillView");
			// The where text is inserted as given after " where ", so it must be a bare condition
			// without the keyword, and any @-names it uses must appear in parameters; an empty
			// string leaves the whole view unfiltered.
			if(p_strWhere!="")
			{
				strSql.Append(" where "+p_strWhere);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parm in parameters)
				{
					// ADO.NET treats a parameter whose Value is null as not supplied, while
					// DBNull.Value sends SQL NULL, so nulls are swapped before the query runs;
					// this changes the caller's SqlParameter objects in place.
					if(parm.Value==null)
					{
						parm.Value=DBNull.Value; 
					}
				}
			}
			try
			{
				// This ExecuteReader call takes no transaction, so the query runs outside any
				// TransactionManager the caller may hold.
				rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				// HasRows is checked first because FillEntity calls Read without looking at its
				// result; when there are no rows FillEntity is not called and the object passed in
				// is left unfilled.
				if(rd==null || !rd.HasRows)
				{
					entity=null;
				}
				else
				{
					FillEntity(entity,rd);
				}
			}
			catch(Exception ex)
			{
				entity=null;
				string exceptionStr=string.Empty;
				exceptionStr = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				// The message joins the driver's message with the full SQL text, so a bad where
				// clause shows up in the exception; the original exception is not attached as an
				// inner exception.
				throw new DALException(exceptionStr);
			}
			finally
			{
				// Closing the reader in finally releases it on success, when there are no rows,
				// and when the wrapped exception is thrown.
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		///<summary>
		/// 查询实体列表
		///</summary>
		public void Find(List<Shop.Model.ShippingBillView> entityList, string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader  rd=null; 
			StringBuilder strSql=new StringBuilder(); 
			strSql.Append("select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete,deliveryName,expressID,expressName,expressWebsite,memberID");
			strSql.Append(" from shippingBillView");
			if(p_strWhere!="")
			{
				strSql.Append(" where "+p_strWhere);
			}
			// The order by text goes after the where clause and must not include the keyword; an
			// empty string leaves the row order unspecified.
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parm in parameters)
				{
					if(parm.Value==null)
					{
						parm.Value=DBNull.Value; 
					}
				}
			}
			try
			{
				// Takes the same non-transactional path as the single-entity Find.
				rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				if(rd==null || !rd.HasRows)
				{
					entityList=null;
				}
				else
				{
					// Rows are appended to the list the caller passed in, and the caller reads the
					// results from that same list after the call.
					FillEntity(entityList,rd);
				}
			}
			catch(Exception ex)
			{
				string exceptionStr=string.Empty;
				exceptionStr = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(exceptionStr);
			}
			finally
			{
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		///<summary>
		/// 查询一个实体
		///</summary>
		public void Find(TransactionManager p_trans,Shop.Model.ShippingBillView entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete,deliveryName,expressID,expressName,expressWebsite,memberID");
			strSql.Append(" from shippingBillView");
			if(p_strWhere!="")
			{
				strSql.Append(" where "+p_strWhere);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parm in parameters)
				{
					if(parm.Value==null)
					{
						parm.Value=DBNull.Value; 
					}
				}
			}
			try
			{
				// Passing p_trans.Trans with CommandType.Text runs the select on the transaction's
				// connection, so it sees that transaction's uncommitted changes; a null p_trans
				// fails on .Trans inside the try and comes out as a DALException.
				rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rd==null || !rd.HasRows)
				{
					entity=null;
				}
				else
				{
					FillEntity(entity,rd);
				}
			}
			catch(Exception ex)
			{
				string exceptionStr=string.Empty;
				exceptionStr = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(exceptionStr);
			}
			finally
			{
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		///<summary>
		/// 查询实体列表
		///</summary>
		public void Find(TransactionManager p_trans,List<Shop.Model.ShippingBillView> entityList, string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader  rd=null; 
			StringBuilder strSql=new StringBuilder(); 
			strSql.Append("select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete,deliveryName,expressID,expressName,expressWebsite,memberID");
			strSql.Append(" from shippingBillView");
			if(p_strWhere!="")
			{
				strSql.Append(" where "+p_strWhere);
			}
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parm in parameters)
				{
					if(parm.Value==null)
					{
						parm.Value=DBNull.Value; 
					}
				}
			}
			try
			{
				// Same transactional path as the single-entity overload, except that it feeds the
				// list version of FillEntity.
				rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rd==null || !rd.HasRows)
				{
					entityList=null;
				}
				else
				{
					FillEntity(entityList,rd);
				}
			}
			catch(Exception ex)
			{
				string exceptionStr=string.Empty;
				exceptionStr = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(exceptionStr);
			}
			finally
			{
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		#endregion
        #region GetDataTable/GetPageDataTable/FillDataTable

        ///<summary>
        ///获取一个DataTable
        ///</summary>
        ///<param name="p_dt">DataTable</param>
        ///<param name="p_strWhere">whrer子句</param>
        ///<param name="p_strOrderBy">orderby子句</param>
        ///<param name="parameters">数据库参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete,deliveryName,expressID,expressName,expressWebsite,memberID from shippingBillView";
            // Unlike Find, this method treats both null and empty strings as no clause, for the
            // where text and the order by text alike.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;
            }
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // SqlHelper fills the DataTable the caller passed in, so its columns come from
                // this select; the table itself is not returned.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionStr);
            }
        }

        ///<summary>
        ///获取一个DataTable
        ///</summary>
        ///<param name="p_strTableName">表名</param>
        ///<param name="p_strFields">要检索的字段</param>
        ///<param name="p_strKey">关键字</param>
        ///<param name="p_strWhere">Where子句</param>
        ///<param name="p_iCurrentPage">当前页码</param>
        ///<param name="p_iPageSize">每页显示数量</param>
        ///<param name="p_dt">DataTable</param>
        ///<param name="p_iTotalRows">总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // Table, fields, key and paging values go straight to SqlHelper.FillPageDataTable,
                // which builds the paged query and sets the total row count; this method adds only
                // the error wrapping.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The out count is set to 0 before the wrapped exception is thrown; this message
                // has no SQL text because no SQL is built here.
                p_iTotalRows = 0;
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息：" + ex.Message;
                throw new DALException(exceptionStr);
            }
        }
        /// <summary>
        /// GetPageDataTable实现方法
        /// </summary>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_strWhere">where子句[不带where字符]</param>
        /// <param name="p_strOrder">order by子句[不带order by字符]</param>
        /// <param name="p_iTotalRows">返回满足条件的总记录数</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;

            string strTotalSql = string.Empty;
            // Holds the number of rows skipped before the page. Page 3 with 20 rows per page gives
            // (3 - 1) * 20 = 40, so the page holds rows 41 to 60; page 1 gives 0.
            int iBeginPage = 0;

            DataTable dt = new DataTable();

            //计算记录指针
            iBeginPage = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete,deliveryName,expressID,expressName,expressWebsite,memberID";
            strSql += " from shippingBillView";

            // The count query uses the same where clause but not the order by, since ordering does
            // not change a count.
            strTotalSql = "select count(1) ";
            strTotalSql += " from shippingBillView ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strTotalSql = strTotalSql + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // Neither query gets any parameters, so the where text has to carry its values
            // literally.
            SqlParameter[] parameters = null;

            try
            {
                // The DataTable created above is replaced by the one SqlHelper returns for this
                // offset and page size.
                dt = SqlHelper.FillPageDataTable(strSql, iBeginPage, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionStr);
            }
            // The total is counted after the page is read and outside the try, so a failure here
            // reaches the caller as SqlHelper's own exception rather than as a DALException.
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(strTotalSql));

            return dt;
        }
        ///<summary>
        /// Fill DataTable
        ///</summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs whatever SQL the caller passes and returns a new table on each call; nothing
            // here ties the query to shippingBillView.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(exceptionStr);
            }
            return dt;

        }


        ///<summary>
        /// Fill DataTable
        ///</summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // This overload fills on p_trans.Trans, so the query runs inside the caller's
                // transaction and sees its pending changes.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(exceptionStr);
            }
            return dt;

        }
        #endregion
        #region ExecuteNonQuery/ExecuteScalar
        /// <summary>
        /// 执行sql语句返回影响的行数
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">对象数组</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int iRowCount = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The affected-row count that SqlHelper reports is returned unchanged.
                iRowCount = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exceptionStr);
            }
            return iRowCount;
        }
        /// <summary>
        /// 执行sql语句返回影响的行数
        /// </summary>
        /// <param name="p_trans">事务处理类</param>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">对象数组</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iRowCount = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs on p_trans.Trans, so the change commits or rolls back together with the
                // caller's transaction.
                iRowCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exceptionStr);
            }
            return iRowCount;
        }
        /// <summary>
        /// 执行相关SQL语句或类似的语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">对象数组</param>
        /// <returns>对象</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object objValue = null;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The result object is returned exactly as SqlHelper gives it, with no conversion,
                // so callers cast it themselves.
                objValue = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exceptionStr);
            }
            return objValue;
        }

        /// <summary>
        /// 用事务方式执行相关SQL语句或类似的语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">对象数组</param>
        /// <returns>对象</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object objValue = null;
            if (parameters != null)
            {
                foreach (SqlParameter parm in parameters)
                {
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs within p_trans.Trans, so it reads that transaction's own uncommitted
                // changes.
                objValue = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exceptionStr = string.Empty;
                exceptionStr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exceptionStr);
            }
            return objValue;
        }
        #endregion
		#region IsExist
		///<summary>
		/// 判断记录是否已存在
		///</summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			bool flag=false;
			int count=0; 
			StringBuilder strSql=new StringBuilder();
			// count(1) counts matching rows without fetching any columns; a null or empty strWhere
			// counts the whole view.
			strSql.Append("select count(1) from shippingBillView");
			if(strWhere!=null && strWhere!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parm in parameters)
				{
					if(parm.Value==null)
					{
						parm.Value=DBNull.Value; 
					}
				}
			}
			try
			{
				// SQL Server returns count(1) as an int, which is why the direct (int) unbox
				// works; any count above zero gives true, so 3 matches yield true and 0 yields
				// false.
				count=(int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
				if(count > 0)
				{
					flag = true;
				}
				else
				{
					flag = false;
				}
			}
			catch(Exception ex)
			{
				string exceptionStr = string.Empty;
				exceptionStr = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(exceptionStr);
			}
			return flag;
		}

		///<summary>
		/// 判断记录是否已存在
		///</summary>
		public bool IsExist(TransactionManager p_trans,string strWhere, params SqlParameter[] parameters)
		{
			bool flag=false;
			int count=0; 
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX asks SQL Server for an exclusive lock on the table behind the view, held
			// until the transaction ends, so other sessions cannot change the counted rows while
			// the caller's transaction is open and must wait for it to finish.
			strSql.Append("select count(1) from shippingBillView WITH (TABLOCKX)");
			if(strWhere!=null && strWhere!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parm in parameters)
				{
					if(parm.Value==null)
					{
						parm.Value=DBNull.Value; 
					}
				}
			}
			try
			{
				// The count runs on p_trans.Trans, which owns the lock; the unbox and the
				// greater-than-zero rule are the same as in the non-transactional IsExist.
				count=(int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(count > 0)
				{
					flag = true;
				}
				else
				{
					flag = false;
				}
			}
			catch(Exception ex)
			{
				string exceptionStr = string.Empty;
				exceptionStr = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(exceptionStr);
			}
			return flag;
		}
		#endregion
    }
}
