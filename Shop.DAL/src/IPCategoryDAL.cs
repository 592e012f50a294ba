/*
 * Maps rows of the SQL Server table shop_IPCategory to IPCategory objects and back, running
 * insert, update, delete and select statements through SqlHelper. Each method builds its SQL text,
 * turns null parameter values into DBNull, runs the command and rethrows any failure as a
 * DALException whose message holds the error text and the SQL. Most operations come in two forms:
 * one uses SqlHelper's own connection, and one takes a TransactionManager whose Trans is passed on
 * so that several calls can share a transaction. The Find methods read through FillEntity, which
 * expects the five columns in the order StartIP, EndIP, Country, IPLocal, City. List variants run
 * one statement per entity and count the statements.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

using Shop.Model;
using Common.Utility;

namespace Shop.DAL 
{
	/// <summary>
	/// Implements Shop.IDAL.IIPCategory and has no instance fields, so calls do not depend on one
	/// another. The only state they share is the database and any TransactionManager the caller
	/// passes in.
	/// </summary>
	public class IPCategoryDAL:Shop.IDAL.IIPCategory
	{
		/// <summary>
		/// 插入一条实体对象的记录
		/// </summary>
		/// <param name="entity">实体对象</param>
		public int Insert(IPCategory entity )
		{
			int p_iResult = 0;
			// The column list and the placeholders must stay in the same order as each other.
			// Values are bound by parameter name, so the order of the array below matters only for
			// the index assignments that follow it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_IPCategory(");
			strSql.Append("StartIP,EndIP,Country,IPLocal,City");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@StartIP,@EndIP,@Country,@IPLocal,@City)");

			// Each parameter has an explicit SqlDbType, so StartIP and EndIP are sent as int and
			// Country, IPLocal and City as nvarchar, whatever .NET type the entity properties
			// have.
			SqlParameter[] parameters ={
					new SqlParameter("@StartIP", SqlDbType.Int),
					new SqlParameter("@EndIP", SqlDbType.Int),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@IPLocal", SqlDbType.NVarChar),
					new SqlParameter("@City", SqlDbType.NVarChar)};

			// Indexes 0 to 4 must match the declaration order above. Swapping two of them would,
			// for example, bind EndIP's value to @StartIP.
			parameters[0].Value = entity.StartIP;
			parameters[1].Value = entity.EndIP;
			parameters[2].Value = entity.Country;
			parameters[3].Value = entity.IPLocal;
			parameters[4].Value = entity.City;

			// ADO.NET treats a parameter whose Value is null as not supplied, and the command
			// fails. Replacing null with DBNull.Value sends SQL NULL instead, so a null Country,
			// IPLocal or City is stored as NULL.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// The caller gets back whatever SqlHelper.ExecuteNonQuery returns, unchanged.
				p_iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				// Only the message text and the SQL string are carried into the DALException. The
				// original exception object and the parameter values are not passed on.
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}

			return p_iResult;

		}

		/// <summary>
		/// 插入实体对象几到数据库中，实体对象是一个集合，有多条记录
		/// </summary>
		/// <param name="entityList">实体集合</param>
		public int Insert(List<IPCategory> entityList  )
		{
			// Counts the statements that ran without throwing, so a list of three entities returns
			// 3 when all succeed. An empty list returns 0 without touching the database.
			int p_iResult = 0;
			StringBuilder strSql=null;
			// A null list makes foreach throw a NullReferenceException here. This is outside the
			// try, so it reaches the caller unwrapped rather than as a DALException.
			foreach (IPCategory entity in entityList)
			{
				// A new builder is made for each entity, so the SQL text in the catch below is
				// always the statement for the entity that failed.
				strSql=new StringBuilder();
				strSql.Append("insert into shop_IPCategory(");
				strSql.Append("StartIP,EndIP,Country,IPLocal,City");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@StartIP,@EndIP,@Country,@IPLocal,@City)");

				SqlParameter[] parameters ={
						new SqlParameter("@StartIP", SqlDbType.Int),
						new SqlParameter("@EndIP", SqlDbType.Int),
						new SqlParameter("@Country", SqlDbType.NVarChar),
						new SqlParameter("@IPLocal", SqlDbType.NVarChar),
						new SqlParameter("@City", SqlDbType.NVarChar)};

				parameters[0].Value = entity.StartIP;
				parameters[1].Value = entity.EndIP;
				parameters[2].Value = entity.Country;
				parameters[3].Value = entity.IPLocal;
				parameters[4].Value = entity.City;

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// Each entity is sent as its own statement on SqlHelper's connection. This
					// method opens no transaction around the loop, so rows inserted before a
					// failing entity are not undone by it when the DALException is thrown.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					// Increments whatever SqlHelper returns, so the total counts executed
					// statements, not affected rows.
					p_iResult++;
				}
				catch (Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErrMsg);
				}
			}

			return p_iResult;

		}
		/// <summary>
		/// 在事务里插入一条实体对象的记录
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		public int Insert(TransactionManager p_trans, IPCategory entity )
		{
			int p_iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_IPCategory(");
			strSql.Append("StartIP,EndIP,Country,IPLocal,City");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@StartIP,@EndIP,@Country,@IPLocal,@City)");

			SqlParameter[] parameters ={
					new SqlParameter("@StartIP", SqlDbType.Int),
					new SqlParameter("@EndIP", SqlDbType.Int),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@IPLocal", SqlDbType.NVarChar),
					new SqlParameter("@City", SqlDbType.NVarChar)};

			parameters[0].Value = entity.StartIP;
			parameters[1].Value = entity.EndIP;
			parameters[2].Value = entity.Country;
			parameters[3].Value = entity.IPLocal;
			parameters[4].Value = entity.City;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Passing p_trans.Trans with CommandType.Text makes the insert part of the
				// caller's transaction. Commit or rollback stays with whoever owns p_trans.
				p_iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}

			return p_iResult;

		}
		/// <summary>
		/// 在事务里插入实体对象几到数据库中，实体对象是一个集合，有多条记录
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entityList">实体集合</param>
		public int Insert(TransactionManager p_trans, List<IPCategory> entityList  )
		{
			// Counts the same way as the list insert without a transaction: one per statement that
			// returned without throwing.
			int p_iResult = 0;
			StringBuilder strSql=null;
			foreach (IPCategory entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("insert into shop_IPCategory(");
				strSql.Append("StartIP,EndIP,Country,IPLocal,City");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@StartIP,@EndIP,@Country,@IPLocal,@City)");

				SqlParameter[] parameters ={
						new SqlParameter("@StartIP", SqlDbType.Int),
						new SqlParameter("@EndIP", SqlDbType.Int),
						new SqlParameter("@Country", SqlDbType.NVarChar),
						new SqlParameter("@IPLocal", SqlDbType.NVarChar),
						new SqlParameter("@City", SqlDbType.NVarChar)};

				parameters[0].Value = entity.StartIP;
				parameters[1].Value = entity.EndIP;
				parameters[2].Value = entity.Country;
				parameters[3].Value = entity.IPLocal;
				parameters[4].Value = entity.City;

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// Every entity goes through the same p_trans.Trans. When one throws, the
					// earlier inserts are still pending in that transaction, and the caller
					// decides whether to roll them back.
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
					p_iResult++;
				}
				catch (Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErrMsg);
				}
			}

			return p_iResult;

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="entity">实体对象</param>
		public int Update(IPCategory entity )
		{
			int p_iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// StartIP is the match key and is not in the SET list. These updates can change EndIP,
			// Country, IPLocal and City, but not StartIP itself.
			strSql.Append("update  shop_IPCategory set ");
			strSql.Append("EndIP=@EndIP,");
			strSql.Append("Country=@Country,");
			strSql.Append("IPLocal=@IPLocal,");
			strSql.Append("City=@City");
			strSql.Append(" where StartIP=@StartIP ");
					
			// @StartIP comes first, so index 0 below feeds the WHERE clause. All five values are
			// always sent, so a null text property overwrites the stored value with NULL.
			SqlParameter[] parameters = {
					new SqlParameter("@StartIP", SqlDbType.Int),
					new SqlParameter("@EndIP", SqlDbType.Int),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@IPLocal", SqlDbType.NVarChar),
					new SqlParameter("@City", SqlDbType.NVarChar)};

			parameters[0].Value = entity.StartIP;
			parameters[1].Value = entity.EndIP;
			parameters[2].Value = entity.Country;
			parameters[3].Value = entity.IPLocal;
			parameters[4].Value = entity.City;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// If no row has this StartIP, the statement still succeeds. The caller gets
				// whatever SqlHelper returns for zero matched rows.
				p_iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;

		}
		/// <summary>
		/// 批量更新数据，传入一个对象集合
		/// </summary>
		/// <param name="entityList">实体对象的集合</param>
		public int Update(List<IPCategory> entityList  )
		{
			// Counts statements, not matched rows. Updating three entities where one StartIP does
			// not exist in the table still returns 3.
			int p_iResult = 0;
			StringBuilder strSql=null;
			// A null list throws NullReferenceException from this foreach, outside any try. An
			// empty list returns 0 and sends nothing.
			foreach (IPCategory entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("update  shop_IPCategory set ");
				strSql.Append("EndIP=@EndIP,");
				strSql.Append("Country=@Country,");
				strSql.Append("IPLocal=@IPLocal,");
				strSql.Append("City=@City");
				strSql.Append(" where StartIP=@StartIP ");
						
				SqlParameter[] parameters = {
						new SqlParameter("@StartIP", SqlDbType.Int),
						new SqlParameter("@EndIP", SqlDbType.Int),
						new SqlParameter("@Country", SqlDbType.NVarChar),
						new SqlParameter("@IPLocal", SqlDbType.NVarChar),
						new SqlParameter("@City", SqlDbType.NVarChar)};

				parameters[0].Value = entity.StartIP;
				parameters[1].Value = entity.EndIP;
				parameters[2].Value = entity.Country;
				parameters[3].Value = entity.IPLocal;
				parameters[4].Value = entity.City;

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// This loop runs without a transaction, so updates already applied stay
					// applied when a later entity throws.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					p_iResult++;
				}
				catch (Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErrMsg);
				}
			}
			return p_iResult;

		}
		/// <summary>
		/// 在事务里更新一条数据
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		public int Update(TransactionManager p_trans, IPCategory entity )
		{
			int p_iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_IPCategory set ");
			strSql.Append("EndIP=@EndIP,");
			strSql.Append("Country=@Country,");
			strSql.Append("IPLocal=@IPLocal,");
			strSql.Append("City=@City");
			strSql.Append(" where StartIP=@StartIP ");
					
			SqlParameter[] parameters = {
					new SqlParameter("@StartIP", SqlDbType.Int),
					new SqlParameter("@EndIP", SqlDbType.Int),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@IPLocal", SqlDbType.NVarChar),
					new SqlParameter("@City", SqlDbType.NVarChar)};

			parameters[0].Value = entity.StartIP;
			parameters[1].Value = entity.EndIP;
			parameters[2].Value = entity.Country;
			parameters[3].Value = entity.IPLocal;
			parameters[4].Value = entity.City;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Runs inside the caller's transaction through p_trans.Trans. The changed row
				// stays uncommitted until the caller finishes that transaction.
				p_iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;

		}
		/// <summary>
		/// 在事务里批量更新数据，传入一个对象集合
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entityList">实体对象的集合</param>
		public int Update(TransactionManager p_trans, List<IPCategory> entityList  )
		{
			// Counts statements executed inside p_trans, one per entity, whatever each one
			// matched.
			int p_iResult = 0;
			StringBuilder strSql=null;
			foreach (IPCategory entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("update  shop_IPCategory set ");
				strSql.Append("EndIP=@EndIP,");
				strSql.Append("Country=@Country,");
				strSql.Append("IPLocal=@IPLocal,");
				strSql.Append("City=@City");
				strSql.Append(" where StartIP=@StartIP ");
						
				SqlParameter[] parameters = {
						new SqlParameter("@StartIP", SqlDbType.Int),
						new SqlParameter("@EndIP", SqlDbType.Int),
						new SqlParameter("@Country", SqlDbType.NVarChar),
						new SqlParameter("@IPLocal", SqlDbType.NVarChar),
						new SqlParameter("@City", SqlDbType.NVarChar)};

				parameters[0].Value = entity.StartIP;
				parameters[1].Value = entity.EndIP;
				parameters[2].Value = entity.Country;
				parameters[3].Value = entity.IPLocal;
				parameters[4].Value = entity.City;

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// When one entity fails, the updates before it remain in the open transaction,
					// and the caller must commit or roll back.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
					p_iResult++;
				}
				catch (Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErrMsg);
				}
			}
			return p_iResult;

		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="entity">实体对象</param>
		public int Delete(IPCategory entity )
		{
			int p_iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// Only StartIP is read from the entity. EndIP and the text fields play no part in
			// choosing the row to delete.
			strSql.Append("delete  shop_IPCategory ");
			strSql.Append(" where StartIP= @StartIP ");
			// The (name, value) constructor infers the SQL type from the value, unlike the
			// explicitly typed parameters in Insert and Update.
			SqlParameter[] parameters ={
					new SqlParameter("@StartIP", entity.StartIP)			};

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Returns SqlHelper's result unchanged, so the caller can tell from it whether a
				// row with this StartIP was removed.
				p_iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;

		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_strKey">主键值</param>
		public int Delete(string p_strKey)
		{
			int p_iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_IPCategory ");
			strSql.Append(" where StartIP= @StartIP ");
			// The key arrives as a string, so @StartIP gets a type inferred from string and is
			// compared with StartIP on the server. A null key becomes DBNull, and StartIP = NULL
			// matches no row under the default ANSI_NULLS setting.
			SqlParameter[] parameters ={
					new SqlParameter("@StartIP", p_strKey)			};

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				p_iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;

		}
		/// <summary>
		/// 根据条件删除数据
		/// </summary>
		/// <param name="p_strWhere">where条件语句（不包含where关键字）</param>
		/// <param name="parameters">参数集合</param>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			int p_iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_IPCategory ");
			// p_strWhere is spliced in as raw text after the keyword. It must be a full condition
			// such as "StartIP > @min", with every @name it uses supplied in parameters. The
			// clause is always appended; removing every row is done by Clear.
			strSql.Append(" where " + p_strWhere);
			//遍历参数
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
				p_iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;
		}
		/// <summary>
		/// 在事务里删除一条数据
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		public int Delete(TransactionManager p_trans, IPCategory entity )
		{
			// Same statement as Delete(IPCategory), but run inside the caller's transaction.
			int p_iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_IPCategory ");
			strSql.Append(" where StartIP= @StartIP ");
			SqlParameter[] parameters ={
					new SqlParameter("@StartIP", entity.StartIP)			};

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				p_iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;

		}
		/// <summary>
		/// 在事务里删除一条数据
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="p_strKey">主键值</param>
		public int Delete(TransactionManager p_trans, string p_strKey)
		{
			int p_iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_IPCategory ");
			strSql.Append(" where StartIP= @StartIP ");
			// Same string-key handling as the overload without a transaction: a null key becomes
			// DBNull and deletes nothing.
			SqlParameter[] parameters ={
					new SqlParameter("@StartIP", p_strKey)			};

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				p_iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;

		}
		/// <summary>
		/// 在事务里根据条件删除数据
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="p_strWhere">where条件语句（不包含where关键字）</param>
		/// <param name="parameters">参数集合</param>
		public int Delete(TransactionManager p_trans, string p_strWhere,params SqlParameter[] parameters)
		{
			int p_iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_IPCategory ");
			// The raw condition text is used as given, so every @name in it needs a matching entry
			// in parameters. The deletion stays pending in p_trans.
			strSql.Append(" where " + p_strWhere);
			//遍历参数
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
				p_iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;

		}
		/// <summary>
		/// 删除数据集合（实体对象集合）
		/// </summary>
		/// <param name="entityList">实体对象集合</param>
		public int Delete(List<IPCategory> entityList  )
		{
			// Counts executed delete statements. An entity whose StartIP is no longer in the table
			// still adds 1.
			int p_iResult = 0;
			StringBuilder strSql=null;
			// A null list throws NullReferenceException outside the try. An empty list returns 0
			// and sends nothing.
			foreach (IPCategory entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("delete  shop_IPCategory ");
				strSql.Append(" where StartIP= @StartIP ");
				SqlParameter[] parameters ={
						new SqlParameter("@StartIP", entity.StartIP)				};

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// No transaction is opened here, so rows deleted before a failing entity are
					// not restored by this method.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					p_iResult++;
				}
				catch (Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErrMsg);
				}
			}
			return p_iResult;

		}
		/// <summary>
		/// 在事务里批量删除数据（传入集合）
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entityList">实体对象集合</param>
		public int Delete(TransactionManager p_trans, List<IPCategory> entityList  )
		{
			// One delete per entity, all on p_trans.Trans. The count rises only after a statement
			// returns without throwing.
			int p_iResult = 0;
			StringBuilder strSql=null;
			foreach (IPCategory entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("delete  shop_IPCategory ");
				strSql.Append(" where StartIP= @StartIP ");
				SqlParameter[] parameters ={
						new SqlParameter("@StartIP", entity.StartIP)				};

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// After a failure, the earlier deletes are still pending in the caller's
					// transaction, and rolling them back is the caller's choice.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
					p_iResult++;
				}
				catch (Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErrMsg);
				}
			}
			return p_iResult;

		}
		/// <summary>
		/// 清除表中的数据
		/// </summary>
		public int Clear()
		{
			int p_iResult = 0;
			StringBuilder strSql = new StringBuilder();
			// There is no WHERE clause, so every row of shop_IPCategory is deleted. A null
			// parameter array is passed because the statement has no placeholders.
			strSql.Append("delete shop_IPCategory ");
			try
			{
				p_iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;
		}
		/// <summary>
		/// 在事务里清除表中的数据
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		public int Clear(TransactionManager p_trans)
		{
			int p_iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_IPCategory ");
			try
			{
				// Same full-table delete, but inside p_trans, so the caller can still roll it
				// back.
				p_iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), null);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return p_iResult;
		}
		/// <summary>
		/// 用读取器的当前记录填充实体对象
		/// </summary>
		/// <param name="entity">实体对象</param>
		/// <param name="rd">数据读取器</param>
		public void  FillEntity(IPCategory entity, SqlDataReader rd)
		{
			// Advances the reader once and ignores the result of Read. The caller must first make
			// sure a row exists, as Find does with HasRows. Only the first row is read; any
			// further rows are left unread.
			rd.Read();

			// Ordinals 0 to 4 assume the select list StartIP, EndIP, Country, IPLocal, City. A
			// NULL integer column becomes 0 and a NULL text column becomes an empty string.
			entity.StartIP = (rd[0] == DBNull.Value) ? 0 : rd.GetInt32(0);

			entity.EndIP = (rd[1] == DBNull.Value) ? 0 : rd.GetInt32(1);

			// Text values are trimmed, so a stored " abc " comes back as "abc" and padding never
			// reaches the entity.
			entity.Country = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();

			entity.IPLocal = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();

			entity.City = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();

		}
		/// <summary>
		/// 用读取器的全部记录填充实体集合
		/// </summary>
		/// <param name="entityList">实体集合</param>
		/// <param name="rd">数据读取器</param>
		public void  FillEntity(List<IPCategory> entityList, SqlDataReader rd)
		{
			// Reads every remaining row, creating a new entity for each and appending it. Items
			// already in entityList are kept, so two calls on the same list add up their results.
			while (rd.Read())
			{
				IPCategory entity = new IPCategory();

				// Uses the same ordinal mapping and NULL defaults as the single-entity overload. A
				// change to one must be made in the other too.
				entity.StartIP = (rd[0] == DBNull.Value) ? 0 : rd.GetInt32(0);

				entity.EndIP = (rd[1] == DBNull.Value) ? 0 : rd.GetInt32(1);

				entity.Country = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();

				entity.IPLocal = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();

				entity.City = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();

				entityList.Add(entity);

			}
		}
		/// <summary>
		/// 根据条件查询，填充实体对象
		/// </summary>
		/// <param name="entity">实体对象</param>
		/// <param name="p_strWhere">where条件语句（不包含where关键字）</param>
		/// <param name="parameters">参数集合</param>
		public void Find(IPCategory entity,string p_strWhere,params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// The column order here is what FillEntity reads by ordinal. Adding or reordering
			// columns means changing FillEntity as well.
			strSql.Append("select StartIP,EndIP,Country,IPLocal,City");
			strSql.Append(" from shop_IPCategory");
			// Only the empty string drops the WHERE clause. A null p_strWhere still appends "
			// where ", so callers pass "" to select without a condition.
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			//遍历参数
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
				// The entity is filled from the first returned row only. With several matches the
				// rest are ignored, so the condition should pick out a single row.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// When no row matches, FillEntity is skipped, and the entity the caller passed in
				// keeps the values it already had.
				if (rd == null || !rd.HasRows)
				{
					entity=null;
				}
				else
				{
					FillEntity(entity, rd);
				}
			}
			catch (Exception ex)
			{
				entity = null;
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			finally
			{
				// Closing the reader in finally releases it on success, on an empty result, and
				// while an exception is being rethrown.
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		/// <summary>
		/// 根据条件查询，返回泛型实体集合
		/// </summary>
		/// <param name="entityList">实体集合</param>
		/// <param name="p_strWhere">where条件语句（不包含where关键字）</param>
		/// <param name="p_strOrderBy">排序方式（不包含order by关键字）</param>
		/// <param name="parameters">参数集合</param>
		public void Find(List<IPCategory> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("select StartIP,EndIP,Country,IPLocal,City");
			strSql.Append(" from shop_IPCategory");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// ORDER BY text is appended only when it is not empty. A value such as "StartIP desc"
			// sets the order in which rows are added to entityList.
			if (p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			//遍历参数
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
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// With no rows, nothing is appended, and the caller's list stays as it was.
				if (rd == null || !rd.HasRows)
				{
					entityList=null;
				}
				else
				{
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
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
		/// 在事务里根据条件查询，填充实体对象
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		/// <param name="p_strWhere">where条件语句（不包含where关键字）</param>
		/// <param name="parameters">参数集合</param>
		public void Find(TransactionManager p_trans,IPCategory entity,string p_strWhere,params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select StartIP,EndIP,Country,IPLocal,City");
			strSql.Append(" from shop_IPCategory");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			//遍历参数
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
				// The reader is opened on p_trans.Trans, so the select sees the caller's
				// uncommitted changes in that transaction.
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					entity=null;
				}
				else
				{
					FillEntity(entity, rd);
				}
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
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
		/// 在事务里根据条件查询，返回泛型实体集合
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entityList">实体集合</param>
		/// <param name="p_strWhere">where条件语句（不包含where关键字）</param>
		/// <param name="p_strOrderBy">排序方式（不包含order by关键字）</param>
		/// <param name="parameters">参数集合</param>
		public void Find(TransactionManager p_trans,List<IPCategory> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select StartIP,EndIP,Country,IPLocal,City");
			strSql.Append(" from shop_IPCategory");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if (p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			//遍历参数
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
				// Same list read as the overload without a transaction, run on p_trans.Trans. Rows
				// are appended after any items the list already holds.
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					entityList=null;
				}
				else
				{
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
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
		/// 根据查询条件返回数据集
		/// </summary>
		/// <param name="p_strWhere">Where条件语句</param>
		/// <param name="p_strOrderBy">Order排序语句</param>
		/// <param name="p_dt">数据集</param>
		/// <param name="parameters">参数集</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			string strSql = string.Empty;
			strSql = "select StartIP,EndIP,Country,IPLocal,City from shop_IPCategory";
			// Unlike Find, this treats null and empty the same, so either one leaves out the WHERE
			// and ORDER BY clauses.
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
				// Rows are loaded into the DataTable p_dt supplied by the caller, not into a new
				// table.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
		}

		/// <summary>
		/// 根据查询条件返回分页数据集
		/// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">要查询的字段列</param>
		/// <param name="p_strKey">主键</param>
		/// <param name="p_strWhere">Where条件</param>
		/// <param name="p_iCurrentPage">当前页面</param>
		/// <param name="p_iPageSize">页大小</param>
		/// <param name="p_dt">数据集</param>
		/// <param name="p_iTotalRows">总记录数</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			try
			{
				// The table name, fields, key and condition all go to SqlHelper.FillPageDataTable,
				// which sets p_iTotalRows on success.
				SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);

			}
			catch (Exception ex)
			{
				// p_iTotalRows is set to 0 before the rethrow. The message has no SQL text because
				// this method builds none.
				p_iTotalRows = 0;
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息：" + ex.Message;
				throw new DALException(strErrMsg);
			}
		}

		/// <summary>
		/// 查询分页数据
		/// </summary>
		/// <param name="p_strWhere">查询条件（注意:不要加where）</param>
		/// <param name="p_iPageSize">每页大小</param>
		/// <param name="p_iCurPage">当前页(从1开始)</param>
		/// <param name="p_iTotalRows">总行数</param>
		/// <param name="p_strOrder">排序方式（不包含order by关键字）</param>
		/// <returns>分页数据</returns>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			string strSql = string.Empty;
			string sqlCount = string.Empty;
			int iStartIndex = 0;
			DataTable dt = new DataTable();
			
			// Zero-based row offset. Page 1 gives 0; page 3 with p_iPageSize 20 gives 40; page 0
			// gives -20.
			iStartIndex = (p_iCurPage - 1) * p_iPageSize;

			//构建查询语句
			strSql = "select StartIP,EndIP,Country,IPLocal,City";
			strSql = strSql + " from shop_IPCategory";
			// The count query uses the same WHERE text but no ORDER BY, so p_iTotalRows counts
			// every matching row, not just the rows on this page.
			sqlCount = "select count(1) ";
			sqlCount = sqlCount + " from shop_IPCategory ";
			if (p_strWhere != "" && p_strWhere !=null)
			{
				strSql = strSql + " where " + p_strWhere;
				sqlCount = sqlCount + " where " + p_strWhere;
			}
			if (p_strOrder != "" && p_strOrder != null)
			{
				strSql = strSql + " order by " + p_strOrder;
			}


			// Neither query gets any parameters, so p_strWhere cannot use @names and must hold its
			// values as literal text.
			SqlParameter[] parameters = null;

			try
			{
				// The empty DataTable made at the start is replaced by the one SqlHelper returns.
				dt = SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, parameters);
			}
			catch (Exception ex)
			{
				dt = null;
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			// Runs after the page query and outside the try, so a failure here is not wrapped in
			// DALException. The ?? 0 turns a null scalar into 0 before the cast to int.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(sqlCount) ?? 0);
			return dt;
		}

		/// <summary>
		/// 根据查询语句，返回DataTable数据实体
		/// </summary>
		/// <param name="p_strSql">SQL查询语句</param>
		/// <param name="parameters">参数集合</param>
		/// <returns>查询结果</returns>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// Runs any SQL the caller supplies, not only shop_IPCategory queries, and returns a
			// new DataTable on each call.
			DataTable dt = new DataTable();
			//遍历参数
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
				SqlHelper.FillDataTable(p_strSql, dt, parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return dt;
		}
		/// <summary>
		/// 在事务里根据查询语句，返回DataTable数据实体
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="p_strSql">SQL查询语句</param>
		/// <param name="parameters">参数集合</param>
		/// <returns>查询结果</returns>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			DataTable dt = new DataTable();
			//遍历参数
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
				// Runs on p_trans.Trans with CommandType.Text, so the query sees the caller's
				// uncommitted changes.
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return dt;
		}
		/// <summary>
		/// 执行没有返回值的Sql命令
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">参数集合</param>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			int p_iResult = 0;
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
				// The caller's command text is passed through unchanged, and SqlHelper's return
				// value is returned as is.
				p_iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErrMsg);
			}
			return p_iResult;
		}
		/// <summary>
		/// 在事务里执行没有返回值的Sql命令
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">参数集合</param>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			int p_iResult = 0;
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
				// Executes inside p_trans. Nothing is committed here; that stays with the owner of
				// the TransactionManager.
				p_iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErrMsg);
			}
			return p_iResult;
		}
		/// <summary>
		/// 根据提供的条件字符串,返回符合条件的结果集的第一行第一列
		/// </summary>
		/// <param name="cmdText">sql语句</param>
		/// <param name="parameters">参数集合</param>
		/// <returns>结果集的第一行第一列</returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			object obj = null;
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
				// The scalar is returned exactly as SqlHelper gives it. No conversion or null
				// check is applied, so callers cast it themselves.
				obj = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErrMsg);
			}
			return obj;
		}
		/// <summary>
		/// 在事务里根据提供的条件字符串,返回符合条件的结果集的第一行第一列
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="cmdText">sql语句</param>
		/// <param name="parameters">参数集合</param>
		/// <returns>结果集的第一行第一列</returns>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			object obj = null;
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
				// Same pass-through as the overload without a transaction, run on p_trans.Trans.
				obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErrMsg);
			}
			return obj;
		}
		/// <summary>
		/// 是否存在符合条件的记录
		/// </summary>
		/// <param name="strWhere">Where条件语句</param>
		/// <param name="parameters">参数集合</param>
		/// <returns>是否存在</returns>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			bool bResult = false;
			int s = 0;
			StringBuilder strSql = new StringBuilder();
			// count(1) counts the matching rows. Any count above 0 gives true, so 1 and 25 both
			// return true and 0 returns false.
			strSql.Append("select count(1) from shop_IPCategory");
			// A null or empty condition counts the whole table, so the result is true whenever
			// shop_IPCategory has at least one row.
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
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
				// The cast to int relies on count(1) coming back as a boxed int.
				s = (int)(SqlHelper.ExecuteScalar(strSql.ToString(), parameters));
				if (s > 0)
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
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return bResult;

		}
		/// <summary>
		/// 在事务里是否存在符合条件的记录
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="strWhere">Where条件语句</param>
		/// <param name="parameters">参数集合</param>
		/// <returns>是否存在</returns>
		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			bool bResult = false;
			int s = 0;
			StringBuilder strSql = new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table. SQL Server holds it until
			// p_trans ends, so other sessions that use shop_IPCategory wait until the caller
			// commits or rolls back.
			strSql.Append("select count(1) from shop_IPCategory WITH (TABLOCKX)");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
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
				// Runs on p_trans.Trans, so rows the caller has inserted or deleted earlier in the
				// same transaction are already reflected in the count.
				s = (int)(SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters));
				if (s > 0)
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
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErrMsg);
			}
			return bResult;

		}

	}
}
