/*
 * Holds one OosBook record that ties a ProductID to an EMail and an optional MemberID. It also
 * keeps a DateTime BookDate, a NoticeDate held as text, and IsSent and IsTrash flags. Each
 * property is a plain store-and-return over one private field, and Clone copies the record
 * shallowly.
 */
namespace Shop.Model
{
    /// <summary>
    /// OosBook:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class OosBook:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OosBook()
        {
        }

        decimal _decGUIDCode;
        string _strProductID;
        string _strEMail;
        /// <summary>
        /// BookDate is a DateTime starting at DateTime.MinValue, while NoticeDate is a string. The
        /// two are never compared or converted here, so a reader that parses NoticeDate chooses its
        /// own format.
        /// </summary>
        System.DateTime _dtBookDate;
        string _strNoticeDate;
        /// <summary>
        /// Both flags start false; nothing in the class sets IsSent when NoticeDate is assigned, so
        /// the two can disagree.
        /// </summary>
        bool _bIsSent;
        bool _bIsTrash;
        /// <summary>
        /// MemberID can stay null while EMail is filled; the class accepts either, both or neither.
        /// </summary>
        string _strMemberID;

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
        /// ProductID
        /// </summary>
        public string ProductID
        {
            set
            {
                _strProductID = value;
            }
            get
            {
                return _strProductID;
            }
        }

        /// <summary>
        /// EMail
        /// </summary>
        public string EMail
        {
            set
            {
                _strEMail = value;
            }
            get
            {
                return _strEMail;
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
        /// NoticeDate
        /// </summary>
        public string NoticeDate
        {
            set
            {
                _strNoticeDate = value;
            }
            get
            {
                return _strNoticeDate;
            }
        }

        /// <summary>
        /// IsSent
        /// </summary>
        public bool IsSent
        {
            set
            {
                _bIsSent = value;
            }
            get
            {
                return _bIsSent;
            }
        }

        /// <summary>
        /// IsTrash
        /// </summary>
        public bool IsTrash
        {
            set
            {
                _bIsTrash = value;
            }
            get
            {
                return _bIsTrash;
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
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Shallow copy. Every field is a string or a value type, so the copy can be changed
            // without affecting the original.
            return MemberwiseClone();
        }
    }
}
