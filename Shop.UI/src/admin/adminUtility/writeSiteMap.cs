/*
 * Builds a sitemap XML file that lists the .htm pages in the site root and in three fixed
 * subfolders, giving each its public URL and file modification date.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Shop.UI.admin.adminUtility
{
    public class writeSiteMap
    {
        /// <summary>
        /// Writes a sitemap (sitemaps.org urlset) of the published pages: the .htm files in the
        /// folder of strFilePath (the site root) and in its products, helpers and blogs folders,
        /// each as strSiteUrl + its path.
        /// </summary>
        public static void writeMap(string strSiteUrl, string strFilePath)
        {
            string strRoot = Path.GetDirectoryName(strFilePath);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // UTF-8 without a byte-order mark; XmlWriter.Create replaces any existing file at
            // strFilePath.
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(strFilePath, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("urlset", "http://www.sitemaps.org/schemas/sitemap/0.9");
                // The empty name stands for the root itself, since Path.Combine(root, "") returns
                // root; only the top level of each folder is scanned, not its subfolders.
                foreach (string strFolder in new string[] { "", "products", "helpers", "blogs" })
                {
                    string strDir = Path.Combine(strRoot, strFolder);
                    if (!Directory.Exists(strDir))
                    {
                        continue;
                    }
                    foreach (string strFile in Directory.GetFiles(strDir, "*.htm"))
                    {
                        // strSiteUrl is joined without a separator, so it must end with "/": site
                        // URL "S/" and products file a.htm give "S/products/a.htm".
                        string strUrl = strSiteUrl + (strFolder == "" ? "" : strFolder + "/") + Path.GetFileName(strFile);
                        writer.WriteStartElement("url");
                        writer.WriteElementString("loc", strUrl);
                        // The local last-write date is written in yyyy-MM-dd form, a date-only
                        // form the sitemap lastmod field accepts.
                        writer.WriteElementString("lastmod", File.GetLastWriteTime(strFile).ToString("yyyy-MM-dd"));
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
    }
}
