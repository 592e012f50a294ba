/*
 * Holds one category entry: its CategoryID, a CategoryName, a ParentID string, an int OrderIndex,
 * and IsDisplay and IsTrash flags. Properties store and return their fields unchanged, and Clone
 * copies the entry.
 */
namespace Shop.Model
{
    /// <summary>
    /// ProductCate:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class ProductCate:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ProductCate()
        {
        }

        string _strCategoryID;
        string _strCategoryName;
        /// <summary>
        /// ParentID is only a string. The class checks neither that it names an existing category
        /// nor that following parents never loops back, so a category whose ParentID equals its own
        /// CategoryID is accepted.
        /// </summary>
        string _strParentID;
        /// <summary>
        /// Any int is accepted, so ties and gaps in OrderIndex can occur.
        /// </summary>
        int _iOrderIndex;
        bool _bIsDisplay;
        /// <summary>
        /// IsDisplay and IsTrash both start false and are set independently.
        /// </summary>
        bool _bIsTrash;

        /// <summary>
        /// CategoryID
        /// </summary>
        public string CategoryID
        {
            set
            {
                _strCategoryID = value;
            }
            get
            {
                return _strCategoryID;
            }
        }

        /// <summary>
        /// CategoryName
        /// </summary>
        public string CategoryName
        {
            set
            {
                _strCategoryName = value;
            }
            get
            {
                return _strCategoryName;
            }
        }

        /// <summary>
        /// ParentID
        /// </summary>
        public string ParentID
        {
            set
            {
                _strParentID = value;
            }
            get
            {
                return _strParentID;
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
        /// IsDisplay
        /// </summary>
        public bool IsDisplay
        {
            set
            {
                _bIsDisplay = value;
            }
            get
            {
                return _bIsDisplay;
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
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // MemberwiseClone copies this entry alone; the class holds no child collections, so
            // nothing else is duplicated.
            return MemberwiseClone();
        }
    }
}
