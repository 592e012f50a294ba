/*
 * Builds an HTML table from a DataTable and streams it as an .xls attachment, which Excel opens as
 * a spreadsheet. Headers and fields are paired by position, so the two arrays need the same order.
 */
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Shop.UI.shopAdmin
{
    public class OutputToExecl
    {
        /// <summary>
        /// Sends the table to the browser as an Excel download (&lt;title&gt;.xls): a header row of
        /// strHeaders, then the strFields columns of each row.
        /// </summary>
        public void ExportToTable(Page page, DataTable dt, string[] strHeaders, string[] strFields, string strTitle)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /></head><body>");
            sb.Append("<table border=\"1\"><tr>");
            foreach (string strHeader in strHeaders)
            {
                sb.Append("<th>" + HttpUtility.HtmlEncode(strHeader) + "</th>");
            }
            sb.Append("</tr>");
            foreach (DataRow dr in dt.Rows)
            {
                sb.Append("<tr>");
                foreach (string strField in strFields)
                {
                    // Each cell is HTML-encoded so that markup in the data shows as text. A field
                    // name that is not among dt's columns makes the DataRow indexer throw.
                    sb.Append("<td>" + HttpUtility.HtmlEncode(dr[strField].ToString()) + "</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</table></body></html>");

            HttpResponse response = page.Response;
            response.Clear();
            response.Charset = "utf-8";
            response.ContentEncoding = Encoding.UTF8;
            response.ContentType = "application/ms-excel";
            // The title is URL-encoded as UTF-8 so that a non-ASCII file name survives in the
            // header.
            response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(strTitle, Encoding.UTF8) + ".xls");
            response.Write(sb.ToString());
            // End stops the page at this point, so none of the page's own markup is appended to
            // the file.
            response.End();
        }
    }
}
