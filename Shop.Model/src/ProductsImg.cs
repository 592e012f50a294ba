/*
 * Holds one product image row: a decimal GUIDCode, a product id and four image strings, exposed as
 * unchecked properties. It is [Serializable] and supports shallow cloning.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// ProductsImg：实体类
	/// </summary>
	[Serializable]
    public class ProductsImg:ICloneable
	{

        #region Model
        private decimal _decGUIDCode;
        private string _strProductID;
        private string _strImageSmall;
        private string _strImageMiddle;
        private string _strImageBig;
        private string _strRawImg;
        public ProductsImg()
        { }
        #region Model
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public string ProductID
		{
			set{ _strProductID=value;}
			get{return _strProductID;}
		}
		public string ImageSmall
		{
			set{ _strImageSmall=value;}
			get{return _strImageSmall;}
		}
		public string ImageMiddle
		{
			set{ _strImageMiddle=value;}
			get{return _strImageMiddle;}
		}
		public string ImageBig
		{
			set{ _strImageBig=value;}
			get{return _strImageBig;}
		}
		public string RawImg
		{
			set{ _strRawImg=value;}
			get{return _strRawImg;}
		}
		#endregion Model
		#endregion Model

        /// <summary>
        /// Returns a copy of all six fields as object; as they are strings and a decimal, the copy
        /// shares no mutable state with the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
