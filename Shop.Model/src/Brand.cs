/*
 * Carries one brand's data as plain get/set properties over private fields, with no checks or
 * derived values, so any value a caller assigns is read back unchanged. The [Serializable]
 * attribute lets the runtime serializers copy every private field, and Clone yields a separate
 * instance through a shallow member copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Brand：实体类
	/// </summary>
	[Serializable]
    public class Brand:ICloneable
    {
        #region Model
        private string _strBrandID;
        private string _strBrandName;
        private string _strBrandAlias;
        private string _strBrandImg;
        private string _strBrandImg2;
        private string _strBrandWebsite;
        private bool _bIsRecommend;
        private string _strBrandDetails;
        /// <summary>
        /// Plain int with no range check; a new Brand holds 0 here, the same as an explicitly
        /// assigned 0.
        /// </summary>
        private int _iOrderIndex;
        private bool _bIsDisplay;
        private bool _bIsTrash;
        /// <summary>
        /// Sets nothing, so a fresh instance has null strings, false flags and OrderIndex 0 until a
        /// caller fills them.
        /// </summary>
        public Brand()
        { }
        #region Model
		public string BrandID
		{
			set{ _strBrandID=value;}
			get{return _strBrandID;}
		}
		public string BrandName
		{
			set{ _strBrandName=value;}
			get{return _strBrandName;}
		}
		public string BrandAlias
		{
			set{ _strBrandAlias=value;}
			get{return _strBrandAlias;}
		}
		public string BrandImg
		{
			set{ _strBrandImg=value;}
			get{return _strBrandImg;}
		}
		public string BrandImg2
		{
			set{ _strBrandImg2=value;}
			get{return _strBrandImg2;}
		}
		public string BrandWebsite
		{
			set{ _strBrandWebsite=value;}
			get{return _strBrandWebsite;}
		}
		public bool IsRecommend
		{
			set{ _bIsRecommend=value;}
			get{return _bIsRecommend;}
		}
		public string BrandDetails
		{
			set{ _strBrandDetails=value;}
			get{return _strBrandDetails;}
		}
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
		}
		public bool IsDisplay
		{
			set{ _bIsDisplay=value;}
			get{return _bIsDisplay;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
		#endregion Model
        #endregion Model
        #region ICloneable members

        /// <summary>
        /// MemberwiseClone copies each field, and every field is a string or value type, with
        /// strings being immutable, so editing the clone never changes the source; the result is
        /// typed object and needs a cast to Brand.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion

	}
}
