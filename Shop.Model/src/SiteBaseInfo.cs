/*
 * Gathers site-wide settings in one serializable object: the site name and URLs, the currency
 * name, symbol and code, the shop's contact details, feature switches, footer text, and other
 * strings including admin ID and password fields. Every property stores and returns its value
 * unchanged, with no checks on URL or e-mail format. Clone returns a shallow copy, so a copy can
 * be adjusted without altering the instance it came from.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// SiteBaseInfo:返回与设置为当前项目网站设置表类的实体类
	/// </summary>
	[Serializable]
	public class SiteBaseInfo : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strWebsiteName;
		/// <summary>
		/// SiteURL, LogoURL and JxcUrl are raw strings with no scheme or trailing slash added, so
		/// code joining a path onto them must handle both forms.
		/// </summary>
		private string _strSiteURL;
		private string _strLogoURL;
		/// <summary>
		/// CurrencyName, CurrencySymbol and CurrencyText are three separate strings with no link
		/// enforced between them, so changing the symbol leaves the code and name as they were.
		/// </summary>
		private string _strCurrencyName;
		private string _strCurrencySymbol;
		private string _strCurrencyText;
		private string _strShopAddress;
		private string _strShopTel;
		private string _strShopMobi;
		private string _strShopZip;
		private string _strShopEmail;
		private string _strShopICP;
		/// <summary>
		/// The five feature switches are OpenValidateCode, OpenCoupon, OpenMagnify, OpenDiscount
		/// and IsMessage. They are bools that default to false, so a freshly constructed instance
		/// reports every feature off until loaded values are assigned.
		/// </summary>
		private bool _bOpenValidateCode;
		private bool _bOpenCoupon;
		private bool _bOpenMagnify;
		private bool _bOpenDiscount;
		private string _strSiteFooter;
		/// <summary>
		/// PromptAgain is only stored here, and what a true value triggers is decided by code
		/// outside this class.
		/// </summary>
		private bool _bPromptAgain;
		private string _strJxcUrl;
		private string _strAdminID;
		private string _strAdminPwd;
		private bool _bIsMessage;

		/// <summary>
		/// Leaves every string null, every bool false and GUIDCode at 0.
		/// </summary>
		public SiteBaseInfo()
		{
        }
		
		/// <summary>
		/// 唯一编号
		/// </summary>
		public decimal GUIDCode
		{
			set{ _decGUIDCode = value;}
			get{return _decGUIDCode;}
		}
		/// <summary>
		/// 网站名称
		/// </summary>
		public string WebsiteName
		{
			set{ _strWebsiteName = value;}
			get{return _strWebsiteName;}
		}
		/// <summary>
		/// 访问站点的URL
		/// </summary>
		public string SiteURL
		{
			set{ _strSiteURL = value;}
			get{return _strSiteURL;}
		}
		/// <summary>
		/// 网站LOGO/IMG
		/// </summary>
		public string LogoURL
		{
			set{ _strLogoURL = value;}
			get{return _strLogoURL;}
		}
		/// <summary>
		/// 货币名称
		/// </summary>
		public string CurrencyName
		{
			set{ _strCurrencyName = value;}
			get{return _strCurrencyName;}
		}
		/// <summary>
		/// 货币符号
		/// </summary>
		public string CurrencySymbol
		{
			set{ _strCurrencySymbol = value;}
			get{return _strCurrencySymbol;}
		}
		/// <summary>
		/// 货币代码
		/// </summary>
		public string CurrencyText
		{
			set{ _strCurrencyText = value;}
			get{return _strCurrencyText;}
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string ShopAddress
		{
			set{ _strShopAddress = value;}
			get{return _strShopAddress;}
		}
		/// <summary>
		/// 电话
		/// </summary>
		public string ShopTel
		{
			set{ _strShopTel = value;}
			get{return _strShopTel;}
		}
		/// <summary>
		/// 移动电话
		/// </summary>
		public string ShopMobi
		{
			set{ _strShopMobi = value;}
			get{return _strShopMobi;}
		}
		/// <summary>
		/// 邮编
		/// </summary>
		public string ShopZip
		{
			set{ _strShopZip = value;}
			get{return _strShopZip;}
		}
		/// <summary>
		/// E-Mail
		/// </summary>
		public string ShopEmail
		{
			set{ _strShopEmail = value;}
			get{return _strShopEmail;}
		}
		/// <summary>
		/// ICP备案文字
		/// </summary>
		public string ShopICP
		{
			set{ _strShopICP = value;}
			get{return _strShopICP;}
		}
		/// <summary>
		/// 启用图像验证码
		/// </summary>
		public bool OpenValidateCode
		{
			set{ _bOpenValidateCode = value;}
			get{return _bOpenValidateCode;}
		}
		/// <summary>
		/// 启用优惠券
		/// </summary>
		public bool OpenCoupon
		{
			set{ _bOpenCoupon = value;}
			get{return _bOpenCoupon;}
		}
		/// <summary>
		/// 启用图片放大功能
		/// </summary>
		public bool OpenMagnify
		{
			set{ _bOpenMagnify = value;}
			get{return _bOpenMagnify;}
		}
		/// <summary>
		/// 启用折扣功能
		/// </summary>
		public bool OpenDiscount
		{
			set{ _bOpenDiscount = value;}
			get{return _bOpenDiscount;}
		}
		/// <summary>
		/// 页脚信息
		/// </summary>
		public string SiteFooter
		{
			set{ _strSiteFooter = value;}
			get{return _strSiteFooter;}
		}
		/// <summary>
		/// 每次会话检查服务器端设置值
		/// </summary>
		public bool PromptAgain
		{
			set{ _bPromptAgain = value;}
			get{return _bPromptAgain;}
		}
		
		public string JxcUrl
		{
			set{ _strJxcUrl = value;}
			get{return _strJxcUrl;}
		}

		public string AdminID
		{
			set{ _strAdminID = value;}
			get{return _strAdminID;}
		}

		public string AdminPwd
		{
			set { _strAdminPwd = value; }
			get { return _strAdminPwd; }
		}
		
		/// <summary>
		/// 留言板是否可用
		/// </summary>
		public bool IsMessage
		{
			set{ _bIsMessage = value;}
			get{return _bIsMessage;}
		}
		#endregion Model

		#region ICloneable Members
		/// <summary>
		/// Copies all 23 fields, so editing a setting such as OpenCoupon on the copy leaves the
		/// source object unchanged.
		/// </summary>
		public object Clone()
		{
            return this.MemberwiseClone();
		}
		#endregion
	}
}
