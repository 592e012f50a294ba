/*
 * A serializable guest book entry holding member, subject, content, contact, posting time and a
 * trash flag. Properties store whatever they are given without checks, and Clone returns a
 * field-by-field copy that shares nothing mutable.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class GuestBook:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strMemberID;
		private string _strBookSubject;
		private string _strBookContent;
		private string _strContact;
		private decimal _decParentID;
		private DateTime _dtBookTime;
		private bool _bIsTrash;
		#endregion
		
		
		public GuestBook()
		{ }
		
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		
		public string BookSubject
		{
			set{ _strBookSubject=value;}
			get{return _strBookSubject;}
		}
		
		public string BookContent
		{
			set{ _strBookContent=value;}
			get{return _strBookContent;}
		}
		
		public string Contact
		{
			set{ _strContact=value;}
			get{return _strContact;}
		}
		
		/// <summary>
		/// ParentID has the same decimal type as GUIDCode; left unset it reads as 0.
		/// </summary>
		public decimal ParentID
		{
			set{ _decParentID=value;}
			get{return _decParentID;}
		}
		
		/// <summary>
		/// BookTime is non-nullable, so an entry that never had it set shows DateTime.MinValue.
		/// </summary>
		public DateTime BookTime
		{
			set{ _dtBookTime=value;}
			get{return _dtBookTime;}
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
