/*
 * Holds one pairing of a blog identifier with a tag identifier, plus a decimal GUIDCode, as
 * serializable get/set properties. Clone returns a shallow copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// BlogInTag:返回与设置为当前项目文章属于标签类的实体类
	/// </summary>
	[Serializable]
	public class BlogInTag : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strBlogID;
		private string _strTagID;

		public BlogInTag()
		{ }
		public decimal GUIDCode
		{
			set{ _decGUIDCode = value;}
			get{return _decGUIDCode;}
		}
		/// <summary>
		/// 文章编号
		/// </summary>
		public string BlogID
		{
			set{ _strBlogID = value;}
			get{return _strBlogID;}
		}
		/// <summary>
		/// 标签名称
		/// </summary>
		public string TagID
		{
			set{ _strTagID = value;}
			get{return _strTagID;}
		}
		#endregion Model

		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone copies all three fields, and strings cannot be changed in place, so
		/// setting BlogID on the copy leaves the original unchanged.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
