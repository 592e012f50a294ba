/*
 * Serializable financial entry for one member: a recharge and a consumption amount, the balance,
 * when it happened, the linked order, the handler and a remark. Every property reads or writes its
 * private field directly with no checks, and Clone gives a field-by-field copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 会员财务记录
	/// </summary>
	[Serializable]
	public class Account : ICloneable
	{
		private decimal _decGUIDCode;
		private string _strMemberID = null;
		/// <summary>
		/// OccurTime has no initializer, so it reads as DateTime.MinValue until it is set.
		/// </summary>
		private DateTime _dtOccurTime;
		private decimal _decRecharge = 0;
		private decimal _decConsume = 0;
		/// <summary>
		/// Balance is stored as assigned and is not computed from the other amounts. A record with
		/// Recharge 100 and Consume 30 still holds whatever Balance was set, or 0 if none was.
		/// </summary>
		private decimal _decBalance = 0;
		private string _strOrderID = null;
		private string _strHandler = null;
		private string _strRemark = null;

		public Account()
		{

		}

		public decimal GUIDCode
		{
			get 
			{
				return _decGUIDCode;
			}
			set 
			{
				_decGUIDCode = value;
			}
		}


		/// <summary>
		/// 会员ID
		/// </summary>
		public string MemberID
		{
			get 
			{
				return _strMemberID;
			}
			set 
			{
				_strMemberID = value;
			}
		}
		
		/// <summary>
		/// 发生时间
		/// </summary>
		public DateTime OccurTime
		{
			get 
			{
				return _dtOccurTime;
			}
			set 
			{
				_dtOccurTime = value;
			}
		}

		/// <summary>
		/// 充值
		/// </summary>
		public decimal Recharge
		{
			get 
			{
				return _decRecharge;
			}
			set 
			{
				_decRecharge = value;
			}
		}

		/// <summary>
		/// 消费
		/// </summary>
		public decimal Consume
		{
			get 
			{
				return _decConsume;
			}
			set 
			{
				_decConsume = value;
			}
		}

		/// <summary>
		/// 余额
		/// </summary>
		public decimal Balance
		{
			get 
			{
				return _decBalance;
			}
			set 
			{
				_decBalance = value;
			}
		}

		/// <summary>
		/// 订单号
		/// </summary>
		public string OrderID
		{
			get 
			{
				return _strOrderID;
			}
			set 
			{
				_strOrderID = value;
			}
		}

		/// <summary>
		/// 操作人
		/// </summary>
		public string Handler
		{
			get 
			{
				return _strHandler;
			}
			set 
			{
				_strHandler = value;
			}
		}

		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get 
			{
				return _strRemark;
			}
			set 
			{
				_strRemark = value;
			}
		}



		#region ICloneable 成员

		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// All fields are strings, decimals or a DateTime, so the copy shares nothing that
			// either object could change in place.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
