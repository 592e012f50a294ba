using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Shop.Model
{
	/// <summary>
	/// A where-clause with its values embedded as lbsql{value} (e.g. "Supplier_id=lbsql{7}"), as the
	/// Shop.SQLDataAccess classes pass it. Each lbsql{...} becomes a parameter @lbsqlN in Where, with
	/// its value in Para (SQL Server) and Para_Oledb (Access; made when asked for, since an OleDb
	/// parameter can't be made where OleDb is not implemented).
	/// </summary>
	public class SQLPara
	{
		private static readonly Regex lbsql = new Regex(@"lbsql\{(.*?)\}", RegexOptions.Singleline);
		private string _Where;
		private string _Order;
		private string _ShowField;
		private SqlParameter[] _Para;

		/// <param name="where">where-clause holding lbsql{value} parts</param>
		/// <param name="order">order by (without the words "order by"), or ""</param>
		/// <param name="showField">the columns to select; "" selects *</param>
		public SQLPara(string where, string order, string showField)
		{
			List<SqlParameter> para = new List<SqlParameter>();
			_Where = lbsql.Replace(where ?? "", delegate(Match m)
			{
				string name = "@lbsql" + para.Count;
				para.Add(new SqlParameter(name, m.Groups[1].Value));
				return name;
			});
			_Order = order ?? "";
			_ShowField = string.IsNullOrEmpty(showField) ? "*" : showField;
			_Para = para.ToArray();
		}
		public string Where
		{
			get{return _Where;}
		}
		public string Order
		{
			get{return _Order;}
		}
		public string ShowField
		{
			get{return _ShowField;}
		}
		public SqlParameter[] Para
		{
			get{return _Para;}
		}
		public OleDbParameter[] Para_Oledb
		{
			get
			{
				OleDbParameter[] para = new OleDbParameter[_Para.Length];
				for (int i = 0; i < para.Length; i++) para[i] = new OleDbParameter(_Para[i].ParameterName, _Para[i].Value);
				return para;
			}
		}
	}
}
