/*
 * Holds one queued SMS entry: a decimal GUIDCode, a title and content, a receiving mobile number,
 * a MemberID, a creator and create date, an int status and an IsTrash flag. Properties store
 * values as given with no checks on length or format.
 */
using System;

namespace Shop.Model
{
    /// <summary>
    /// SmsQueue
    /// </summary>
    [Serializable]
    public class SmsQueue : ICloneable
    {
        #region Model
        private decimal _decGUIDCode;
        private string _strSmsTitle;
        private string _strSmsContent;
        /// <summary>
        /// ReceiptorMobi is kept as text, so leading zeros and plus signs survive unchanged.
        /// </summary>
        private string _strReceiptorMobi;
        private string _strMemberID;
        private string _strCreator;
        private DateTime _dtCreateDate;
        /// <summary>
        /// EmailStatus is a bare int defaulting to 0, and no value has a meaning defined in this
        /// class.
        /// </summary>
        private int _iEmailStatus;
        private bool _bIsTrash;
        public SmsQueue()
        {}
        public decimal GUIDCode
        {
            set { _decGUIDCode = value; }
            get { return _decGUIDCode; }
        }
        public string SmsTitle
        {
            set { _strSmsTitle = value; }
            get { return _strSmsTitle; }
        }
        public string SmsContent
        {
            set { _strSmsContent = value; }
            get { return _strSmsContent; }
        }
        public string ReceiptorMobi
        {
            set { _strReceiptorMobi = value; }
            get { return _strReceiptorMobi; }
        }
        public string MemberID
        {
            set { _strMemberID = value; }
            get { return _strMemberID; }
        }
        public string Creator
        {
            set { _strCreator = value; }
            get { return _strCreator; }
        }
        public DateTime CreateDate
        {
            set { _dtCreateDate = value; }
            get { return _dtCreateDate; }
        }
        public int EmailStatus
        {
            set { _iEmailStatus = value; }
            get { return _iEmailStatus; }
        }
        public bool IsTrash
        {
            set { _bIsTrash = value; }
            get { return _bIsTrash; }
        }
        #endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; every field is a string or value type, so the copy is
        /// independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
 
        #endregion
	}
}
