/*
 * Holds one custom page's name, kind, page content and the title, keyword and description texts,
 * as plain properties with no checks on any value.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// CustomPage
	/// </summary>
	[Serializable]
	public class CustomPage : ICloneable
	{
		#region Model
		private string _strPageID;
		private string _strPageName;
		/// <summary>
		/// PageKind is a bare int; this class gives no meaning to its values and defaults it to 0.
		/// </summary>
		private int _iPageKind;
		private string _strWebTitle;
		private string _strWebKeyWord;
		private string _strWebDescript;
		private string _strPageContent;
		private bool _bIsSample;
		public CustomPage()
		{}
		public string PageID
		{
			set{ _strPageID=value;}
			get{return _strPageID;}
		}
		public string PageName
		{
			set{ _strPageName=value;}
			get{return _strPageName;}
		}
		public int PageKind
		{
			set{ _iPageKind=value;}
			get{return _iPageKind;}
		}
		public string WebTitle
		{
			set{ _strWebTitle=value;}
			get{return _strWebTitle;}
		}
		public string WebKeyWord
		{
			set{ _strWebKeyWord=value;}
			get{return _strWebKeyWord;}
		}
		public string WebDescript
		{
			set{ _strWebDescript=value;}
			get{return _strWebDescript;}
		}
		public string PageContent
		{
			set{ _strPageContent=value;}
			get{return _strPageContent;}
		}
		public bool IsSample
		{
			set{ _bIsSample=value;}
			get{return _bIsSample;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// MemberwiseClone gives a shallow copy that is still independent, since every field is a
        /// string, int or bool.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
