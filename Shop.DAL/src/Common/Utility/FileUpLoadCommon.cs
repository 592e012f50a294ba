/*
 * Writes images to disk with System.Drawing: SaveImage draws a scaled copy, SaveFile keeps the
 * original size, and both pass through drawWatermark and then save, which writes a JPEG. The
 * public fields are settings read by drawWatermark, so set them before either save call. Every
 * path goes through mapPath first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace Common.Utility
{
	/// <summary>
	/// 图片保存：按尺寸生成缩略图或原样保存，按设置加文字水印（isWatermarkT）或图片水印（isWatermarkP）。
	/// 路径可写成站点相对路径（./upload/...、~/upload/...），按站点根目录解析。
	/// </summary>
	public class FileUpLoadCommon
	{
		public bool isWatermarkT = false;
		public bool isWatermarkP = false;
		public int xPoint = 0;
		public int yPoint = 0;
		public int fontSize = 12;
		public string color = "#000000";
		public string addText = string.Empty;
		public string addPicture = string.Empty;

		/// <summary>
		/// 生成缩略图。mode "HW" 按指定宽高缩放（可能变形），"W" 按宽度等比，"H" 按高度等比。
		/// </summary>
		public void SaveImage(string strSrcPath, string strDstPath, int iWidth, int iHeight, string mode)
		{
			using (Image src = Image.FromFile(mapPath(strSrcPath)))
			{
				int w = iWidth;
				int h = iHeight;
				// Mode W derives the height and H the width from the source's aspect; any other
				// value, HW included, keeps both requested sizes and may distort.
				if (mode == "W")
				{
					// With mode W, iWidth 200 on an 800x600 source gives h = 600*200/800 = 150;
					// integer division drops any remainder.
					h = src.Height * iWidth / src.Width;
				}
				else if (mode == "H")
				{
					w = src.Width * iHeight / src.Height;
				}
				using (Bitmap bmp = new Bitmap(w, h))
				{
					using (Graphics g = Graphics.FromImage(bmp))
					{
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.SmoothingMode = SmoothingMode.HighQuality;
						g.Clear(Color.White);
						g.DrawImage(src, new Rectangle(0, 0, w, h), new Rectangle(0, 0, src.Width, src.Height), GraphicsUnit.Pixel);
						drawWatermark(g);
					}
					save(bmp, strDstPath);
				}
			}
		}

		/// <summary>
		/// 原尺寸保存（有水印设置时加上水印）。
		/// </summary>
		public void SaveFile(string strSrcPath, string strDstPath, bool isOverwrite)
		{
			string strDst = mapPath(strDstPath);
			if (File.Exists(strDst) && !isOverwrite)
			{
				// An existing target with isOverwrite false is left as it is, without error.
				return;
			}
			if (!isWatermarkT && !isWatermarkP)
			{
				// With no watermark the file is copied byte for byte and keeps its format;
				// otherwise it is re-encoded as JPEG.
				Directory.CreateDirectory(Path.GetDirectoryName(strDst));
				File.Copy(mapPath(strSrcPath), strDst, true);
				return;
			}
			using (Image src = Image.FromFile(mapPath(strSrcPath)))
			{
				using (Bitmap bmp = new Bitmap(src.Width, src.Height))
				{
					using (Graphics g = Graphics.FromImage(bmp))
					{
						g.DrawImage(src, 0, 0, src.Width, src.Height);
						drawWatermark(g);
					}
					save(bmp, strDstPath);
				}
			}
		}

		private void drawWatermark(Graphics g)
		{
			if (isWatermarkT && !string.IsNullOrEmpty(addText))
			{
				Color c;
				try
				{
					c = ColorTranslator.FromHtml(color);
				}
				catch
				{
					// FromHtml throws on text it cannot parse, so a bad color falls back to black.
					c = Color.Black;
				}
				using (Font font = new Font(FontFamily.GenericSansSerif, fontSize > 0 ? fontSize : 12, GraphicsUnit.Pixel))
				using (Brush brush = new SolidBrush(c))
				{
					g.DrawString(addText, font, brush, xPoint, yPoint);
				}
			}
			// The picture is drawn at its own size at the same point as the text, and skipped if
			// its file is missing.
			if (isWatermarkP && !string.IsNullOrEmpty(addPicture) && File.Exists(mapPath(addPicture)))
			{
				using (Image mark = Image.FromFile(mapPath(addPicture)))
				{
					g.DrawImage(mark, xPoint, yPoint, mark.Width, mark.Height);
				}
			}
		}

		private static void save(Bitmap bmp, string strDstPath)
		{
			string strDst = mapPath(strDstPath);
			Directory.CreateDirectory(Path.GetDirectoryName(strDst));
			bmp.Save(strDst, ImageFormat.Jpeg);
		}

		/// <summary>
		/// 站点相对路径转物理路径；已是物理路径的原样返回。
		/// </summary>
		internal static string mapPath(string strPath)
		{
			string strRoot = HttpRuntime.AppDomainAppPath;
			if (!string.IsNullOrEmpty(strRoot) && strPath.StartsWith(strRoot))
			{
				return strPath;
			}
			// A drive path such as C:\x is physical, while one starting with a slash is treated as
			// site-relative.
			if (Path.IsPathRooted(strPath) && !strPath.StartsWith("/") && !strPath.StartsWith("\\"))
			{
				return strPath;
			}
			string strVirtual = strPath.Replace("\\", "/");
			if (strVirtual.StartsWith("./"))
			{
				strVirtual = strVirtual.Substring(2);
			}
			if (!strVirtual.StartsWith("~/"))
			{
				// Example: ./upload/a.jpg and /upload/a.jpg both become ~/upload/a.jpg.
				strVirtual = "~/" + strVirtual.TrimStart('/');
			}
			// Needs a current HTTP request, since HttpContext.Current is null outside one.
			return HttpContext.Current.Server.MapPath(strVirtual);
		}
	}
}
