using System;
using System.Configuration;

namespace Shop.DataAccess
{
    /// <summary>
    /// What the Shop.SQLDataAccess classes need to know about the database behind connStr.
    /// </summary>
    public class BaseUtils
    {
        public static readonly BaseUtils BaseUtilsInstance = new BaseUtils();

        /// <summary>
        /// "access" when connStr's providerName is System.Data.OleDb, else "sqlserver".
        /// </summary>
        public string DBType
        {
            get
            {
                ConnectionStringSettings conn = ConfigurationManager.ConnectionStrings["connStr"];
                if (conn != null && conn.ProviderName == "System.Data.OleDb") return "access";
                return "sqlserver";
            }
        }

        /// <summary>
        /// Turns a where-clause written for SQL Server into Access SQL (getdate() becomes now()).
        /// </summary>
        public string SetWhere(string strWhere)
        {
            if (strWhere == null) return "";
            return System.Text.RegularExpressions.Regex.Replace(strWhere, @"getdate\(\)", "now()", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }
}
