/*
 * A serializable record of one comment tied to a ProductID and MemberID, with subject, rank,
 * content, post date and check and trash flags, all exposed as unvalidated get/set properties.
 * Clone makes a memberwise copy, and because every field is a string or value type, changing the
 * copy never changes the original.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class Comment:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strProductID;
		private string _strMemberID;
		private string _strCommentSubject;
		private int _iCommentRank;
		private string _strContent;
		private DateTime _dtPostDate;
		private bool _bIsChecked;
		private int _iWeighing;
		private string _strContact;
		private bool _bIsTrash;
		#endregion
		
		
		public Comment()
		{ }
		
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
		
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		
		public string CommentSubject
		{
			set{ _strCommentSubject=value;}
			get{return _strCommentSubject;}
		}
		
		/// <summary>
		/// CommentRank is a plain int; the setter accepts any value, including zero or negative
		/// ones, so any range has to be enforced by callers.
		/// </summary>
		public int CommentRank
		{
			set{ _iCommentRank=value;}
			get{return _iCommentRank;}
		}
		
		public string Content
		{
			set{ _strContent=value;}
			get{return _strContent;}
		}
		
		/// <summary>
		/// Left unset, PostDate reads as DateTime.MinValue rather than null.
		/// </summary>
		public DateTime PostDate
		{
			set{ _dtPostDate=value;}
			get{return _dtPostDate;}
		}
		
		public bool IsChecked
		{
			set{ _bIsChecked=value;}
			get{return _bIsChecked;}
		}
		
		public int Weighing
		{
			set{ _iWeighing=value;}
			get{return _iWeighing;}
		}
		
		public string Contact
		{
			set{ _strContact=value;}
			get{return _strContact;}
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
