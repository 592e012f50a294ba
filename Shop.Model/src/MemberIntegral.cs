/*
 * Holds one row for a member: a decimal GUIDCode, the MemberID, a BookDate, three int amounts
 * named Increase, Changed and Balance, and a Remark. Properties store and return their fields
 * unchanged, and Clone copies the row.
 */
namespace Shop.Model
{
    /// <summary>
    /// MemberIntegral:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class MemberIntegral:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MemberIntegral()
        {
        }

        decimal _decGUIDCode;
        string _strMemberID;
        System.DateTime _dtBookDate;
        /// <summary>
        /// Increase, Changed and Balance are independent ints; the class does not derive Balance
        /// from the other two or check them, so a row with Increase 10, Changed 0 and Balance 5 is
        /// stored as given.
        /// </summary>
        int _iIncrease;
        int _iChanged;
        /// <summary>
        /// C# int arithmetic is unchecked by default, so adding to int.MaxValue wraps to a negative
        /// number unless the addition is done in a checked context.
        /// </summary>
        int _iBalance;
        string _strRemark;

        /// <summary>
        /// GUIDCode
        /// </summary>
        public decimal GUIDCode
        {
            set
            {
                _decGUIDCode = value;
            }
            get
            {
                return _decGUIDCode;
            }
        }

        /// <summary>
        /// MemberID
        /// </summary>
        public string MemberID
        {
            set
            {
                _strMemberID = value;
            }
            get
            {
                return _strMemberID;
            }
        }

        /// <summary>
        /// BookDate
        /// </summary>
        public System.DateTime BookDate
        {
            set
            {
                _dtBookDate = value;
            }
            get
            {
                return _dtBookDate;
            }
        }

        /// <summary>
        /// Increase
        /// </summary>
        public int Increase
        {
            set
            {
                _iIncrease = value;
            }
            get
            {
                return _iIncrease;
            }
        }

        /// <summary>
        /// Changed
        /// </summary>
        public int Changed
        {
            set
            {
                _iChanged = value;
            }
            get
            {
                return _iChanged;
            }
        }

        /// <summary>
        /// Balance
        /// </summary>
        public int Balance
        {
            set
            {
                _iBalance = value;
            }
            get
            {
                return _iBalance;
            }
        }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark
        {
            set
            {
                _strRemark = value;
            }
            get
            {
                return _strRemark;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Returns a shallow copy typed as object. All fields are value types or strings, so
            // edits to the copy stay on the copy.
            return MemberwiseClone();
        }
    }
}
