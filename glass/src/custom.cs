/*
 * Writes the moduleContent of the layout module whose GUIDCode matches the constructor id, wrapped
 * in a div with class customDiv and inserted as stored HTML.
 */
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Web.Security;
using Shop.BLL;

namespace glass
{
    class custom : Control
    {
        string strID = string.Empty;
        public custom()
        {
            strID = "";
        }
        public custom(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            string strText = string.Empty;
            string strWhere = string.Empty;

            WebLayoutBLL bllWebLayout = new WebLayoutBLL();
            // strID is appended unquoted, so the filter text is exactly "GUIDCode=" followed by
            // the id.
            strWhere = "GUIDCode=" + strID;
            DataTable dt = new DataTable();
            dt = bllWebLayout.GetDataTable(strWhere);

            // When several rows match, each one overwrites strText and only the last is written.
            // With no rows, an empty string is written.
            foreach (DataRow dr in dt.Rows)
            {
                strText = "<div class='customDiv'>" + dr["moduleContent"].ToString().Trim() + "</div>";
            }
            writer.Write(strText);
        }
    }
}
