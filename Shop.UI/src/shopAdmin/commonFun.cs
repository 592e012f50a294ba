using Shop.BLL;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// Shared helpers of the admin and the product services.
    /// </summary>
    public class commonFun
    {
        /// <summary>
        /// Next sort number of a table: its largest orderIndex plus one.
        /// </summary>
        public static int getOrderIndex(string strTableName)
        {
            string strSql = "select isnull(max(orderIndex),0) from " + strTableName;
            return new ProductsBLL().ExecuteScalar(strSql).ToString().ToInt() + 1;
        }
    }
}
