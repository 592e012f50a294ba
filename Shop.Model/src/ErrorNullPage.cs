/*
 * Keeps a set of message strings under a GUIDCode, one each for no-access, file-not-found, null
 * and general errors. Every property is a bare field accessor, so an unset message reads as null.
 * Clone yields an independent copy because all fields are strings or a decimal.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class ErrorNullPage:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strNoAccessMsg;
		private string _strFileNotFoundMsg;
		private string _strNullMessage;
		private string _strGeneralErrMsg;
		#endregion
		
		
		public ErrorNullPage()
		{ }
		
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		
		public string NoAccessMsg
		{
			set{ _strNoAccessMsg=value;}
			get{return _strNoAccessMsg;}
		}
		
		public string FileNotFoundMsg
		{
			set{ _strFileNotFoundMsg=value;}
			get{return _strFileNotFoundMsg;}
		}
		
		public string NullMessage
		{
			set{ _strNullMessage=value;}
			get{return _strNullMessage;}
		}
		
		public string GeneralErrMsg
		{
			set{ _strGeneralErrMsg=value;}
			get{return _strGeneralErrMsg;}
		}
		
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
