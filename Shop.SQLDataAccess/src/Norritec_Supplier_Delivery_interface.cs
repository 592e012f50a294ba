/*
 * Declares the data-access operations on Norritec_Supplier_Delivery rows: single-value, count and
 * max-ID queries, insert, update, delete, fetching one record or a list, and binding a model from
 * a form or from an IDataReader.
 */
using System.Collections.Generic;
using Shop.Model;
using Shop.Tools;
using System.Data;

namespace Shop.SQLDataAccess
{
    /// <summary>
    /// Data-access contract for Norritec_Supplier_Delivery records. Most queries come in pairs: one
    /// takes a raw where-clause string, the other an SQLPara.
    /// </summary>
    public interface Norritec_Supplier_Delivery_interface
    {
        string GetValue(string colName, string strWhere);

        string GetValue(string colName, SQLPara para);

        int Counts(string strWhere);

        int Counts(SQLPara para);

        int GetMaxID(string strWhere);

        int GetMaxID(SQLPara para);

        int Add(Norritec_Supplier_Delivery model);

        void Update(Norritec_Supplier_Delivery model);

        void Delete(int id);

        void Delete(string strWhere);

        void Delete(SQLPara para);

        Norritec_Supplier_Delivery GetModel(int id);

        Norritec_Supplier_Delivery GetModel(string strWhere);

        Norritec_Supplier_Delivery GetModel(SQLPara para);

        /// <summary>
        /// The string overload takes its sort order as a separate argument and a page size and
        /// page, while the SQLPara paged overload has no order argument.
        /// </summary>
        List<Norritec_Supplier_Delivery> GetList(string strWhere, string strFieldOrder, int PageSize, int page);

        List<Norritec_Supplier_Delivery> GetList(SQLPara para, int PageSize, int page);

        List<Norritec_Supplier_Delivery> GetList(string strWhere, string strFieldOrder);

        List<Norritec_Supplier_Delivery> GetList(SQLPara para);

        Norritec_Supplier_Delivery BindForm(Norritec_Supplier_Delivery model);

        Norritec_Supplier_Delivery SafeBindForm(Norritec_Supplier_Delivery model);

        Norritec_Supplier_Delivery ReaderBind(IDataReader dataReader);
    }
}
