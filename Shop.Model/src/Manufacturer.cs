/*
 * Holds a manufacturer's ID, name, address, website, contact person, e-mail, phone numbers, brief
 * and a trash flag in a serializable, cloneable object. Every field except IsTrash is a string, so
 * an unset value reads as null. Clone gives a copy whose changes never reach the original.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class Manufacturer:ICloneable
	{	
		#region "Variable Member"
		
		private string _strManuID;
		private string _strManuName;
		private string _strManuAddress;
		private string _strManuWebsite;
		private string _strManuContactor;
		private string _strEMail;
		private string _strQQ;
		private string _strManuTell;
		private string _strManuMobi;
		private string _strManuBrief;
		private bool _bIsTrash;
		#endregion
		
		
		public Manufacturer()
		{ }
		
		public string ManuID
		{
			set{ _strManuID=value;}
			get{return _strManuID;}
		}
		
		public string ManuName
		{
			set{ _strManuName=value;}
			get{return _strManuName;}
		}
		
		public string ManuAddress
		{
			set{ _strManuAddress=value;}
			get{return _strManuAddress;}
		}
		
		public string ManuWebsite
		{
			set{ _strManuWebsite=value;}
			get{return _strManuWebsite;}
		}
		
		public string ManuContactor
		{
			set{ _strManuContactor=value;}
			get{return _strManuContactor;}
		}
		
		/// <summary>
		/// EMail, ManuWebsite and the phone fields are free strings; the setters do no format
		/// checks, so malformed or empty values are kept exactly as given.
		/// </summary>
		public string EMail
		{
			set{ _strEMail=value;}
			get{return _strEMail;}
		}
		
		public string QQ
		{
			set{ _strQQ=value;}
			get{return _strQQ;}
		}
		
		public string ManuTell
		{
			set{ _strManuTell=value;}
			get{return _strManuTell;}
		}
		
		public string ManuMobi
		{
			set{ _strManuMobi=value;}
			get{return _strManuMobi;}
		}
		
		public string ManuBrief
		{
			set{ _strManuBrief=value;}
			get{return _strManuBrief;}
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
