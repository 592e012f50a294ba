/*
 * Holds one shipping bill: receiver name and contact fields, the linked OrderID and DeliveryID,
 * shipping and insurance fees, dates for booking, shipping and receipt, a remark, and receipt,
 * trash and complete flags. Properties are unchecked field accessors. Clone makes a memberwise
 * copy that shares no mutable state, because every field is a string, decimal, bool, DateTime or
 * nullable DateTime.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class ShippingBill:ICloneable
	{	
		#region "Variable Member"
		
		private string _strShippBillID;
		private string _strReceiptor;
		private string _strReceiptorAdd;
		private string _strReceiptorEmail;
		private string _strReceiptorMobi;
		private string _strReceiptorTell;
		private string _strReceiptorZip;
		private string _strOrderID;
		private string _strDeliveryID;
		/// <summary>
		/// ShippingFee and InsuranceFee are decimal and stored separately; no total is computed
		/// here.
		/// </summary>
		private decimal _decShippingFee;
		private decimal _decInsuranceFee;
		private string _strDeliveryBillID;
		/// <summary>
		/// ShippingDate and BookDate are non-nullable and read as DateTime.MinValue when unset,
		/// unlike ReceiptDate.
		/// </summary>
		private DateTime _dtShippingDate;
		/// <summary>
		/// ReceiptDate is DateTime?, so it can hold null until a value is assigned; IsReceipt is a
		/// separate field, and setting either one leaves the other unchanged.
		/// </summary>
		private DateTime? _dtReceiptDate;
		private bool _bIsReceipt;
		private DateTime _dtBookDate;
		private string _strRemark;
		private bool _bIsTrash;
		/// <summary>
		/// IsComplete, IsReceipt and IsTrash all default to false and are independent of each
		/// other.
		/// </summary>
		private bool _bIsComplete;
		#endregion
		
		
		public ShippingBill()
		{ }
		
		public string ShippBillID
		{
			set{ _strShippBillID=value;}
			get{return _strShippBillID;}
		}
		
		public string Receiptor
		{
			set{ _strReceiptor=value;}
			get{return _strReceiptor;}
		}
		
		public string ReceiptorAdd
		{
			set{ _strReceiptorAdd=value;}
			get{return _strReceiptorAdd;}
		}
		
		public string ReceiptorEmail
		{
			set{ _strReceiptorEmail=value;}
			get{return _strReceiptorEmail;}
		}
		
		public string ReceiptorMobi
		{
			set{ _strReceiptorMobi=value;}
			get{return _strReceiptorMobi;}
		}
		
		public string ReceiptorTell
		{
			set{ _strReceiptorTell=value;}
			get{return _strReceiptorTell;}
		}
		
		public string ReceiptorZip
		{
			set{ _strReceiptorZip=value;}
			get{return _strReceiptorZip;}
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
		
		public string DeliveryBillID
		{
			set{ _strDeliveryBillID=value;}
			get{return _strDeliveryBillID;}
		}
		
		public DateTime ShippingDate
		{
			set{ _dtShippingDate=value;}
			get{return _dtShippingDate;}
		}
		
		/// <summary>
		/// Reading Value on a null ReceiptDate throws InvalidOperationException, so check HasValue
		/// first.
		/// </summary>
		public DateTime? ReceiptDate
		{
			set{ _dtReceiptDate=value;}
			get{return _dtReceiptDate;}
		}
		
		public bool IsReceipt
		{
			set{ _bIsReceipt=value;}
			get{return _bIsReceipt;}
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
		
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
