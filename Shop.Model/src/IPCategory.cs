/*
 * Serializable row that maps an IP range, given as int StartIP and EndIP, to country, local area
 * and city text. It has plain properties and a member-wise Clone.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// IP来源
	/// </summary>
	[Serializable]
	public class IPCategory : ICloneable
	{
		private int _iStartIP;
		/// <summary>
		/// Both bounds are signed 32-bit ints, so they span -2147483648 to 2147483647. Nothing here
		/// checks that StartIP is at most EndIP.
		/// </summary>
		private int _iEndIP;
		private string _strCountry = null;
		private string _strIPLocal = null;
		private string _strCity = null;

		public IPCategory()
		{

		}

		public int StartIP
		{
			get 
			{
				return _iStartIP;
			}
			set 
			{
				_iStartIP = value;
			}
		}

		public int EndIP
		{
			get 
			{
				return _iEndIP;
			}
			set 
			{
				_iEndIP = value;
			}
		}

		public string Country
		{
			get 
			{
				return _strCountry;
			}
			set 
			{
				_strCountry = value;
			}
		}

		public string IPLocal
		{
			get 
			{
				return _strIPLocal;
			}
			set 
			{
				_strIPLocal = value;
			}
		}

		public string City
		{
			get 
			{
				return _strCity;
			}
			set 
			{
				_strCity = value;
			}
		}



		#region ICloneable 成员

		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
