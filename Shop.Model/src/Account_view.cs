/*
 * Holds one member's Recharge, Consume and Balance amounts as a serializable, cloneable object
 * with plain get/set properties and no logic of its own.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class Account_view:ICloneable
	{	
		#region "Variable Member"
		
		private string _strMemberID;
		private decimal _decRecharge;
		private decimal _decConsume;
		private decimal _decBalance;
		#endregion
		
		
		public Account_view()
		{ }
		
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		
		public decimal Recharge
		{
			set{ _decRecharge=value;}
			get{return _decRecharge;}
		}
		
		public decimal Consume
		{
			set{ _decConsume=value;}
			get{return _decConsume;}
		}
		
		/// <summary>
		/// Balance is stored, not derived from Recharge and Consume, so the three can disagree
		/// unless whoever fills the object keeps them in step.
		/// </summary>
		public decimal Balance
		{
			set{ _decBalance=value;}
			get{return _decBalance;}
		}
		
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
