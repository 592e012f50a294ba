/*
 * Holds one queued email: title, content, receiver, member and creator strings, a creation time,
 * an int status and a trash flag, all as unchecked get/set properties. It is [Serializable] and
 * copies itself shallowly through Clone.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// EmailQueue：实体类
	/// </summary>
	[Serializable]
    public class EmailQueue:ICloneable
    {
        #region Model
        private decimal _decGUIDCode;
        private string _strEmailTitle;
        private string _strEmailContent;
        private string _strEmailReceiptor;
        private string _strMemberID;
        private string _strCreator;
        /// <summary>
        /// Non-nullable DateTime, so an unset CreateDate reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _dtCreateDate;
        /// <summary>
        /// Plain int with no named states defined here; a new item starts at 0.
        /// </summary>
        private int _iEmailStatus;
        private bool _bIsTrash;
        public EmailQueue()
        { }
        #region Model
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public string EmailTitle
		{
			set{ _strEmailTitle=value;}
			get{return _strEmailTitle;}
		}
		public string EmailContent
		{
			set{ _strEmailContent=value;}
			get{return _strEmailContent;}
		}
		public string EmailReceiptor
		{
			set{ _strEmailReceiptor=value;}
			get{return _strEmailReceiptor;}
		}
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		public string Creator
		{
			set{ _strCreator=value;}
			get{return _strCreator;}
		}
		public DateTime CreateDate
		{
			set{ _dtCreateDate=value;}
			get{return _dtCreateDate;}
		}
		public int EmailStatus
		{
			set{ _iEmailStatus=value;}
			get{return _iEmailStatus;}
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
        /// Field-by-field copy returned as object, which callers cast back to EmailQueue.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion
	}
}
