/*
 * Holds one module record for a layout. It names the TemplateName and WebName it belongs to, the
 * module's name, brief, position and sub-position, title, two CSS strings and content, a
 * ProductTag, display column and count, display and order settings, an int ModuleType, IsSystem
 * and IsPublish flags and an Editor string. Twenty properties each wrap one private field with no
 * validation, and Clone copies the record. The record refers to other data only by strings, so
 * nothing here keeps those references valid.
 */
namespace Shop.Model
{
    /// <summary>
    /// WebLayout:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class WebLayout:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WebLayout()
        {
        }

        decimal _decGUIDCode;
        /// <summary>
        /// TemplateName is a plain string; the class does not look it up among SiteTemplates, so a
        /// name with no matching template is still stored.
        /// </summary>
        string _strTemplateName;
        string _strWebName;
        string _strModuleName;
        string _strModuleBrief;
        /// <summary>
        /// ModulePosition and SubModulePosition are strings; no fixed set of values is checked
        /// here, and either may be null.
        /// </summary>
        string _strModulePosition;
        string _strSubModulePosition;
        string _strModuleTitle;
        /// <summary>
        /// The two CSS strings are stored verbatim; nothing here validates or merges them.
        /// </summary>
        string _strModuleCSS1;
        string _strModuleCSS2;
        /// <summary>
        /// Module content is held as one string exactly as assigned, with no escaping or size
        /// limit.
        /// </summary>
        string _strModuleContent;
        /// <summary>
        /// ProductTag is a single string; the class neither splits nor resolves it.
        /// </summary>
        string _strProductTag;
        /// <summary>
        /// DisplayCol and DisplayCount are ints starting at 0, with no check between them. Dividing
        /// DisplayCount by DisplayCol throws DivideByZeroException on a fresh instance. With 10 and
        /// 4, integer division gives 2, so rounding up needs (10 + 4 - 1) / 4 = 3.
        /// </summary>
        int _iDisplayCol;
        int _iDisplayCount;
        /// <summary>
        /// IsDisplay and IsPublish are separate flags that both start false; either can be true
        /// while the other is false.
        /// </summary>
        bool _bIsDisplay;
        /// <summary>
        /// OrderIndex allows duplicates and negatives.
        /// </summary>
        int _iOrderIndex;
        /// <summary>
        /// ModuleType is an int whose values the class neither defines nor checks.
        /// </summary>
        int _iModuleType;
        /// <summary>
        /// IsSystem starts false and, like every property here, can be changed freely through its
        /// setter.
        /// </summary>
        bool _bIsSystem;
        bool _bIsPublish;
        /// <summary>
        /// Editor is stored as given; no setter records who changed the record.
        /// </summary>
        string _strEditor;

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
        /// TemplateName
        /// </summary>
        public string TemplateName
        {
            set
            {
                _strTemplateName = value;
            }
            get
            {
                return _strTemplateName;
            }
        }

        /// <summary>
        /// WebName
        /// </summary>
        public string WebName
        {
            set
            {
                _strWebName = value;
            }
            get
            {
                return _strWebName;
            }
        }

        /// <summary>
        /// ModuleName
        /// </summary>
        public string ModuleName
        {
            set
            {
                _strModuleName = value;
            }
            get
            {
                return _strModuleName;
            }
        }

        /// <summary>
        /// ModuleBrief
        /// </summary>
        public string ModuleBrief
        {
            set
            {
                _strModuleBrief = value;
            }
            get
            {
                return _strModuleBrief;
            }
        }

        /// <summary>
        /// ModulePosition
        /// </summary>
        public string ModulePosition
        {
            set
            {
                _strModulePosition = value;
            }
            get
            {
                return _strModulePosition;
            }
        }

        /// <summary>
        /// SubModulePosition
        /// </summary>
        public string SubModulePosition
        {
            set
            {
                _strSubModulePosition = value;
            }
            get
            {
                return _strSubModulePosition;
            }
        }

        /// <summary>
        /// ModuleTitle
        /// </summary>
        public string ModuleTitle
        {
            set
            {
                _strModuleTitle = value;
            }
            get
            {
                return _strModuleTitle;
            }
        }

        /// <summary>
        /// ModuleCSS1
        /// </summary>
        public string ModuleCSS1
        {
            set
            {
                _strModuleCSS1 = value;
            }
            get
            {
                return _strModuleCSS1;
            }
        }

        /// <summary>
        /// ModuleCSS2
        /// </summary>
        public string ModuleCSS2
        {
            set
            {
                _strModuleCSS2 = value;
            }
            get
            {
                return _strModuleCSS2;
            }
        }

        /// <summary>
        /// ModuleContent
        /// </summary>
        public string ModuleContent
        {
            set
            {
                _strModuleContent = value;
            }
            get
            {
                return _strModuleContent;
            }
        }

        /// <summary>
        /// ProductTag
        /// </summary>
        public string ProductTag
        {
            set
            {
                _strProductTag = value;
            }
            get
            {
                return _strProductTag;
            }
        }

        /// <summary>
        /// DisplayCol
        /// </summary>
        public int DisplayCol
        {
            set
            {
                _iDisplayCol = value;
            }
            get
            {
                return _iDisplayCol;
            }
        }

        /// <summary>
        /// DisplayCount
        /// </summary>
        public int DisplayCount
        {
            set
            {
                _iDisplayCount = value;
            }
            get
            {
                return _iDisplayCount;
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
        /// ModuleType
        /// </summary>
        public int ModuleType
        {
            set
            {
                _iModuleType = value;
            }
            get
            {
                return _iModuleType;
            }
        }

        /// <summary>
        /// IsSystem
        /// </summary>
        public bool IsSystem
        {
            set
            {
                _bIsSystem = value;
            }
            get
            {
                return _bIsSystem;
            }
        }

        /// <summary>
        /// IsPublish
        /// </summary>
        public bool IsPublish
        {
            set
            {
                _bIsPublish = value;
            }
            get
            {
                return _bIsPublish;
            }
        }

        /// <summary>
        /// Editor
        /// </summary>
        public string Editor
        {
            set
            {
                _strEditor = value;
            }
            get
            {
                return _strEditor;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Shallow copy of all twenty fields. They are value types and strings, so editing
            // ModuleContent on the copy leaves the original's content unchanged. The object result
            // needs a cast to WebLayout.
            return MemberwiseClone();
        }
    }
}
