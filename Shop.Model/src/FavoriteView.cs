/*
 * Represents one favorites entry joined with product display data: which member saved which
 * product, plus the product's name, small image and HtmlID for showing it. Every member is a plain
 * field behind a get/set pair, the whole object is serializable, and Clone returns a
 * field-by-field copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// FavoriteView:返回与设置为当前项目收藏夹关联视图类的实体类
	/// </summary>
	[Serializable]
	public class FavoriteView : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strMemberID;
		private string _strProductID;
		private string _strProductName;
		private string _strImageSmall;
		private string _strHtmlID;

		public FavoriteView()
		{ }
		/// <summary>
		/// 编号
		/// </summary>
		public decimal GUIDCode
		{
			get { return _decGUIDCode; }
			set { _decGUIDCode = value; }
		}
		/// <summary>
		/// 会员ID
		/// </summary>
		public string MemberID
		{
			get { return _strMemberID; }
			set { _strMemberID = value; }
		}
		/// <summary>
		/// 产品编号
		/// </summary>
		public string ProductID
		{
			get { return _strProductID; }
			set { _strProductID = value; }
		}
		/// <summary>
		/// 产品名称
		/// </summary>
		public string ProductName
		{
			get { return _strProductName; }
			set { _strProductName = value; }
		}
		/// <summary>
		/// 产品小图
		/// </summary>
		public string ImageSmall
		{
			get { return _strImageSmall; }
			set { _strImageSmall = value; }
		}
		/// <summary>
		/// 网页显示名称
		/// </summary>
		public string HtmlID
		{
			get { return _strHtmlID; }
			set { _strHtmlID = value; }
		}
		#endregion Model

		#region ICloneable Members
		/// <summary>
		/// The copy shares the same string instances. Strings cannot be altered in place, so
		/// setting a property on one object never changes the other.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion
	}
}
