/*
 * Holds one set of image settings: width and height pairs for three image sizes, a text mark with
 * position, size and colour, an image mark with position, an int Transparence, an int Watermark,
 * default image strings for the three sizes and a Magnifier flag. Every property is a plain
 * store-and-return over one private field, with no checks between related values. Clone copies the
 * whole set.
 */
namespace Shop.Model
{
    /// <summary>
    /// SiteImageSet:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class SiteImageSet:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SiteImageSet()
        {
        }

        /// <summary>
        /// GUIDCode is a decimal that starts at 0 and is never assigned by the class.
        /// </summary>
        decimal _decGUIDCode;
        /// <summary>
        /// Widths and heights are ints starting at 0, and no setter rejects zero or negatives.
        /// Integer code that divides by one of them, such as MiniatureWidth / MiniatureHeight,
        /// throws DivideByZeroException on a fresh instance unless it checks first.
        /// </summary>
        int _iMiniatureWidth;
        /// <summary>
        /// Each width is independent of its height and no aspect ratio is kept, so setting
        /// MiniatureWidth to 200 leaves MiniatureHeight unchanged.
        /// </summary>
        int _iMiniatureHeight;
        int _iParticularWidth;
        int _iParticularHeight;
        /// <summary>
        /// Album sizes follow the same rule as the others: no minimum, no maximum and no link
        /// between width and height.
        /// </summary>
        int _iAlbumWidth;
        int _iAlbumHeight;
        string _strMarkText;
        /// <summary>
        /// The position is an int whose values this class neither defines nor checks.
        /// </summary>
        int _iMarkTextPosition;
        /// <summary>
        /// MarkTextSize is an int with no range check.
        /// </summary>
        int _iMarkTextSize;
        /// <summary>
        /// Colour is kept as a string in whatever notation was assigned; the class does not parse
        /// it.
        /// </summary>
        string _strMarkTextColor;
        /// <summary>
        /// MarkImg and MarkText are both kept; nothing here makes them exclusive, so both can be
        /// set at once.
        /// </summary>
        string _strMarkImg;
        int _iMarkImgPosition;
        /// <summary>
        /// Transparence accepts any int; no lower or upper bound is enforced.
        /// </summary>
        int _iTransparence;
        /// <summary>
        /// Watermark is an int rather than a bool, and its values are not checked.
        /// </summary>
        int _iWatermark;
        /// <summary>
        /// The three default image strings start null and are stored without any existence check.
        /// </summary>
        string _strMiniatureDefaultImg;
        string _strParticularDefaultImg;
        string _strAlbumDefaultImg;
        /// <summary>
        /// Magnifier starts false on a new instance.
        /// </summary>
        bool _bMagnifier;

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
        /// MiniatureWidth
        /// </summary>
        public int MiniatureWidth
        {
            set
            {
                _iMiniatureWidth = value;
            }
            get
            {
                return _iMiniatureWidth;
            }
        }

        /// <summary>
        /// MiniatureHeight
        /// </summary>
        public int MiniatureHeight
        {
            set
            {
                _iMiniatureHeight = value;
            }
            get
            {
                return _iMiniatureHeight;
            }
        }

        /// <summary>
        /// ParticularWidth
        /// </summary>
        public int ParticularWidth
        {
            set
            {
                _iParticularWidth = value;
            }
            get
            {
                return _iParticularWidth;
            }
        }

        /// <summary>
        /// ParticularHeight
        /// </summary>
        public int ParticularHeight
        {
            set
            {
                _iParticularHeight = value;
            }
            get
            {
                return _iParticularHeight;
            }
        }

        /// <summary>
        /// AlbumWidth
        /// </summary>
        public int AlbumWidth
        {
            set
            {
                _iAlbumWidth = value;
            }
            get
            {
                return _iAlbumWidth;
            }
        }

        /// <summary>
        /// AlbumHeight
        /// </summary>
        public int AlbumHeight
        {
            set
            {
                _iAlbumHeight = value;
            }
            get
            {
                return _iAlbumHeight;
            }
        }

        /// <summary>
        /// MarkText
        /// </summary>
        public string MarkText
        {
            set
            {
                _strMarkText = value;
            }
            get
            {
                return _strMarkText;
            }
        }

        /// <summary>
        /// MarkTextPosition
        /// </summary>
        public int MarkTextPosition
        {
            set
            {
                _iMarkTextPosition = value;
            }
            get
            {
                return _iMarkTextPosition;
            }
        }

        /// <summary>
        /// MarkTextSize
        /// </summary>
        public int MarkTextSize
        {
            set
            {
                _iMarkTextSize = value;
            }
            get
            {
                return _iMarkTextSize;
            }
        }

        /// <summary>
        /// MarkTextColor
        /// </summary>
        public string MarkTextColor
        {
            set
            {
                _strMarkTextColor = value;
            }
            get
            {
                return _strMarkTextColor;
            }
        }

        /// <summary>
        /// MarkImg
        /// </summary>
        public string MarkImg
        {
            set
            {
                _strMarkImg = value;
            }
            get
            {
                return _strMarkImg;
            }
        }

        /// <summary>
        /// MarkImgPosition
        /// </summary>
        public int MarkImgPosition
        {
            set
            {
                _iMarkImgPosition = value;
            }
            get
            {
                return _iMarkImgPosition;
            }
        }

        /// <summary>
        /// Transparence
        /// </summary>
        public int Transparence
        {
            set
            {
                _iTransparence = value;
            }
            get
            {
                return _iTransparence;
            }
        }

        /// <summary>
        /// Watermark
        /// </summary>
        public int Watermark
        {
            set
            {
                _iWatermark = value;
            }
            get
            {
                return _iWatermark;
            }
        }

        /// <summary>
        /// MiniatureDefaultImg
        /// </summary>
        public string MiniatureDefaultImg
        {
            set
            {
                _strMiniatureDefaultImg = value;
            }
            get
            {
                return _strMiniatureDefaultImg;
            }
        }

        /// <summary>
        /// ParticularDefaultImg
        /// </summary>
        public string ParticularDefaultImg
        {
            set
            {
                _strParticularDefaultImg = value;
            }
            get
            {
                return _strParticularDefaultImg;
            }
        }

        /// <summary>
        /// AlbumDefaultImg
        /// </summary>
        public string AlbumDefaultImg
        {
            set
            {
                _strAlbumDefaultImg = value;
            }
            get
            {
                return _strAlbumDefaultImg;
            }
        }

        /// <summary>
        /// Magnifier
        /// </summary>
        public bool Magnifier
        {
            set
            {
                _bMagnifier = value;
            }
            get
            {
                return _bMagnifier;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // MemberwiseClone copies all nineteen fields. With only value types and strings
            // inside, a copy can be adjusted, for instance to a different AlbumWidth, without
            // touching the original.
            return MemberwiseClone();
        }
    }
}
