/*
 * Reads and writes rows of the shop_payNotify table through SqlHelper, mapping each row to the
 * eight fields of a PayNotify entity in one fixed column order. Inserts, updates and key deletes
 * build parameterised statements keyed on transID, while finds, counts, deletes by condition and
 * table fills append caller-supplied where and order-by text to a fixed column list. Most
 * operations come in pairs: one lets SqlHelper run the statement on its own, and the other runs it
 * on the transaction held by a TransactionManager, so several calls can be committed or rolled
 * back together by the caller. Parameterised paths turn null parameter values into DBNull, and
 * errors are rethrown as a DALException whose message joins the error text with, in most methods,
 * the SQL that failed.
 */
using System;
using System.Collections.Generic;
using Shop.Model;
using Common.Utility;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace Shop.DAL
{
  /// <summary>
  /// 数据访问类:PayNotify
  /// </summary>
  public class PayNotifyDAL:Shop.IDAL.IPayNotify
  {

    #region BasicMethod

    #region  ExtensionMethod
    /// <summary>
	/// 增加一条数据
	/// </summary>
	public int Insert(Shop.Model.PayNotify entity)
	{
        // Receives the affected-row count reported by SqlHelper.ExecuteNonQuery; a failed call
        // never returns here but throws a DALException instead.
        int iResult = 0;
		// The column list and the @ placeholders follow the same order, and each placeholder name
		// must match a SqlParameter name below, so adding a column means touching the column list,
		// the values list, the array and the assignments.
		StringBuilder strSql=new StringBuilder();
		strSql.Append("insert into shop_payNotify(");
		strSql.Append("transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess");
		strSql.Append(")");
		strSql.Append(" values (");
		strSql.Append("@transID,@orderID,@memberID,@paymentID,@dealFunction,@isOrder,@transDate,@isSuccess)");
		// SQL types are fixed per parameter: VarChar for the four ids and dealFunction, Bit for
		// the two flags, DateTime for transDate; the assignments below address this array by
		// position, so index 0 must stay @transID and index 7 @isSuccess.
		SqlParameter[] aParams = new SqlParameter[]
					{
						new SqlParameter("@transID", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@paymentID", SqlDbType.VarChar),
						new SqlParameter("@dealFunction", SqlDbType.VarChar),
						new SqlParameter("@isOrder", SqlDbType.Bit),
						new SqlParameter("@transDate", SqlDbType.DateTime),
						new SqlParameter("@isSuccess", SqlDbType.Bit)};
		
		// Values are copied straight from the entity by index; the order matches the array above,
		// not the order of the insert column list by coincidence alone, so keep both in step.
		aParams[0].Value = entity.TransID;
		aParams[1].Value = entity.OrderID;
		aParams[2].Value = entity.MemberID;
		aParams[3].Value = entity.PaymentID;
		aParams[4].Value = entity.DealFunction;
		aParams[5].Value = entity.IsOrder;
		aParams[6].Value = entity.TransDate;
		aParams[7].Value = entity.IsSuccess;

		// ADO.NET treats a parameter whose Value is null as not supplied and the command fails, so
		// null is swapped for DBNull.Value, which is sent as SQL NULL; for example an entity with
		// OrderID null stores NULL in orderID.
		foreach(System.Data.SqlClient.SqlParameter p in aParams)
		{
			if(p.Value == null)	p.Value = DBNull.Value;
		}
		try
		{
			// No transaction is passed, so SqlHelper runs this insert by itself and the row is
			// written as soon as the call returns.
			iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), aParams);
		}
		catch(Exception Exp)
		{
			// Only the message text of the original exception survives, joined with the SQL text;
			// the DALException is built from this one string.
			string strMessage = string.Empty;
			strMessage ="异常信息:" + Exp.Message +";SQL语句:"+strSql.ToString();
			throw new DALException(strMessage);
		}
		// For this one-row insert the returned count is the database's affected-row figure as
		// passed back by SqlHelper.
		return iResult;
	}
    /// <summary>
    /// 增加一组数据
    /// </summary>
    public int Insert(List<Shop.Model.PayNotify> entityList)
    {
        // Counts entities whose insert ran without throwing, not the row counts reported by the
        // database.
        int iResult = 0;

        // Each entity is inserted by its own statement with no shared transaction, so if the third
        // of five entities fails, the first two stay in the table and the method throws before
        // returning any count.
        foreach (Model.PayNotify entity in entityList)
        {
            // The SQL text and a fresh parameter array are built anew for every entity rather than
            // shared across iterations.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_payNotify(");
            strSql.Append("transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@transID,@orderID,@memberID,@paymentID,@dealFunction,@isOrder,@transDate,@isSuccess)");
            SqlParameter[] aParams = new SqlParameter[]
					{
						new SqlParameter("@transID", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@paymentID", SqlDbType.VarChar),
						new SqlParameter("@dealFunction", SqlDbType.VarChar),
						new SqlParameter("@isOrder", SqlDbType.Bit),
						new SqlParameter("@transDate", SqlDbType.DateTime),
						new SqlParameter("@isSuccess", SqlDbType.Bit)};

            aParams[0].Value = entity.TransID;
            aParams[1].Value = entity.OrderID;
            aParams[2].Value = entity.MemberID;
            aParams[3].Value = entity.PaymentID;
            aParams[4].Value = entity.DealFunction;
            aParams[5].Value = entity.IsOrder;
            aParams[6].Value = entity.TransDate;
            aParams[7].Value = entity.IsSuccess;

            foreach (System.Data.SqlClient.SqlParameter p in aParams)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
            try
            {
                // The reported row count is ignored; iResult grows by one for each entity whose
                // statement did not throw, so five successful inserts return 5.
                SqlHelper.ExecuteNonQuery(strSql.ToString(), aParams);
                iResult++;
            }
            catch (Exception Exp)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }
		// An empty list returns 0 without contacting the database; a null list throws from the
		// foreach before any SQL runs.
		return iResult;
	}
    /// <summary>
    /// 增加一条数据
    /// </summary>
    public int Insert(TransactionManager p_trans, Shop.Model.PayNotify entity)
    {
        // Same statement and parameters as the single insert; only the execution path differs.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("insert into shop_payNotify(");
        strSql.Append("transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess");
        strSql.Append(")");
        strSql.Append(" values (");
        strSql.Append("@transID,@orderID,@memberID,@paymentID,@dealFunction,@isOrder,@transDate,@isSuccess)");
        SqlParameter[] aParams = new SqlParameter[]
					{
						new SqlParameter("@transID", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@paymentID", SqlDbType.VarChar),
						new SqlParameter("@dealFunction", SqlDbType.VarChar),
						new SqlParameter("@isOrder", SqlDbType.Bit),
						new SqlParameter("@transDate", SqlDbType.DateTime),
						new SqlParameter("@isSuccess", SqlDbType.Bit)};

        aParams[0].Value = entity.TransID;
        aParams[1].Value = entity.OrderID;
        aParams[2].Value = entity.MemberID;
        aParams[3].Value = entity.PaymentID;
        aParams[4].Value = entity.DealFunction;
        aParams[5].Value = entity.IsOrder;
        aParams[6].Value = entity.TransDate;
        aParams[7].Value = entity.IsSuccess;

        foreach (System.Data.SqlClient.SqlParameter p in aParams)
        {
            if (p.Value == null) p.Value = DBNull.Value;
        }
        try
        {
            // Passing p_trans.Trans makes the insert part of the caller's transaction, so the row
            // becomes permanent only when the caller commits it and disappears if the caller rolls
            // back.
            iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), aParams);
        }
        catch (Exception Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            // The transaction itself is left untouched here; rolling back after this DALException
            // is up to the caller.
            throw new DALException(strMessage);
        }
        return iResult;
    }
    /// <summary>
    /// 增加一组数据
    /// </summary>
    public int Insert(TransactionManager p_trans, List<Shop.Model.PayNotify> entityList)
    {
        // Counts entities inserted inside the caller's transaction; the count says nothing about
        // whether they will be committed.
        int iResult = 0;

        // All statements share p_trans, so when one entity fails, the inserts already run stay
        // pending in the transaction and a rollback by the caller removes every one of them.
        foreach (Model.PayNotify entity in entityList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_payNotify(");
            strSql.Append("transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@transID,@orderID,@memberID,@paymentID,@dealFunction,@isOrder,@transDate,@isSuccess)");
            SqlParameter[] aParams = new SqlParameter[]
					{
						new SqlParameter("@transID", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@paymentID", SqlDbType.VarChar),
						new SqlParameter("@dealFunction", SqlDbType.VarChar),
						new SqlParameter("@isOrder", SqlDbType.Bit),
						new SqlParameter("@transDate", SqlDbType.DateTime),
						new SqlParameter("@isSuccess", SqlDbType.Bit)};

            aParams[0].Value = entity.TransID;
            aParams[1].Value = entity.OrderID;
            aParams[2].Value = entity.MemberID;
            aParams[3].Value = entity.PaymentID;
            aParams[4].Value = entity.DealFunction;
            aParams[5].Value = entity.IsOrder;
            aParams[6].Value = entity.TransDate;
            aParams[7].Value = entity.IsSuccess;

            foreach (System.Data.SqlClient.SqlParameter p in aParams)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
            try
            {
                // Each successful statement adds one to the count regardless of the affected-row
                // figure SqlHelper returns.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), aParams);
                iResult++;
            }
            catch (Exception Exp)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }
        // An empty list returns 0 and runs nothing on the transaction.
        return iResult;
    }
    /// <summary>
    /// 更新一条数据
    /// </summary>
    public int Update(Shop.Model.PayNotify entity)
    {
        // Overwrites the seven non-key columns of the row whose transID equals entity.TransID;
        // transID appears only in the where clause, so this method cannot change a row's key.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("update  shop_payNotify set ");
        strSql.Append("orderID=@orderID,");
        strSql.Append("memberID=@memberID,");
        strSql.Append("paymentID=@paymentID,");
        strSql.Append("dealFunction=@dealFunction,");
        strSql.Append("isOrder=@isOrder,");
        strSql.Append("transDate=@transDate,");
        strSql.Append("isSuccess=@isSuccess");
        strSql.Append(" where transID=@transID ");
        // The array lists @transID first while the SET clause ends with isSuccess; parameters bind
        // by name, so this order difference does no harm, but the index-based assignments below
        // rely on the array order.
        SqlParameter[] aParams = new SqlParameter[]
					{
						new SqlParameter("@transID", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@paymentID", SqlDbType.VarChar),
						new SqlParameter("@dealFunction", SqlDbType.VarChar),
						new SqlParameter("@isOrder", SqlDbType.Bit),
						new SqlParameter("@transDate", SqlDbType.DateTime),
						new SqlParameter("@isSuccess", SqlDbType.Bit)};

		// Every column is written, so a null string field in the entity clears that column to NULL
		// rather than leaving the stored value alone.
		aParams[0].Value = entity.TransID;
		aParams[1].Value = entity.OrderID;
		aParams[2].Value = entity.MemberID;
		aParams[3].Value = entity.PaymentID;
		aParams[4].Value = entity.DealFunction;
		aParams[5].Value = entity.IsOrder;
		aParams[6].Value = entity.TransDate;
		aParams[7].Value = entity.IsSuccess;

		foreach(System.Data.SqlClient.SqlParameter p in aParams)
		{
			if(p.Value == null)	p.Value = DBNull.Value;
		}
		try
		{
			// Returns the number of rows matched; updating an entity whose transID is not in the
			// table gives 0 and no exception.
			iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), aParams);
		}
		catch(Exception Exp)
		{
			string strMessage = string.Empty;
			strMessage ="异常信息:" + Exp.Message +";SQL语句:"+strSql.ToString();
			throw new DALException(strMessage);
		}
		return iResult;
	}
    /// <summary>
    /// 更新一组数据
    /// </summary>
    public int Update(List<Shop.Model.PayNotify> entityList)
    {
        // The count here is of statements run, so an entity with no matching transID still adds 1
        // even though nothing changed.
        int iResult = 0;

        // Each entity is updated on its own with no shared transaction; an error on one entity
        // leaves earlier updates in place and stops the loop.
        foreach (Model.PayNotify entity in entityList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_payNotify set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("memberID=@memberID,");
            strSql.Append("paymentID=@paymentID,");
            strSql.Append("dealFunction=@dealFunction,");
            strSql.Append("isOrder=@isOrder,");
            strSql.Append("transDate=@transDate,");
            strSql.Append("isSuccess=@isSuccess");
            strSql.Append(" where transID=@transID ");
            SqlParameter[] aParams = new SqlParameter[]
					{
						new SqlParameter("@transID", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@paymentID", SqlDbType.VarChar),
						new SqlParameter("@dealFunction", SqlDbType.VarChar),
						new SqlParameter("@isOrder", SqlDbType.Bit),
						new SqlParameter("@transDate", SqlDbType.DateTime),
						new SqlParameter("@isSuccess", SqlDbType.Bit)};

            aParams[0].Value = entity.TransID;
            aParams[1].Value = entity.OrderID;
            aParams[2].Value = entity.MemberID;
            aParams[3].Value = entity.PaymentID;
            aParams[4].Value = entity.DealFunction;
            aParams[5].Value = entity.IsOrder;
            aParams[6].Value = entity.TransDate;
            aParams[7].Value = entity.IsSuccess;

            foreach (System.Data.SqlClient.SqlParameter p in aParams)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
            try
            {
                // The affected-row figure from SqlHelper is discarded for each entity.
                SqlHelper.ExecuteNonQuery(strSql.ToString(), aParams);
                iResult++;
            }
            catch (Exception Exp)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }
        // A list of three entities where only two keys exist still returns 3.
        return iResult;
	}
    /// <summary>
    /// 更新一条数据
    /// </summary>
    public int Update(TransactionManager p_trans, Shop.Model.PayNotify entity)
    {
        // Transaction form of the single update; the new values are visible outside the caller's
        // transaction only after it commits.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("update  shop_payNotify set ");
        strSql.Append("orderID=@orderID,");
        strSql.Append("memberID=@memberID,");
        strSql.Append("paymentID=@paymentID,");
        strSql.Append("dealFunction=@dealFunction,");
        strSql.Append("isOrder=@isOrder,");
        strSql.Append("transDate=@transDate,");
        strSql.Append("isSuccess=@isSuccess");
        strSql.Append(" where transID=@transID ");
        SqlParameter[] aParams = new SqlParameter[]
					{
						new SqlParameter("@transID", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@paymentID", SqlDbType.VarChar),
						new SqlParameter("@dealFunction", SqlDbType.VarChar),
						new SqlParameter("@isOrder", SqlDbType.Bit),
						new SqlParameter("@transDate", SqlDbType.DateTime),
						new SqlParameter("@isSuccess", SqlDbType.Bit)};

        aParams[0].Value = entity.TransID;
        aParams[1].Value = entity.OrderID;
        aParams[2].Value = entity.MemberID;
        aParams[3].Value = entity.PaymentID;
        aParams[4].Value = entity.DealFunction;
        aParams[5].Value = entity.IsOrder;
        aParams[6].Value = entity.TransDate;
        aParams[7].Value = entity.IsSuccess;

        foreach (System.Data.SqlClient.SqlParameter p in aParams)
        {
            if (p.Value == null) p.Value = DBNull.Value;
        }
        try
        {
            // Runs on p_trans.Trans, so this update is undone together with other work if the
            // caller rolls back.
            iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), aParams);
        }
        catch (Exception Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        return iResult;
    }
    /// <summary>
    /// 更新一组数据
    /// </summary>
    public int Update(TransactionManager p_trans, List<Shop.Model.PayNotify> entityList)
    {
        // Counts executed update statements inside the caller's transaction.
        int iResult = 0;

        // All updates share p_trans; a failure partway leaves the earlier updates pending in that
        // transaction for the caller to commit or roll back.
        foreach (Model.PayNotify entity in entityList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_payNotify set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("memberID=@memberID,");
            strSql.Append("paymentID=@paymentID,");
            strSql.Append("dealFunction=@dealFunction,");
            strSql.Append("isOrder=@isOrder,");
            strSql.Append("transDate=@transDate,");
            strSql.Append("isSuccess=@isSuccess");
            strSql.Append(" where transID=@transID ");
            SqlParameter[] aParams = new SqlParameter[]
					{
						new SqlParameter("@transID", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@paymentID", SqlDbType.VarChar),
						new SqlParameter("@dealFunction", SqlDbType.VarChar),
						new SqlParameter("@isOrder", SqlDbType.Bit),
						new SqlParameter("@transDate", SqlDbType.DateTime),
						new SqlParameter("@isSuccess", SqlDbType.Bit)};

            aParams[0].Value = entity.TransID;
            aParams[1].Value = entity.OrderID;
            aParams[2].Value = entity.MemberID;
            aParams[3].Value = entity.PaymentID;
            aParams[4].Value = entity.DealFunction;
            aParams[5].Value = entity.IsOrder;
            aParams[6].Value = entity.TransDate;
            aParams[7].Value = entity.IsSuccess;

            foreach (System.Data.SqlClient.SqlParameter p in aParams)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
            try
            {
                // As in the other batch methods, the count grows by one per statement that did not
                // throw, not by rows matched.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), aParams);
                iResult++;
            }
            catch (Exception Exp)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }
        // An empty list returns 0.
        return iResult;
    }
    /// <summary>
    /// 删除一条数据
    /// </summary>
    public int Delete(Shop.Model.PayNotify entity)
    {
        // Deletes by transID alone; every other field of the entity is ignored.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("delete  shop_payNotify ");
        strSql.Append(" where transID= @transID ");
        // The two-argument SqlParameter constructor infers the SQL type from the value; a null
        // TransID becomes DBNull below, and under default ANSI_NULLS a comparison with NULL
        // matches no row, so 0 is returned.
        SqlParameter[] aParams =
				{
					new SqlParameter("@transID",entity.TransID)};

		foreach(System.Data.SqlClient.SqlParameter p in aParams)
		{
			if(p.Value == null)	p.Value = DBNull.Value;
		}
		try
		{
			// Returns the number of rows deleted, 0 when the key is absent.
			iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), aParams);
		}
		catch(Exception Exp)
		{
			string strMessage = string.Empty;
			strMessage ="异常信息:" + Exp.Message +";SQL语句:"+strSql.ToString();
			throw new DALException(strMessage);
		}
		return iResult;
	}
    /// <summary>
    /// 删除一条数据
    /// </summary>
    public int Delete(string p_strKey)
    {
        // Same as deleting by entity, but the key comes straight from p_strKey.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("delete  shop_payNotify ");
        strSql.Append(" where transID= @transID ");
        SqlParameter[] aParams =
				{
					new SqlParameter("@transID",p_strKey)};

		foreach(System.Data.SqlClient.SqlParameter p in aParams)
		{
			if(p.Value == null)	p.Value = DBNull.Value;
		}
		try
		{
			// The returned count lets callers tell a removed row (1) from a missing key (0).
			iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), aParams);
		}
		catch(Exception Exp)
		{
			string strMessage = string.Empty;
			strMessage ="异常信息:" + Exp.Message +";SQL语句:"+strSql.ToString();
			throw new DALException(strMessage);
		}
		return iResult;
    }
    /// <summary>
    /// 删除一条数据
    /// </summary>
    public int Delete(string p_strWhere, params SqlParameter[] parameters)
    {
        // Deletes every row matching a caller-written condition instead of a single key.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("delete  shop_payNotify ");
        // p_strWhere is appended after where exactly as given, so it must be a complete condition,
        // for example orderID=@orderID, with matching entries in parameters.
        strSql.Append(" where " + p_strWhere);

        // The params array is null only when the caller passes null explicitly; with no arguments
        // it is an empty array and the loop does nothing.
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }

        try
        {
            // Returns how many rows matched the condition, which can be any number from 0 up.
            iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
        }
        catch (Exception Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        return iResult;
    }
    /// <summary>
    /// 删除一条数据
    /// </summary>
    public int Delete(TransactionManager p_trans, Shop.Model.PayNotify entity)
    {
        // Transaction form of deleting by entity; the row stays visible to other sessions'
        // committed reads until the caller commits, depending on their isolation level.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("delete  shop_payNotify ");
        strSql.Append(" where transID= @transID ");
        SqlParameter[] aParams =
				{
					new SqlParameter("@transID",entity.TransID)};

		foreach(System.Data.SqlClient.SqlParameter p in aParams)
		{
			if(p.Value == null)	p.Value = DBNull.Value;
		}
		try
		{
			// Runs on p_trans.Trans, so a caller rollback restores the row.
			iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), aParams);
		}
		catch(Exception Exp)
		{
			string strMessage = string.Empty;
			strMessage ="异常信息:" + Exp.Message +";SQL语句:"+strSql.ToString();
			throw new DALException(strMessage);
		}
		return iResult;
    }
    /// <summary>
    /// 删除一条数据
    /// </summary>
    public int Delete(TransactionManager p_trans, string p_strKey)
    {
        // Transaction form of deleting by key string.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("delete  shop_payNotify ");
        strSql.Append(" where transID= @transID ");
        SqlParameter[] aParams =
				{
					new SqlParameter("@transID",p_strKey)};

		foreach(System.Data.SqlClient.SqlParameter p in aParams)
		{
			if(p.Value == null)	p.Value = DBNull.Value;
		}
		try
		{
			// Returns 0 when no row inside the transaction's view has the key.
			iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), aParams);
		}
		catch(Exception Exp)
		{
			string strMessage = string.Empty;
			strMessage ="异常信息:" + Exp.Message +";SQL语句:"+strSql.ToString();
			throw new DALException(strMessage);
		}
		return iResult;
    }
    /// <summary>
    /// 删除一条数据
    /// </summary>
    public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
    {
        // Transaction form of deleting by condition; the condition text is appended after where
        // unchanged.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("delete  shop_payNotify ");
        strSql.Append(" where " + p_strWhere);

        // Null values among the caller's parameters are replaced by DBNull before the statement
        // runs.
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }

        try
        {
            // All matching rows are removed in one statement within the caller's transaction.
            iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
        }
        catch (Exception Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        return iResult;
    }
    /// <summary>
    /// 删除一条数据集
    /// </summary>
    public int Delete(List<Shop.Model.PayNotify> entityList)
    {
        // Deletes the listed entities one key at a time and counts statements that ran, so a key
        // that no longer exists still adds 1.
        int iResult = 0;
        // No shared transaction: a failure on one entity leaves earlier deletions done and stops
        // the loop with a DALException.
        foreach (Model.PayNotify entity in entityList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payNotify ");
            strSql.Append(" where transID= @transID ");
            SqlParameter[] aParams =
				{
					new SqlParameter("@transID",entity.TransID)};

            foreach (System.Data.SqlClient.SqlParameter p in aParams)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
            try
            {
                // The per-entity affected-row figure is not used.
                SqlHelper.ExecuteNonQuery(strSql.ToString(), aParams);
                iResult++;
            }
            catch (Exception Exp)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }
        return iResult;
    }
    /// <summary>
    /// 删除一条数据集
    /// </summary>
    public int Delete(TransactionManager p_trans, List<Shop.Model.PayNotify> entityList)
    {
        // Transaction form of the batch delete; all deletions succeed or fail together only if the
        // caller rolls back on the thrown exception.
        int iResult = 0;
        foreach (Model.PayNotify entity in entityList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payNotify ");
            strSql.Append(" where transID= @transID ");
            SqlParameter[] aParams =
				{
					new SqlParameter("@transID",entity.TransID)};

            foreach (System.Data.SqlClient.SqlParameter p in aParams)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
            try
            {
                // Each delete joins p_trans, so a rollback by the caller restores every row
                // removed in this loop.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), aParams);
                iResult++;
            }
            catch (Exception Exp)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + @Exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }
        return iResult;
    }
    /// <summary>
    /// 清空表数据
    /// </summary>
    public int Clear()
    {
        // A delete with no where clause removes every row in shop_payNotify and returns how many
        // there were.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("delete shop_payNotify ");
        try
        {
            // Casting null to SqlParameter[] picks the overload that takes a parameter array
            // instead of leaving the call ambiguous.
            iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + @Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        return iResult;
    }
    /// <summary>
    /// 清空表数据
    /// </summary>
    public int Clear(TransactionManager p_trans)
    {
        // Transaction form of clearing the table; the rows stay recoverable until the caller
        // commits.
        int iResult = 0;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("delete shop_payNotify ");
        try
        {
            // The empty table becomes permanent only when the caller commits p_trans.
            iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + @Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        return iResult;
    }

    /// <summary>
    /// 实体填充方法
    /// </summary>
    public void FillEntity(Shop.Model.PayNotify entity, SqlDataReader rd)
    {
        // Reads exactly one row: this method advances the reader itself, so callers must not call
        // Read first, and it assumes a row exists, which Find checks with HasRows; columns are
        // taken by position, so the select list must stay in the order transID to isSuccess.
        rd.Read();
        // NULL strings become an empty string and non-null ones are trimmed, so a stored value
        // padded with trailing spaces comes back without them.
        entity.TransID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
        entity.OrderID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
        entity.MemberID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
        entity.PaymentID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
        entity.DealFunction = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
        // A NULL flag is read as false, so the entity cannot tell NULL apart from a stored false.
        entity.IsOrder = rd[5] == DBNull.Value ? false : rd.GetBoolean(5);
        // A NULL transDate is replaced by a fixed default date parsed from a literal rather than
        // left unset.
        entity.TransDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
        entity.IsSuccess = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
    }
    /// <summary>
    /// 实体填充方法
    /// </summary>
    public void FillEntity(List<Shop.Model.PayNotify> entityList, SqlDataReader rd)
    {
        // Appends one entity per remaining row and never clears the list, so entities already in
        // it are kept ahead of the new ones.
        while (rd.Read())
        {
               // A new PayNotify is created for each row so list items never share an instance.
               Shop.Model.PayNotify entity = new Shop.Model.PayNotify();
                entity.TransID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.OrderID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.MemberID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.PaymentID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.DealFunction = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.IsOrder = rd[5] == DBNull.Value ? false : rd.GetBoolean(5);
                entity.TransDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
                entity.IsSuccess = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
            
            // Rows are added in the order the reader returns them, which follows any order by the
            // caller supplied.
            entityList.Add(entity);
        }
    }
    /// <summary>
    /// 得到一个对象实体
    /// </summary>
    public void Find(Shop.Model.PayNotify entity, string p_strWhere, params SqlParameter[] parameters)
    {
        // Fills the caller's existing entity object from the first matching row.
        SqlDataReader rd = null;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess");
        strSql.Append(" from shop_payNotify");
        // An empty condition leaves out the where clause, so the first row of the whole table is
        // read.
        if (p_strWhere != "")
        {
            strSql.Append(" where " + p_strWhere);
        }
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            // SqlHelper runs this select on its own; the reader stays open until the finally
            // block.
            rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
            // The HasRows check guards FillEntity, which calls Read without testing its result.
            if (rd != null && rd.HasRows)
            {
                // When several rows match, only the first one read is used, and without order by
                // SQL does not fix which row that is.
                FillEntity(entity, rd);
            }
            else
            {
                entity = null;
            }
        }
        catch (Exception Exp)
        {
            entity = null;
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        finally
        {
            // The reader is closed whether filling succeeded or threw.
            if (rd != null) rd.Close();
        }
    }
    /// <summary>
    /// 得到一组对象实体
    /// </summary>
    public void Find(List<Shop.Model.PayNotify> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
    {
        // Appends matching rows to the caller's list, optionally sorted.
        SqlDataReader rd = null;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess");
        strSql.Append(" from shop_payNotify");
        if (p_strWhere != "")
        {
            strSql.Append(" where " + p_strWhere);
        }
        // The order-by text is appended as given, for example transDate desc.
        if (p_strOrderBy != "")
        {
            strSql.Append(" order by " + p_strOrderBy);
        }
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            // The same parameters serve the where text; the order-by text cannot use them.
            rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
            if (rd != null && rd.HasRows)
            {
                // Every matching row is appended to the caller's list.
                FillEntity(entityList, rd);
            }
            else
            {
                entityList = null;
            }
        }
        catch (Exception Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        finally
        {
            // Closing the reader here runs on both the success and the error path.
            if (rd != null) rd.Close();
        }
    }
    /// <summary>
    /// 得到一个对象实体
    /// </summary>
    public void Find(TransactionManager p_trans, Shop.Model.PayNotify entity, string p_strWhere, params SqlParameter[] parameters)
    {
        // Transaction form of the single-entity find; reads inside p_trans see its own uncommitted
        // changes.
        SqlDataReader rd = null;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess");
        strSql.Append(" from shop_payNotify");
        if (p_strWhere != "")
        {
            strSql.Append(" where " + p_strWhere);
        }
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            // Runs the select on p_trans.Trans so it sees rows the same transaction has inserted
            // or changed.
            rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            if (rd != null && rd.HasRows)
            {
                // Only the first row read fills the entity.
                FillEntity(entity, rd);
            }
            else
            {
                entity = null;
            }
        }
        catch (Exception Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        finally
        {
            // The reader must be closed before other commands can run on the same transaction's
            // connection, which this finally block ensures.
            if (rd != null) rd.Close();
        }
    }
    /// <summary>
    /// 得到一组对象实体
    /// </summary>
    public void Find(TransactionManager p_trans, List<Shop.Model.PayNotify> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
    {
        // Transaction form of the list find.
        SqlDataReader rd = null;
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess");
        strSql.Append(" from shop_payNotify");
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
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            // The select runs inside p_trans, so rows it has already inserted are included.
            rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            if (rd != null && rd.HasRows)
            {
                // Appends all matching rows to the caller's list.
                FillEntity(entityList, rd);
            }
            else
            {
                entityList = null;
            }
        }
        catch (Exception Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        finally
        {
            // The reader is closed on every exit path.
            if (rd != null) rd.Close();
        }
    }
    /// <summary>
    /// 得到DataTable
    /// </summary>
    public void GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] parameters)
    {
        // Unlike Find, both a null and an empty where or order-by string skip their clause here.
        string strSql = string.Empty;
        strSql = "select transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess from shop_payNotify";
        if ((p_strWhere != null) && (p_strWhere != ""))
        {
            strSql += " where " + p_strWhere;
        }
        if ((p_strOrderBy != null) && (p_strOrderBy != ""))
        {
            strSql += " order by " + p_strOrderBy;
        }
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            // SqlHelper fills the caller's DataTable, so its columns follow the fixed select list.
            SqlHelper.FillDataTable(strSql, p_dt, parameters);

        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
    }
    /// <summary>
    /// 得到DataTable
    /// </summary>
    public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,
                              string p_strWhere, int p_iCurrentPage, int p_iPageSize,
                              System.Data.DataTable p_dt, out int p_iTotalRows)
    {
        try
        {
            // All paging is left to SqlHelper.FillPageDataTable, which receives the table name,
            // field list and key column given by the caller; this method only wraps errors.
            SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey,
                                        p_strWhere, p_iCurrentPage, p_iPageSize,
                                        p_dt, out p_iTotalRows);
        }
        catch (Exception @Exp)
        {
            // The total is reset to 0 before the exception is rethrown.
            p_iTotalRows = 0;
            string strMessage = string.Empty;
            // This message carries only the error text, since no SQL string is built here.
            strMessage = "异常信息：" + @Exp.Message;
            throw new DALException(strMessage);
        }
    }
    /// <summary>
    /// 得到一个分页对象集
    /// </summary>
    public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
    {
        string sql = string.Empty;
        string sqlTotal = string.Empty;
        int iStartIndex = 0;
        DataTable rd = new DataTable();

        // Rows to skip before the page starts: page 3 with 20 rows per page gives (3 - 1) * 20 =
        // 40, and page 1 gives 0.
        iStartIndex = (p_iCurPage - 1) * p_iPageSize;
        sql = "select transID,orderID,memberID,paymentID,dealFunction,isOrder,transDate,isSuccess";
        sql += " from shop_payNotify";

        // The count query shares the page query's where clause, so the total counts every matching
        // row, not just this page.
        sqlTotal = "select count(1) ";
        sqlTotal += " from shop_payNotify ";

        if ((p_strWhere != "") && (p_strWhere != null))
        {
            sql = sql + " where " + p_strWhere;
            sqlTotal = sqlTotal + " where " + p_strWhere;
        }
        // Ordering applies only to the page query; the count needs none.
        if ((p_strOrder != "") && (p_strOrder != null))
        {
            sql = sql + " order by " + p_strOrder;
        }

        // No parameters are passed, so p_strWhere must be self-contained literal text without @
        // placeholders.
        SqlParameter[] parameters = null;
        try
        {
            // SqlHelper returns the page as a new DataTable, starting at iStartIndex and holding
            // at most p_iPageSize rows.
            rd = SqlHelper.FillPageDataTable(sql, iStartIndex, p_iPageSize, parameters);
        }
        catch (Exception Exp)
        {
            rd = null;
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + sql.ToString();
            throw new DALException(strMessage);
        }
        // The total is fetched after the page and outside the try block, so its errors are not
        // wrapped in a DALException; ?? 0 turns a null result into 0 before the cast.
        p_iTotalRows = (int)(SqlHelper.ExecuteScalar(sqlTotal) ?? 0);
        return rd;
    }
    /// <summary>
    /// 得到一个泛类型结果集
    /// </summary>
    public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
    {
        // Runs any SQL text the caller gives, not only queries on shop_payNotify, into a new
        // DataTable.
        DataTable dt = new DataTable();
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            // On success the filled table is returned; on failure a DALException names the SQL.
            SqlHelper.FillDataTable(p_strSql, dt, parameters);
        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + p_strSql.ToString();
            throw new DALException(strMessage);
        }
        return dt;
    }
    /// <summary>
    /// 得到一个泛类型结果集
    /// </summary>
    public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
    {
        // Transaction form of FillDataTable; the query runs on p_trans.Trans and sees its
        // uncommitted rows.
        DataTable dt = new DataTable();
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + p_strSql.ToString();
            throw new DALException(strMessage);
        }
        return dt;
    }

    /// <summary>
    /// 执行Sql语句
    /// </summary>
    public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
    {
        // Runs any caller-written statement and returns the affected-row figure SqlHelper reports.
        int iResult = 0;
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            // No transaction is involved; the statement's effect is applied as soon as it runs.
            iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + cmdText;
            throw new DALException(strMessage);
        }
        return iResult;
    }
    /// <summary>
    /// 执行Sql语句
    /// </summary>
    public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
    {
        // Transaction form of ExecuteNonQuery; its changes wait on the caller's commit or
        // rollback.
        int iResult = 0;
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + cmdText;
            throw new DALException(strMessage);
        }
        return iResult;
    }
    /// <summary>
    /// 执行Sql语句
    /// </summary>
    public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
    {
        // Returns whatever SqlHelper.ExecuteScalar gives for the caller's SQL, as an untyped
        // object the caller must cast.
        object ret = null;
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            ret = SqlHelper.ExecuteScalar(cmdText, parameters);
        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + cmdText;
            throw new DALException(strMessage);
        }
        return ret;
    }
    /// <summary>
    /// 执行Sql语句
    /// </summary>
    public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
    {
        // Transaction form of ExecuteScalar.
        object ret = null;
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            ret = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
        }
        catch (Exception @Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + cmdText;
            throw new DALException(strMessage);
        }
        return ret;
    }

    /// <summary>
    /// 是否存在该记录
    /// </summary>
    public bool IsExist(string strWhere, params SqlParameter[] parameters)
    {
        // Answers whether any row matches by counting rather than reading rows.
        bool IsExist = false;
        int iCount = 0;

        StringBuilder strSql=new StringBuilder();
		strSql.Append("select count(1) from shop_payNotify");
		// A null or empty condition counts the whole table, so the result is true whenever the
		// table has any row.
		if(strWhere !=null && strWhere !="")
		{
			strSql.Append(" where "+strWhere);
		}
		if(parameters != null)
		{
			foreach(System.Data.SqlClient.SqlParameter p in parameters)
			{
				if(p.Value == null)	p.Value = DBNull.Value;
			}
		}
		try
		{
			// count(1) returns a SQL int, so unboxing to int works; three matching rows give 3 and
			// therefore true.
			iCount=(int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
			if(iCount>0)
			{
				IsExist=true;
			}
			else
			{
				IsExist=false;
			}
		}
		catch(Exception Exp)
		{
			string strMessage = string.Empty;
			strMessage ="异常信息:" + Exp.Message +";SQL语句:"+strSql.ToString();
			throw new DALException(strMessage);
		}
		return IsExist;
    }
    /// <summary>
    /// Checks for matching rows inside the caller's transaction while locking the whole table.
    /// </summary>
    public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
    {
        bool IsExist = false;
        int iCount = 0;

        StringBuilder strSql = new StringBuilder();
        // The TABLOCKX hint takes an exclusive lock on the whole table, held until p_trans ends,
        // so other sessions reading or writing shop_payNotify wait; this lets a caller check and
        // then insert without another session slipping in between.
        strSql.Append("select count(1) from shop_payNotify WITH (TABLOCKX)");
        if (strWhere != null && strWhere != "")
        {
            strSql.Append(" where " + strWhere);
        }
        if (parameters != null)
        {
            foreach (System.Data.SqlClient.SqlParameter p in parameters)
            {
                if (p.Value == null) p.Value = DBNull.Value;
            }
        }
        try
        {
            // The count runs on p_trans.Trans and so includes rows that transaction has not yet
            // committed.
            iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            if (iCount > 0)
            {
                IsExist = true;
            }
            else
            {
                IsExist = false;
            }
        }
        catch (Exception Exp)
        {
            string strMessage = string.Empty;
            strMessage = "异常信息:" + Exp.Message + ";SQL语句:" + strSql.ToString();
            throw new DALException(strMessage);
        }
        // Returns true for any count above zero; the table lock remains after this returns.
        return IsExist;
    }
    #endregion  ExtensionMethod
    #endregion  BasicMethod
  }
}
