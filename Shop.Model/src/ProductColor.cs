/*
 * Holds one color option for products: the attribute name, its display name, the option value, an
 * optional image path, a flag for image display and a sort position. Values are stored without
 * checks, and Clone returns a shallow copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// ProductColor:返回与设置为当前项目颜色属性表类的实体类
	/// </summary>
	[Serializable]
	public class ProductColor : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strColorName;
		private string _strValueName;
		private string _strColorValue;
		private string _strColorImg;
		/// <summary>
		/// IsImg and ColorImg are independent, so IsImg can be true while ColorImg is still null.
		/// Code that renders the image needs to check both.
		/// </summary>
		private bool _bIsImg;
		private int _iOrderIndex;

		public ProductColor()
		{ }
		public decimal GUIDCode
		{
			set{ _decGUIDCode = value;}
			get{return _decGUIDCode;}
		}
		/// <summary>
		/// 属性名称
		/// </summary>
		public string ColorName
		{
			set{ _strColorName = value;}
			get{return _strColorName;}
		}
		/// <summary>
		/// 属性显示名称
		/// </summary>
		public string ValueName
		{
			set{ _strValueName = value;}
			get{return _strValueName;}
		}
		/// <summary>
		/// 属性选项
		/// </summary>
		public string ColorValue
		{
			set{ _strColorValue = value;}
			get{return _strColorValue;}
		}
		/// <summary>
		/// 属性图片
		/// </summary>
		public string ColorImg
		{
			set{ _strColorImg = value;}
			get{return _strColorImg;}
		}
		/// <summary>
		/// 自动属性值框架
		/// </summary>
		public bool IsImg
		{
			set{ _bIsImg = value;}
			get{return _bIsImg;}
		}
		/// <summary>
		/// 排列顺序
		/// </summary>
		public int OrderIndex
		{
			set{ _iOrderIndex = value;}
			get{return _iOrderIndex;}
		}
		#endregion Model

		#region ICloneable Members
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion
	}
}
