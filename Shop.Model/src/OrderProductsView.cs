/*
 * Represents one order line joined with product display data: the order and product it belongs to,
 * the price and quantities, the chosen size and color, and the name, image, HtmlID and
 * OutProductID used to show or map it. ProductSum is a stored field, not a computed one, and the
 * sent and returned quantities are not checked against BuyQty. Clone returns a shallow copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// OrderProductsView:返回与设置为当前项目订单产品关联表类的实体类
	/// </summary>
	[Serializable]
	public class OrderProductsView : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strOrderID;
		private string _strProductID;
		/// <summary>
		/// BuyPrice is a decimal but ProductSum is a double, so checking a stored subtotal against
		/// BuyPrice times BuyQty needs a conversion. For example, 9.99m times 3.0 gives 29.97, and
		/// as a double that result may not compare exactly equal to it.
		/// </summary>
		private decimal _decBuyPrice;
		private double _dBuyQty;
		private double _dProductSum;
		/// <summary>
		/// SentQty and ReturnQty default to 0 and accept any double, so a line with BuyQty 2 and
		/// SentQty 3 can be stored; any limit must be enforced by callers.
		/// </summary>
		private double _dSentQty;
		private double _dReturnQty;
		private string _strProductSize;
		private string _strProductColor;
		private string _strProductName;
		private string _strImageSmall;
		private string _strHtmlID;
		private string _strOutProductID;

		public OrderProductsView()
		{ }
		public decimal GUIDCode
		{
			get { return _decGUIDCode; }
			set { _decGUIDCode = value; }
		}
		/// <summary>
		/// 订单ID
		/// </summary>
		public string OrderID
		{
			get { return _strOrderID; }
			set { _strOrderID = value; }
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
		/// 购买价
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
		/// 小计金额
		/// </summary>
		public double ProductSum
		{
			get { return _dProductSum; }
			set { _dProductSum = value; }
		}
		/// <summary>
		/// 已发货数量
		/// </summary>
		public double SentQty
		{
			get { return _dSentQty; }
			set { _dSentQty = value; }
		}
		/// <summary>
		/// 已退货数量
		/// </summary>
		public double ReturnQty
		{
			get { return _dReturnQty; }
			set { _dReturnQty = value; }
		}
		/// <summary>
		/// 产品尺码
		/// </summary>
		public string ProductSize
		{
			get { return _strProductSize; }
			set { _strProductSize = value; }
		}
		/// <summary>
		/// 产品颜色
		/// </summary>
		public string ProductColor
		{
			get { return _strProductColor; }
			set { _strProductColor = value; }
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
		public string OutProductID
		{
			get { return _strOutProductID; }
			set { _strOutProductID = value; }
		}
		#endregion Model
		#region ICloneable 成员

		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
