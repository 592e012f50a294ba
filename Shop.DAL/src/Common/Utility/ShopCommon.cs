/*
 * Handles image upload in two steps: FileUpload saves each posted image under a dated raw folder
 * and records its physical path in an image object, and saveImageServerPath then writes a resized
 * or watermarked copy of such a path through FileUpLoadCommon into another dated folder and
 * returns its application-absolute URL.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;

namespace Common.Utility
{
	/// <summary>
	/// 前台图片上传：FileUpload 把请求里的图片存到 ~/upload/raw/yyyyMMdd/，saveImageServerPath
	/// 由存好的图片生成要用的图片并返回它的网址。
	/// </summary>
	public class ShopCommon
	{
		private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".gif", ".png", ".bmp" };

		/// <summary>
		/// 保存请求里的图片，每张放一个 image 进 imageList。没有可用的图片时 imageList 为 null，
		/// 返回给用户的提示。
		/// </summary>
		public static string FileUpload(HttpContext context, ref ArrayList imageList, ref string errmsg)
		{
			HttpFileCollection files = context.Request.Files;
			string strDir = context.Server.MapPath("~/upload/raw/" + DateTime.Now.ToString("yyyyMMdd") + "/");
			for (int i = 0; i < files.Count; i++)
			{
				HttpPostedFile file = files[i];
				// Empty file inputs are skipped, so a form with nothing chosen ends with the
				// prompt returned below.
				if (file == null || file.ContentLength == 0)
				{
					continue;
				}
				string strExt = Path.GetExtension(file.FileName).ToLower();
				if (Array.IndexOf(imageExtensions, strExt) < 0)
				{
					// One non-image file aborts the batch: files saved before it stay on disk,
					// imageList becomes null and errmsg holds the rejected name.
					errmsg = file.FileName;
					imageList = null;
					return "只能上传图片文件(jpg,gif,png,bmp)";
				}
				Directory.CreateDirectory(strDir);
				// The name is the time with five fraction digits plus the index: 14302512345 with
				// i = 2 gives 143025123452.jpg.
				string strPath = Path.Combine(strDir, DateTime.Now.ToString("HHmmssfffff") + i.ToString() + strExt);
				file.SaveAs(strPath);
				image img = new image();
				img.ServerPath = strPath;
				// imageList must be non-null on entry.
				imageList.Add(img);
			}
			if (imageList.Count == 0)
			{
				imageList = null;
				return "请选择要上传的图片";
			}
			return "";
		}

		/// <summary>
		/// 把 strServerPath 的图片存到 ~/upload/&lt;strFolder&gt;/yyyyMMdd/：isThumbnail 时按 strWidth、strHeight、
		/// strMode 缩放，否则原尺寸；isWatermark 时在 (strXPoint, strYPoint) 加文字水印 strWatermarkText。
		/// 返回新图片的网址。
		/// </summary>
		public static string saveImageServerPath(bool isThumbnail, string strWidth, string strHeight, string strMode,
			bool isWatermark, string strXPoint, string strYPoint, string strFolder, string strWatermarkText, string strServerPath)
		{
			string strUrl = "~/upload/" + strFolder + "/" + DateTime.Now.ToString("yyyyMMdd") + "/" + Path.GetFileName(strServerPath);
			FileUpLoadCommon fupload = new FileUpLoadCommon();
			int i;
			fupload.isWatermarkT = isWatermark;
			fupload.addText = strWatermarkText;
			fupload.xPoint = int.TryParse(strXPoint, out i) ? i : 0;
			fupload.yPoint = int.TryParse(strYPoint, out i) ? i : 0;
			if (isThumbnail)
			{
				// int.Parse throws on non-numeric sizes, unlike the coordinates, which fall back
				// to 0.
				fupload.SaveImage(strServerPath, strUrl, int.Parse(strWidth), int.Parse(strHeight), strMode);
			}
			else
			{
				fupload.SaveFile(strServerPath, strUrl, true);
			}
			return VirtualPathUtility.ToAbsolute(strUrl);
		}
	}
}
