/*
 * Renders a page either normally or, once a derived page has set htmlFileName, into a file at that
 * path. Render captures the base output in memory, repleaseClutter rewrites it for use as a
 * standalone file, and the result is written as UTF-8; in that case the writer passed to Render
 * receives nothing from this method. Derived pages such as errorPage and publishBlog set the name
 * in Page_Load, which runs before Render.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Text;
using System.Text.RegularExpressions;

namespace Shop.UI
{
    public class htmBasePage : basePage
    {
        private string strFileName = string.Empty;

        public string htmlFileName
        {
            get { return strFileName; }
            set { strFileName = value; }
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // An empty name, the default, keeps normal rendering; any other value is mapped with
            // Server.MapPath, so both "~/" paths and paths relative to the request work.
            if (htmlFileName == "")
            {
                base.Render(writer);
                return;
            }
            string strFilePath = string.Empty;
            StringWriter sWriter = new StringWriter();
            string strHTML = string.Empty;

            strFilePath = Server.MapPath(htmlFileName);
            if (File.Exists(strFilePath))
            {
                File.Delete(strFilePath);
            }
            try
            {
                FileStream fs = new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 8, FileOptions.Asynchronous);
                // The encoding from GetEncoding("utf-8") has a preamble, so StreamWriter starts
                // the new file with a UTF-8 byte order mark.
                StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("utf-8"));
                HtmlTextWriter resWrite = new HtmlTextWriter(sWriter);
                base.Render(resWrite);
                strHTML = sWriter.ToString();
                sr.Write(repleaseClutter(strHTML));
                sr.Flush();
                sr.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region 文件处理

        /// <summary>
        /// Two passes give every src, href and jqimg value one absolute form: first a leading "/",
        /// "./" or "../" is stripped, then each value not starting with "http" gets domain in
        /// front. Example: src="../img/a.gif" turns into src="img/a.gif" and then into domain
        /// followed by img/a.gif. Only attributes preceded by a space are touched.
        /// </summary>
        private string repleaseClutter(string strSource)
        {
            string domain;
            // Scheme is always http, Authority keeps a non-default port, and the trailing slash
            // lets the stripped paths be appended directly.
            domain = "http://" + HttpContext.Current.Request.Url.Authority + "/";
            //清理src引用
            #region 清理src引用
            strSource = strSource.Replace(" src='/", " src='");
            strSource = strSource.Replace(" src='./", " src='");
            strSource = strSource.Replace(" src='../", " src='");
            strSource = strSource.Replace(" src=\"/", " src=\"");
            strSource = strSource.Replace(" src=\"./", " src=\"");
            strSource = strSource.Replace(" jqimg=\"./", " jqimg=\"");
            strSource = strSource.Replace(" src=\"../", " src=\"");
            #endregion
            //清理href引用
            #region 清理href引用
            strSource = strSource.Replace(" href='/", " href='");
            strSource = strSource.Replace(" href='./", " href='");
            strSource = strSource.Replace(" href='../", " href='");
            strSource = strSource.Replace(" href=\"/", " href=\"");
            strSource = strSource.Replace(" href=\"./", " href=\"");
            strSource = strSource.Replace(" href=\"../", " href=\"");
            #endregion
            //清理放大图片
            #region 清理放大图片
            strSource = strSource.Replace("./upload/big", domain + "upload/big");
            #endregion

            // 清理多余空行
            strSource = Regex.Replace(strSource, "[\f\n\r\t\v]", "");
            //清理连续空格
            strSource = Regex.Replace(strSource, " {2,}", " ");

            //清理 < 标签后有空格
            strSource = Regex.Replace(strSource, ">[ ]{1}", ">"); 
            //清理formstart至formEnd段、formstart起至formEnd段
            strSource = Regex.Replace(strSource, "<!--formStart-->([\\s\\S]*)<!--formEnd-->", "");
            // The pattern is greedy, so with several marked sections everything from the first
            // start marker to the last end marker is removed, text between the sections included.
            strSource = Regex.Replace(strSource, "<!--/formStart-->([\\s\\S]*)<!--/formEnd-->", "");
            //重新为src添加域名
            strSource = Regex.Replace(strSource, " src='(?!http)", " src='" + domain);
            strSource = Regex.Replace(strSource, " src=\"(?!http)", " src=\"" + domain);
            strSource = Regex.Replace(strSource, " jqimg=\"(?!http)", " jqimg=\"" + domain);
            strSource = Regex.Replace(strSource, " href='(?!http)", " href='" + domain);
            strSource = Regex.Replace(strSource, " href=\"(?!http)", " href=\"" + domain);

            // Replace is ordinal and case-sensitive, so the meta tag is only added after a
            // lowercase </title>.
            strSource = strSource.Replace("</title>", "</title><meta name=\"generator\" content=\"Jaltara 1.0\" />");
            // A file saved in a folder (products/, helpers/) resolves the addresses left relative, the
            // form action and links written by scripts, from the site root.
            strSource = strSource.Replace("<head>", "<head><base href=\"" + domain + "\" />");
            // Runs after the domain was added, so domain + publish/upload/a.jpg becomes domain +
            // upload/a.jpg.
            strSource = strSource.Replace("publish/upload/", "upload/");
            strSource = strSource.Replace("//favicon.ico", "/favicon.ico");
            return strSource;
        }
        #endregion 文件处理结束

    }
}
