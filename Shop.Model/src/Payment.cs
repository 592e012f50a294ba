/*
 * Describes one payment method: its name, account and partner IDs, key strings and key-file
 * strings, fee, mode, currency, interface settings, default and ordering flags, and a trash flag.
 * The class only stores values in private fields behind get/set properties and does no processing,
 * so whatever reads ProcessInterface or InterfaceMode decides how they are used. Clone gives an
 * independent memberwise copy, since all fields are strings or value types.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class Payment:ICloneable
	{	
		#region "Variable Member"
		
		private string _strPaymentID;
		private string _strPaymentName;
		private string _strPayAccount;
		private string _strParterID;
		/// <summary>
		/// PrivateKey, PrivateKey2 and KeyProtectPassword are ordinary string fields; because the
		/// class is [Serializable], a formatter that honours the attribute writes them out with the
		/// rest of the fields, and Clone copies them too.
		/// </summary>
		private string _strPrivateKey;
		private string _strPrivateKey2;
		/// <summary>
		/// PayFee is a double, while other amounts in the model are decimal, so combining it with
		/// them needs an explicit cast, and values such as 0.1 are stored as binary approximations.
		/// </summary>
		private double _dPayFee;
		private string _strPayMode;
		private string _strPayCurrency;
		private string _strInterfaceMode;
		private string _strBankAccount;
		private string _strPrivateKeyFile;
		private string _strPublicKeyiFile;
		private string _strBankPublicKeyFile;
		private string _strKeyProtectPassword;
		private string _strPayBrief;
		private string _strProcessInterface;
		/// <summary>
		/// IsDefault is a per-object flag; nothing here keeps it true on only one Payment.
		/// </summary>
		private bool _bIsDefault;
		private bool _bIsCusAddress;
		/// <summary>
		/// OrderIndex is a plain int defaulting to 0, and ties are not prevented.
		/// </summary>
		private int _iOrderIndex;
		private bool _bIsTrash;
		#endregion
		
		
		public Payment()
		{ }
		
		public string PaymentID
		{
			set{ _strPaymentID=value;}
			get{return _strPaymentID;}
		}
		
		public string PaymentName
		{
			set{ _strPaymentName=value;}
			get{return _strPaymentName;}
		}
		
		public string PayAccount
		{
			set{ _strPayAccount=value;}
			get{return _strPayAccount;}
		}
		
		public string ParterID
		{
			set{ _strParterID=value;}
			get{return _strParterID;}
		}
		
		public string PrivateKey
		{
			set{ _strPrivateKey=value;}
			get{return _strPrivateKey;}
		}
		
		public string PrivateKey2
		{
			set{ _strPrivateKey2=value;}
			get{return _strPrivateKey2;}
		}
		
		public double PayFee
		{
			set{ _dPayFee=value;}
			get{return _dPayFee;}
		}
		
		public string PayMode
		{
			set{ _strPayMode=value;}
			get{return _strPayMode;}
		}
		
		public string PayCurrency
		{
			set{ _strPayCurrency=value;}
			get{return _strPayCurrency;}
		}
		
		public string InterfaceMode
		{
			set{ _strInterfaceMode=value;}
			get{return _strInterfaceMode;}
		}
		
		public string BankAccount
		{
			set{ _strBankAccount=value;}
			get{return _strBankAccount;}
		}
		
		public string PrivateKeyFile
		{
			set{ _strPrivateKeyFile=value;}
			get{return _strPrivateKeyFile;}
		}
		
		public string PublicKeyiFile
		{
			set{ _strPublicKeyiFile=value;}
			get{return _strPublicKeyiFile;}
		}
		
		public string BankPublicKeyFile
		{
			set{ _strBankPublicKeyFile=value;}
			get{return _strBankPublicKeyFile;}
		}
		
		public string KeyProtectPassword
		{
			set{ _strKeyProtectPassword=value;}
			get{return _strKeyProtectPassword;}
		}
		
		public string PayBrief
		{
			set{ _strPayBrief=value;}
			get{return _strPayBrief;}
		}
		
		public string ProcessInterface
		{
			set{ _strProcessInterface=value;}
			get{return _strProcessInterface;}
		}
		
		public bool IsDefault
		{
			set{ _bIsDefault=value;}
			get{return _bIsDefault;}
		}
		
		public bool IsCusAddress
		{
			set{ _bIsCusAddress=value;}
			get{return _bIsCusAddress;}
		}
		
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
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
