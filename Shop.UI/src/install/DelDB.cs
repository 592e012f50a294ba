/*
 * Holds a static deleteDB method that takes two connection strings; its body is empty, so a call
 * returns at once.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace Shop.UI.install
{
    public class DelDB
    {
        public static void deleteDB(string strOldConn, string strConn)
        {

        }
    }
}
