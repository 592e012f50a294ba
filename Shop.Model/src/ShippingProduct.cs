/*
 * Holds one product line on a shipping bill: the ShippBillID and ProductID it links, a color and
 * size, a decimal BuyPrice and a quantity.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// ShippingProduct
	/// </summary>
	[Serializable]
	public class ShippingProduct : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strShippBillID;
		private string _strProductID;
		private string _strProductColor;
		private string _strProductSize;
		private decimal _decBuyPrice;
		/// <summary>
		/// ShippingQty is a double, unlike the decimal BuyPrice, so a line amount such as 19.99 × 3
		/// mixes types and needs an explicit conversion in C#.
		/// </summary>
		private double _dShippingQty;
		public ShippingProduct()
		{}
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public string ShippBillID
		{
			set{ _strShippBillID=value;}
			get{return _strShippBillID;}
		}
		public string ProductID
		{
			set{ _strProductID=value;}
			get{return _strProductID;}
		}
		public string ProductColor
		{
			set{ _strProductColor=value;}
			get{return _strProductColor;}
		}
		public string ProductSize
		{
			set{ _strProductSize=value;}
			get{return _strProductSize;}
		}
		public decimal BuyPrice
		{
			set{ _decBuyPrice=value;}
			get{return _decBuyPrice;}
		}
		public double ShippingQty
		{
			set{ _dShippingQty=value;}
			get{return _dShippingQty;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow copy; all fields are strings or value types.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
