/*
 * Holds one blog post record in fifteen fields: three id strings (BlogID, CateID, TagID), web
 * title, keyword and description text, the post title, brief and content, a PostDate, an AdminID,
 * an OrderIndex, an IsTrash flag, a ViewTimes count and a SourceFrom string. Each property reads
 * and writes one private field with no checks, and Clone returns a shallow copy. Nothing is
 * computed, so the only rules are the defaults that each field type gives a new instance.
 */
namespace Shop.Model
{
    /// <summary>
    /// Blogs:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class Blogs:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Blogs()
        {
        }

        string _strBlogID;
        string _strCateID;
        /// <summary>
        /// A single string field holds one TagID value per record; the class does not parse or
        /// split it.
        /// </summary>
        string _strTagID;
        string _strWebTitle;
        string _strWebKeyWord;
        string _strWebDescript;
        string _strBlogTitle;
        string _strBlogBrief;
        /// <summary>
        /// Content of any length is kept as one string; the class neither limits its size nor
        /// escapes markup, so a reader gets back exactly what was assigned.
        /// </summary>
        string _strBlogContent;
        /// <summary>
        /// Starts at DateTime.MinValue. Nothing stamps the current time when a Blogs object is
        /// created, so an unassigned record reports DateTime.MinValue.
        /// </summary>
        System.DateTime _dtPostDate;
        string _strAdminID;
        /// <summary>
        /// OrderIndex is an int with no range check; negative and duplicate values are accepted,
        /// and any sort that uses it must decide how ties fall.
        /// </summary>
        int _iOrderIndex;
        /// <summary>
        /// Starts false, so a new record is not marked as trash until IsTrash is set.
        /// </summary>
        bool _bIsTrash;
        /// <summary>
        /// The class only stores the count. An increment takes a read and then a set, for example
        /// get 41 and set 42, and the class does nothing to make that pair atomic.
        /// </summary>
        int _iViewTimes;
        string _strSourceFrom;

        /// <summary>
        /// BlogID
        /// </summary>
        public string BlogID
        {
            set
            {
                _strBlogID = value;
            }
            get
            {
                return _strBlogID;
            }
        }

        /// <summary>
        /// CateID
        /// </summary>
        public string CateID
        {
            set
            {
                _strCateID = value;
            }
            get
            {
                return _strCateID;
            }
        }

        /// <summary>
        /// TagID
        /// </summary>
        public string TagID
        {
            set
            {
                _strTagID = value;
            }
            get
            {
                return _strTagID;
            }
        }

        /// <summary>
        /// WebTitle
        /// </summary>
        public string WebTitle
        {
            set
            {
                _strWebTitle = value;
            }
            get
            {
                return _strWebTitle;
            }
        }

        /// <summary>
        /// WebKeyWord
        /// </summary>
        public string WebKeyWord
        {
            set
            {
                _strWebKeyWord = value;
            }
            get
            {
                return _strWebKeyWord;
            }
        }

        /// <summary>
        /// WebDescript
        /// </summary>
        public string WebDescript
        {
            set
            {
                _strWebDescript = value;
            }
            get
            {
                return _strWebDescript;
            }
        }

        /// <summary>
        /// BlogTitle
        /// </summary>
        public string BlogTitle
        {
            set
            {
                _strBlogTitle = value;
            }
            get
            {
                return _strBlogTitle;
            }
        }

        /// <summary>
        /// BlogBrief
        /// </summary>
        public string BlogBrief
        {
            set
            {
                _strBlogBrief = value;
            }
            get
            {
                return _strBlogBrief;
            }
        }

        /// <summary>
        /// BlogContent
        /// </summary>
        public string BlogContent
        {
            set
            {
                _strBlogContent = value;
            }
            get
            {
                return _strBlogContent;
            }
        }

        /// <summary>
        /// PostDate
        /// </summary>
        public System.DateTime PostDate
        {
            set
            {
                _dtPostDate = value;
            }
            get
            {
                return _dtPostDate;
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
        /// OrderIndex
        /// </summary>
        public int OrderIndex
        {
            set
            {
                _iOrderIndex = value;
            }
            get
            {
                return _iOrderIndex;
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
        /// ViewTimes
        /// </summary>
        public int ViewTimes
        {
            set
            {
                _iViewTimes = value;
            }
            get
            {
                return _iViewTimes;
            }
        }

        /// <summary>
        /// SourceFrom
        /// </summary>
        public string SourceFrom
        {
            set
            {
                _strSourceFrom = value;
            }
            get
            {
                return _strSourceFrom;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // MemberwiseClone duplicates every field. The long BlogContent string is shared by
            // reference, but because strings cannot be changed in place, edits made through one
            // instance never show up in the other.
            return MemberwiseClone();
        }
    }
}
