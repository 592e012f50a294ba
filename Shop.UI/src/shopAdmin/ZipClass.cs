using ICSharpCode.SharpZipLib.Zip;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// Zips a folder (the database backup) with SharpZipLib.
    /// </summary>
    public class ZipClass
    {
        public void ZipDerctory(string strDirectory, string strZipFile)
        {
            ZipDerctory(strDirectory, strZipFile, null);
        }

        /// <summary>
        /// Zips every file under strDirectory into strZipFile, encrypted with strPassword when one
        /// is given.
        /// </summary>
        public void ZipDerctory(string strDirectory, string strZipFile, string strPassword)
        {
            FastZip zip = new FastZip();
            if (!string.IsNullOrEmpty(strPassword))
            {
                zip.Password = strPassword;
            }
            zip.CreateZip(strZipFile, strDirectory, true, null);
        }
    }
}
