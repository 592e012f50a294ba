/*
 * Receives a file upload and saves it through ShopCommon.FileUpload. It passes the first image's
 * server path, with values from the comma-separated simUploadSize option, to saveImageServerPath,
 * then answers with a script that calls window.top.exeImageFinish with the resulting path.
 */
using System;
using System.Web;
using System.Collections;
using Shop.Model;
using Common.Utility;

namespace Shop.UI
{
    /// <summary>
    /// ImageHandler 的摘要说明
    /// </summary>
    public class simUploadHandler : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            if (CheckSQL.isInject(context.Request))
                return;

            //配置文件获取
            xmlManage xm = new xmlManage();
            // The option needs at least five comma-separated entries, since indexes 0 to 4 are
            // read once an image is processed.
            string[] arrSimImgSize = xm.GetOptionValues("simUploadSize").Split(',');

            ArrayList imageList = new ArrayList();
            string res = "";
            string errmsg = "";
            try
            {
                res = ShopCommon.FileUpload(context, ref imageList, ref errmsg);
            }
            catch (Exception ex)
            {
                // On an exception the reply is plain text rather than the script, so the parent
                // page's callback is not invoked.
                context.Response.Write(ex.Message.ToString() + " " + errmsg);
                return;
            }
            if (imageList == null)
            {
                context.Response.Write("<script language='javascript' type='text/javascript'>");
                // With a null list, the string FileUpload returned goes to the callback unchanged.
                context.Response.Write("window.top.exeImageFinish('" + res + "');");
                context.Response.Write("</script>");
                return;
            }

            // Only the first uploaded image is used; an empty list writes nothing before the
            // response ends.
            if (imageList.Count > 0)
            {
                image objimage = (image)imageList[0];
                string img = ShopCommon.saveImageServerPath(true, arrSimImgSize[0], arrSimImgSize[1], arrSimImgSize[2], false, arrSimImgSize[3], arrSimImgSize[4], "file", "", objimage.ServerPath);
                context.Response.Write("<script language='javascript' type='text/javascript'>");
                context.Response.Write("window.top.exeImageFinish('" + img + "');");
                context.Response.Write("</script>");
            }
            // Response.End stops request processing here by throwing ThreadAbortException.
            context.Response.End();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
