/*
 * Carries one cart line for a member: the product and its chosen size and color, the unit price,
 * the quantity and when it was added, kept as a serializable property bag with no logic beyond
 * storing values. No setter checks its input, so null IDs, negative prices or fractional
 * quantities pass through as given, and any check falls to callers. Clone returns an object that
 * callers cast back to CartProducts.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// CartProducts:返回与设置为当前项目购物车表类的实体类
	/// </summary>
	[Serializable]
	public class CartProducts : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strMemberID;
		private string _strCartID;
		private string _strProductID;
		private string _strProductName;
		private string _strProductSize;
		private string _strProductColor;
		private decimal _decBuyPrice;
		/// <summary>
		/// BuyQty is a double while BuyPrice is a decimal, so a line total such as 19.99m times 3.0
		/// needs an explicit cast of one operand before the two can be multiplied.
		/// </summary>
		private double _dBuyQty;
		/// <summary>
		/// AddDate reads DateTime.MinValue until it is set, and GUIDCode and BuyPrice start at 0.
		/// </summary>
		private DateTime _dtAddDate;

		public CartProducts()
		{ }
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
		/// 唯一标识
		/// </summary>
		public string CartID
		{
			get { return _strCartID; }
			set { _strCartID = value; }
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
		/// 尺码属性值
		/// </summary>
		public string ProductSize
		{
			get { return _strProductSize; }
			set { _strProductSize = value; }
		}
		/// <summary>
		/// 颜色属性值
		/// </summary>
		public string ProductColor
		{
			get { return _strProductColor; }
			set { _strProductColor = value; }
		}
		/// <summary>
		/// 购买价格
		/// </summary>
		public decimal BuyPrice
		{
			get { return _decBuyPrice; }
			set { _decBuyPrice = value; }
		}
		/// <summary>
		/// 购买数量
		/// </summary>
		public double BuyQty
		{
			get { return _dBuyQty; }
			set { _dBuyQty = value; }
		}
		/// <summary>
		/// 添加日期
		/// </summary>
		public DateTime AddDate
		{
			get { return _dtAddDate; }
			set { _dtAddDate = value; }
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
