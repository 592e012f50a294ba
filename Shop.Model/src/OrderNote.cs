/*
 * Holds one note attached to an order: a decimal GUIDCode, the OrderID, a title, a NoteDate, the
 * note text and an AdminID. Properties pass values straight to and from private fields, and Clone
 * returns a shallow copy.
 */
namespace Shop.Model
{
    /// <summary>
    /// OrderNote:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class OrderNote:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OrderNote()
        {
        }

        decimal _decGUIDCode;
        string _strOrderID;
        string _strNoteTitle;
        /// <summary>
        /// Starts at DateTime.MinValue; the class does not stamp the time, so a note whose NoteDate
        /// is never set keeps that minimum.
        /// </summary>
        System.DateTime _dtNoteDate;
        /// <summary>
        /// Note text is stored exactly as assigned, with no length limit or trimming.
        /// </summary>
        string _strNoteContent;
        /// <summary>
        /// AdminID is only a string; the class does not load or check the Admin record it names.
        /// </summary>
        string _strAdminID;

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
        /// OrderID
        /// </summary>
        public string OrderID
        {
            set
            {
                _strOrderID = value;
            }
            get
            {
                return _strOrderID;
            }
        }

        /// <summary>
        /// NoteTitle
        /// </summary>
        public string NoteTitle
        {
            set
            {
                _strNoteTitle = value;
            }
            get
            {
                return _strNoteTitle;
            }
        }

        /// <summary>
        /// NoteDate
        /// </summary>
        public System.DateTime NoteDate
        {
            set
            {
                _dtNoteDate = value;
            }
            get
            {
                return _dtNoteDate;
            }
        }

        /// <summary>
        /// NoteContent
        /// </summary>
        public string NoteContent
        {
            set
            {
                _strNoteContent = value;
            }
            get
            {
                return _strNoteContent;
            }
        }

        /// <summary>
        /// AdminID
        /// </summary>
        public string AdminID
        {
            set
            {
                _strAdminID = value;
            }
            get
            {
                return _strAdminID;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // All six fields are value types or strings, so this shallow copy stays independent of
            // the original after later assignments.
            return MemberwiseClone();
        }
    }
}
