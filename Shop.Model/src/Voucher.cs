/*
 * Describes one voucher: its identifier, amount and minimum purchase, the member it belongs to,
 * who created it and when, its expiry, the creating IP with two location strings, a status, a
 * remark, the order that used it and a trash flag. No rule is applied here. Expiry, minimum spend
 * and status are stored but never checked against each other. Clone returns a shallow copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// Voucher:返回与设置为当前项目优惠券表类的实体类
	/// </summary>
	[Serializable]
	public class Voucher : ICloneable
	{
		#region Model
		private string _strVoucherID;
		/// <summary>
		/// If LeastBuySum is used as a threshold, a voucher with VoucherSum 50 and LeastBuySum 200
		/// qualifies for a 250 order but not a 150 one. Nothing in this class enforces that.
		/// </summary>
		private decimal _decVoucherSum;
		private decimal _decLeastBuySum;
		private string _strMemberID;
		private string _strCreator;
		private DateTime _dtCreateDate;
		/// <summary>
		/// ExpiredDate defaults to DateTime.MinValue, which is earlier than any real date, so an
		/// unset expiry compared with the current time reads as already expired.
		/// </summary>
		private DateTime _dtExpiredDate;
		private string _strIP;
		private string _strIPLocation2;
		private string _strIPLocation;
		private string _strVoucherStatus;
		private string _strRemark;
		/// <summary>
		/// OrderID stays null until it is set, and VoucherStatus is not updated along with it.
		/// </summary>
		private string _strOrderID;
		private bool _bIsTrash;

		public Voucher()
		{
		}
		/// <summary>
		/// 优惠券ID
		/// </summary>
		public string VoucherID
		{
			get
			{
				return _strVoucherID;
			}
			set
			{
				_strVoucherID = value;
			}
		}

		/// <summary>
		/// 优惠金额
		/// </summary>
		public decimal VoucherSum
		{
			get
			{
				return _decVoucherSum;
			}
			set
			{
				_decVoucherSum = value;
			}
		}

		/// <summary>
		/// 最小可购金额
		/// </summary>
		public decimal LeastBuySum
		{
			get
			{
				return _decLeastBuySum;
			}
			set
			{
				_decLeastBuySum = value;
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
		/// 创建者
		/// </summary>
		public string Creator
		{
			get
			{
				return _strCreator;
			}
			set
			{
				_strCreator = value;
			}
		}   
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateDate
		{
			get
			{
				return _dtCreateDate;
			}
			set
			{
				_dtCreateDate = value;
			}
		}
		
		/// <summary>
		/// 到期时间
		/// </summary>
		public DateTime ExpiredDate
		{
			get
			{
				return _dtExpiredDate;
			}
			set
			{
				_dtExpiredDate = value;
			}
		}

		/// <summary>
		/// 创建IP
		/// </summary>
		public string IP
		{
			get
			{
				return _strIP;
			}
			set
			{
				_strIP = value;
			}
		}

		/// <summary>
		/// IP所在地区2
		/// </summary>
		public string IPLocation2
		{
			get
			{
				return _strIPLocation2;
			}
			set
			{
				_strIPLocation2 = value;
			}
		}
		/// <summary>
		/// IP所在地区
		/// </summary>
		public string IPLocation
		{
			get
			{
				return _strIPLocation;
			}
			set
			{
				_strIPLocation = value;
			}
		}

		/// <summary>
		/// 优惠券状态
		/// </summary>
		public string VoucherStatus
		{
			get
			{
				return _strVoucherStatus;
			}
			set
			{
				_strVoucherStatus = value;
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
		/// <summary>
		/// 被使用时订单的ID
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
		/// 是否为垃圾优惠券（可唯一标识为垃圾优惠券）
		/// </summary>
		public bool IsTrash
		{
			get
			{
				return _bIsTrash;
			}
			set
			{
				_bIsTrash = value;
			}
		}
		#endregion Model

		#region ICloneable Members
		/// <summary>
		/// Copies all 14 fields. Each is a value type or a string, so the copy stays independent
		/// once its properties are reassigned.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
		#endregion
	}
}
