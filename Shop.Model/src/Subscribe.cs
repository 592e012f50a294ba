/*
 * Records one subscription, with Email, FirstName, ApplicateDate and an integer SubscribeStatus,
 * all set and read without checks; Clone returns an independent memberwise copy.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class Subscribe:ICloneable
	{	
		#region "Variable Member"
		
		private string _strEmail;
		private string _strFirstName;
		private DateTime _dtApplicateDate;
		private int _iSubscribeStatus;
		#endregion
		
		
		public Subscribe()
		{ }
		
		public string Email
		{
			set{ _strEmail=value;}
			get{return _strEmail;}
		}
		
		public string FirstName
		{
			set{ _strFirstName=value;}
			get{return _strFirstName;}
		}
		
		public DateTime ApplicateDate
		{
			set{ _dtApplicateDate=value;}
			get{return _dtApplicateDate;}
		}
		
		/// <summary>
		/// SubscribeStatus defaults to 0, and this class defines no meaning for its values.
		/// </summary>
		public int SubscribeStatus
		{
			set{ _iSubscribeStatus=value;}
			get{return _iSubscribeStatus;}
		}
		
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
