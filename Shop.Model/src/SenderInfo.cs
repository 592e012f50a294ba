/*
 * Holds one sender address record: a decimal GUIDCode, FromCity, Sender, SenderAddress,
 * SenderCountry, SenderProvince, SenderCity, SenderTel, SenderMobil and SenderZip strings, a
 * company name and a default flag. Properties store values as given, so nothing here limits how
 * many records have IsDefault set. It is [Serializable] and clones with a shallow member copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// SenderInfo：实体类
	/// </summary>
	[Serializable]
    public class SenderInfo:ICloneable
    {
        #region Model
        private decimal _decGUIDCode;
        /// <summary>
        /// FromCity and SenderCity are separate strings, and nothing keeps them equal.
        /// </summary>
        private string _strFromCity;
        private string _strSender;
        private string _strSenderAddress;
        private string _strSenderCountry;
        private string _strSenderProvince;
        private string _strSenderCity;
        private string _strSenderTel;
        private string _strSenderMobil;
        private string _strSenderZip;
        private string _strCompanyName;
        private bool _bIsDefault;
        public SenderInfo()
        { }
        #region Model
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public string FromCity
		{
			set{ _strFromCity=value;}
			get{return _strFromCity;}
		}
		public string Sender
		{
			set{ _strSender=value;}
			get{return _strSender;}
		}
		public string SenderAddress
		{
			set{ _strSenderAddress=value;}
			get{return _strSenderAddress;}
		}
		public string SenderCountry
		{
			set{ _strSenderCountry=value;}
			get{return _strSenderCountry;}
		}
		public string SenderProvince
		{
			set{ _strSenderProvince=value;}
			get{return _strSenderProvince;}
		}
		public string SenderCity
		{
			set{ _strSenderCity=value;}
			get{return _strSenderCity;}
		}
		public string SenderTel
		{
			set{ _strSenderTel=value;}
			get{return _strSenderTel;}
		}
		public string SenderMobil
		{
			set{ _strSenderMobil=value;}
			get{return _strSenderMobil;}
		}
		public string SenderZip
		{
			set{ _strSenderZip=value;}
			get{return _strSenderZip;}
		}
		public string CompanyName
		{
			set{ _strCompanyName=value;}
			get{return _strCompanyName;}
		}
		public bool IsDefault
		{
			set{ _bIsDefault=value;}
			get{return _bIsDefault;}
		}
		#endregion Model
        #endregion Model
        #region ICloneable members

        /// <summary>
        /// Returns a shallow copy as object; all twelve fields are strings, a decimal or a bool, so
        /// it shares no mutable state with the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion

	}
}
