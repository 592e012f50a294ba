/*
 * Holds one return shipment record together with delivery and express company fields in a single
 * flat object: ids, two decimal fees, returner contact strings, a reason, two dates, a remark, two
 * flags and the member id. No property validates or links fields, so for example ExpressID here is
 * not checked against any DeliveryCompany. Both dates are non-nullable and read as
 * DateTime.MinValue until set. It is [Serializable] and clones shallowly.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// ReturnBillView：实体类
	/// </summary>
	[Serializable]
    public class ReturnBillView:ICloneable
    {
        #region Model
        private string _strReshippingID;
        private string _strOrderID;
        private string _strDeliveryID;
        private string _strDeliveryBillID;
        /// <summary>
        /// ShippingFee and InsuranceFee are decimal and start at 0; nothing here sums them or keeps
        /// them non-negative.
        /// </summary>
        private decimal _decShippingFee;
        private decimal _decInsuranceFee;
        private string _strReturner;
        private string _strReturnAddress;
        private string _strReturnTel;
        private string _strReturnMobi;
        private string _strReturnZip;
        private string _strReturnReason;
        /// <summary>
        /// ReturnDate and BookDate are independent; no ordering between them is enforced.
        /// </summary>
        private DateTime _dtReturnDate;
        private DateTime _dtBookDate;
        private string _strRemark;
        private bool _bIsTrash;
        /// <summary>
        /// IsTrash and IsComplete are separate flags, so any combination, including both true, can
        /// be stored.
        /// </summary>
        private bool _bIsComplete;
        private string _strMemberID;
        private string _strDeliveryName;
        /// <summary>
        /// ExpressID, ExpressName and ExpressWebsite match DeliveryCompany properties in name and
        /// type, but this class holds its own copies with no reference to a DeliveryCompany object.
        /// </summary>
        private string _strExpressID;
        private string _strExpressName;
        private string _strExpressWebsite;
        public ReturnBillView()
        { } 

        #region Model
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
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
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
		#endregion Model
        #endregion Model
        #region ICloneable members

        /// <summary>
        /// Copies all twenty-two fields; every one is a string, decimal, DateTime or bool, so the
        /// copy is independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion
	}
}
