/*
 * Stores and loads Payment entities in the shop_payment table through static SqlHelper calls. Most
 * operations come in a plain form and in a form taking a TransactionManager, whose Trans is handed
 * to SqlHelper so the statement runs inside the caller's transaction; beginning, committing and
 * rolling back stay with the caller. Inserts and updates build fixed statements, bind 21 typed
 * parameters by array position from the entity and swap null values for DBNull. Reads select the
 * same 21 columns in one fixed order, which the FillEntity methods read back by ordinal. Failures
 * in the guarded calls are rethrown as DALException with the database message and the SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;
namespace Shop.DAL
{
    ///<summary>
    ///PaymentDAL
    ///表Shop_Payment的数据访问层
    ///</summary>
    public class PaymentDAL: IPayment
    {
        #region 增删改
        ///<summary>
        ///插入数据库一条新记录
        ///</summary>
        ///<param name="entity">Payment实体类</param>
        ///<returns>int</returns>
        public int Insert(Payment entity)
        {
            // Receives the affected-row count from SqlHelper.ExecuteNonQuery; any exception leaves
            // through the catch, so the value is never returned after a failure.
            int result = 0;
            //SQL语句
            StringBuilder strSql=new StringBuilder();
            // The column list and the VALUES list must name the same 21 columns in the same order,
            // and each @ placeholder must match a SqlParameter name below exactly, since the
            // parameters are matched to the text by name.
            strSql.Append("insert into shop_payment(");
            strSql.Append("paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@paymentID,@paymentName,@payAccount,@parterID,@privateKey,@privateKey2,@payFee,@payMode,@payCurrency,@interfaceMode,@bankAccount,@privateKeyFile,@publicKeyiFile,@bankPublicKeyFile,@keyProtectPassword,@payBrief,@processInterface,@isDefault,@isCusAddress,@orderIndex,@isTrash)");
            
            //SqlParameter数组
            SqlParameter[] parameters={
					new SqlParameter( "@paymentID",SqlDbType.VarChar ),
					new SqlParameter( "@paymentName",SqlDbType.NVarChar ),
					new SqlParameter( "@payAccount",SqlDbType.NVarChar ),
					new SqlParameter("@parterID",SqlDbType.VarChar ),
					new SqlParameter("@privateKey",SqlDbType.VarChar ),
					new SqlParameter("@privateKey2",SqlDbType.VarChar ),
					new SqlParameter("@payFee",SqlDbType.Float ),
					new SqlParameter( "@payMode",SqlDbType.VarChar ),
					new SqlParameter( "@payCurrency",SqlDbType.NVarChar ),
					new SqlParameter("@interfaceMode",SqlDbType.VarChar ),
					new SqlParameter( "@bankAccount",SqlDbType.VarChar ),
					new SqlParameter("@privateKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@publicKeyiFile",SqlDbType.VarChar ),
					new SqlParameter("@bankPublicKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@keyProtectPassword",SqlDbType.VarChar ),
					new SqlParameter("@payBrief",SqlDbType.NVarChar ),
					new SqlParameter("@processInterface",SqlDbType.VarChar ),
					new SqlParameter("@isDefault",SqlDbType.Bit ),
					new SqlParameter("@isCusAddress",SqlDbType.Bit ),
					new SqlParameter("@orderIndex",SqlDbType.Int ),
					new SqlParameter("@isTrash",SqlDbType.Bit )};

					// Values are set by array index, so index n here must be the parameter
					// declared at position n above; swapping two declarations without swapping
					// these lines would, for example, put PaymentName into @paymentID.
					parameters[0].Value = entity.PaymentID;
					parameters[1].Value = entity.PaymentName;
					parameters[2].Value = entity.PayAccount;
					parameters[3].Value = entity.ParterID;
					parameters[4].Value = entity.PrivateKey;
					parameters[5].Value = entity.PrivateKey2;
					// PayFee binds as SqlDbType.Float, the 8-byte floating type that FillEntity
					// later reads back with GetDouble, so the C# side and the column must both
					// stay double-width.
					parameters[6].Value = entity.PayFee;
					parameters[7].Value = entity.PayMode;
					parameters[8].Value = entity.PayCurrency;
					parameters[9].Value = entity.InterfaceMode;
					parameters[10].Value = entity.BankAccount;
					parameters[11].Value = entity.PrivateKeyFile;
					parameters[12].Value = entity.PublicKeyiFile;
					parameters[13].Value = entity.BankPublicKeyFile;
					parameters[14].Value = entity.KeyProtectPassword;
					parameters[15].Value = entity.PayBrief;
					parameters[16].Value = entity.ProcessInterface;
					// The three flags bind as Bit, so true is stored as 1 and false as 0.
					parameters[17].Value = entity.IsDefault;
					parameters[18].Value = entity.IsCusAddress;
					parameters[19].Value = entity.OrderIndex;
					parameters[20].Value = entity.IsTrash;
					
					// ADO.NET leaves out a parameter whose Value is a null reference and the
					// statement then fails for a parameter that was not supplied, so each null
					// string property is sent as DBNull.Value and stored as SQL NULL.
					foreach (SqlParameter parameter in parameters)
					{
						if(parameter.Value == null)
						{
							parameter.Value = DBNull.Value;
						}
					}

            // No TransactionManager is involved here, so the statement stands on its own; the
            // overload taking p_trans runs the same insert inside a caller's transaction.
            try
            {
                //执行SQL语句
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // The message joins the database error text with the full statement, but neither
                // the parameter values nor the original exception object are carried into the
                // DALException.
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // Returns the affected-row count, 1 after a successful single-row insert.
            return result;
        }

        ///<summary>
        ///批量插入数据库多条新记录
        ///</summary>
        ///<param name="entityList">Payment实体类的列表</param>
        ///<returns>本次插入记录数</returns>
        public int Insert(System.Collections.Generic.List<Payment> entityList)
        {
            // Counts statements that completed, one per entity, not the row counts those
            // statements report.
            int result = 0;
            //SQL语句
            StringBuilder strSql;
            // Each entity gets its own statement and its own parameter array, because a
            // SqlParameter can belong to only one command's parameter collection at a time and
            // reusing one across commands throws.
            foreach (Payment entity in entityList)
            {
                // Rebuilt on each pass so the catch below quotes the text of the statement that
                // failed.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_payment(");
                strSql.Append("paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@paymentID,@paymentName,@payAccount,@parterID,@privateKey,@privateKey2,@payFee,@payMode,@payCurrency,@interfaceMode,@bankAccount,@privateKeyFile,@publicKeyiFile,@bankPublicKeyFile,@keyProtectPassword,@payBrief,@processInterface,@isDefault,@isCusAddress,@orderIndex,@isTrash)");
                
                //SqlParameter数组
                SqlParameter[] parameters={
					new SqlParameter( "@paymentID",SqlDbType.VarChar ),
					new SqlParameter( "@paymentName",SqlDbType.NVarChar ),
					new SqlParameter( "@payAccount",SqlDbType.NVarChar ),
					new SqlParameter("@parterID",SqlDbType.VarChar ),
					new SqlParameter("@privateKey",SqlDbType.VarChar ),
					new SqlParameter("@privateKey2",SqlDbType.VarChar ),
					new SqlParameter("@payFee",SqlDbType.Float ),
					new SqlParameter( "@payMode",SqlDbType.VarChar ),
					new SqlParameter( "@payCurrency",SqlDbType.NVarChar ),
					new SqlParameter("@interfaceMode",SqlDbType.VarChar ),
					new SqlParameter( "@bankAccount",SqlDbType.VarChar ),
					new SqlParameter("@privateKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@publicKeyiFile",SqlDbType.VarChar ),
					new SqlParameter("@bankPublicKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@keyProtectPassword",SqlDbType.VarChar ),
					new SqlParameter("@payBrief",SqlDbType.NVarChar ),
					new SqlParameter("@processInterface",SqlDbType.VarChar ),
					new SqlParameter("@isDefault",SqlDbType.Bit ),
					new SqlParameter("@isCusAddress",SqlDbType.Bit ),
					new SqlParameter("@orderIndex",SqlDbType.Int ),
					new SqlParameter("@isTrash",SqlDbType.Bit )};

					// Same index-to-property mapping as the single insert; both must change
					// together with the declarations above.
					parameters[0].Value = entity.PaymentID;
					parameters[1].Value = entity.PaymentName;
					parameters[2].Value = entity.PayAccount;
					parameters[3].Value = entity.ParterID;
					parameters[4].Value = entity.PrivateKey;
					parameters[5].Value = entity.PrivateKey2;
					parameters[6].Value = entity.PayFee;
					parameters[7].Value = entity.PayMode;
					parameters[8].Value = entity.PayCurrency;
					parameters[9].Value = entity.InterfaceMode;
					parameters[10].Value = entity.BankAccount;
					parameters[11].Value = entity.PrivateKeyFile;
					parameters[12].Value = entity.PublicKeyiFile;
					parameters[13].Value = entity.BankPublicKeyFile;
					parameters[14].Value = entity.KeyProtectPassword;
					parameters[15].Value = entity.PayBrief;
					parameters[16].Value = entity.ProcessInterface;
					parameters[17].Value = entity.IsDefault;
					parameters[18].Value = entity.IsCusAddress;
					parameters[19].Value = entity.OrderIndex;
					parameters[20].Value = entity.IsTrash;
					
					// Null properties become DBNull so the parameter is still sent and the column
					// is stored as NULL.
					foreach (SqlParameter parameter in parameters)
					{
						if(parameter.Value == null)
						{
							parameter.Value = DBNull.Value;
						}
					}

                // No transaction is passed, so entities handled before a failing one stay written;
                // this method does not undo them.
                try
                {
                    //执行T-SQL语句
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incremented only after ExecuteNonQuery returns: an empty list returns 0, and
                    // a failure on the third of five entities throws without returning the 2
                    // already counted.
                    result += 1;
                }
                catch (Exception ex)
                {
                    string strErrorMessage = string.Empty;
                    strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The first failure ends the loop, so entities after it are never attempted.
                    throw new DALException(strErrorMessage);
                }
            }
            // Equals the list length when every insert succeeded.
            return result;
        }
        #endregion
        #region 事务管理器(TransactionManager)
        //所有事务管理器理接口
        #region 增删改

        ///<summary>
        ///向数据库里插入数据
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="entity">Payment实体类</param>
        public int Insert(TransactionManager p_trans, Payment entity)
        {
            // Holds the affected-row count from the transactional ExecuteNonQuery.
            int result = 0;
            //SQL语句
            StringBuilder strSql = new StringBuilder();
            // Identical statement text to the plain insert; only the execution path differs.
            strSql.Append("insert into shop_payment(");
            strSql.Append("paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@paymentID,@paymentName,@payAccount,@parterID,@privateKey,@privateKey2,@payFee,@payMode,@payCurrency,@interfaceMode,@bankAccount,@privateKeyFile,@publicKeyiFile,@bankPublicKeyFile,@keyProtectPassword,@payBrief,@processInterface,@isDefault,@isCusAddress,@orderIndex,@isTrash)");
            
            //SqlParameter数组
            SqlParameter[] parameters={
					new SqlParameter( "@paymentID",SqlDbType.VarChar ),
					new SqlParameter( "@paymentName",SqlDbType.NVarChar ),
					new SqlParameter( "@payAccount",SqlDbType.NVarChar ),
					new SqlParameter("@parterID",SqlDbType.VarChar ),
					new SqlParameter("@privateKey",SqlDbType.VarChar ),
					new SqlParameter("@privateKey2",SqlDbType.VarChar ),
					new SqlParameter("@payFee",SqlDbType.Float ),
					new SqlParameter( "@payMode",SqlDbType.VarChar ),
					new SqlParameter( "@payCurrency",SqlDbType.NVarChar ),
					new SqlParameter("@interfaceMode",SqlDbType.VarChar ),
					new SqlParameter( "@bankAccount",SqlDbType.VarChar ),
					new SqlParameter("@privateKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@publicKeyiFile",SqlDbType.VarChar ),
					new SqlParameter("@bankPublicKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@keyProtectPassword",SqlDbType.VarChar ),
					new SqlParameter("@payBrief",SqlDbType.NVarChar ),
					new SqlParameter("@processInterface",SqlDbType.VarChar ),
					new SqlParameter("@isDefault",SqlDbType.Bit ),
					new SqlParameter("@isCusAddress",SqlDbType.Bit ),
					new SqlParameter("@orderIndex",SqlDbType.Int ),
					new SqlParameter("@isTrash",SqlDbType.Bit )};

					// Index n must be the parameter declared at position n, as in the plain
					// insert.
					parameters[0].Value = entity.PaymentID;
					parameters[1].Value = entity.PaymentName;
					parameters[2].Value = entity.PayAccount;
					parameters[3].Value = entity.ParterID;
					parameters[4].Value = entity.PrivateKey;
					parameters[5].Value = entity.PrivateKey2;
					parameters[6].Value = entity.PayFee;
					parameters[7].Value = entity.PayMode;
					parameters[8].Value = entity.PayCurrency;
					parameters[9].Value = entity.InterfaceMode;
					parameters[10].Value = entity.BankAccount;
					parameters[11].Value = entity.PrivateKeyFile;
					parameters[12].Value = entity.PublicKeyiFile;
					parameters[13].Value = entity.BankPublicKeyFile;
					parameters[14].Value = entity.KeyProtectPassword;
					parameters[15].Value = entity.PayBrief;
					parameters[16].Value = entity.ProcessInterface;
					parameters[17].Value = entity.IsDefault;
					parameters[18].Value = entity.IsCusAddress;
					parameters[19].Value = entity.OrderIndex;
					parameters[20].Value = entity.IsTrash;
					
					// Null properties are turned into DBNull so every placeholder is bound.
					foreach (SqlParameter parameter in parameters)
					{
						if(parameter.Value == null)
						{
							parameter.Value = DBNull.Value;
						}
					}

            // Runs under p_trans.Trans, so the row stays only if the caller commits; a null
            // p_trans throws NullReferenceException inside this try and comes out as a
            // DALException.
            try
            {
                //执行SQL语句
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // Same message shape as the other catch blocks: database message plus SQL text.
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // 1 for a successful insert; the row is not final until the transaction commits.
            return result;
        }

        ///<summary>
        ///批量插入数据库多条新记录
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="entityList">Payment实体类的列表</param>
        ///<returns>本次插入记录数</returns>
        public int Insert(TransactionManager p_trans, System.Collections.Generic.List<Payment> entityList)
        {
            // Counts completed statements, one per entity.
            int result = 0;
            //SQL语句
            StringBuilder strSql;
            // Every statement shares p_trans.Trans, so when a DALException comes out of this loop
            // the caller can roll back and remove the inserts that had already succeeded.
            foreach (Payment entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_payment(");
                strSql.Append("paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@paymentID,@paymentName,@payAccount,@parterID,@privateKey,@privateKey2,@payFee,@payMode,@payCurrency,@interfaceMode,@bankAccount,@privateKeyFile,@publicKeyiFile,@bankPublicKeyFile,@keyProtectPassword,@payBrief,@processInterface,@isDefault,@isCusAddress,@orderIndex,@isTrash)");
                
                //SqlParameter数组
                SqlParameter[] parameters={
					new SqlParameter( "@paymentID",SqlDbType.VarChar ),
					new SqlParameter( "@paymentName",SqlDbType.NVarChar ),
					new SqlParameter( "@payAccount",SqlDbType.NVarChar ),
					new SqlParameter("@parterID",SqlDbType.VarChar ),
					new SqlParameter("@privateKey",SqlDbType.VarChar ),
					new SqlParameter("@privateKey2",SqlDbType.VarChar ),
					new SqlParameter("@payFee",SqlDbType.Float ),
					new SqlParameter( "@payMode",SqlDbType.VarChar ),
					new SqlParameter( "@payCurrency",SqlDbType.NVarChar ),
					new SqlParameter("@interfaceMode",SqlDbType.VarChar ),
					new SqlParameter( "@bankAccount",SqlDbType.VarChar ),
					new SqlParameter("@privateKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@publicKeyiFile",SqlDbType.VarChar ),
					new SqlParameter("@bankPublicKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@keyProtectPassword",SqlDbType.VarChar ),
					new SqlParameter("@payBrief",SqlDbType.NVarChar ),
					new SqlParameter("@processInterface",SqlDbType.VarChar ),
					new SqlParameter("@isDefault",SqlDbType.Bit ),
					new SqlParameter("@isCusAddress",SqlDbType.Bit ),
					new SqlParameter("@orderIndex",SqlDbType.Int ),
					new SqlParameter("@isTrash",SqlDbType.Bit )};

					// Fresh parameters per entity, filled by the same fixed index mapping.
					parameters[0].Value = entity.PaymentID;
					parameters[1].Value = entity.PaymentName;
					parameters[2].Value = entity.PayAccount;
					parameters[3].Value = entity.ParterID;
					parameters[4].Value = entity.PrivateKey;
					parameters[5].Value = entity.PrivateKey2;
					parameters[6].Value = entity.PayFee;
					parameters[7].Value = entity.PayMode;
					parameters[8].Value = entity.PayCurrency;
					parameters[9].Value = entity.InterfaceMode;
					parameters[10].Value = entity.BankAccount;
					parameters[11].Value = entity.PrivateKeyFile;
					parameters[12].Value = entity.PublicKeyiFile;
					parameters[13].Value = entity.BankPublicKeyFile;
					parameters[14].Value = entity.KeyProtectPassword;
					parameters[15].Value = entity.PayBrief;
					parameters[16].Value = entity.ProcessInterface;
					parameters[17].Value = entity.IsDefault;
					parameters[18].Value = entity.IsCusAddress;
					parameters[19].Value = entity.OrderIndex;
					parameters[20].Value = entity.IsTrash;
					
					// Swap null for DBNull before binding.
					foreach (SqlParameter parameter in parameters)
					{
						if(parameter.Value == null)
						{
							parameter.Value = DBNull.Value;
						}
					}

                // An empty list runs nothing and returns 0 without touching the transaction.
                try
                {
                    //执行T-SQL语句
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Counted only after the statement returns, so a failure leaves the earlier
                    // count unreturned.
                    result += 1;
                }
                catch (Exception ex)
                {
                    string strErrorMessage = string.Empty;
                    strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The first failing entity stops the loop; entities after it are never sent.
                    throw new DALException(strErrorMessage);
                }
            }
            // Number of inserts executed in the caller's transaction.
            return result;
        }
        #endregion
        #endregion
        #region 增删改

        ///<summary>
        ///更新数据库一条记录
        ///</summary>
        ///<param name="entity">Payment实体类</param>
        ///<returns>成功更新记录数</returns>
        public int Update(Payment entity)
        {
            // Receives the number of rows the UPDATE changed.
            int result = 0;
            //SQL语句
            StringBuilder strSql=new StringBuilder();
            // The SET list covers every column except paymentID, which appears only in the WHERE
            // clause, so this method cannot change a key; all other columns are overwritten, and
            // null properties write NULL.
            strSql.Append("update  shop_payment set ");
            strSql.Append("paymentName=@paymentName,");
            strSql.Append("payAccount=@payAccount,");
            strSql.Append("parterID=@parterID,");
            strSql.Append("privateKey=@privateKey,");
            strSql.Append("privateKey2=@privateKey2,");
            strSql.Append("payFee=@payFee,");
            strSql.Append("payMode=@payMode,");
            strSql.Append("payCurrency=@payCurrency,");
            strSql.Append("interfaceMode=@interfaceMode,");
            strSql.Append("bankAccount=@bankAccount,");
            strSql.Append("privateKeyFile=@privateKeyFile,");
            strSql.Append("publicKeyiFile=@publicKeyiFile,");
            strSql.Append("bankPublicKeyFile=@bankPublicKeyFile,");
            strSql.Append("keyProtectPassword=@keyProtectPassword,");
            strSql.Append("payBrief=@payBrief,");
            strSql.Append("processInterface=@processInterface,");
            strSql.Append("isDefault=@isDefault,");
            strSql.Append("isCusAddress=@isCusAddress,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("isTrash=@isTrash");
            // Matches on paymentID alone: if no row has that key, nothing changes and the result
            // is 0 without any error.
            strSql.Append(" where paymentID=@paymentID ");
            
            //SqlParameter数组
            SqlParameter[] parameters={
					new SqlParameter( "@paymentID",SqlDbType.VarChar ),
					new SqlParameter( "@paymentName",SqlDbType.NVarChar ),
					new SqlParameter( "@payAccount",SqlDbType.NVarChar ),
					new SqlParameter("@parterID",SqlDbType.VarChar ),
					new SqlParameter("@privateKey",SqlDbType.VarChar ),
					new SqlParameter("@privateKey2",SqlDbType.VarChar ),
					new SqlParameter("@payFee",SqlDbType.Float ),
					new SqlParameter( "@payMode",SqlDbType.VarChar ),
					new SqlParameter( "@payCurrency",SqlDbType.NVarChar ),
					new SqlParameter("@interfaceMode",SqlDbType.VarChar ),
					new SqlParameter( "@bankAccount",SqlDbType.VarChar ),
					new SqlParameter("@privateKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@publicKeyiFile",SqlDbType.VarChar ),
					new SqlParameter("@bankPublicKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@keyProtectPassword",SqlDbType.VarChar ),
					new SqlParameter("@payBrief",SqlDbType.NVarChar ),
					new SqlParameter("@processInterface",SqlDbType.VarChar ),
					new SqlParameter("@isDefault",SqlDbType.Bit ),
					new SqlParameter("@isCusAddress",SqlDbType.Bit ),
					new SqlParameter("@orderIndex",SqlDbType.Int ),
					new SqlParameter("@isTrash",SqlDbType.Bit )};

					// The 21-parameter layout of the inserts is reused; @paymentID at index 0 now
					// feeds the WHERE clause instead of a column value.
					parameters[0].Value = entity.PaymentID;
					parameters[1].Value = entity.PaymentName;
					parameters[2].Value = entity.PayAccount;
					parameters[3].Value = entity.ParterID;
					parameters[4].Value = entity.PrivateKey;
					parameters[5].Value = entity.PrivateKey2;
					parameters[6].Value = entity.PayFee;
					parameters[7].Value = entity.PayMode;
					parameters[8].Value = entity.PayCurrency;
					parameters[9].Value = entity.InterfaceMode;
					parameters[10].Value = entity.BankAccount;
					parameters[11].Value = entity.PrivateKeyFile;
					parameters[12].Value = entity.PublicKeyiFile;
					parameters[13].Value = entity.BankPublicKeyFile;
					parameters[14].Value = entity.KeyProtectPassword;
					parameters[15].Value = entity.PayBrief;
					parameters[16].Value = entity.ProcessInterface;
					parameters[17].Value = entity.IsDefault;
					parameters[18].Value = entity.IsCusAddress;
					parameters[19].Value = entity.OrderIndex;
					parameters[20].Value = entity.IsTrash;
					
					// Null values become DBNull so the matching columns are set to NULL rather
					// than leaving the parameter unbound.
					foreach (SqlParameter parameter in parameters)
					{
						if(parameter.Value == null)
						{
							parameter.Value = DBNull.Value;
						}
					}

            // Runs outside any caller transaction.
            try
            {
                //执行T-SQL语句
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // 0 means no row had the given PaymentID; 1 means the row was rewritten.
            return result;
        }

        ///<summary>
        ///更新数据库多条记录
        ///</summary>
        ///<param name="entityList">Payment实体类的列表</param>
        ///<returns>成功更新记录数</returns>

        public int Update(System.Collections.Generic.List<Payment> entityList)
        {
            // Counts UPDATE statements run, not rows changed.
            int result = 0;
            //SQL语句
            StringBuilder strSql;
            // One UPDATE per entity, each with its own parameter array, since a parameter cannot
            // sit in two commands at once.
            foreach (Payment entity in entityList)
            {
                // Rebuilt each pass so the catch can quote the current statement.
                strSql = new StringBuilder();
                strSql.Append("update  shop_payment set ");
                strSql.Append("paymentName=@paymentName,");
                strSql.Append("payAccount=@payAccount,");
                strSql.Append("parterID=@parterID,");
                strSql.Append("privateKey=@privateKey,");
                strSql.Append("privateKey2=@privateKey2,");
                strSql.Append("payFee=@payFee,");
                strSql.Append("payMode=@payMode,");
                strSql.Append("payCurrency=@payCurrency,");
                strSql.Append("interfaceMode=@interfaceMode,");
                strSql.Append("bankAccount=@bankAccount,");
                strSql.Append("privateKeyFile=@privateKeyFile,");
                strSql.Append("publicKeyiFile=@publicKeyiFile,");
                strSql.Append("bankPublicKeyFile=@bankPublicKeyFile,");
                strSql.Append("keyProtectPassword=@keyProtectPassword,");
                strSql.Append("payBrief=@payBrief,");
                strSql.Append("processInterface=@processInterface,");
                strSql.Append("isDefault=@isDefault,");
                strSql.Append("isCusAddress=@isCusAddress,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where paymentID=@paymentID ");
                
                //SqlParameter数组
                SqlParameter[] parameters={
					new SqlParameter( "@paymentID",SqlDbType.VarChar ),
					new SqlParameter( "@paymentName",SqlDbType.NVarChar ),
					new SqlParameter( "@payAccount",SqlDbType.NVarChar ),
					new SqlParameter("@parterID",SqlDbType.VarChar ),
					new SqlParameter("@privateKey",SqlDbType.VarChar ),
					new SqlParameter("@privateKey2",SqlDbType.VarChar ),
					new SqlParameter("@payFee",SqlDbType.Float ),
					new SqlParameter( "@payMode",SqlDbType.VarChar ),
					new SqlParameter( "@payCurrency",SqlDbType.NVarChar ),
					new SqlParameter("@interfaceMode",SqlDbType.VarChar ),
					new SqlParameter( "@bankAccount",SqlDbType.VarChar ),
					new SqlParameter("@privateKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@publicKeyiFile",SqlDbType.VarChar ),
					new SqlParameter("@bankPublicKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@keyProtectPassword",SqlDbType.VarChar ),
					new SqlParameter("@payBrief",SqlDbType.NVarChar ),
					new SqlParameter("@processInterface",SqlDbType.VarChar ),
					new SqlParameter("@isDefault",SqlDbType.Bit ),
					new SqlParameter("@isCusAddress",SqlDbType.Bit ),
					new SqlParameter("@orderIndex",SqlDbType.Int ),
					new SqlParameter("@isTrash",SqlDbType.Bit )};

					// Same fixed index mapping as the single update.
					parameters[0].Value = entity.PaymentID;
					parameters[1].Value = entity.PaymentName;
					parameters[2].Value = entity.PayAccount;
					parameters[3].Value = entity.ParterID;
					parameters[4].Value = entity.PrivateKey;
					parameters[5].Value = entity.PrivateKey2;
					parameters[6].Value = entity.PayFee;
					parameters[7].Value = entity.PayMode;
					parameters[8].Value = entity.PayCurrency;
					parameters[9].Value = entity.InterfaceMode;
					parameters[10].Value = entity.BankAccount;
					parameters[11].Value = entity.PrivateKeyFile;
					parameters[12].Value = entity.PublicKeyiFile;
					parameters[13].Value = entity.BankPublicKeyFile;
					parameters[14].Value = entity.KeyProtectPassword;
					parameters[15].Value = entity.PayBrief;
					parameters[16].Value = entity.ProcessInterface;
					parameters[17].Value = entity.IsDefault;
					parameters[18].Value = entity.IsCusAddress;
					parameters[19].Value = entity.OrderIndex;
					parameters[20].Value = entity.IsTrash;
					
					// Null properties become DBNull, writing NULL into those columns.
					foreach (SqlParameter parameter in parameters)
					{
						if(parameter.Value == null)
						{
							parameter.Value = DBNull.Value;
						}
					}

                // Each update commits on its own; earlier ones stay if a later one fails.
                try
                {
                    //执行T-SQL语句
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Adds 1 even when the key matched nothing: for a list of 3 where one
                    // PaymentID is missing, the result is 3 though only 2 rows changed.
                    result += 1;
                }
                catch (Exception ex)
                {
                    string strErrorMessage = string.Empty;
                    strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMessage);
                }
            }
            // Number of statements executed, which can exceed the rows actually changed.
            return result;
        }
        #endregion
        #region 事务管理器(TransactionManager)
        //所有事务管理器理接口
        #region 增删改

        ///<summary>
        ///更新数据库一条记录
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="entity">Payment实体类</param>
        ///<returns>成功更新记录数</returns>
        public int Update(TransactionManager p_trans, Payment entity)
        {
            // Receives the changed-row count from the transactional call.
            int result = 0;
            //SQL语句
            StringBuilder strSql = new StringBuilder();
            // Same SET list and key match as the plain update; paymentID itself is never changed.
            strSql.Append("update  shop_payment set ");
            strSql.Append("paymentName=@paymentName,");
            strSql.Append("payAccount=@payAccount,");
            strSql.Append("parterID=@parterID,");
            strSql.Append("privateKey=@privateKey,");
            strSql.Append("privateKey2=@privateKey2,");
            strSql.Append("payFee=@payFee,");
            strSql.Append("payMode=@payMode,");
            strSql.Append("payCurrency=@payCurrency,");
            strSql.Append("interfaceMode=@interfaceMode,");
            strSql.Append("bankAccount=@bankAccount,");
            strSql.Append("privateKeyFile=@privateKeyFile,");
            strSql.Append("publicKeyiFile=@publicKeyiFile,");
            strSql.Append("bankPublicKeyFile=@bankPublicKeyFile,");
            strSql.Append("keyProtectPassword=@keyProtectPassword,");
            strSql.Append("payBrief=@payBrief,");
            strSql.Append("processInterface=@processInterface,");
            strSql.Append("isDefault=@isDefault,");
            strSql.Append("isCusAddress=@isCusAddress,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("isTrash=@isTrash");
            strSql.Append(" where paymentID=@paymentID ");
            
            //SqlParameter数组
            SqlParameter[] parameters={
					new SqlParameter( "@paymentID",SqlDbType.VarChar ),
					new SqlParameter( "@paymentName",SqlDbType.NVarChar ),
					new SqlParameter( "@payAccount",SqlDbType.NVarChar ),
					new SqlParameter("@parterID",SqlDbType.VarChar ),
					new SqlParameter("@privateKey",SqlDbType.VarChar ),
					new SqlParameter("@privateKey2",SqlDbType.VarChar ),
					new SqlParameter("@payFee",SqlDbType.Float ),
					new SqlParameter( "@payMode",SqlDbType.VarChar ),
					new SqlParameter( "@payCurrency",SqlDbType.NVarChar ),
					new SqlParameter("@interfaceMode",SqlDbType.VarChar ),
					new SqlParameter( "@bankAccount",SqlDbType.VarChar ),
					new SqlParameter("@privateKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@publicKeyiFile",SqlDbType.VarChar ),
					new SqlParameter("@bankPublicKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@keyProtectPassword",SqlDbType.VarChar ),
					new SqlParameter("@payBrief",SqlDbType.NVarChar ),
					new SqlParameter("@processInterface",SqlDbType.VarChar ),
					new SqlParameter("@isDefault",SqlDbType.Bit ),
					new SqlParameter("@isCusAddress",SqlDbType.Bit ),
					new SqlParameter("@orderIndex",SqlDbType.Int ),
					new SqlParameter("@isTrash",SqlDbType.Bit )};

					// Index n must be the parameter declared at position n.
					parameters[0].Value = entity.PaymentID;
					parameters[1].Value = entity.PaymentName;
					parameters[2].Value = entity.PayAccount;
					parameters[3].Value = entity.ParterID;
					parameters[4].Value = entity.PrivateKey;
					parameters[5].Value = entity.PrivateKey2;
					parameters[6].Value = entity.PayFee;
					parameters[7].Value = entity.PayMode;
					parameters[8].Value = entity.PayCurrency;
					parameters[9].Value = entity.InterfaceMode;
					parameters[10].Value = entity.BankAccount;
					parameters[11].Value = entity.PrivateKeyFile;
					parameters[12].Value = entity.PublicKeyiFile;
					parameters[13].Value = entity.BankPublicKeyFile;
					parameters[14].Value = entity.KeyProtectPassword;
					parameters[15].Value = entity.PayBrief;
					parameters[16].Value = entity.ProcessInterface;
					parameters[17].Value = entity.IsDefault;
					parameters[18].Value = entity.IsCusAddress;
					parameters[19].Value = entity.OrderIndex;
					parameters[20].Value = entity.IsTrash;
					
					// Null properties are sent as DBNull.
					foreach (SqlParameter parameter in parameters)
					{
						if(parameter.Value == null)
						{
							parameter.Value = DBNull.Value;
						}
					}

            // Runs under p_trans.Trans, so the change can still be rolled back by the caller;
            // p_trans must not be null.
            try
            {
                //执行SQL语句
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // 0 when no row has the key, 1 when it was updated.
            return result;
        }

        ///<summary>
        ///更新数据库多条记录
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="entityList">Payment实体类的列表</param>
        ///<returns>成功更新记录数</returns>

        public int Update(TransactionManager p_trans, System.Collections.Generic.List<Payment> entityList)
        {
            // Counts statements run, one per entity.
            int result = 0;
            //SQL语句
            StringBuilder strSql;
            // All updates share the caller's transaction, so a rollback after a failure also
            // reverses the ones that succeeded.
            foreach (Payment entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_payment set ");
                strSql.Append("paymentName=@paymentName,");
                strSql.Append("payAccount=@payAccount,");
                strSql.Append("parterID=@parterID,");
                strSql.Append("privateKey=@privateKey,");
                strSql.Append("privateKey2=@privateKey2,");
                strSql.Append("payFee=@payFee,");
                strSql.Append("payMode=@payMode,");
                strSql.Append("payCurrency=@payCurrency,");
                strSql.Append("interfaceMode=@interfaceMode,");
                strSql.Append("bankAccount=@bankAccount,");
                strSql.Append("privateKeyFile=@privateKeyFile,");
                strSql.Append("publicKeyiFile=@publicKeyiFile,");
                strSql.Append("bankPublicKeyFile=@bankPublicKeyFile,");
                strSql.Append("keyProtectPassword=@keyProtectPassword,");
                strSql.Append("payBrief=@payBrief,");
                strSql.Append("processInterface=@processInterface,");
                strSql.Append("isDefault=@isDefault,");
                strSql.Append("isCusAddress=@isCusAddress,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where paymentID=@paymentID ");
                
                //SqlParameter数组
                SqlParameter[] parameters={
					new SqlParameter( "@paymentID",SqlDbType.VarChar ),
					new SqlParameter( "@paymentName",SqlDbType.NVarChar ),
					new SqlParameter( "@payAccount",SqlDbType.NVarChar ),
					new SqlParameter("@parterID",SqlDbType.VarChar ),
					new SqlParameter("@privateKey",SqlDbType.VarChar ),
					new SqlParameter("@privateKey2",SqlDbType.VarChar ),
					new SqlParameter("@payFee",SqlDbType.Float ),
					new SqlParameter( "@payMode",SqlDbType.VarChar ),
					new SqlParameter( "@payCurrency",SqlDbType.NVarChar ),
					new SqlParameter("@interfaceMode",SqlDbType.VarChar ),
					new SqlParameter( "@bankAccount",SqlDbType.VarChar ),
					new SqlParameter("@privateKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@publicKeyiFile",SqlDbType.VarChar ),
					new SqlParameter("@bankPublicKeyFile",SqlDbType.VarChar ),
					new SqlParameter("@keyProtectPassword",SqlDbType.VarChar ),
					new SqlParameter("@payBrief",SqlDbType.NVarChar ),
					new SqlParameter("@processInterface",SqlDbType.VarChar ),
					new SqlParameter("@isDefault",SqlDbType.Bit ),
					new SqlParameter("@isCusAddress",SqlDbType.Bit ),
					new SqlParameter("@orderIndex",SqlDbType.Int ),
					new SqlParameter("@isTrash",SqlDbType.Bit )};

					// Fresh parameter objects for each entity, filled by the fixed index mapping.
					parameters[0].Value = entity.PaymentID;
					parameters[1].Value = entity.PaymentName;
					parameters[2].Value = entity.PayAccount;
					parameters[3].Value = entity.ParterID;
					parameters[4].Value = entity.PrivateKey;
					parameters[5].Value = entity.PrivateKey2;
					parameters[6].Value = entity.PayFee;
					parameters[7].Value = entity.PayMode;
					parameters[8].Value = entity.PayCurrency;
					parameters[9].Value = entity.InterfaceMode;
					parameters[10].Value = entity.BankAccount;
					parameters[11].Value = entity.PrivateKeyFile;
					parameters[12].Value = entity.PublicKeyiFile;
					parameters[13].Value = entity.BankPublicKeyFile;
					parameters[14].Value = entity.KeyProtectPassword;
					parameters[15].Value = entity.PayBrief;
					parameters[16].Value = entity.ProcessInterface;
					parameters[17].Value = entity.IsDefault;
					parameters[18].Value = entity.IsCusAddress;
					parameters[19].Value = entity.OrderIndex;
					parameters[20].Value = entity.IsTrash;
					
					// Null values go out as DBNull.
					foreach (SqlParameter parameter in parameters)
					{
						if(parameter.Value == null)
						{
							parameter.Value = DBNull.Value;
						}
					}

                // A key that matches no row raises no error here; the loop simply continues.
                try
                {
                    //执行T-SQL语句
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Adds 1 per statement regardless of how many rows it changed.
                    result += 1;
                }
                catch (Exception ex)
                {
                    string strErrorMessage = string.Empty;
                    strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMessage);
                }
            }
            // The list length when no statement failed.
            return result;
        }
        #endregion
        #endregion
        #region 增删改

        ///<summary>
        ///删除数据库一条记录
        ///</summary>
        ///<param name="entity">Payment实体类</param>
        ///<returns>成功删除的记录数</returns>
        public int Delete(Payment entity)
        {
            // Receives the number of rows removed.
            int result = 0;
            //SQL语句
            StringBuilder strSql=new StringBuilder();
            // T-SQL accepts DELETE without FROM, so this removes rows of shop_payment whose
            // paymentID equals the entity's key.
            strSql.Append("delete  shop_payment ");
            strSql.Append(" where paymentID= @paymentID ");
            
            //SqlParameter数组
            SqlParameter[] parameters={
					new SqlParameter( "@paymentID",entity.PaymentID)};

            // The parameter was built from a value, so its SQL type is inferred from PaymentID; a
            // null key becomes DBNull, and paymentID = NULL matches no row under the default
            // ANSI_NULLS setting, giving 0.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // Runs outside any caller transaction, so the removal is final once the statement
            // succeeds.
            try
            {
                //执行T-SQL语句
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // Message carries the database error and the statement text.
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // 0 when no row had the key, otherwise the number of rows removed.
            return result;
        }

        ///<summary>
        ///删除数据库多条记录
        ///</summary>
        ///<param name="p_strKey">主键(多个主键时中间用逗号分隔)</param>
        ///<returns>成功删除的记录数</returns>		
        public int Delete(string p_strKey)
        {
            // Receives the number of rows removed.
            int result = 0;
            //SQL语句
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_payment ");
            // The whole of p_strKey is bound as one value and compared with equality, so a string
            // such as "A,B" removes only a row whose key is literally A,B, not rows A and B.
            strSql.Append(" where paymentID= @paymentID ");
            
            //SqlParameter数组
            SqlParameter[] parameters={
					new SqlParameter( "@paymentID",p_strKey)};

            // A null p_strKey becomes DBNull, which under default NULL comparison removes nothing.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // Executes as its own statement, with no caller transaction.
            try
            {
                //执行T-SQL语句
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // Rows removed, 0 or 1 when paymentID is unique.
            return result;
        }

        ///<summary>
        ///删除数据库多条记录
        ///</summary>
        ///<param name="p_strWhere">sql语句查询条件 示例"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        ///<returns>成功删除的记录数</returns>
        public int Delete(string p_strWhere,params SqlParameter[] parameters)
        {
            // Receives the number of rows removed.
            int result = 0;
            //SQL语句
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_payment ");
            // p_strWhere is pasted after WHERE as raw SQL, so it must be a full predicate that
            // names its column, such as paymentID IN (@a, @b); values should go through parameters
            // with matching @ names rather than into the text, and an empty p_strWhere leaves a
            // bare WHERE that fails to parse and surfaces as DALException.
            strSql.Append(" where " + p_strWhere);
            

            // An explicit null array skips the loop; a call with no trailing arguments passes an
            // empty array, for which the loop does nothing.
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

            // The parameter array, null or not, is passed on to SqlHelper unchanged apart from the
            // DBNull swaps.
            try
            {
                //执行T-SQL语句
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // The quoted statement includes the caller's predicate, which helps trace
                // malformed conditions.
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // Rows removed by the predicate; 0 if nothing matched.
            return result;
        }

        ///<summary>
        ///删除数据库多条记录
        ///</summary>
        ///<param name="entityList">Payment实体类的列表</param>
        ///<returns>成功删除的记录数</returns>
        public int Delete(System.Collections.Generic.List<Payment> entityList)
        {
            // Counts DELETE statements run, not rows removed.
            int result = 0;
            //SQL语句
            StringBuilder strSql;
            // One DELETE per entity, each with its own single-parameter array.
            foreach (Payment entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_payment ");
                strSql.Append(" where paymentID= @paymentID ");
                
                //SqlParameter数组
                SqlParameter[] parameters={
					new SqlParameter( "@paymentID",entity.PaymentID)};

                // A null PaymentID becomes DBNull, so that entity's DELETE removes nothing but
                // still counts.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                // No transaction: deletes before a failing one stay done.
                try
                {
                    //执行T-SQL语句
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Adds 1 per statement, so a list of 4 where 1 key is already gone returns 4.
                    result += 1;
                }
                catch (Exception ex)
                {
                    string strErrorMessage = string.Empty;
                    strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMessage);
                }
            }
            // Statements executed, not rows removed.
            return result;
        }
        #endregion
        #region 事务管理器(TransactionManager)
        //所有事务管理器理接口
        #region 增删改

        ///<summary>
        ///删除数据库一条记录
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="entity">Payment实体类</param>
        ///<returns>成功删除的记录数</returns>
        public int Delete(TransactionManager p_trans,Payment entity)
        {
            // Receives the number of rows removed inside the caller's transaction.
            int result = 0;
            //SQL语句
            StringBuilder strSql = new StringBuilder();
            // Same key-equality delete as the plain version.
            strSql.Append("delete  shop_payment ");
            strSql.Append(" where paymentID= @paymentID ");
            
            //SqlParameter数组
            SqlParameter[] parameters={
					new SqlParameter( "@paymentID",entity.PaymentID)};

            // A null key goes out as DBNull and matches nothing.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Passes p_trans.Trans so the removal can be reversed by the caller's rollback; a
                // null p_trans throws inside this try.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // 0 when no row had the key.
            return result;
        }

        ///<summary>
        ///删除数据库多条记录
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="p_strKey">主键(多个主键时中间用逗号分隔)</param>
        ///<returns>成功删除的记录数</returns>		
        public int Delete(TransactionManager p_trans,string p_strKey)
        {
            // Receives the number of rows removed.
            int result = 0;
            //SQL语句
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payment ");
            // p_strKey is one bound value compared with equality, so only a single exact key can
            // match.
            strSql.Append(" where paymentID= @paymentID ");
            
            //SqlParameter数组
            SqlParameter[] parameters={
					new SqlParameter( "@paymentID",p_strKey)};

            // A null key becomes DBNull and deletes nothing.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // Runs under the caller's transaction, not as a separate statement.
            try
            {
                //执行SQL语句
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // Rows removed, not yet final until commit.
            return result;
        }

        ///<summary>
        ///删除数据库多条记录
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="p_strWhere">sql语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        ///<returns>成功删除的记录数</returns>
        public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
        {
            // Receives the number of rows removed.
            int result = 0;
            //SQL语句
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payment ");
            // The predicate is raw SQL text appended after WHERE; it must name its column and use
            // @ names for values supplied in parameters. An empty predicate leaves a bare WHERE
            // that fails to parse.
            strSql.Append(" where " + p_strWhere);

            // A call with no extra arguments yields an empty array here, not null.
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

            // Executes in p_trans.Trans, so a wide predicate's removals can still be rolled back
            // by the caller.
            try
            {
                //执行SQL语句
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // Rows matched and removed by the predicate.
            return result;
        }

        ///<summary>
        ///批量删除数据库多条记录
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="entityList">Payment实体类的列表</param>
        ///<returns>成功删除的记录数</returns>
        public int Delete(TransactionManager p_trans,System.Collections.Generic.List<Payment> entityList)
        {
            // Counts DELETE statements run.
            int result = 0;
            //SQL语句
            StringBuilder strSql;
            // All deletes share the caller's transaction; a rollback after a failure restores
            // every row this loop had removed.
            foreach (Payment entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_payment ");
                strSql.Append(" where paymentID= @paymentID ");
                
                //SqlParameter数组
                SqlParameter[] parameters={
					new SqlParameter( "@paymentID",entity.PaymentID)};

                // Null keys are sent as DBNull and match nothing.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                // Each entity gets its own command and parameter, since parameters cannot be
                // shared between commands.
                try
                {
                    //执行T-SQL语句
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                    // Counted once the statement returns, whether or not a row was found.
                    result += 1;
                }
                catch (Exception ex)
                {
                    string strErrorMessage = string.Empty;
                    strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErrorMessage);
                }
            }
            // The list length when every statement succeeded.
            return result;
        }
        #endregion
        #endregion
        #region 增删改

        ///<summary>
        ///清空数据库表Shop_Payment
        ///</summary>
        ///<returns>成功删除的记录数</returns>
        public int Clear()
        {
            // Receives the number of rows removed.
            int result = 0;
            //SQL语句
            StringBuilder strSql=new StringBuilder();
                // No WHERE clause, so every row of shop_payment is removed; the count is the
                // number of rows deleted, 0 for an empty table.
                strSql.Append("delete shop_payment ");

            // The cast gives the null argument the SqlParameter[] type so the parameter-array
            // overload of ExecuteNonQuery is chosen; the statement has no placeholders to bind.
            try
            {
                //执行T-SQL语句
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                // The message quotes the statement so a failed full-table delete is visible in
                // logs.
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // Rows removed from the table.
            return result;
        }
        #endregion
        #region 事务管理器(TransactionManager)
        //所有事务管理器理接口
        #region 增删改

        ///<summary>
        ///清空数据库表Shop_Payment
        ///</summary>
        ///<param name="p_trans">事务管理器</param>
        ///<returns>成功删除的记录数</returns>
        public int Clear(TransactionManager p_trans)
        {
            // Receives the number of rows removed inside the transaction.
            int result = 0;
            //SQL语句
            StringBuilder strSql = new StringBuilder();
                // Removes every row of shop_payment, but only for good once the caller commits.
                strSql.Append("delete shop_payment ");

            // A rollback by the caller restores all rows this statement removed; p_trans must not
            // be null.
            try
            {
                //执行T-SQL语句
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // Rows removed within the transaction.
            return result;
        }
        #endregion
        #endregion
        #region 查询

        ///<summary>
        ///读取数据库数据填充实体类
        ///</summary>
        /// <param name="entity">Payment实体类</param>
        /// <param name="rd">返回SqlDataReader对象</param>
        public void FillEntity(Payment entity,SqlDataReader rd)
        {
                //读取SqlDataReader里的第一行记录
                rd.Read();

                //从第一条数据表里读取到记录给实体类赋值
                entity.PaymentID =  rd["paymentID"] == DBNull.Value ? "" : rd.GetString (0).Trim() ;
                // Only the first row is consumed and the result of Read is not checked, so a row
                // must exist: the Find methods check HasRows before calling, and without a current
                // row the indexer access throws InvalidOperationException. Each field tests the
                // column by name for DBNull, then reads it by ordinal.
                entity.PaymentName =  rd["paymentName"] == DBNull.Value ? "" : rd.GetString (1).Trim() ;
                // Ordinals 0 to 20 assume the SELECT lists the columns in exactly this order; with
                // paymentName moved, GetString(1) would read another column or throw
                // InvalidCastException. Strings are trimmed, so padding from fixed-width char
                // columns is dropped, and NULL reads as the empty string.
                entity.PayAccount =  rd["payAccount"] == DBNull.Value ? "" : rd.GetString (2).Trim() ;
                entity.ParterID =  rd["parterID"] == DBNull.Value ? "" : rd.GetString (3).Trim() ;
                entity.PrivateKey =  rd["privateKey"] == DBNull.Value ? "" : rd.GetString (4).Trim() ;
                entity.PrivateKey2 =  rd["privateKey2"] == DBNull.Value ? "" : rd.GetString (5).Trim() ;
                // A NULL payFee loads as 0; GetDouble needs the column to be SQL float and throws
                // InvalidCastException for real or decimal.
                entity.PayFee =  rd["payFee"] == DBNull.Value ? 0 : rd.GetDouble (6) ;
                entity.PayMode =  rd["payMode"] == DBNull.Value ? "" : rd.GetString (7).Trim() ;
                entity.PayCurrency =  rd["payCurrency"] == DBNull.Value ? "" : rd.GetString (8).Trim() ;
                entity.InterfaceMode =  rd["interfaceMode"] == DBNull.Value ? "" : rd.GetString (9).Trim() ;
                entity.BankAccount =  rd["bankAccount"] == DBNull.Value ? "" : rd.GetString (10).Trim() ;
                entity.PrivateKeyFile =  rd["privateKeyFile"] == DBNull.Value ? "" : rd.GetString (11).Trim() ;
                entity.PublicKeyiFile =  rd["publicKeyiFile"] == DBNull.Value ? "" : rd.GetString (12).Trim() ;
                entity.BankPublicKeyFile =  rd["bankPublicKeyFile"] == DBNull.Value ? "" : rd.GetString (13).Trim() ;
                // Loaded like the other strings, trimmed and with NULL turned into the empty
                // string.
                entity.KeyProtectPassword =  rd["keyProtectPassword"] == DBNull.Value ? "" : rd.GetString (14).Trim() ;
                entity.PayBrief =  rd["payBrief"] == DBNull.Value ? "" : rd.GetString (15).Trim() ;
                entity.ProcessInterface =  rd["processInterface"] == DBNull.Value ? "" : rd.GetString (16).Trim() ;
                // NULL flags load as false, so once loaded a missing value cannot be told apart
                // from an explicit 0.
                entity.IsDefault =  rd["isDefault"] == DBNull.Value ? false : rd.GetBoolean (17) ;
                entity.IsCusAddress =  rd["isCusAddress"] == DBNull.Value ? false : rd.GetBoolean (18) ;
                // NULL orderIndex loads as 0; GetInt32 needs an int column.
                entity.OrderIndex =  rd["orderIndex"] == DBNull.Value ? 0 : rd.GetInt32 (19) ;
                // The last ordinal, 20; adding a column means extending both the SELECT lists and
                // both FillEntity methods together.
                entity.IsTrash =  rd["isTrash"] == DBNull.Value ? false : rd.GetBoolean (20) ;
        }

        ///<summary>
        ///读取数据库数据填充实体类的列表
        ///</summary>
        ///<param name="entityList">Payment实体类的列表</param>
        /// <param name="rd">SqlDataReader对象</param>
        public void FillEntity(System.Collections.Generic.List<Payment> entityList,SqlDataReader rd)
        {
                // Reads every remaining row; entities are appended after whatever the list already
                // held, and nothing is cleared first.
                while(rd.Read())
                {
                    // A new Payment per row, so list entries never share an instance.
                    Payment entity = new Payment();
                    //从第一条数据表里读取到记录给实体类赋值
                    entity.PaymentID =  rd["paymentID"] == DBNull.Value ? "" : rd.GetString (0).Trim() ;
                    // Same ordinal mapping as the single-entity version; the two blocks must be
                    // changed together.
                    entity.PaymentName =  rd["paymentName"] == DBNull.Value ? "" : rd.GetString (1).Trim() ;
                    entity.PayAccount =  rd["payAccount"] == DBNull.Value ? "" : rd.GetString (2).Trim() ;
                    entity.ParterID =  rd["parterID"] == DBNull.Value ? "" : rd.GetString (3).Trim() ;
                    entity.PrivateKey =  rd["privateKey"] == DBNull.Value ? "" : rd.GetString (4).Trim() ;
                    entity.PrivateKey2 =  rd["privateKey2"] == DBNull.Value ? "" : rd.GetString (5).Trim() ;
                    entity.PayFee =  rd["payFee"] == DBNull.Value ? 0 : rd.GetDouble (6) ;
                    entity.PayMode =  rd["payMode"] == DBNull.Value ? "" : rd.GetString (7).Trim() ;
                    entity.PayCurrency =  rd["payCurrency"] == DBNull.Value ? "" : rd.GetString (8).Trim() ;
                    entity.InterfaceMode =  rd["interfaceMode"] == DBNull.Value ? "" : rd.GetString (9).Trim() ;
                    entity.BankAccount =  rd["bankAccount"] == DBNull.Value ? "" : rd.GetString (10).Trim() ;
                    entity.PrivateKeyFile =  rd["privateKeyFile"] == DBNull.Value ? "" : rd.GetString (11).Trim() ;
                    entity.PublicKeyiFile =  rd["publicKeyiFile"] == DBNull.Value ? "" : rd.GetString (12).Trim() ;
                    entity.BankPublicKeyFile =  rd["bankPublicKeyFile"] == DBNull.Value ? "" : rd.GetString (13).Trim() ;
                    entity.KeyProtectPassword =  rd["keyProtectPassword"] == DBNull.Value ? "" : rd.GetString (14).Trim() ;
                    entity.PayBrief =  rd["payBrief"] == DBNull.Value ? "" : rd.GetString (15).Trim() ;
                    entity.ProcessInterface =  rd["processInterface"] == DBNull.Value ? "" : rd.GetString (16).Trim() ;
                    entity.IsDefault =  rd["isDefault"] == DBNull.Value ? false : rd.GetBoolean (17) ;
                    entity.IsCusAddress =  rd["isCusAddress"] == DBNull.Value ? false : rd.GetBoolean (18) ;
                    entity.OrderIndex =  rd["orderIndex"] == DBNull.Value ? 0 : rd.GetInt32 (19) ;
                    entity.IsTrash =  rd["isTrash"] == DBNull.Value ? false : rd.GetBoolean (20) ;
                    // Rows are added in the order the reader returns them, which follows the
                    // query's ORDER BY when one was given.
                    entityList.Add(entity);
                }
            
                
        }
        ///<summary>
        ///返回实体类
        ///</summary>
        ///<param name="entity">Payment实体类</param>
        ///<param name="p_strWhere">sql语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        public void Find(Payment entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // Kept outside the try so the finally block can close it.
            SqlDataReader dr = null;
            StringBuilder strSql=new StringBuilder();
            // This column order is the ordinal layout FillEntity reads by.
            strSql.Append("select paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash");
            strSql.Append(" from shop_payment");
            // An empty p_strWhere selects the whole table, and FillEntity then loads only
            // whichever row the server returns first, which is not a defined row without ORDER BY.
            if (p_strWhere != "")
            {
                // The predicate is raw SQL text and must name its column; values belong in
                // parameters with matching @ names.
                strSql.Append(" where " + p_strWhere );
            }

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values are sent as DBNull so each placeholder stays bound.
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
                //执行SQL语句
                dr = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows reports an empty result without consuming a row, so FillEntity's own
                // Read still lands on the first row.
                if (dr == null||!dr.HasRows)
                {
                    entity = null;
                }
                else {
                   //读取数据库数据填充实体类 
                   FillEntity(entity, dr);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // Reader and query errors, and any type mismatch raised in FillEntity, all surface
                // as DALException with the SQL text.
                throw new DALException(strErrorMessage);
            }
            finally
            {
                //关闭ado.net对象
                if (dr != null)
                {
                    // Closing in finally releases the reader whether filling succeeded or threw.
                    dr.Close();
                }
            }
        }

        ///<summary>
        ///返回实体类的列表List
        ///</summary>
        /// <param name="entityList">Payment实体类的列表</param>
        ///<param name="p_strWhere">sql语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        ///<param name="p_strOrderBy">sql语句排序 示例:"CreateOn Desc,ChangeLastOn desc"</param>
        public void Find(System.Collections.Generic.List<Payment> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close it.
            SqlDataReader dr = null;

            StringBuilder strSql=new StringBuilder();
            // Same column order FillEntity reads by ordinal.
            strSql.Append("select paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash");
            strSql.Append(" from shop_payment");
            // Empty predicate means every row of the table is loaded.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere );
            }
            // p_strOrderBy is appended verbatim after ORDER BY and must name real columns; left
            // empty, row order in the list is whatever the server returns.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy );
            }

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull before the reader runs.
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
                //执行SQL语句
                dr = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, FillEntity is skipped, so the caller's list keeps only what it
                // held before the call.
                if (dr == null || !dr.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    //读取数据库数据填充实体类
                    FillEntity(entityList, dr);
                }
            }
            catch (Exception ex)
            {
                // Errors while reading rows are reported with the full SELECT text.
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            finally
            {
                //关闭ado.net对象
                if (dr != null)
                {
                    // The reader is closed on every path, including after an exception.
                    dr.Close();
                }
            }
        }
        #endregion
        #region 事务管理器(TransactionManager)
        //所有事务管理器理接口
        #region 查询

        ///<summary>
        ///返回实体类
        ///</summary>
        /// <param name="p_trans">事务管理器</param>
        ///<param name="entity">Payment实体类</param>
        ///<param name="p_strWhere">sql语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        public void Find(TransactionManager p_trans, Payment entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally can close it.
            SqlDataReader dr = null;
            StringBuilder strSql = new StringBuilder();
            // Column order must match the ordinals in FillEntity.
            strSql.Append("select paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash");
            strSql.Append(" from shop_payment");
            // An empty predicate selects the whole table and the first returned row is loaded.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            // The reader runs under p_trans.Trans, so it sees the caller's uncommitted changes in
            // that transaction; a null p_trans throws inside this try.
            try
            {
                //执行SQL语句
                dr = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                // HasRows checks for a row without consuming it, leaving the first row for
                // FillEntity.
                if (dr == null || !dr.HasRows)
                {
                    entity = null;
                }
                else
                {
                    //读取数据库数据填充实体类
                    FillEntity(entity, dr);
                }
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // Message includes the SELECT text.
                throw new DALException(strErrorMessage);
            }
            finally
            {
                //关闭ado.net对象
                if (dr != null)
                {
                    // Closing the reader frees the transaction's connection for its next command,
                    // which cannot run while a reader is open on it unless multiple active result
                    // sets are enabled.
                    dr.Close();
                }
            }
        }

        ///<summary>
        ///返回实体类的列表List
        ///</summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">Payment实体类的列表</param>
        ///<param name="p_strWhere">sql语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        ///<param name="p_strOrderBy">sql语句排序 示例:"CreateOn Desc,ChangeLastOn desc"</param>
        public void Find(TransactionManager p_trans, System.Collections.Generic.List<Payment> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally can close it.
            SqlDataReader dr = null;

            StringBuilder strSql = new StringBuilder();
            // Same column order FillEntity reads by ordinal.
            strSql.Append("select paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash");
            strSql.Append(" from shop_payment");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // Ordering text is appended verbatim; left empty, list order is unspecified.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull.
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
                //执行SQL语句
                dr = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                // The read happens inside the caller's transaction, so rows it inserted and not
                // yet committed are included.
                if (dr == null || !dr.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    //读取数据库数据填充实体类 
                    FillEntity(entityList, dr);
                }
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // Message includes the SELECT text.
                throw new DALException(strErrorMessage);
            }
            finally
            {
                //关闭ado.net对象
                if (dr != null)
                {
                    // Closed on every path so the shared transaction connection can run further
                    // commands.
                    dr.Close();
                }
            }
        }
        #endregion
        #endregion
        #region DataTable查询

        ///<summary>
        ///返回数据集合DataTable
        ///</summary>
        ///<param name="p_dt">DataTable</param>
        ///<param name="p_strWhere">sql语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        ///<param name="p_strOrderBy">sql语句排序 示例:"CreateOn Desc,ChangeLastOn desc"</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Field list for the SELECT; it decides the DataTable's column names and order.
            String strFields = string.Empty;
            // Same 21 columns as the Find methods.
            strFields = "paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash";
            StringBuilder strSql = new StringBuilder();
                strSql.Append("select " + strFields + " from shop_payment");
            // Unlike Find, both null and empty count as no filter here.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // Null or empty means no ORDER BY; otherwise the text is appended verbatim.
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // SqlHelper.FillDataTable fills the caller's p_dt, so nothing is returned from this
            // method.
            try
            {
                //执行SQL语句
                SqlHelper.FillDataTable(strSql.ToString(), p_dt, parameters);
            }
            catch (Exception ex)
            {
                // Message includes the SELECT text.
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
        }
        #endregion
        #region DataTable分页查询

        ///<summary>
        ///高级分页
        ///</summary>
        ///<param name="p_strTableName">表名，仅支持单表，复合查询下支持子查询方式，多表关联请用视图</param>
        ///<param name="p_strFields">要查询的字段</param>
        ///<param name="p_strKey">主键</param>
        ///<param name="p_strWhere">sql语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        ///<param name="p_iCurrentPage">当前页码</param>
        ///<param name="p_iPageSize">每页记录数</param>
        ///<param name="p_dt">分页记录集</param>
        ///<param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize,
            System.Data.DataTable p_dt, out int p_iTotalRows)
        {
            // Every argument goes to SqlHelper.FillPageDataTable unchanged, including
            // p_strTableName, which nothing here ties to shop_payment; no parameter array exists
            // in this overload, so any values in p_strWhere must be written into its text.
            try
            {
                // The total row count comes back through the out parameter from SqlHelper.
                Common.Utility.SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // Sets the out value to 0 before rethrowing; the caller receives the DALException
                // instead of a count.
                p_iTotalRows = 0;
                string strErrorMessage = string.Empty;
                // No SQL text is added because the statement is built inside SqlHelper, not here.
                strErrorMessage = "异常信息：" + ex.Message;
                throw new DALException(strErrorMessage);
            }
        }

        ///<summary>
        /// 分页函数
        ///</summary>
        ///<param name="p_strWhere">查询条件,不含'where'</param>
        ///<param name="p_iPageSize">每页记录数</param>
        ///<param name="p_iCurPage">当前页码</param>
        ///<param name="p_iTotalRows">总记录数</param>
        ///<param name="p_strOrder">排序|格式为: id desc</param>
        ///<returns>DATATABLE</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // The page query; it receives the WHERE and ORDER BY text below.
            String strSql = string.Empty;
            string strCountSql = string.Empty;
            // Zero-based position of the first row on the requested page.
            int iStartIndex = 0;   //开始索引
            // Replaced by the table SqlHelper returns.
            DataTable dt = new DataTable();
            // Page 3 with 10 rows per page gives (3 - 1) * 10 = 20, so rows 21 to 30 are
            // requested; page 1 gives 0, and page 0 gives -10.
            iStartIndex = (p_iCurPage - 1) * p_iPageSize;
            // Same 21 columns as the other reads.
            strSql = "select paymentID,paymentName,payAccount,parterID,privateKey,privateKey2,payFee,payMode,payCurrency,interfaceMode,bankAccount,privateKeyFile,publicKeyiFile,bankPublicKeyFile,keyProtectPassword,payBrief,processInterface,isDefault,isCusAddress,orderIndex,isTrash";
            strSql = strSql + " from shop_payment";
            // The count query shares the WHERE text but gets no ORDER BY, which would not parse
            // with an aggregate and would not change a count anyway.
            strCountSql = "select count(1) ";
            strCountSql = strCountSql + " from shop_payment ";

            //查询条件
            if (p_strWhere != "" && p_strWhere != null)
            {
                // The same raw predicate goes into both queries so the total matches the rows
                // being paged.
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            // Without p_strOrder the page boundaries rest on whatever order the server returns, so
            // pages may overlap or skip rows between calls.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // Neither query gets any parameters, so p_strWhere must hold literal values, not @
            // names.
            SqlParameter[] parame = null;

            try
            {
                // SqlHelper applies the offset and page size to the full ordered query.
                dt = SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, parame);
            }
            catch (Exception ex)
            {
                // Cleared before rethrowing; the caller sees only the DALException.
                dt = null;
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // The count runs after the page and outside the try, so its errors reach the caller
            // unwrapped; ?? 0 covers a null scalar, and the unboxing cast relies on count(1)
            // coming back as int.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql, new SqlParameter[0]) ?? 0);

            // Holds at most p_iPageSize rows, while p_iTotalRows gives the size of the whole
            // filtered set.
            return dt;
        }
        #endregion
        #region 直接执行SQL语句

        ///<summary>
        ///执行SQL，返回DataTable
        ///</summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数数组，可省略</param>
        ///<returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // A new table per call, filled from p_strSql as given; the statement need not touch
            // shop_payment.
            DataTable dt =new DataTable();

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull so each placeholder is bound.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // p_strSql runs as command text exactly as passed.
            try
            {
                //执行SQL语句
                Common.Utility.SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                // Quotes the caller's statement with the database message.
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // The filled table, with columns shaped by the caller's SELECT.
            return dt;
        }

        ///<summary>
        ///执行SQL，返回DataTable
        ///</summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数数组，可省略</param>
        ///<returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // A new table per call, filled inside the caller's transaction.
            DataTable dt = new DataTable();

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // Runs under p_trans.Trans, so uncommitted rows of that transaction are visible; a
            // null p_trans throws inside this try.
            try
            {
                //执行SQL语句
                Common.Utility.SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                // Quotes the caller's statement.
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // The filled table.
            return dt;
        }
        #endregion
        #region 直接执行SQL语句

        /// <summary>
        /// 用于执行返回受影响行数的SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数数组，可省略</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Receives the affected-row count reported for cmdText.
            int result=0;

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull; an omitted parameter list arrives as an
                // empty array.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // cmdText runs as given, with no table tied to this class.
            try
            {
                //执行SQL语句
                result = Common.Utility.SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                // Quotes the caller's statement with the database message.
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrorMessage);
            }
            // Rows affected as reported for the statement.
            return result;
        }

        /// <summary>
        /// 用于执行返回受影响行数的SQL语句
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数数组，可省略</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Receives the affected-row count.
            int result=0;

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // Runs in p_trans.Trans, so its effects commit or roll back with the caller's
            // transaction.
            try
            {
                //执行SQL语句
                result = Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                // Quotes the caller's statement.
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrorMessage);
            }
            // Rows affected, not final until the caller commits.
            return result;
        }
        #endregion
        #region 直接执行SQL语句

        /// <summary>
        /// 用于执行返回单值的SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数数组，可省略</param>
        /// <returns>数第一行第一列</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Whatever SqlHelper.ExecuteScalar returns is passed on unchanged, including null or
            // DBNull.Value, so callers must check before casting.
            object result=null;

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // Only the first column of the first row is returned.
            try
            {
                //执行SQL语句
                result = Common.Utility.SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                // Quotes the caller's statement.
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrorMessage);
            }
            // The raw scalar object.
            return result;
        }

        /// <summary>
        /// 用于执行返回单值的SQL语句
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数数组，可省略</param>
        /// <returns>数第一行第一列</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // The raw scalar from the transactional call, passed on unchanged.
            object result=null;

            //SqlParameter数组
            if (parameters != null)
            {
                // Null parameter values become DBNull.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // Runs under p_trans.Trans; a null p_trans throws inside this try.
            try
            {
                //执行SQL语句
                result = Common.Utility.SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                // Quotes the caller's statement.
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrorMessage);
            }
            // The raw scalar object.
            return result;
        }
        #endregion
        #region 其他方法

        ///<summary>
        /// 判断数据是否存在.
        ///</summary>
        ///<param name="strWhere">SQL语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        ///<returns>true存在,false不存在</returns>
        public Boolean IsExist(string strWhere,params SqlParameter[] parameters)
        {
            // Defaults to false; set from the count below.
            bool bExists = false;
            int iCount = 0;

            //SQL语句
            StringBuilder strSql=new StringBuilder();
            // count(1) counts matching rows; only whether the count is above 0 matters.
            strSql.Append("select count(1) from shop_payment");
            // Null or empty means the whole table is counted, so the result is true whenever the
            // table has any row.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Null parameter values become DBNull.
            if (parameters != null)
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
                //执行SQL语句
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                // The unboxing cast needs the scalar to be a boxed int, which count(1) gives; a
                // count of 0 yields false and 5 yields true.
                if (iCount > 0)
                {
                    bExists = true;
                }
                else
                {
                    bExists = false;
                }
            }
            catch (Exception ex)
            {
                // Message includes the count query text.
                string strErrorMessage = string.Empty;
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // True when at least one row matched.
            return bExists;
        }

        ///<summary>
        /// 判断数据是否存在.
        ///</summary>
        /// <param name="p_trans">事务管理器</param>
        ///<param name="strWhere">SQL语句查询条件 示例:"IN('主键1','主键2')"或"BETWEEN '主键1' AND '主键2'"</param>
        ///<returns>true存在,false不存在</returns>
        public Boolean IsExist(TransactionManager p_trans, string strWhere,params SqlParameter[] parameters)
        {
            // Defaults to false; set from the count below.
            bool bExists = false;
            int iCount = 0;

            //SQL语句
            StringBuilder strSql=new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table for this count, and inside a
            // transaction SQL Server holds it until the transaction ends, so other sessions can
            // neither read nor write shop_payment until the caller commits or rolls back; that
            // keeps an existence check and a following insert in the same transaction from
            // interleaving with another writer.
            strSql.Append("select count(1) from shop_payment WITH (TABLOCKX)");
            // Null or empty means the whole table is counted.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            // Null parameter values become DBNull.
            if (parameters != null)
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
                //执行SQL语句
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                // The cast relies on count(1) returning int; a count above 0 means a match exists.
                if (iCount > 0)
                {
                    bExists = true;
                }
                else
                {
                    bExists = false;
                }
            }
            catch (Exception ex)
            {
                string strErrorMessage = string.Empty;
                // Message includes the locked count query text.
                strErrorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrorMessage);
            }
            // True when at least one row matched; the table lock stays in place until the caller's
            // transaction ends.
            return bExists;
        }
        #endregion
    } //End Class
} //End Namespace
