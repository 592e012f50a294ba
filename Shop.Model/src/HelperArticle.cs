/*
 * A serializable help article record with title, parent, link, content, visibility, sort order and
 * trash flag. Each property is a bare field accessor, and Clone copies every field, all strings or
 * value types, so the clone is independent of the original.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class HelperArticle:ICloneable
	{	
		#region "Variable Member"
		
		private string _strHelperID;
		private string _strHelperTitle;
		/// <summary>
		/// ParentID is a string, the same type as HelperID, and nothing here checks it against an
		/// existing HelperID.
		/// </summary>
		private string _strParentID;
		private string _strLinkURL;
		private string _strHelperContent;
		private bool _bIsVisible;
		private int _iOrderIndex;
		private bool _bIsTrash;
		#endregion
		
		
		public HelperArticle()
		{ }
		
		public string HelperID
		{
			set{ _strHelperID=value;}
			get{return _strHelperID;}
		}
		
		public string HelperTitle
		{
			set{ _strHelperTitle=value;}
			get{return _strHelperTitle;}
		}
		
		public string ParentID
		{
			set{ _strParentID=value;}
			get{return _strParentID;}
		}
		
		public string LinkURL
		{
			set{ _strLinkURL=value;}
			get{return _strLinkURL;}
		}
		
		public string HelperContent
		{
			set{ _strHelperContent=value;}
			get{return _strHelperContent;}
		}
		
		public bool IsVisible
		{
			set{ _bIsVisible=value;}
			get{return _bIsVisible;}
		}
		
		/// <summary>
		/// OrderIndex defaults to 0, and equal values on several articles are not prevented.
		/// </summary>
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
