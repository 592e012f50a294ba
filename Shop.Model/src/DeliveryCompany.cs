/*
 * Holds one delivery company's fields as unchecked get/set properties and supports serialization
 * and shallow cloning; a new instance has null strings, OrderIndex 0 and IsTrash false.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// DeliveryCompany：实体类
	/// </summary>
	[Serializable]
    public class DeliveryCompany:ICloneable
    {
        #region Model
        private string _strExpressID;
        private string _strExpressName;
        private string _strExpressWebsite;
        private int _iOrderIndex;
        private bool _bIsTrash;
        private string _strTransportCode;
        public DeliveryCompany()
        { }
        #region Model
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
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
		public string TransportCode
		{
			set{ _strTransportCode=value;}
			get{return _strTransportCode;}
		}
		#endregion Model
        #endregion Model
        #region ICloneable members

        /// <summary>
        /// Returns a field-by-field copy as object; because all six fields are strings or value
        /// types, the copy shares nothing a caller could mutate.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion

	}
}
