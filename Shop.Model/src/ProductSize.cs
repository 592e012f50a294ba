/*
 * Holds one size option for products: the attribute name, display name, option value and sort
 * position, in serializable get/set properties with a shallow Clone.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// ProductSize:返回与设置为当前项目尺寸属性表类的实体类
	/// </summary>
	[Serializable]
	public class ProductSize : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strSizeName;
		private string _strValueName;
		private string _strSizeValue;
		/// <summary>
		/// OrderIndex defaults to 0 and accepts negatives and duplicates, so two sizes with the
		/// same index have no defined order from this class alone.
		/// </summary>
		private int _iOrderIndex;

		public ProductSize()
		{ }
		public decimal GUIDCode
		{
			set{ _decGUIDCode = value;}
			get{return _decGUIDCode;}
		}
		/// <summary>
		/// 属性名称
		/// </summary>
		public string SizeName
		{
			set{ _strSizeName = value;}
			get{return _strSizeName;}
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
		public string SizeValue
		{
			set{ _strSizeValue = value;}
			get{return _strSizeValue;}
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
