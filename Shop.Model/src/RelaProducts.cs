/*
 * Links one product to a related product with a sort position and a decimal GUIDCode, as a
 * serializable property bag with a shallow Clone.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// RelaProducts:返回与设置为当前项目商品相关商品表类的实体类
	/// </summary>
	[Serializable]
	public class RelaProducts : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strProductID;
		/// <summary>
		/// Nothing stops RelaProductID from equalling ProductID, or the same pair from appearing
		/// twice. Such checks live outside this class.
		/// </summary>
		private string _strRelaProductID;
		private int _iOrderIndex;

		public RelaProducts()
		{ }
		public decimal GUIDCode
		{
			set{ _decGUIDCode = value;}
			get{return _decGUIDCode;}
		}
		/// <summary>
		/// 产品编号
		/// </summary>
		public string ProductID
		{
			set{ _strProductID = value;}
			get{return _strProductID;}
		}
		/// <summary>
		/// 关联产品编号
		/// </summary>
		public string RelaProductID
		{
			set{ _strRelaProductID = value;}
			get{return _strRelaProductID;}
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
