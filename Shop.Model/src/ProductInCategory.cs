/*
 * Links one product id to one category id, with a decimal GUIDCode for the row; properties store
 * values unchanged, and the class is [Serializable] with shallow cloning.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// ProductInCategory：实体类
	/// </summary>
	[Serializable]
    public class ProductInCategory:ICloneable
	{

        #region Model
        private decimal _decGUIDCode;
        private string _strProductID;
        private string _strCategoryID;
        public ProductInCategory()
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
		public string CategoryID
		{
			set{ _strCategoryID=value;}
			get{return _strCategoryID;}
		}
		#endregion Model
        #endregion Model

        #region ICloneable members

        /// <summary>
        /// The copy holds the same two id strings and GUIDCode value as the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion
    }
}
