/*
 * Stores one delivery fee record as plain properties over private fields: an identifier, state and
 * city strings, int weights, decimal fees, an int rate and three flags. No property validates or
 * derives anything, so ranges such as non-negative fees or weights are not enforced here. The
 * class is [Serializable] and clones through a shallow member copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// DeliveryFee：实体类
	/// </summary>
	[Serializable]
    public class DeliveryFee:ICloneable
    {
        #region Model
        /// <summary>
        /// A decimal, not a string or Guid; a new instance holds 0 until assigned.
        /// </summary>
        private decimal _decGUIDCode;
        private string _strDeliveryID;
        private int _iSubItem;
        private string _strState;
        private string _strCity;
        private int _iBaseWeight;
        private decimal _decBaseFee;
        private int _iRelWeight;
        private decimal _decRelFee;
        /// <summary>
        /// Stored as an int, so a fractional rate cannot be held by this field.
        /// </summary>
        private int _iInsureRate;
        private decimal _decMinInsureFee;
        private bool _bIsCOD;
        private bool _bIsDefaultFee;
        private bool _bIsAllSame;
        public DeliveryFee()
        { }
        #region Model
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public string DeliveryID
		{
			set{ _strDeliveryID=value;}
			get{return _strDeliveryID;}
		}
		public int SubItem
		{
			set{ _iSubItem=value;}
			get{return _iSubItem;}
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
		public int BaseWeight
		{
			set{ _iBaseWeight=value;}
			get{return _iBaseWeight;}
		}
		public decimal BaseFee
		{
			set{ _decBaseFee=value;}
			get{return _decBaseFee;}
		}
		public int RelWeight
		{
			set{ _iRelWeight=value;}
			get{return _iRelWeight;}
		}
		public decimal RelFee
		{
			set{ _decRelFee=value;}
			get{return _decRelFee;}
		}
		public int InsureRate
		{
			set{ _iInsureRate=value;}
			get{return _iInsureRate;}
		}
		public decimal MinInsureFee
		{
			set{ _decMinInsureFee=value;}
			get{return _decMinInsureFee;}
		}
		public bool IsCOD
		{
			set{ _bIsCOD=value;}
			get{return _bIsCOD;}
		}
		public bool IsDefaultFee
		{
			set{ _bIsDefaultFee=value;}
			get{return _bIsDefaultFee;}
		}
        public bool IsAllSame
        {
            set { _bIsAllSame = value; }
            get { return _bIsAllSame; }
        }
		#endregion Model
        #endregion Model
        #region ICloneable members

        /// <summary>
        /// Shallow copy returned as object; all fourteen fields are value types or immutable
        /// strings, so the copy is independent of the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion

	}
}
