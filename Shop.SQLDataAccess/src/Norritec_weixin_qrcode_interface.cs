/*
 * Declares the operations a Norritec_weixin_qrcode store must offer: reading one column value,
 * counting, finding the maximum ID, adding, updating and deleting records, loading one record or a
 * list with optional paging, and filling a model from form input or from an IDataReader.
 */
using System.Collections.Generic;
using Shop.Model;
using Shop.Tools;
using System.Data;

namespace Shop.SQLDataAccess
{
    /// <summary>
    /// Data-access contract for Norritec_weixin_qrcode records. Most queries come in pairs: one
    /// takes a raw where-clause string, the other an SQLPara.
    /// </summary>
    public interface Norritec_weixin_qrcode_interface
    {
        string GetValue(string colName, string strWhere);

        string GetValue(string colName, SQLPara para);

        int Counts(string strWhere);

        int Counts(SQLPara para);

        int GetMaxID(string strWhere);

        int GetMaxID(SQLPara para);

        int Add(Norritec_weixin_qrcode model);

        void Update(Norritec_weixin_qrcode model);

        /// <summary>
        /// Delete can target a record by its integer ID, or target records through a where-clause
        /// string or an SQLPara.
        /// </summary>
        void Delete(int id);

        void Delete(string strWhere);

        void Delete(SQLPara para);

        Norritec_weixin_qrcode GetModel(int id);

        Norritec_weixin_qrcode GetModel(string strWhere);

        Norritec_weixin_qrcode GetModel(SQLPara para);

        /// <summary>
        /// The paged where-clause overload takes its sort order as a separate string, while the
        /// SQLPara paged overload has no ordering argument.
        /// </summary>
        List<Norritec_weixin_qrcode> GetList(string strWhere, string strFieldOrder, int PageSize, int page);

        List<Norritec_weixin_qrcode> GetList(SQLPara para, int PageSize, int page);

        List<Norritec_weixin_qrcode> GetList(string strWhere, string strFieldOrder);

        List<Norritec_weixin_qrcode> GetList(SQLPara para);

        Norritec_weixin_qrcode BindForm(Norritec_weixin_qrcode model);

        Norritec_weixin_qrcode SafeBindForm(Norritec_weixin_qrcode model);

        Norritec_weixin_qrcode ReaderBind(IDataReader dataReader);
    }
}
