/*
 * Holds one return record tied to an order by OrderID: delivery keys, two fees, the returner's
 * contact strings, a reason, two dates, a remark and two flags. All properties store values as
 * given, so fees default to 0, dates to DateTime.MinValue and both flags to false.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// ReturnBill
	/// </summary>
	[Serializable]
	public class ReturnBill : ICloneable
	{
		#region Model
		private string _strReshippingID;
		private string _strOrderID;
		private string _strDeliveryID;
		private string _strDeliveryBillID;
		/// <summary>
		/// ShippingFee and InsuranceFee are decimal and independent; no total or sign check is
		/// applied.
		/// </summary>
		private decimal _decShippingFee;
		private decimal _decInsuranceFee;
		private string _strReturner;
		private string _strReturnAddress;
		private string _strReturnTel;
		/// <summary>
		/// ReturnTel and ReturnMobi are two separate strings, and neither is checked for format.
		/// </summary>
		private string _strReturnMobi;
		private string _strReturnZip;
		private string _strReturnReason;
		/// <summary>
		/// ReturnDate and BookDate are both non-nullable, and nothing here requires one to come
		/// before the other.
		/// </summary>
		private DateTime _dtReturnDate;
		private DateTime _dtBookDate;
		private string _strRemark;
		/// <summary>
		/// IsTrash and IsComplete are separate flags, so a record can be both trashed and complete
		/// at once.
		/// </summary>
		private bool _bIsTrash;
		private bool _bIsComplete;
		public ReturnBill()
		{}
		public string ReshippingID
		{
			set{ _strReshippingID=value;}
			get{return _strReshippingID;}
		}
		public string OrderID
		{
			set{ _strOrderID=value;}
			get{return _strOrderID;}
		}
		public string DeliveryID
		{
			set{ _strDeliveryID=value;}
			get{return _strDeliveryID;}
		}
		public string DeliveryBillID
		{
			set{ _strDeliveryBillID=value;}
			get{return _strDeliveryBillID;}
		}
		public decimal ShippingFee
		{
			set{ _decShippingFee=value;}
			get{return _decShippingFee;}
		}
		public decimal InsuranceFee
		{
			set{ _decInsuranceFee=value;}
			get{return _decInsuranceFee;}
		}
		public string Returner
		{
			set{ _strReturner=value;}
			get{return _strReturner;}
		}
		public string ReturnAddress
		{
			set{ _strReturnAddress=value;}
			get{return _strReturnAddress;}
		}
		public string ReturnTel
		{
			set{ _strReturnTel=value;}
			get{return _strReturnTel;}
		}
		public string ReturnMobi
		{
			set{ _strReturnMobi=value;}
			get{return _strReturnMobi;}
		}
		public string ReturnZip
		{
			set{ _strReturnZip=value;}
			get{return _strReturnZip;}
		}
		public string ReturnReason
		{
			set{ _strReturnReason=value;}
			get{return _strReturnReason;}
		}
		public DateTime ReturnDate
		{
			set{ _dtReturnDate=value;}
			get{return _dtReturnDate;}
		}
		public DateTime BookDate
		{
			set{ _dtBookDate=value;}
			get{return _dtBookDate;}
		}
		public string Remark
		{
			set{ _strRemark=value;}
			get{return _strRemark;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
		public bool IsComplete
		{
			set{ _bIsComplete=value;}
			get{return _bIsComplete;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; with only strings and value types the copy is fully
        /// independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
