/*
 * Holds one member account: identity and login strings, an int status, a level, registration
 * details, flags, login and expiry times, a photo string and name parts. Every property stores and
 * returns its value with no checks or conversion. RegisterDate and LastLoginDate are plain
 * DateTime and default to DateTime.MinValue, while ExpireDate is DateTime? and defaults to null,
 * so only ExpireDate can express an absent value.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Member：实体类
	/// </summary>
	[Serializable]
    public class Member:ICloneable
    {
        #region Model
        private string _strMemberID;
        /// <summary>
        /// Stored and returned exactly as assigned; as a private field of a [Serializable] class it
        /// is part of any serialized Member.
        /// </summary>
        private string _strMemberPwd;
        private string _strMemberEmail;
        /// <summary>
        /// Plain int, 0 on a new instance; no named states are defined in this class.
        /// </summary>
        private int _iMemberStatus;
        private string _strLevelID;
        private string _strRegisterIP;
        private string _strRegisterIPLocation;
        private DateTime _dtRegisterDate;
        private string _strActivationCode;
        private bool _bIsNew;
        private bool _bIsTrash;
        private bool _bIsWholesalers;
        private DateTime _dtLastLoginDate;
        private string _strMemberPhoto;
        /// <summary>
        /// Nullable, unlike RegisterDate and LastLoginDate, so callers must check HasValue before
        /// reading Value.
        /// </summary>
        private DateTime? _dtExpireDate;
        private string _strFirstName;
        private string _strMiddleName;
        private string _strLastName;
        public Member()
        { }

        #region Model
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		public string MemberPwd
		{
			set{ _strMemberPwd=value;}
			get{return _strMemberPwd;}
		}
		public string MemberEmail
		{
			set{ _strMemberEmail=value;}
			get{return _strMemberEmail;}
		}
		public int MemberStatus
		{
			set{ _iMemberStatus=value;}
			get{return _iMemberStatus;}
		}
		public string LevelID
		{
			set{ _strLevelID=value;}
			get{return _strLevelID;}
		}
		public string RegisterIP
		{
			set{ _strRegisterIP=value;}
			get{return _strRegisterIP;}
		}
		public string RegisterIPLocation
		{
			set{ _strRegisterIPLocation=value;}
			get{return _strRegisterIPLocation;}
		}
		public DateTime RegisterDate
		{
			set{ _dtRegisterDate=value;}
			get{return _dtRegisterDate;}
		}
		public string ActivationCode
		{
			set{ _strActivationCode=value;}
			get{return _strActivationCode;}
		}
		public bool IsNew
		{
			set{ _bIsNew=value;}
			get{return _bIsNew;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
		public bool IsWholesalers
		{
			set{ _bIsWholesalers=value;}
			get{return _bIsWholesalers;}
		}
		public DateTime LastLoginDate
		{
			set{ _dtLastLoginDate=value;}
			get{return _dtLastLoginDate;}
		}
		public string MemberPhoto
		{
			set{ _strMemberPhoto=value;}
			get{return _strMemberPhoto;}
		}
		public DateTime? ExpireDate
		{
			set{ _dtExpireDate=value;}
			get{return _dtExpireDate;}
		}
		public string FirstName
		{
			set{ _strFirstName=value;}
			get{return _strFirstName;}
		}
		public string MiddleName
		{
			set{ _strMiddleName=value;}
			get{return _strMiddleName;}
		}
		public string LastName
		{
			set{ _strLastName=value;}
			get{return _strLastName;}
		}
		#endregion Model
        #endregion Model
        #region ICloneable members

        /// <summary>
        /// MemberwiseClone copies all eighteen fields; the nullable ExpireDate is a value type, so
        /// the copy carries its own value rather than a shared one.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion
	}
}
