/*
 * Flattens one order into a single serializable object, together with its delivery and payment
 * choices, its amount components, its status codes and two sets of name and address fields (plain
 * and Bill-suffixed). Each property stores and returns its field unchanged. Nothing is computed
 * here, so GrossAmount is whatever the loader assigned. Status values are raw ints and tags are
 * raw strings, and their meaning is decided elsewhere. Clone's shallow copy is independent of the
 * original because every field is a value type or an immutable string.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// OrderPayDelView:返回与设置为当前项目收款单，订单付款信息关联视图类的实体类
	/// </summary>
	[Serializable]
	public class OrderPayDelView : ICloneable
	{
		/// <summary>
		/// Leaves every string null, every decimal and int 0, every bool false and OrderDate at
		/// DateTime.MinValue, so callers must fill whatever they read.
		/// </summary>
		public OrderPayDelView()
		{
		}

		#region Model

        /// <summary>
        /// DeliveryID and PaymentID sit beside DeliveryName and PaymentName further down, so the
        /// view carries both the identifier and the readable name of each choice. No code here
        /// keeps the two in step.
        /// </summary>
        private string _strOrderID;
        private string _strMemberID;
        private string _strDeliveryID;
        private string _strPaymentID;
        /// <summary>
        /// The seven decimal amounts from CarriageSum to CouponSum are separate components that
        /// nothing here combines. If a caller derives a total, the signs it uses matter: products
        /// 100, carriage 10, tax 5 and coupon 20 give 95 if the coupon is subtracted and 135 if it
        /// is added.
        /// </summary>
        private decimal _decCarriageSum;
        private decimal _decProductsSum;
        private decimal _decAdjustSum;
        private decimal _decTaxSum;
        private decimal _decInsuranceFee;
        private decimal _decHandlingCharge;
        private decimal _decCouponSum;
        /// <summary>
        /// OrderDate is a DateTime but AppointDate is a string, so AppointDate is never parsed or
        /// validated here and can hold any text.
        /// </summary>
        private DateTime _dtOrderDate;
        private string _strAppointDate;
        /// <summary>
        /// OrderIP and OrderIPLocation are independent strings, and setting the IP does not refresh
        /// the location.
        /// </summary>
        private string _strOrderIP;
        private string _strOrderIPLocation;
        /// <summary>
        /// IsNew and IsTrash default to false. OrderStatus, PayStatus and ShippingStatus default to
        /// 0, and no code here maps them to named states, so a status of 0 cannot be told apart
        /// from one that was never set.
        /// </summary>
        private bool _bIsNew;
        private int _iOrderStatus;
        private int _iPayStatus;
        private bool _bIsTrash;
        private int _iShippingStatus;
        /// <summary>
        /// OrderTags is a single string, and whether it holds one tag or several joined together is
        /// not decided by this class.
        /// </summary>
        private string _strOrderTags;
        private string _strDeliveryName;
        private string _strPaymentName;
        /// <summary>
        /// GrossAmount is a stored decimal and is not derived from the component sums above, so it
        /// can disagree with them if the source data does.
        /// </summary>
        private decimal _decGrossAmount;
        private string _strNotePad;
        private string _strRemark;
        /// <summary>
        /// These shipping-side name and address fields have matching Bill-suffixed fields below,
        /// and nothing copies one set into the other. An order whose billing details equal its
        /// shipping details still needs both sets assigned.
        /// </summary>
        private string _strFirstName;
        private string _strLastName;
        private string _strCountry;
        private string _strState;
        private string _strCity;
        private string _strAddress;
        private string _strPhone;
        private string _strZip;
        /// <summary>
        /// MemberEmail and EMail are two distinct fields with no link between them, so setting one
        /// leaves the other as it was.
        /// </summary>
        private string _strMemberEmail;
        private string _strMiddleName;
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
        /// <summary>
        /// VoucherID refers to a voucher by identifier only. The CouponSum amount is stored on its
        /// own and is not looked up from the voucher here.
        /// </summary>
        private string _strVoucherID;
		/// <summary>
		/// 订单编号
		/// </summary>
        public string OrderID
        {
            set { _strOrderID = value; }
            get { return _strOrderID; }
        }
        public string MemberID
        {
            set { _strMemberID = value; }
            get { return _strMemberID; }
        }
        public string DeliveryID
        {
            set { _strDeliveryID = value; }
            get { return _strDeliveryID; }
        }
        public string PaymentID
        {
            set { _strPaymentID = value; }
            get { return _strPaymentID; }
        }
        /// <summary>
        /// 物流总费用
        /// </summary>
        public decimal CarriageSum
        {
            set { _decCarriageSum = value; }
            get { return _decCarriageSum; }
        }
        /// <summary>
        /// 商品金额
        /// </summary>
        public decimal ProductsSum
        {
            set { _decProductsSum = value; }
            get { return _decProductsSum; }
        }
        /// <summary>
        /// 订单调整费用
        /// </summary>
        public decimal AdjustSum
        {
            set { _decAdjustSum = value; }
            get { return _decAdjustSum; }
        }
        /// <summary>
        /// 税务费用
        /// </summary>
        public decimal TaxSum
        {
            set { _decTaxSum = value; }
            get { return _decTaxSum; }
        }
        /// <summary>
        /// 保价费用
        /// </summary>
        public decimal InsuranceFee
        {
            set { _decInsuranceFee = value; }
            get { return _decInsuranceFee; }
        }
        /// <summary>
        /// 手续费
        /// </summary>
        public decimal HandlingCharge
        {
            set { _decHandlingCharge = value; }
            get { return _decHandlingCharge; }
        }
        /// <summary>
        /// 优惠券抵扣
        /// </summary>
        public decimal CouponSum
        {
            set { _decCouponSum = value; }
            get { return _decCouponSum; }
        }
        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime OrderDate
        {
            set { _dtOrderDate = value; }
            get { return _dtOrderDate; }
        }
        /// <summary>
        /// 配送服务预约时间
        /// </summary>
        public string AppointDate
        {
            set { _strAppointDate = value; }
            get { return _strAppointDate; }
        }
        /// <summary>
        /// 下单IP
        /// </summary>
        public string OrderIP
        {
            set { _strOrderIP = value; }
            get { return _strOrderIP; }
        }
        /// <summary>
        /// 下单地点
        /// </summary>
        public string OrderIPLocation
        {
            set { _strOrderIPLocation = value; }
            get { return _strOrderIPLocation; }
        }
        public bool IsNew
        {
            set { _bIsNew = value; }
            get { return _bIsNew; }
        }
        public int OrderStatus
        {
            set { _iOrderStatus = value; }
            get { return _iOrderStatus; }
        }
        public int PayStatus
        {
            set { _iPayStatus = value; }
            get { return _iPayStatus; }
        }
        public bool IsTrash
        {
            set { _bIsTrash = value; }
            get { return _bIsTrash; }
        }
        public int ShippingStatus
        {
            set { _iShippingStatus = value; }
            get { return _iShippingStatus; }
        }
        /// <summary>
        /// 订单标签
        /// </summary>
        public string OrderTags
        {
            set { _strOrderTags = value; }
            get { return _strOrderTags; }
        }
        /// <summary>
        /// 物流方式
        /// </summary>
        public string DeliveryName
        {
            set { _strDeliveryName = value; }
            get { return _strDeliveryName; }
        }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string PaymentName
        {
            set { _strPaymentName = value; }
            get { return _strPaymentName; }
        }
        public decimal GrossAmount
        {
            set { _decGrossAmount = value; }
            get { return _decGrossAmount; }
        }
        public string NotePad
        {
            set { _strNotePad = value; }
            get { return _strNotePad; }
        }
        public string Remark
        {
            set { _strRemark = value; }
            get { return _strRemark; }
        }
        public string FirstName
        {
            set { _strFirstName = value; }
            get { return _strFirstName; }
        }
        public string LastName
        {
            set { _strLastName = value; }
            get { return _strLastName; }
        }
        public string Country
        {
            set { _strCountry = value; }
            get { return _strCountry; }
        }
        public string State
        {
            set { _strState = value; }
            get { return _strState; }
        }
        public string City
        {
            set { _strCity = value; }
            get { return _strCity; }
        }
        public string Address
        {
            set { _strAddress = value; }
            get { return _strAddress; }
        }
        public string Phone
        {
            set { _strPhone = value; }
            get { return _strPhone; }
        }
        public string Zip
        {
            set { _strZip = value; }
            get { return _strZip; }
        }
        public string MemberEmail
        {
            set { _strMemberEmail = value; }
            get { return _strMemberEmail; }
        }
        public string MiddleName
        {
            set { _strMiddleName = value; }
            get { return _strMiddleName; }
        }
        public string EMail
        {
            set { _strEMail = value; }
            get { return _strEMail; }
        }
        /// <summary>
        /// 发票-姓
        /// </summary>
        public string FirstNameBill
        {
            set { _strFirstNameBill = value; }
            get { return _strFirstNameBill; }
        }
        /// <summary>
        /// 发票-中间名
        /// </summary>
        public string MiddleNameBill
        {
            set { _strMiddleNameBill = value; }
            get { return _strMiddleNameBill; }
        }
        /// <summary>
        /// 发票-名
        /// </summary>
        public string LastNameBill
        {
            set { _strLastNameBill = value; }
            get { return _strLastNameBill; }
        }
        /// <summary>
        /// 发票-国家
        /// </summary>
        public string CountryBill
        {
            set { _strCountryBill = value; }
            get { return _strCountryBill; }
        }
        /// <summary>
        /// 发票-省份
        /// </summary>
        public string StateBill
        {
            set { _strStateBill = value; }
            get { return _strStateBill; }
        }
        /// <summary>
        /// 发票-城市
        /// </summary>
        public string CityBill
        {
            set { _strCityBill = value; }
            get { return _strCityBill; }
        }
        /// <summary>
        /// 发票-邮寄地址
        /// </summary>
        public string AddressBill
        {
            set { _strAddressBill = value; }
            get { return _strAddressBill; }
        }
        /// <summary>
        /// 发票-联系电话
        /// </summary>
        public string PhoneBill
        {
            set { _strPhoneBill = value; }
            get { return _strPhoneBill; }
        }
        /// <summary>
        /// 发票-邮编
        /// </summary>
        public string ZipBill
        {
            set { _strZipBill = value; }
            get { return _strZipBill; }
        }
        /// <summary>
        /// 发票-邮件
        /// </summary>
        public string EMailBill
        {
            set { _strEMailBill = value; }
            get { return _strEMailBill; }
        }
        /// <summary>
        /// 优惠券ID
        /// </summary>
        public string VoucherID
        {
            set { _strVoucherID = value; }
            get { return _strVoucherID; }
        }
		#endregion Model

		#region ICloneable Members

		/// <summary>
		/// Copies all 48 fields in one step. Setting any property on the copy afterwards, such as
		/// CouponSum, leaves the original untouched.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion
	}
}
