/*
 * A serializable link record that carries both an image URL and link text, image and recommend
 * flags, an expiry date, a sort order and a trash flag. Properties store values without
 * validation, and Clone makes an independent field-by-field copy.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class Links:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strImgURL;
		private string _strLinkText;
		private string _strLinkURL;
		/// <summary>
		/// IsImg is stored separately from ImgURL and LinkText; nothing here ties the flag to which
		/// of them is filled.
		/// </summary>
		private bool _bIsImg;
		private bool _bIsRecommend;
		/// <summary>
		/// ExpireDate is non-nullable and defaults to DateTime.MinValue when never set.
		/// </summary>
		private DateTime _dtExpireDate;
		private int _iOrderIndex;
		private bool _bIsTrash;
		#endregion
		
		
		public Links()
		{ }
		
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		
		public string ImgURL
		{
			set{ _strImgURL=value;}
			get{return _strImgURL;}
		}
		
		public string LinkText
		{
			set{ _strLinkText=value;}
			get{return _strLinkText;}
		}
		
		public string LinkURL
		{
			set{ _strLinkURL=value;}
			get{return _strLinkURL;}
		}
		
		public bool IsImg
		{
			set{ _bIsImg=value;}
			get{return _bIsImg;}
		}
		
		public bool IsRecommend
		{
			set{ _bIsRecommend=value;}
			get{return _bIsRecommend;}
		}
		
		public DateTime ExpireDate
		{
			set{ _dtExpireDate=value;}
			get{return _dtExpireDate;}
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
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
