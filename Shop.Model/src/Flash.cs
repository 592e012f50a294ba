/*
 * Holds one Flash entry: a GUIDCode, a TemplateName, text, an image URL and a link URL, plus
 * OrderIndex and IsTrash. No property validates its value, so URLs are kept exactly as assigned.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Flash
	/// </summary>
	[Serializable]
	public class Flash : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strTemplateName;
		private string _strFlashID;
		private string _strFlashText;
		private string _strImgURL;
		private string _strLinkURL;
		/// <summary>
		/// OrderIndex defaults to 0 and is not kept unique by this class.
		/// </summary>
		private int _iOrderIndex;
		private bool _bIsTrash;
		public Flash()
		{}
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public string TemplateName
		{
			set{ _strTemplateName=value;}
			get{return _strTemplateName;}
		}
		public string FlashID
		{
			set{ _strFlashID=value;}
			get{return _strFlashID;}
		}
		public string FlashText
		{
			set{ _strFlashText=value;}
			get{return _strFlashText;}
		}
		public string ImgURL
		{
			set{ _strImgURL=value;}
			get{return _strImgURL;}
		}
		public string LinkURL
		{
			set{ _strLinkURL=value;}
			get{return _strLinkURL;}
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
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; all fields are strings or value types, so the copy is
        /// independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
