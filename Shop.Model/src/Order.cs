/*
 * Holds one order as a flat record: a member key, a name and address block, a parallel block whose
 * fields end in Bill, delivery and payment keys, money amounts, dates, status codes and notes.
 * Every property just reads and writes its field with no checks, so nothing here copies values
 * between the two contact blocks, derives a total from the amounts or keeps the status codes
 * consistent. Unset decimals and ints read 0, flags false, strings null and OrderDate
 * DateTime.MinValue.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Order
	/// </summary>
	[Serializable]
	public class Order : ICloneable
	{
		#region Model
		private string _strOrderID;
		private string _strMemberID;
		/// <summary>
		/// FirstName through EMail form one contact block of ten strings; the Bill block that
		/// follows repeats the same ten fields, and each block is set on its own.
		/// </summary>
		private string _strFirstName;
		private string _strMiddleName;
		private string _strLastName;
		private string _strCountry;
		private string _strState;
		private string _strCity;
		private string _strAddress;
		private string _strPhone;
		private string _strZip;
		private string _strEMail;
		private string _strFirstNameBill;
		private string _strMiddleNameBill;
		private string _strLastNameBill;
		private string _strCountryBill;
		private string _strStateBill;
		private string _strCityBill;
		private string _strAddressBill;
		private string _strPhoneBill;
		private string _strZipBill;
		private string _strEMailBill;
		private string _strDeliveryID;
		private string _strPaymentID;
		/// <summary>
		/// The money fields are decimal, so amounts such as 19.99 + 5.01 add to exactly 25.00
		/// without binary rounding; no total is stored and no sign is enforced, so any sum of
		/// ProductsSum, CarriageSum, TaxSum and the rest is worked out by the caller.
		/// </summary>
		private decimal _decCarriageSum;
		private decimal _decProductsSum;
		private decimal _decAdjustSum;
		private decimal _decTaxSum;
		private decimal _decInsuranceFee;
		private decimal _decHandlingCharge;
		/// <summary>
		/// VoucherID and CouponSum are separate fields, and setting a voucher does not fill in the
		/// coupon amount.
		/// </summary>
		private string _strVoucherID;
		private decimal _decCouponSum;
		/// <summary>
		/// OrderDate is a DateTime while AppointDate is a string, so AppointDate holds whatever
		/// text is assigned and is never parsed here.
		/// </summary>
		private DateTime _dtOrderDate;
		private string _strAppointDate;
		/// <summary>
		/// OrderIP and OrderIPLocation are plain strings; neither is parsed or checked as an
		/// address here.
		/// </summary>
		private string _strOrderIP;
		private string _strOrderIPLocation;
		private bool _bIsNew;
		/// <summary>
		/// OrderStatus, PayStatus and ShippingStatus are bare ints with default 0; this class
		/// attaches no meaning to any value and does not check them against one another.
		/// </summary>
		private int _iOrderStatus;
		private int _iPayStatus;
		private bool _bIsTrash;
		private int _iShippingStatus;
		/// <summary>
		/// OrderTags, NotePad and Remark are free text stored as given, including null or empty.
		/// </summary>
		private string _strOrderTags;
		private string _strNotePad;
		private string _strRemark;
		public Order()
		{}
		public string OrderID
		{
			set{ _strOrderID=value;}
			get{return _strOrderID;}
		}
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		public string FirstName
		{
			set{ _strFirstName=value;}
			get{return _strFirstName;}
		}
		public string MiddleName
		{
			set{ _strMiddleName=value;}
			get{return _strMiddleName;}
		}
		public string LastName
		{
			set{ _strLastName=value;}
			get{return _strLastName;}
		}
		public string Country
		{
			set{ _strCountry=value;}
			get{return _strCountry;}
		}
		public string State
		{
			set{ _strState=value;}
			get{return _strState;}
		}
		public string City
		{
			set{ _strCity=value;}
			get{return _strCity;}
		}
		public string Address
		{
			set{ _strAddress=value;}
			get{return _strAddress;}
		}
		public string Phone
		{
			set{ _strPhone=value;}
			get{return _strPhone;}
		}
		public string Zip
		{
			set{ _strZip=value;}
			get{return _strZip;}
		}
		public string EMail
		{
			set{ _strEMail=value;}
			get{return _strEMail;}
		}
		public string FirstNameBill
		{
			set{ _strFirstNameBill=value;}
			get{return _strFirstNameBill;}
		}
		public string MiddleNameBill
		{
			set{ _strMiddleNameBill=value;}
			get{return _strMiddleNameBill;}
		}
		public string LastNameBill
		{
			set{ _strLastNameBill=value;}
			get{return _strLastNameBill;}
		}
		public string CountryBill
		{
			set{ _strCountryBill=value;}
			get{return _strCountryBill;}
		}
		public string StateBill
		{
			set{ _strStateBill=value;}
			get{return _strStateBill;}
		}
		public string CityBill
		{
			set{ _strCityBill=value;}
			get{return _strCityBill;}
		}
		public string AddressBill
		{
			set{ _strAddressBill=value;}
			get{return _strAddressBill;}
		}
		public string PhoneBill
		{
			set{ _strPhoneBill=value;}
			get{return _strPhoneBill;}
		}
		public string ZipBill
		{
			set{ _strZipBill=value;}
			get{return _strZipBill;}
		}
		public string EMailBill
		{
			set{ _strEMailBill=value;}
			get{return _strEMailBill;}
		}
		public string DeliveryID
		{
			set{ _strDeliveryID=value;}
			get{return _strDeliveryID;}
		}
		public string PaymentID
		{
			set{ _strPaymentID=value;}
			get{return _strPaymentID;}
		}
		public decimal CarriageSum
		{
			set{ _decCarriageSum=value;}
			get{return _decCarriageSum;}
		}
		public decimal ProductsSum
		{
			set{ _decProductsSum=value;}
			get{return _decProductsSum;}
		}
		public decimal AdjustSum
		{
			set{ _decAdjustSum=value;}
			get{return _decAdjustSum;}
		}
		public decimal TaxSum
		{
			set{ _decTaxSum=value;}
			get{return _decTaxSum;}
		}

        /// <summary>
        /// 保价金额
        /// </summary>
        public decimal InsuranceFee
        {
            set { _decInsuranceFee = value; }
            get { return _decInsuranceFee; }
        }

        /// <summary>
        /// 处理费用
        /// </summary>
        public decimal HandlingCharge
        {
            set { _decHandlingCharge = value; }
            get { return _decHandlingCharge; }
        }
		public string VoucherID
		{
			set{ _strVoucherID=value;}
			get{return _strVoucherID;}
		}
		public decimal CouponSum
		{
			set{ _decCouponSum=value;}
			get{return _decCouponSum;}
		}
		public DateTime OrderDate
		{
			set{ _dtOrderDate=value;}
			get{return _dtOrderDate;}
		}
		public string AppointDate
		{
			set{ _strAppointDate=value;}
			get{return _strAppointDate;}
		}
		public string OrderIP
		{
			set{ _strOrderIP=value;}
			get{return _strOrderIP;}
		}
		public string OrderIPLocation
		{
			set{ _strOrderIPLocation=value;}
			get{return _strOrderIPLocation;}
		}
		public bool IsNew
		{
			set{ _bIsNew=value;}
			get{return _bIsNew;}
		}
		public int OrderStatus
		{
			set{ _iOrderStatus=value;}
			get{return _iOrderStatus;}
		}
		public int PayStatus
		{
			set{ _iPayStatus=value;}
			get{return _iPayStatus;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
		public int ShippingStatus
		{
			set{ _iShippingStatus=value;}
			get{return _iShippingStatus;}
		}
		public string OrderTags
		{
			set{ _strOrderTags=value;}
			get{return _strOrderTags;}
		}
		public string NotePad
		{
			set{ _strNotePad=value;}
			get{return _strNotePad;}
		}
		public string Remark
		{
			set{ _strRemark=value;}
			get{return _strRemark;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; every field is a string or value type, so the copy can be
        /// changed, for instance to adjust CarriageSum, without altering the original order.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
