/*
 * Stores one site message with subject, content, sender, receiver, post date, an integer status
 * and a trash flag. Properties hold values without checks, and Clone produces a memberwise copy
 * that shares no mutable state.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class SiteMessage:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strMessageSubject;
		private string _strMessageContent;
		private string _strSender;
		private string _strReceiver;
		/// <summary>
		/// PostDate reads as DateTime.MinValue if it is never set.
		/// </summary>
		private DateTime _dtPostDate;
		/// <summary>
		/// MessageStatus is a plain int defaulting to 0; this class gives its values no meaning and
		/// accepts any value.
		/// </summary>
		private int _iMessageStatus;
		private bool _bIsTrash;
		#endregion
		
		
		public SiteMessage()
		{ }
		
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		
		public string MessageSubject
		{
			set{ _strMessageSubject=value;}
			get{return _strMessageSubject;}
		}
		
		public string MessageContent
		{
			set{ _strMessageContent=value;}
			get{return _strMessageContent;}
		}
		
		public string Sender
		{
			set{ _strSender=value;}
			get{return _strSender;}
		}
		
		public string Receiver
		{
			set{ _strReceiver=value;}
			get{return _strReceiver;}
		}
		
		public DateTime PostDate
		{
			set{ _dtPostDate=value;}
			get{return _dtPostDate;}
		}
		
		public int MessageStatus
		{
			set{ _iMessageStatus=value;}
			get{return _iMessageStatus;}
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
