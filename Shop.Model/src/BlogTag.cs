/*
 * Pairs a TagID with a TagName in a serializable object; Clone copies both strings, and since
 * strings are immutable the copy shares no changeable state with the original.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class BlogTag:ICloneable
	{	
		#region "Variable Member"
		
		private string _strTagID;
		private string _strTagName;
		#endregion
		
		
		public BlogTag()
		{ }
		
		public string TagID
		{
			set{ _strTagID=value;}
			get{return _strTagID;}
		}
		
		public string TagName
		{
			set{ _strTagName=value;}
			get{return _strTagName;}
		}
		
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
