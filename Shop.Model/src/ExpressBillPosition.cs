/*
 * Holds one record linked by an int ExpressBillID. Its fields are a content name, an optional
 * IsReceipt flag, an OrderFieldName, a PointCoord string, and display settings for showing, a
 * custom default value, bold text and font size. The eleven properties each wrap one private field
 * with no checks, and Clone copies the whole record.
 */
namespace Shop.Model
{
    /// <summary>
    /// ExpressBillPosition:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class ExpressBillPosition:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ExpressBillPosition()
        {
        }

        decimal _decGUIDCode;
        int _iExpressBillID;
        string _strExpressContName;
        /// <summary>
        /// A nullable bool with three states, starting at null. On a new instance, IsReceipt ==
        /// true is false, and reading IsReceipt.Value throws InvalidOperationException until a
        /// value is set.
        /// </summary>
        bool? _bIsReceipt;
        string _strOrderFieldName;
        /// <summary>
        /// Coordinates are kept as one string; the class neither splits nor parses them, so the
        /// format is whatever the writer used.
        /// </summary>
        string _strPointCoord;
        bool _bIsShow;
        /// <summary>
        /// Stored as a string and starts null; nothing here links it to IsCustom, so it can be set
        /// whether or not IsCustom is true.
        /// </summary>
        string _strCusDefaultValue;
        bool _bIsCustom;
        bool _bIsBold;
        /// <summary>
        /// An int with no range check; zero (the default) and negative sizes are accepted as given.
        /// </summary>
        int _iFontSize;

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
        /// ExpressBillID
        /// </summary>
        public int ExpressBillID
        {
            set
            {
                _iExpressBillID = value;
            }
            get
            {
                return _iExpressBillID;
            }
        }

        /// <summary>
        /// ExpressContName
        /// </summary>
        public string ExpressContName
        {
            set
            {
                _strExpressContName = value;
            }
            get
            {
                return _strExpressContName;
            }
        }

        /// <summary>
        /// IsReceipt
        /// </summary>
        public bool? IsReceipt
        {
            set
            {
                _bIsReceipt = value;
            }
            get
            {
                return _bIsReceipt;
            }
        }

        /// <summary>
        /// OrderFieldName
        /// </summary>
        public string OrderFieldName
        {
            set
            {
                _strOrderFieldName = value;
            }
            get
            {
                return _strOrderFieldName;
            }
        }

        /// <summary>
        /// PointCoord
        /// </summary>
        public string PointCoord
        {
            set
            {
                _strPointCoord = value;
            }
            get
            {
                return _strPointCoord;
            }
        }

        /// <summary>
        /// IsShow
        /// </summary>
        public bool IsShow
        {
            set
            {
                _bIsShow = value;
            }
            get
            {
                return _bIsShow;
            }
        }

        /// <summary>
        /// CusDefaultValue
        /// </summary>
        public string CusDefaultValue
        {
            set
            {
                _strCusDefaultValue = value;
            }
            get
            {
                return _strCusDefaultValue;
            }
        }

        /// <summary>
        /// IsCustom
        /// </summary>
        public bool IsCustom
        {
            set
            {
                _bIsCustom = value;
            }
            get
            {
                return _bIsCustom;
            }
        }

        /// <summary>
        /// IsBold
        /// </summary>
        public bool IsBold
        {
            set
            {
                _bIsBold = value;
            }
            get
            {
                return _bIsBold;
            }
        }

        /// <summary>
        /// FontSize
        /// </summary>
        public int FontSize
        {
            set
            {
                _iFontSize = value;
            }
            get
            {
                return _iFontSize;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Shallow copy. The nullable IsReceipt is a value type, so the copy keeps its own
            // null, true or false independently of the original.
            return MemberwiseClone();
        }
    }
}
