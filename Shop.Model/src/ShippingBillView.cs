/*
 * Carries the same shipping bill fields as ShippingBill plus DeliveryName, ExpressID, ExpressName,
 * ExpressWebsite and MemberID, so a bill and its delivery, express and member details sit in one
 * object. As with the other model classes, properties only read and write private fields, and
 * Clone returns a memberwise copy that is independent because no field holds a mutable reference.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class ShippingBillView:ICloneable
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
		/// The fees are decimal, matching ShippingBill, so values copy across without conversion.
		/// </summary>
		private decimal _decShippingFee;
		private decimal _decInsuranceFee;
		private string _strDeliveryBillID;
		private DateTime _dtShippingDate;
		/// <summary>
		/// ReceiptDate here is a non-nullable DateTime, whereas ShippingBill.ReceiptDate is
		/// DateTime?. Left unset, it reads as DateTime.MinValue, so code copying from a
		/// ShippingBill must pick a value when the source is null. Assigning a DateTime? directly
		/// does not compile without a cast or GetValueOrDefault.
		/// </summary>
		private DateTime _dtReceiptDate;
		/// <summary>
		/// IsReceipt is separate from ReceiptDate and is not derived from it.
		/// </summary>
		private bool _bIsReceipt;
		private DateTime _dtBookDate;
		private string _strRemark;
		private bool _bIsTrash;
		private bool _bIsComplete;
		/// <summary>
		/// The delivery and express fields are independent strings; nothing here links ExpressID to
		/// DeliveryID or checks that the names match the IDs.
		/// </summary>
		private string _strDeliveryName;
		private string _strExpressID;
		private string _strExpressName;
		private string _strExpressWebsite;
		/// <summary>
		/// MemberID has no counterpart field in ShippingBill.
		/// </summary>
		private string _strMemberID;
		#endregion
		
		
		public ShippingBillView()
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
		
		public DateTime ReceiptDate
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
		
		public string DeliveryName
		{
			set{ _strDeliveryName=value;}
			get{return _strDeliveryName;}
		}
		
		public string ExpressID
		{
			set{ _strExpressID=value;}
			get{return _strExpressID;}
		}
		
		public string ExpressName
		{
			set{ _strExpressName=value;}
			get{return _strExpressName;}
		}
		
		public string ExpressWebsite
		{
			set{ _strExpressWebsite=value;}
			get{return _strExpressWebsite;}
		}
		
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
