/*
 * Renders one custom layout module. It looks up WebLayout rows by matching GUIDCode against the
 * control's id and writes that row's moduleContent, unencoded, inside a div with class customDiv.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Shop.BLL;
using Shop.Model;

namespace zencart
{
    internal class custom:Control 
    {
        private string strID=System.String.Empty;//模块的唯一标识
        public custom()
        {
            this.strID = "";
        }
        public custom(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// 重新绘制custom
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string strReturn = System.String.Empty;
            string strWhere = System.String.Empty;
            Shop.BLL.WebLayoutBLL bllLayout = new Shop.BLL.WebLayoutBLL();
            // The id is appended without quotes, so the filter is the literal text GUIDCode=
            // followed by the id as given.
            strWhere = "GUIDCode=" + this.strID ;
            DataTable dtLayout=new DataTable();
            dtLayout=bllLayout.GetDataTable(strWhere);
            // Each row overwrites strReturn. With several matches only the last row is written,
            // and with none an empty string is written.
            foreach (System.Data.DataRow dr in dtLayout.Rows)
            {
                strReturn = "<div class='customDiv'>" + dr["moduleContent"].ToString().Trim() + "</div>";
            }
            writer.Write(strReturn);
        }
    }
}
