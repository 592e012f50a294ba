/*
 * Reads and writes rows of the Norritec_Supplier_Delivery table, with the columns id, Name,
 * Remark, Sort and Supplier_id, through two nested implementations of
 * Norritec_Supplier_Delivery_interface: one for SQL Server over SqlClient and SqlUtils, and one
 * for Access over OleDb and AccessUtils. Callers reach them through the static Instance property,
 * which picks one implementation from BaseUtils' DBType on first use and caches it. Most
 * operations come in two forms: a raw where string spliced into the SQL text, and a SQLPara
 * carrying where text, order, shown fields and parameters. A raw string that holds the lbsql{
 * marker is wrapped in a SQLPara and sent to the parameterised overload. Row-returning methods
 * fill a new model for each row through ReaderBind, or through a DataSet mapping in SQL Server's
 * GetModel, and BindForm or SafeBindForm fill a model from the current web request.
 */
using System;
using System.Data;
using Shop.Model;
using System.Collections.Generic;
namespace Shop.SQLDataAccess
{
    /// <summary>
    /// Has no instance members of its own; besides the two private implementations it holds only
    /// the static cache and its accessor, so every caller in the process shares whichever
    /// implementation is cached.
    /// </summary>
    public class D_Norritec_Supplier_Delivery
    {
        /// <summary>
        /// Backing store for Instance; it stays null until the first get or an explicit set, and
        /// because it is static one value serves all callers.
        /// </summary>
        private static Norritec_Supplier_Delivery_interface _Instance;
        /// <summary>
        /// Creates the implementation lazily. DBType is read only while the cache is empty, so a
        /// later change of DBType has no effect until the cache is cleared through the setter.
        /// </summary>
        public static Norritec_Supplier_Delivery_interface Instance
        {
            get
            {
                if (D_Norritec_Supplier_Delivery._Instance == null)
                {
                    // Only the exact, case-sensitive string "access" selects the OleDb
                    // implementation; every other value falls through to SQL Server.
                    if (Shop.DataAccess.BaseUtils.BaseUtilsInstance.DBType == "access") D_Norritec_Supplier_Delivery._Instance = new access_Norritec_Supplier_Delivery();
                    else D_Norritec_Supplier_Delivery._Instance = new sqlserver_Norritec_Supplier_Delivery();
                }
                return D_Norritec_Supplier_Delivery._Instance;
            }
            // Replaces the cached implementation. Assigning null makes the next get choose again
            // from DBType.
            set { D_Norritec_Supplier_Delivery._Instance = value; }
        }
        /// <summary>
        /// sqlserver数据库
        /// </summary>
        private class sqlserver_Norritec_Supplier_Delivery : Norritec_Supplier_Delivery_interface
        {
            #region Norritec_Supplier_Delivery_interface 成员

            /// <summary>
            /// In the SQL Server implementation, raw-string methods splice the caller's text
            /// straight into the statement. This method builds select &lt;colName&gt; from the
            /// table with an optional where clause and returns the first column of the first row as
            /// text. Any exception is swallowed and yields "", including the one thrown when
            /// strWhere is null and Trim is called. Convert.ToString also turns a null or DBNull
            /// result into "", so "" can mean no row, a null value or a failure.
            /// </summary>
            public string GetValue(string colName, string strWhere)
            {
                string rString = "";
                try
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("select " + colName + " from [Norritec_Supplier_Delivery]");
                    if (strWhere.Trim() != "")
                    {
                        strSql.Append(" where " + strWhere);
                    }
                    rString = System.Convert.ToString(Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteScalar(strSql.ToString()));
                }
                catch { rString = ""; }
                return rString;
            }
            /// <summary>
            /// Parameterised counterpart: the condition comes from para.Where and its values from
            /// para.Para. There is no try/catch, so query errors reach the caller. para.Where is
            /// compared with "" without trimming, so whitespace alone still adds a where keyword.
            /// </summary>
            public string GetValue(string colName, Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select  " + colName + " from [Norritec_Supplier_Delivery]");
                if (para.Where != "") strSql.Append(" where " + para.Where);
                return System.Convert.ToString(Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteScalar(strSql.ToString(), para.Para));

            }
            /// <summary>
            /// Returns the number of rows that match strWhere, or of all rows when strWhere is
            /// blank after trimming.
            /// </summary>
            public int Counts(string strWhere)
            {
                // The marker must sit after index 0. IndexOf returns 0 for a string that starts
                // with lbsql{ and -1 when the marker is absent, and both cases take the plain-text
                // branch. The same test decides the route in every raw-string method of both
                // implementations.
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    // The whole raw string becomes the first SQLPara argument, with "" for the
                    // other two, and the parameterised overload runs the query.
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, "", "");
                    return Counts(para);
                }
                else
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("select count(1) from [Norritec_Supplier_Delivery]");
                    if (strWhere.Trim() != "") strSql.Append(" where " + strWhere);
                    // count(1) always produces exactly one row, so the scalar handed to
                    // Convert.ToInt32 is a number even when nothing matches.
                    return System.Convert.ToInt32(Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteScalar(strSql.ToString()));
                }
            }
            /// <summary>
            /// Counts all rows when para.Where is "". Otherwise para.Para supplies the values for
            /// the placeholders in the where text.
            /// </summary>
            public int Counts(Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select count(1) from [Norritec_Supplier_Delivery]");
                if (para.Where != "") strSql.Append(" where " + para.Where);
                return System.Convert.ToInt32(Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteScalar(strSql.ToString(), para.Para));
            }
            /// <summary>
            /// Returns the largest id among the rows that match strWhere, with the same
            /// blank-condition and marker rules as Counts.
            /// </summary>
            public int GetMaxID(string strWhere)
            {
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, "", "");
                    return GetMaxID(para);
                }
                else
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("select max(id) from [Norritec_Supplier_Delivery]");
                    if (strWhere.Trim() != "") strSql.Append(" where " + strWhere);
                    return System.Convert.ToInt32(Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteScalar(strSql.ToString()));
                }
            }
            /// <summary>
            /// Parameterised form of GetMaxID. The scalar goes through Convert.ToInt32, so the id
            /// column must hold values that convert to int.
            /// </summary>
            public int GetMaxID(Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select max(id) from [Norritec_Supplier_Delivery]");
                if (para.Where != "") strSql.Append(" where " + para.Where);
                return System.Convert.ToInt32(Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteScalar(strSql.ToString(), para.Para));
            }
        	/// <summary>
        	/// Inserts one row from the four non-key fields of model. id is not sent, so the
        	/// database assigns it.
        	/// </summary>
        	public int Add(Shop.Model.Norritec_Supplier_Delivery model)
		    {
			    System.Text.StringBuilder strSql=new System.Text.StringBuilder();
				    strSql.Append("insert into [Norritec_Supplier_Delivery](");
				    strSql.Append("Name,Remark,Sort,Supplier_id)");
				    strSql.Append(" values (");
				    strSql.Append("@Name,@Remark,@Sort,@Supplier_id)");
				    // The appended select @@IDENTITY runs in the same batch and returns the last
				    // identity value generated in the session, which becomes the return value.
				    strSql.Append(";select @@IDENTITY");
					    // Each parameter is built from the model value alone, so SqlParameter
					    // infers its type from that value instead of a declared SqlDbType.
					    System.Data.SqlClient.SqlParameter[] parameters = {
							    new System.Data.SqlClient.SqlParameter("@Name", model.Name),
							    new System.Data.SqlClient.SqlParameter("@Remark", model.Remark),
							    new System.Data.SqlClient.SqlParameter("@Sort", model.Sort),
							    new System.Data.SqlClient.SqlParameter("@Supplier_id", model.Supplier_id)};

                object obj = Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteScalar(strSql.ToString(), parameters);
				    // A null scalar gives 1 instead of an id. Otherwise the identity, which SQL
				    // Server returns as a decimal, is converted to int, so 42.0 becomes 42.
				    if (obj == null)
				    {
					    return 1;
				    }
				    else
				    {
					    return Convert.ToInt32(obj);
				    }
			
		    }
		    /// <summary>
		    /// Overwrites Name, Remark, Sort and Supplier_id in the row whose id equals model.id.
		    /// If no row has that id, nothing changes and no error is raised.
		    /// </summary>
		    public void Update(Shop.Model.Norritec_Supplier_Delivery model)
		    {
			    System.Text.StringBuilder strSql=new System.Text.StringBuilder();
				    strSql.Append("update [Norritec_Supplier_Delivery] set ");
				    strSql.Append("Name= @Name,");
				    strSql.Append("Remark= @Remark,");
				    strSql.Append("Sort= @Sort,");
				    strSql.Append("Supplier_id= @Supplier_id");
				    strSql.Append(" where id=@id");
					    // Parameters are declared with explicit types and sizes: NVarChar 50 for
					    // Name, NVarChar 200 for Remark, and Int of 4 bytes for the three numbers.
					    System.Data.SqlClient.SqlParameter[] parameters = {
							    new System.Data.SqlClient.SqlParameter("@id", SqlDbType.Int,4),
							    new System.Data.SqlClient.SqlParameter("@Name", SqlDbType.NVarChar,50),
							    new System.Data.SqlClient.SqlParameter("@Remark", SqlDbType.NVarChar,200),
							    new System.Data.SqlClient.SqlParameter("@Sort", SqlDbType.Int,4),
							    new System.Data.SqlClient.SqlParameter("@Supplier_id", SqlDbType.Int,4)};
					    // Values are assigned by array index, so reordering the array above
					    // without these assignments would send each value into the wrong
					    // parameter.
					    parameters[0].Value = model.id;
					    parameters[1].Value = model.Name;
					    parameters[2].Value = model.Remark;
					    parameters[3].Value = model.Sort;
					    parameters[4].Value = model.Supplier_id;

                Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteNonQuery(strSql.ToString(), parameters);
		    }

		    public void Delete(int id)
		    {
		
			    System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			    strSql.Append("delete from [Norritec_Supplier_Delivery] ");
			    strSql.Append(" where @id=id");
					    System.Data.SqlClient.SqlParameter[] parameters = {
							    new System.Data.SqlClient.SqlParameter("@id", SqlDbType.Int,4)};
					    parameters[0].Value = id;

                Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteNonQuery(strSql.ToString(), parameters);
		    }
            /// <summary>
            /// Deletes every row that matches strWhere, or goes through Delete(SQLPara) when the
            /// marker is present.
            /// </summary>
            public void Delete(string strWhere)
            {
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, "", "");
                    Delete(para);
                }
                else
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("delete from [Norritec_Supplier_Delivery] ");
                    // The where keyword is added with no blank check, so strWhere must hold a
                    // condition for the statement to be complete.
                    strSql.Append(" where " + strWhere);

                    Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteNonQuery(strSql.ToString());
                }
            }
            /// <summary>
            /// The where clause is added only when para.Where is not "", so an empty Where deletes
            /// every row in the table.
            /// </summary>
            public void Delete(Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete from [Norritec_Supplier_Delivery] ");
                if (para.Where != "") strSql.Append(" where " + para.Where);

                Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteNonQuery(strSql.ToString(), para.Para);
            }
            /// <summary>
            /// Loads the row with the given id into a DataSet instead of reading it with a reader,
            /// then maps columns by name from the first row of the first table. Returns null when
            /// no row has that id.
            /// </summary>
            public Shop.Model.Norritec_Supplier_Delivery GetModel(int id)
            {
			    System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			    strSql.Append("select  top 1  * from [Norritec_Supplier_Delivery] ");
			    strSql.Append(" where id=@id");
				    System.Data.SqlClient.SqlParameter[] parameters = {
						    new System.Data.SqlClient.SqlParameter("@id", SqlDbType.Int,4)			};
				    parameters[0].Value = id;

				    Shop.Model.Norritec_Supplier_Delivery model=new Shop.Model.Norritec_Supplier_Delivery();
                    DataSet ds = Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteDataset(strSql.ToString(), parameters);
				    // Rows.Count decides between a filled model and null. The model is built
				    // before the query, but it is used only when a row exists.
				    if(ds.Tables[0].Rows.Count>0)
				    {
					    // Numeric columns are read through ToString, so a DBNull, whose text is
					    // "", leaves the field at its default instead of reaching int.Parse. Name
					    // and Remark become "" for DBNull.
					    if(ds.Tables[0].Rows[0]["id"].ToString()!="")
					    {
						    model.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
					    }
					    model.Name=ds.Tables[0].Rows[0]["Name"].ToString();
					    model.Remark=ds.Tables[0].Rows[0]["Remark"].ToString();
					    if(ds.Tables[0].Rows[0]["Sort"].ToString()!="")
					    {
						    model.Sort=int.Parse(ds.Tables[0].Rows[0]["Sort"].ToString());
					    }
					    if(ds.Tables[0].Rows[0]["Supplier_id"].ToString()!="")
					    {
						    model.Supplier_id=int.Parse(ds.Tables[0].Rows[0]["Supplier_id"].ToString());
					    }
					    return model;
				    }
				    else
				    {
					    return null;
				    }
            }
            /// <summary>
            /// Like GetModel(int), but with a raw condition. top 1 without an order by returns
            /// whichever matching row the server yields first.
            /// </summary>
            public Shop.Model.Norritec_Supplier_Delivery GetModel(string strWhere)
            {
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, "", "");
                    return GetModel(para);
                }
                 
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("select  top 1  * from [Norritec_Supplier_Delivery] ");
                    // The where keyword is always added, so strWhere must be non-blank on this
                    // path.
                    strSql.Append(" where " + strWhere);


                    Shop.Model.Norritec_Supplier_Delivery model = new Shop.Model.Norritec_Supplier_Delivery();
                    DataSet ds = Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteDataset(strSql.ToString());
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                        {
                            model.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                        }
                        model.Name = ds.Tables[0].Rows[0]["Name"].ToString();
                        model.Remark = ds.Tables[0].Rows[0]["Remark"].ToString();
                        if (ds.Tables[0].Rows[0]["Sort"].ToString() != "")
                        {
                            model.Sort = int.Parse(ds.Tables[0].Rows[0]["Sort"].ToString());
                        }
                        if (ds.Tables[0].Rows[0]["Supplier_id"].ToString() != "")
                        {
                            model.Supplier_id = int.Parse(ds.Tables[0].Rows[0]["Supplier_id"].ToString());
                        }
                        return model;
                    }
                        return null;

            }
            /// <summary>
            /// Same mapping as the other GetModel overloads. With an empty para.Where, the query
            /// takes the first row of the whole table.
            /// </summary>
            public Shop.Model.Norritec_Supplier_Delivery GetModel(Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select top 1 * from [Norritec_Supplier_Delivery] ");
                if (para.Where != "") strSql.Append(" where " + para.Where);

                Shop.Model.Norritec_Supplier_Delivery model = new Shop.Model.Norritec_Supplier_Delivery();
                DataSet ds = Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteDataset(strSql.ToString(), para.Para);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                    }
                    model.Name = ds.Tables[0].Rows[0]["Name"].ToString();
                    model.Remark = ds.Tables[0].Rows[0]["Remark"].ToString();
                    if (ds.Tables[0].Rows[0]["Sort"].ToString() != "")
                    {
                        model.Sort = int.Parse(ds.Tables[0].Rows[0]["Sort"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["Supplier_id"].ToString() != "")
                    {
                        model.Supplier_id = int.Parse(ds.Tables[0].Rows[0]["Supplier_id"].ToString());
                    }
                    return model;
                }
                return null;
            }
            /// <summary>
            /// Returns one page by calling the stored procedure usp_CommonPagination. The arguments
            /// are passed by position as table name, key column id, column list *, order text,
            /// where text, page size and page number, so their order must match the procedure's
            /// parameters.
            /// </summary>
            public List<Shop.Model.Norritec_Supplier_Delivery> GetList(string strWhere, string strFieldOrder, int PageSize, int page)
            {
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    // strFieldOrder goes into SQLPara as its second argument, so the requested
                    // order carries over into the parameterised paging overload.
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, strFieldOrder, "");
                    return GetList(para, PageSize, page);
                }
                else
                {
                    string table = "[Norritec_Supplier_Delivery]";
                    string indexCol = "id";
                    string RetColumns = "*";
                    List<Shop.Model.Norritec_Supplier_Delivery> modelList = new List<Shop.Model.Norritec_Supplier_Delivery>();
                    using (System.Data.IDataReader dataReader = Shop.DataAccess.SqlUtils.SqlUtilsInstance.StoredProcedureExecuteReader("usp_CommonPagination",
                        new object[] { table, indexCol, RetColumns, strFieldOrder, strWhere, PageSize, page }))
                    {
                        while (dataReader.Read())
                        {
                            modelList.Add(ReaderBind(dataReader));
                        }
                        // Returning inside the using block still disposes the reader before the
                        // list reaches the caller.
                        return modelList;
                    }
                }
            }
            /// <summary>
            /// Pages in the SQL text with a top / not in pattern. For PageSize 10 and page 3 the
            /// text is select top 10 &lt;ShowField&gt; from the table where &lt;Where&gt; and id
            /// not in (select top 20 id from the table where &lt;Where&gt; order by &lt;Order&gt;)
            /// order by &lt;Order&gt;. That returns rows 21 to 30 of the ordered matches.
            /// </summary>
            public List<Shop.Model.Norritec_Supplier_Delivery> GetList(Shop.Model.SQLPara para, int PageSize, int page)
            {
                string table = "[Norritec_Supplier_Delivery]";
                string indexCol = "id";

                System.Text.StringBuilder strSql = new System.Text.StringBuilder();

                // The where keyword is added whenever para is non-null, so para.Where must hold a
                // condition. ShowField must include id, Name, Remark, Sort and Supplier_id, for
                // example *, because ReaderBind reads all five by name.
                strSql.Append("select top " + PageSize + " " + para.ShowField + " from " + table);
                if (para != null) strSql.Append(" where " + para.Where);
                // Page 1 or lower, including 0 and negative values, skips the exclusion subquery
                // and returns the first PageSize rows.
                if (page > 1)
                {
                    if (para != null) strSql.Append(" and ");
                    else strSql.Append(" where ");
                    // The subquery collects the ids of all earlier pages under the same filter and
                    // order, and not in removes them. Its order must equal the outer order, or
                    // pages overlap or skip rows.
                    strSql.Append(" " + indexCol + " not in (select top " + PageSize * (page - 1) + " " + indexCol + " from " + table);
                    if (para != null) strSql.Append(" where " + para.Where);
                    if (para.Order != "") strSql.Append(" order by " + para.Order);
                    strSql.Append(")");
                }
                // The outer order by comes after the subquery's closing parenthesis, so it sorts
                // the page itself.
                if (para.Order != "") strSql.Append(" order by " + para.Order);
                List<Shop.Model.Norritec_Supplier_Delivery> modelList = new List<Shop.Model.Norritec_Supplier_Delivery>();

                // When page > 1 the where text appears twice, and the values in para.Para serve
                // the placeholders in both copies.
                using (System.Data.IDataReader dataReader = Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteReader(strSql.ToString(), para.Para))
                {
                    while (dataReader.Read())
                    {
                        modelList.Add(ReaderBind(dataReader));
                    }
                }

                return modelList;
            }
            /// <summary>
            /// Unpaged list. A blank strWhere or strFieldOrder, after trimming, leaves out its
            /// clause, so with both blank every row is returned in the server's order.
            /// </summary>
            public List<Shop.Model.Norritec_Supplier_Delivery> GetList(string strWhere, string strFieldOrder)
            {
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, strFieldOrder, "");
                    return GetList(para);
                }
                else
                {
                    // Selects * so that every column ReaderBind reads by name is present.
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("select * ");
                    strSql.Append(" FROM [Norritec_Supplier_Delivery] ");
                    if (strWhere.Trim() != "")
                    {
                        strSql.Append(" where " + strWhere);
                    }
                    if (strFieldOrder.Trim() != "")
                    {
                        strSql.Append(" order by " + strFieldOrder);
                    }
                    List<Shop.Model.Norritec_Supplier_Delivery> modelList = new List<Shop.Model.Norritec_Supplier_Delivery>();
                    using (System.Data.IDataReader dataReader = Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteReader(strSql.ToString()))
                    {
                        while (dataReader.Read())
                        {
                            modelList.Add(ReaderBind(dataReader));
                        }
                    }
                    return modelList;
                }
            }
            /// <summary>
            /// Unpaged parameterised list. A where keyword is added whenever para is non-null, and
            /// the order by only when para.Order is not "". ShowField must cover the five columns
            /// that ReaderBind reads.
            /// </summary>
            public List<Shop.Model.Norritec_Supplier_Delivery> GetList(Shop.Model.SQLPara para)
            {
                string table = "[Norritec_Supplier_Delivery]";
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select " + para.ShowField + " from " + table);
                if (para != null) strSql.Append(" where " + para.Where);
                if (para.Order != "") strSql.Append(" order by " + para.Order);
                List<Shop.Model.Norritec_Supplier_Delivery> modelList = new List<Shop.Model.Norritec_Supplier_Delivery>();
                using (System.Data.IDataReader dataReader = Shop.DataAccess.SqlUtils.SqlUtilsInstance.TextExecuteReader(strSql.ToString(), para.Para))
                {
                    while (dataReader.Read())
                    {
                        modelList.Add(ReaderBind(dataReader));
                    }
                }
                return modelList;
            }
            /// <summary>
            /// Copies values from the current HTTP request onto model and changes only fields whose
            /// key is present. Absent keys keep the model's existing values. The Request indexer
            /// looks in the query string, form, cookies and server variables, and
            /// HttpContext.Current must be non-null, so this works only during a request.
            /// </summary>
            public Shop.Model.Norritec_Supplier_Delivery BindForm(Shop.Model.Norritec_Supplier_Delivery model)
            {
                if (System.Web.HttpContext.Current.Request["Name"] != null) model.Name = Shop.Tools.RequestTool.RequestString("Name");
                if (System.Web.HttpContext.Current.Request["Remark"] != null) model.Remark = Shop.Tools.RequestTool.RequestString("Remark");
                // Sort and Supplier_id are read with RequestInt, passing 0 as its second argument.
                if (System.Web.HttpContext.Current.Request["Sort"] != null) model.Sort = Shop.Tools.RequestTool.RequestInt("Sort", 0);
                if (System.Web.HttpContext.Current.Request["Supplier_id"] != null) model.Supplier_id = Shop.Tools.RequestTool.RequestInt("Supplier_id", 0);
                return model;
            }
            /// <summary>
            /// Same presence rules as BindForm, except that the two text fields are read through
            /// RequestSafeString instead of RequestString. The integer fields are read the same
            /// way.
            /// </summary>
            public Shop.Model.Norritec_Supplier_Delivery SafeBindForm(Shop.Model.Norritec_Supplier_Delivery model)
            {
                if (System.Web.HttpContext.Current.Request["Name"] != null) model.Name = Shop.Tools.RequestTool.RequestSafeString("Name");
                if (System.Web.HttpContext.Current.Request["Remark"] != null) model.Remark = Shop.Tools.RequestTool.RequestSafeString("Remark");
                if (System.Web.HttpContext.Current.Request["Sort"] != null) model.Sort = Shop.Tools.RequestTool.RequestInt("Sort", 0);
                if (System.Web.HttpContext.Current.Request["Supplier_id"] != null) model.Supplier_id = Shop.Tools.RequestTool.RequestInt("Supplier_id", 0);
                return model;
            }
            /// <summary>
            /// Maps the current row of an open reader to a new model. The caller must already have
            /// called Read and still owns the reader.
            /// </summary>
            public Shop.Model.Norritec_Supplier_Delivery ReaderBind(IDataReader dataReader)
            {
                Shop.Model.Norritec_Supplier_Delivery model = new Shop.Model.Norritec_Supplier_Delivery();
                object ojb;
                // id, Sort and Supplier_id are unboxed with a direct (int) cast, which works only
                // when the provider returns a 32-bit integer; any other numeric type throws
                // InvalidCastException. A null or DBNull value leaves the field at its default.
                ojb = dataReader["id"];
                if (ojb != null && ojb != DBNull.Value)
                {
                    model.id = (int)ojb;
                }
                // Text columns go through ToString, so DBNull becomes "" instead of null.
                model.Name = dataReader["Name"].ToString();
                model.Remark = dataReader["Remark"].ToString();
                ojb = dataReader["Sort"];
                if (ojb != null && ojb != DBNull.Value)
                {
                    model.Sort = (int)ojb;
                }
                ojb = dataReader["Supplier_id"];
                if (ojb != null && ojb != DBNull.Value)
                {
                    model.Supplier_id = (int)ojb;
                }
                return model;
            }
            #endregion Norritec_Supplier_Delivery_interface 成员
        }
        /// <summary>
        /// access数据库
        /// </summary>
        private class access_Norritec_Supplier_Delivery : Norritec_Supplier_Delivery_interface
        {
            #region Norritec_Supplier_Delivery_interface 成员

            /// <summary>
            /// In the Access implementation, each raw-string method first passes strWhere through
            /// SetWhere and then works with the returned text, including for the lbsql{ test. This
            /// GetValue otherwise behaves like the SQL Server one, sending null as the parameter
            /// list and turning any exception into "".
            /// </summary>
            public string GetValue(string colName, string strWhere)
            {
                strWhere = Shop.DataAccess.BaseUtils.BaseUtilsInstance.SetWhere(strWhere);
                string rString = "";
                try
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("select " + colName + " from [Norritec_Supplier_Delivery]");
                    if (strWhere.Trim() != "")
                    {
                        strSql.Append(" where " + strWhere);
                    }
                    rString = System.Convert.ToString(Shop.DataAccess.AccessUtils.Instance.TextExecuteScalar(strSql.ToString(), null));
                }
                catch { rString = ""; }
                return rString;
            }
            /// <summary>
            /// Uses para.Para_Oledb, the OleDb parameter set, instead of para.Para. There is no
            /// catch, so errors reach the caller.
            /// </summary>
            public string GetValue(string colName, Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select  " + colName + " from [Norritec_Supplier_Delivery]");
                if (para.Where != "") strSql.Append(" where " + para.Where);
                return System.Convert.ToString(Shop.DataAccess.AccessUtils.Instance.TextExecuteScalar(strSql.ToString(), para.Para_Oledb));
            }
            /// <summary>
            /// Row count for the text that SetWhere returns, or for all rows when that text is
            /// blank.
            /// </summary>
            public int Counts(string strWhere)
            {
                strWhere = Shop.DataAccess.BaseUtils.BaseUtilsInstance.SetWhere(strWhere);
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, "", "");
                    return Counts(para);
                }
                else
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    // count(*) always produces one row, so Convert.ToInt32 receives a number even
                    // when nothing matches.
                    strSql.Append("select count(*) from [Norritec_Supplier_Delivery]");
                    if (strWhere.Trim() != "") strSql.Append(" where " + strWhere);
                    return System.Convert.ToInt32(Shop.DataAccess.AccessUtils.Instance.TextExecuteScalar(strSql.ToString(), null));
                }
            }
            public int Counts(Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select count(*) from [Norritec_Supplier_Delivery]");
                if (para.Where != "") strSql.Append(" where " + para.Where);
                return System.Convert.ToInt32(Shop.DataAccess.AccessUtils.Instance.TextExecuteScalar(strSql.ToString(), para.Para_Oledb));
            }
            /// <summary>
            /// Largest id for the text that SetWhere returns. Marker strings go to the SQLPara
            /// overload.
            /// </summary>
            public int GetMaxID(string strWhere)
            {
                strWhere = Shop.DataAccess.BaseUtils.BaseUtilsInstance.SetWhere(strWhere);
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, "", "");
                    return GetMaxID(para);
                }
                else
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("select max(id) from [Norritec_Supplier_Delivery]");
                    if (strWhere.Trim() != "") strSql.Append(" where " + strWhere);
                    return System.Convert.ToInt32(Shop.DataAccess.AccessUtils.Instance.TextExecuteScalar(strSql.ToString(), null));
                }
            }
            /// <summary>
            /// The SQLPara form runs its query with para.Para_Oledb.
            /// </summary>
            public int GetMaxID(Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select max(id) from [Norritec_Supplier_Delivery]");
                if (para.Where != "") strSql.Append(" where " + para.Where);
                return System.Convert.ToInt32(Shop.DataAccess.AccessUtils.Instance.TextExecuteScalar(strSql.ToString(), para.Para_Oledb));
            }	
        	

		        /// <summary>
		        /// Inserts the four non-key columns, bracketed as Access column names, and lets the
		        /// database assign id.
		        /// </summary>
		        public int Add(Shop.Model.Norritec_Supplier_Delivery model)
		        {
			        System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			        strSql.Append("insert into [Norritec_Supplier_Delivery](");
			        strSql.Append("[Name],[Remark],[Sort],[Supplier_id])");
			        strSql.Append(" values (");
			        strSql.Append("@Name,@Remark,@Sort,@Supplier_id)");

					        // OLE DB binds these parameters by position, not by name, so the array
					        // must follow the column order of the values list.
					        System.Data.OleDb.OleDbParameter[] parameters = {
							        new System.Data.OleDb.OleDbParameter("@Name", model.Name),
							        new System.Data.OleDb.OleDbParameter("@Remark", model.Remark),
							        new System.Data.OleDb.OleDbParameter("@Sort", model.Sort),
							        new System.Data.OleDb.OleDbParameter("@Supplier_id", model.Supplier_id)};

                    Shop.DataAccess.AccessUtils.Instance.TextExecuteNonQuery(strSql.ToString(), parameters);
				    // No identity is read back: every insert that does not throw returns 1, not
				    // the new id.
				    return 1;		
	        }
	        /// <summary>
	        /// Overwrites the four data columns of the row whose id equals model.id.
	        /// </summary>
	        public void Update(Shop.Model.Norritec_Supplier_Delivery model)
	        {
		        System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			        strSql.Append("update [Norritec_Supplier_Delivery] set ");
			        strSql.Append("[Name]=@Name,");
			        strSql.Append("[Remark]=@Remark,");
			        strSql.Append("[Sort]=@Sort,");
			        strSql.Append("[Supplier_id]=@Supplier_id");
			        // The id is written into the text as a literal, so model.id 7 gives where
			        // id=7, and only the four SET values are parameters.
			        strSql.Append(" where id="+model.id+"" );

					        // These four must stay in the order their placeholders appear in the
					        // SET list, because OLE DB matches them by position.
					        System.Data.OleDb.OleDbParameter[] parameters = {
							        new System.Data.OleDb.OleDbParameter("@Name", model.Name),
							        new System.Data.OleDb.OleDbParameter("@Remark", model.Remark),
							        new System.Data.OleDb.OleDbParameter("@Sort", model.Sort),
							        new System.Data.OleDb.OleDbParameter("@Supplier_id", model.Supplier_id)};

                    Shop.DataAccess.AccessUtils.Instance.TextExecuteNonQuery(strSql.ToString(), parameters);
	        }

	        /// <summary>
	        /// Deletes the row with this id. There is a single parameter, so positional binding
	        /// cannot misplace it.
	        /// </summary>
	        public void Delete(int id)
	        {
		
		        System.Text.StringBuilder strSql=new System.Text.StringBuilder();
		        strSql.Append("delete from [Norritec_Supplier_Delivery] ");
		        strSql.Append(" where @id=id");
				        System.Data.OleDb.OleDbParameter[] parameters = {
						        new System.Data.OleDb.OleDbParameter("@id", id)};

                Shop.DataAccess.AccessUtils.Instance.TextExecuteNonQuery(strSql.ToString(), parameters);
	        }
            /// <summary>
            /// Deletes the rows that match the text SetWhere returns, or goes through
            /// Delete(SQLPara) when that text holds the marker.
            /// </summary>
            public void Delete(string strWhere)
            {
                strWhere = Shop.DataAccess.BaseUtils.BaseUtilsInstance.SetWhere(strWhere);
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, "", "");
                    Delete(para);
                }
                else
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("delete from [Norritec_Supplier_Delivery] ");
                    // The where keyword is always added, so the text from SetWhere must hold a
                    // condition.
                    strSql.Append(" where " + strWhere);

                    Shop.DataAccess.AccessUtils.Instance.TextExecuteNonQuery(strSql.ToString(), null);
                }
            }
            /// <summary>
            /// When para.Where is "" the where clause is left out, so every row is deleted.
            /// </summary>
            public void Delete(Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete from [Norritec_Supplier_Delivery] ");
                if (para.Where != "") strSql.Append(" where " + para.Where);

                Shop.DataAccess.AccessUtils.Instance.TextExecuteNonQuery(strSql.ToString(), para.Para_Oledb);
            }


	        /// <summary>
	        /// Loads the row with this id through AccessUtils.DataReader. Returns null when the
	        /// reader is null or has no rows.
	        /// </summary>
	        public Shop.Model.Norritec_Supplier_Delivery GetModel(int id)
	        {
		
		        System.Text.StringBuilder strSql=new System.Text.StringBuilder();
		        strSql.Append("select  top 1  * from [Norritec_Supplier_Delivery] ");
		        strSql.Append(" where id=@id");
				        System.Data.OleDb.OleDbParameter[] parameters = {
						        new System.Data.OleDb.OleDbParameter("@id", id)			};

				        System.Data.OleDb.OleDbDataReader dataReader = Shop.DataAccess.AccessUtils.Instance.DataReader(strSql.ToString(), parameters);
                        try
                        {
					        if(dataReader!=null)
					        {
						        // The loop returns during its first pass, so only the first row is
						        // mapped.
						        while(dataReader.Read())
						        {
   							        return ReaderBind(dataReader);
						        }
					        }
                        }
                        finally
                        {
                            // The finally block runs even on the early return from inside the
                            // loop, so a non-null reader is always disposed.
                            if (dataReader != null)
                                dataReader.Dispose();
                        }
                        return null;
	        }
            /// <summary>
            /// Raw-condition lookup through SetWhere, with the same read, dispose and null rules as
            /// GetModel(int).
            /// </summary>
            public Shop.Model.Norritec_Supplier_Delivery GetModel(string strWhere)
            {
                strWhere = Shop.DataAccess.BaseUtils.BaseUtilsInstance.SetWhere(strWhere);
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, "", "");
                    return GetModel(para);
                }

                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select  top 1  * from [Norritec_Supplier_Delivery] ");
                // The where keyword is always added, so the text from SetWhere must hold a
                // condition.
                strSql.Append(" where " + strWhere);


                System.Data.OleDb.OleDbDataReader dataReader = Shop.DataAccess.AccessUtils.Instance.DataReader(strSql.ToString(), null);
                try
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            return ReaderBind(dataReader);
                        }
                    }
                }
                finally
                {
                    if (dataReader != null)
                        dataReader.Dispose();
                }
                return null;
            }
            /// <summary>
            /// With an empty para.Where the first row of the whole table is returned. Otherwise
            /// para.Para_Oledb supplies the values.
            /// </summary>
            public Shop.Model.Norritec_Supplier_Delivery GetModel(Shop.Model.SQLPara para)
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select top 1 * from [Norritec_Supplier_Delivery] ");
                if (para.Where != "") strSql.Append(" where " + para.Where);

                System.Data.OleDb.OleDbDataReader dataReader = Shop.DataAccess.AccessUtils.Instance.DataReader(strSql.ToString(), para.Para_Oledb);
                try
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            return ReaderBind(dataReader);
                        }
                    }
                }
                finally
                {
                    if (dataReader != null)
                        dataReader.Dispose();
                }
                return null;
            }

	        /// <summary>
	        /// Returns one page through the paging overload of AccessUtils.DataReader.
	        /// </summary>
	        public List<Shop.Model.Norritec_Supplier_Delivery> GetList(string strWhere, string strFieldOrder, int PageSize, int page)
	        {
                strWhere = Shop.DataAccess.BaseUtils.BaseUtilsInstance.SetWhere(strWhere);
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, strFieldOrder, "");
                    return GetList(para, PageSize, page);
                }
                else
                {
                    string table = "[Norritec_Supplier_Delivery]";
                    string indexCol = "id";
                    string RetColumns = "*";
                    List<Shop.Model.Norritec_Supplier_Delivery> modelList = new List<Shop.Model.Norritec_Supplier_Delivery>();
                    // The arguments go in this order: table, key column id, column list *, order
                    // text, where text, page size, page number and a null parameter list. A null
                    // reader yields an empty list, since using skips disposal of null.
                    using (System.Data.IDataReader dataReader = Shop.DataAccess.AccessUtils.Instance.DataReader(table, indexCol, RetColumns, strFieldOrder, strWhere, PageSize, page, null))
                    {
                        if (dataReader != null)
                        {
                            while (dataReader.Read())
                            {
                                modelList.Add(ReaderBind(dataReader));
                            }
                        }
                        return modelList;
                    }
                }
	        }
            /// <summary>
            /// Builds the same top / not in paging text as the SQL Server overload, so page 3 of
            /// size 10 excludes the first 20 matching ids. ShowField must cover the five columns
            /// that ReaderBind reads.
            /// </summary>
            public List<Shop.Model.Norritec_Supplier_Delivery> GetList(Shop.Model.SQLPara para, int PageSize, int page)
            {
                string table = "[Norritec_Supplier_Delivery]";
                string indexCol = "id";

                System.Text.StringBuilder strSql = new System.Text.StringBuilder();

                strSql.Append("select top " + PageSize + " " + para.ShowField + " from " + table);
                if (para != null) strSql.Append(" where " + para.Where);
                // When page > 1 the where text appears twice, and OLE DB binds placeholders by
                // position, so para.Para_Oledb is matched in order against both copies.
                if (page > 1)
                {
                    if (para != null) strSql.Append(" and ");
                    else strSql.Append(" where ");
                    strSql.Append(" " + indexCol + " not in (select top " + PageSize * (page - 1) + " " + indexCol + " from " + table);
                    if (para != null) strSql.Append(" where " + para.Where);
                    if (para.Order != "") strSql.Append(" order by " + para.Order);
                    strSql.Append(")");
                }
                if (para.Order != "") strSql.Append(" order by " + para.Order);
                List<Shop.Model.Norritec_Supplier_Delivery> modelList = new List<Shop.Model.Norritec_Supplier_Delivery>();

                using (System.Data.IDataReader dataReader = Shop.DataAccess.AccessUtils.Instance.DataReader(strSql.ToString(), para.Para_Oledb))
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            modelList.Add(ReaderBind(dataReader));
                        }
                    }
                }

                return modelList;
            }
            /// <summary>
            /// Unpaged list for the text from SetWhere. A blank condition or order after trimming
            /// leaves out that clause.
            /// </summary>
            public List<Shop.Model.Norritec_Supplier_Delivery> GetList(string strWhere, string strFieldOrder)
            {
                strWhere = Shop.DataAccess.BaseUtils.BaseUtilsInstance.SetWhere(strWhere);
                if (strWhere.IndexOf("lbsql{") > 0)
                {
                    Shop.Model.SQLPara para = new Shop.Model.SQLPara(strWhere, strFieldOrder, "");
                    return GetList(para);
                }
                else
                {
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    strSql.Append("select * ");
                    strSql.Append(" FROM [Norritec_Supplier_Delivery] ");
                    if (strWhere.Trim() != "")
                    {
                        strSql.Append(" where " + strWhere);
                    }
                    if (strFieldOrder.Trim() != "")
                    {
                        strSql.Append(" order by " + strFieldOrder);
                    }
                    List<Shop.Model.Norritec_Supplier_Delivery> modelList = new List<Shop.Model.Norritec_Supplier_Delivery>();
                    // A null reader gives an empty list, and a non-null one is disposed when the
                    // using block ends.
                    using (System.Data.OleDb.OleDbDataReader dataReader = Shop.DataAccess.AccessUtils.Instance.DataReader(strSql.ToString(), null))
                    {
                        if (dataReader != null)
                        {
                            while (dataReader.Read())
                            {
                                modelList.Add(ReaderBind(dataReader));
                            }
                        }
                        return modelList;
                    }
                }
            }
            /// <summary>
            /// Unpaged parameterised list. The where keyword is added whenever para is non-null,
            /// and the order only when para.Order is not "".
            /// </summary>
            public List<Shop.Model.Norritec_Supplier_Delivery> GetList(Shop.Model.SQLPara para)
            {
                string table = "[Norritec_Supplier_Delivery]";
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select " + para.ShowField + " from " + table);
                if (para != null) strSql.Append(" where " + para.Where);
                if (para.Order != "") strSql.Append(" order by " + para.Order);
                List<Shop.Model.Norritec_Supplier_Delivery> modelList = new List<Shop.Model.Norritec_Supplier_Delivery>();
                using (System.Data.OleDb.OleDbDataReader dataReader = Shop.DataAccess.AccessUtils.Instance.DataReader(strSql.ToString(), para.Para_Oledb))
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            modelList.Add(ReaderBind(dataReader));
                        }
                    }
                    return modelList;
                }
            }



	        /// <summary>
	        /// Same presence-based copy from the current request as the SQL Server BindForm. A
	        /// field changes only when its key is present, and HttpContext.Current must be set.
	        /// </summary>
	        public Shop.Model.Norritec_Supplier_Delivery BindForm(Shop.Model.Norritec_Supplier_Delivery model)
	        {
            	
		        if(System.Web.HttpContext.Current.Request["Name"]!=null)			model.Name=Shop.Tools.RequestTool.RequestString("Name");
		        if(System.Web.HttpContext.Current.Request["Remark"]!=null)			model.Remark=Shop.Tools.RequestTool.RequestString("Remark");
		        if(System.Web.HttpContext.Current.Request["Sort"]!=null)			model.Sort=Shop.Tools.RequestTool.RequestInt("Sort",0);
		        if(System.Web.HttpContext.Current.Request["Supplier_id"]!=null)			model.Supplier_id=Shop.Tools.RequestTool.RequestInt("Supplier_id",0);
		        return model;
	        }
	        /// <summary>
	        /// Like BindForm, but Name and Remark are read through RequestSafeString. Sort and
	        /// Supplier_id are read with RequestInt and 0.
	        /// </summary>
	        public Shop.Model.Norritec_Supplier_Delivery SafeBindForm(Shop.Model.Norritec_Supplier_Delivery model)
	        {
            	
		        if(System.Web.HttpContext.Current.Request["Name"]!=null)			model.Name=Shop.Tools.RequestTool.RequestSafeString("Name");
		        if(System.Web.HttpContext.Current.Request["Remark"]!=null)			model.Remark=Shop.Tools.RequestTool.RequestSafeString("Remark");
		        if(System.Web.HttpContext.Current.Request["Sort"]!=null)			model.Sort=Shop.Tools.RequestTool.RequestInt("Sort",0);
		        if(System.Web.HttpContext.Current.Request["Supplier_id"]!=null)			model.Supplier_id=Shop.Tools.RequestTool.RequestInt("Supplier_id",0);
		        return model;
	        }

	        /// <summary>
	        /// Same mapping as the SQL Server ReaderBind. The (int) casts need the numeric columns
	        /// to arrive as Int32, which is how OLE DB returns Access Long Integer columns, and
	        /// DBNull leaves a field at its default.
	        /// </summary>
	        public Shop.Model.Norritec_Supplier_Delivery ReaderBind(IDataReader dataReader)
	        {
		        Shop.Model.Norritec_Supplier_Delivery model=new Shop.Model.Norritec_Supplier_Delivery();
		        object ojb; 
		        ojb = dataReader["id"];
		        if(ojb != null && ojb != DBNull.Value)
		        {
			        model.id=(int)ojb;
		        }
		        model.Name=dataReader["Name"].ToString();
		        model.Remark=dataReader["Remark"].ToString();
		        ojb = dataReader["Sort"];
		        if(ojb != null && ojb != DBNull.Value)
		        {
			        model.Sort=(int)ojb;
		        }
		        ojb = dataReader["Supplier_id"];
		        if(ojb != null && ojb != DBNull.Value)
		        {
			        model.Supplier_id=(int)ojb;
		        }
		        return model;
	        }



            #endregion Norritec_Supplier_Delivery_interface 成员
        }
    }
}
