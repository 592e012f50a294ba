/*
 * Renders one custom layout module. It looks up the layout rows whose GUIDCode equals the id given
 * to the constructor and writes the module content inside a div of class customDiv.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
namespace faucet
{
    /// <summary>
    /// custom 的摘要说明
    /// </summary>
    internal class custom : Control
    {
        string strID = string.Empty;
        public custom()
        {
            strID = "";
        }
        public custom(string _id)
        {
            strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            string strCusContent = string.Empty;

            string strWhere = string.Empty;

            Shop.BLL.WebLayoutBLL webBLL = new Shop.BLL.WebLayoutBLL();
            // The constructor's id alone forms the condition; e.g. id 5 gives GUIDCode=5. The
            // parameterless constructor leaves the id empty.
            strWhere = "GUIDCode=" + strID;
            DataTable dtWebLayout = new DataTable();
            dtWebLayout = webBLL.GetDataTable(strWhere);
            // Each row overwrites strCusContent, so with several matches only the last one is
            // written. With no match an empty string is written.
            foreach (DataRow drWeb in dtWebLayout.Rows)
            {
                strCusContent = "<div class='customDiv'>" + drWeb["moduleContent"].ToString().Trim() + "</div>";
            }
            writer.Write(strCusContent);

        }

    }
}
