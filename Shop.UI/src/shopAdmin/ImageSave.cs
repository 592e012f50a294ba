using System;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;

namespace Shop.UI.shopAdmin
{
    public class ImageSave
    {
        /// <summary>
        /// Saves the uploaded picture in the folder (relative to the calling page) under a new
        /// time-based name, which it returns in strFileName. False when no file was posted; the
        /// callers check the file type first (commonFunction.checkExtension).
        /// </summary>
        public bool SaveImg(FileUpload fileUpload, string strFolder, ref string strFileName)
        {
            if (!fileUpload.HasFile)
            {
                return false;
            }
            string strExt = Path.GetExtension(fileUpload.FileName).ToLower();
            string strDir = HttpContext.Current.Server.MapPath(strFolder);
            Directory.CreateDirectory(strDir);
            strFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + strExt;
            fileUpload.SaveAs(Path.Combine(strDir, strFileName));
            return true;
        }
    }
}
