/*
 * Combines member account fields, fields named for a level (LevelID, LevelName, RequiredIntegral,
 * DiscountRate, LevelKind, IsDefault) and personal contact fields into one serializable object.
 * Every property reads and writes its own private field with no checks or derived values, so
 * consistency between related fields is left to whoever fills the object. Clone returns a
 * memberwise copy; because all fields are strings, ints, bools or DateTimes, the copy can be
 * changed without affecting the original.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class MembLeveInfo_view:ICloneable
	{	
		#region "Variable Member"
		
		private string _strMemberID;
		/// <summary>
		/// MemberPwd is kept in a string field exactly as given; as a private field of a
		/// [Serializable] class, it is included whenever the object is serialized or cloned.
		/// </summary>
		private string _strMemberPwd;
		private string _strMemberEmail;
		/// <summary>
		/// MemberStatus is an int with no range check and defaults to 0; this class gives its
		/// values no meaning.
		/// </summary>
		private int _iMemberStatus;
		private string _strLevelID;
		private string _strLevelName;
		private string _strRegisterIP;
		private string _strRegisterIPLocation;
		/// <summary>
		/// RegisterDate, LastLoginDate and ExpireDate are non-nullable, so a member with none
		/// recorded shows DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _dtRegisterDate;
		private string _strActivationCode;
		/// <summary>
		/// RequiredIntegral and DiscountRate are ints, so fractional values cannot be held; nothing
		/// here fixes the scale of DiscountRate, and both default to 0.
		/// </summary>
		private int _iRequiredIntegral;
		private int _iDiscountRate;
		private string _strLevelKind;
		private bool _bIsDefault;
		private bool _bIsNew;
		/// <summary>
		/// RealName sits alongside FirstName, MiddleName and LastName; the properties are
		/// independent, and none is built from the others.
		/// </summary>
		private string _strRealName;
		private string _strSex;
		/// <summary>
		/// Birthday is a string, not a DateTime, so no date parsing or validation happens here and
		/// any text is kept.
		/// </summary>
		private string _strBirthday;
		private string _strRealAdd;
		private string _strRealZip;
		private string _strRealTel;
		private string _strMobilCode;
		private string _strQQ;
		private string _strWw;
		private string _strSkype;
		private string _strMSN;
		private string _strYahoo;
		private string _strICQ;
		/// <summary>
		/// Answer and AnswerKey are plain strings that Clone and serialization copy as they are.
		/// </summary>
		private string _strAnswer;
		private string _strAnswerKey;
		private bool _bIsTrash;
		private bool _bIsWholesalers;
		private DateTime _dtLastLoginDate;
		private string _strMemberPhoto;
		private DateTime _dtExpireDate;
		private string _strFirstName;
		private string _strMiddleName;
		private string _strLastName;
		#endregion
		
		
		public MembLeveInfo_view()
		{ }
		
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
		
		public string LevelName
		{
			set{ _strLevelName=value;}
			get{return _strLevelName;}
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
		
		public int RequiredIntegral
		{
			set{ _iRequiredIntegral=value;}
			get{return _iRequiredIntegral;}
		}
		
		public int DiscountRate
		{
			set{ _iDiscountRate=value;}
			get{return _iDiscountRate;}
		}
		
		public string LevelKind
		{
			set{ _strLevelKind=value;}
			get{return _strLevelKind;}
		}
		
		public bool IsDefault
		{
			set{ _bIsDefault=value;}
			get{return _bIsDefault;}
		}
		
		public bool IsNew
		{
			set{ _bIsNew=value;}
			get{return _bIsNew;}
		}
		
		public string RealName
		{
			set{ _strRealName=value;}
			get{return _strRealName;}
		}
		
		public string Sex
		{
			set{ _strSex=value;}
			get{return _strSex;}
		}
		
		public string Birthday
		{
			set{ _strBirthday=value;}
			get{return _strBirthday;}
		}
		
		public string RealAdd
		{
			set{ _strRealAdd=value;}
			get{return _strRealAdd;}
		}
		
		public string RealZip
		{
			set{ _strRealZip=value;}
			get{return _strRealZip;}
		}
		
		public string RealTel
		{
			set{ _strRealTel=value;}
			get{return _strRealTel;}
		}
		
		public string MobilCode
		{
			set{ _strMobilCode=value;}
			get{return _strMobilCode;}
		}
		
		public string QQ
		{
			set{ _strQQ=value;}
			get{return _strQQ;}
		}
		
		public string Ww
		{
			set{ _strWw=value;}
			get{return _strWw;}
		}
		
		public string Skype
		{
			set{ _strSkype=value;}
			get{return _strSkype;}
		}
		
		public string MSN
		{
			set{ _strMSN=value;}
			get{return _strMSN;}
		}
		
		public string Yahoo
		{
			set{ _strYahoo=value;}
			get{return _strYahoo;}
		}
		
		public string ICQ
		{
			set{ _strICQ=value;}
			get{return _strICQ;}
		}
		
		public string Answer
		{
			set{ _strAnswer=value;}
			get{return _strAnswer;}
		}
		
		public string AnswerKey
		{
			set{ _strAnswerKey=value;}
			get{return _strAnswerKey;}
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
		
		public DateTime ExpireDate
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
		
		#region ICloneable 成员

		/// <summary>
		/// Returns object, so callers cast back to MembLeveInfo_view; the copy is shallow, which is
		/// enough here because no field refers to a mutable object.
		/// </summary>
		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
