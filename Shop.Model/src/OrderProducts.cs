/*
 * Serializable view row for one product line in an order: order and product IDs, the purchase
 * price, the bought, sent and returned quantities, and size and colour. Plain properties sit over
 * private fields, with a member-wise Clone.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 订单产品视图
	/// </summary>
	[Serializable]
	public class OrderProducts : ICloneable
	{
		private decimal _decGUIDCode;
		private string _strOrderID = null;
		private string _strProductID = null;
		private decimal _decBuyPrice = 0;
		/// <summary>
		/// Quantities are double while BuyPrice is decimal, so a line total needs an explicit
		/// conversion such as BuyPrice * (decimal)BuyQty. For example, 12.50 times 2.5 gives 31.25.
		/// </summary>
		private double _dBuyQty = 0;
		private double _dSentQty = 0;
		/// <summary>
		/// No check keeps SentQty or ReturnQty within BuyQty, or keeps any quantity non-negative.
		/// </summary>
		private double _dReturnQty = 0;
		private string _strProductSize = null;
		private string _strProductColor = null;

		public OrderProducts()
		{

		}

		public decimal GUIDCode
		{
			get 
			{
				return _decGUIDCode;
			}
			set 
			{
				_decGUIDCode = value;
			}
		}

		public string OrderID
		{
			get 
			{
				return _strOrderID;
			}
			set 
			{
				_strOrderID = value;
			}
		}

		public string ProductID
		{
			get 
			{
				return _strProductID;
			}
			set 
			{
				_strProductID = value;
			}
		}

		public decimal BuyPrice
		{
			get 
			{
				return _decBuyPrice;
			}
			set 
			{
				_decBuyPrice = value;
			}
		}

		public double BuyQty
		{
			get 
			{
				return _dBuyQty;
			}
			set 
			{
				_dBuyQty = value;
			}
		}

		public double SentQty
		{
			get 
			{
				return _dSentQty;
			}
			set 
			{
				_dSentQty = value;
			}
		}

		public double ReturnQty
		{
			get 
			{
				return _dReturnQty;
			}
			set 
			{
				_dReturnQty = value;
			}
		}

		public string ProductSize
		{
			get 
			{
				return _strProductSize;
			}
			set 
			{
				_strProductSize = value;
			}
		}

		public string ProductColor
		{
			get 
			{
				return _strProductColor;
			}
			set 
			{
				_strProductColor = value;
			}
		}



		#region ICloneable 成员

		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
