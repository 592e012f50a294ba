/*
 * Holds the physical path of one uploaded file, as ShopCommon.FileUpload fills it.
 */
namespace Common.Utility
{
	/// <summary>
	/// 一张已上传的图片：ServerPath 是它在服务器上的物理路径。
	/// </summary>
	public class image
	{
		private string _strServerPath = string.Empty;

		public string ServerPath
		{
			get { return _strServerPath; }
			set { _strServerPath = value; }
		}
	}
}
