/*
 * Links a ProductID to a TagID under a GUIDCode in a serializable object. The class checks neither
 * ID, so duplicate or dangling pairs are kept as given, and Clone copies all three fields.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class ProductInTag:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strProductID;
		private string _strTagID;
		#endregion
		
		
		public ProductInTag()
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
		
		public string TagID
		{
			set{ _strTagID=value;}
			get{return _strTagID;}
		}
		
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
