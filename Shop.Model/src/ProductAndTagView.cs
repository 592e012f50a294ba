/*
 * Carries one flattened row that pairs a TagID with a full product record. The product part covers
 * ids, name, stock and sold quantities with limits, four prices, int amounts, size, colour,
 * weight, text, web metadata, template settings, ordering, upload date, wholesale range, flags,
 * HtmlID, price unit, OutProductID and image strings. Each of the forty-two properties stores and
 * returns one private field without checks, and Clone copies the entire row. Quantities are double
 * and money is decimal, which matters as soon as the two are combined.
 */
namespace Shop.Model
{
    /// <summary>
    /// ProductAndTagView:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class ProductAndTagView:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ProductAndTagView()
        {
        }

        /// <summary>
        /// One TagID per instance and no collection of tags, so the same product under two tags
        /// needs two ProductAndTagView objects.
        /// </summary>
        string _strTagID;
        /// <summary>
        /// The id fields (ProductID, CategoryID, BrandID, ManuID) are bare strings; none is
        /// resolved to an object or checked for existence here.
        /// </summary>
        string _strProductID;
        string _strCategoryID;
        string _strBrandID;
        string _strManuID;
        /// <summary>
        /// ProductName, like every string field here, is null on a fresh instance, so readers
        /// should check before calling string methods on it.
        /// </summary>
        string _strProductName;
        /// <summary>
        /// Quantities are double, so fractional amounts fit but sums can drift: adding 0.1 three
        /// times gives 0.30000000000000004, and an equality test against 0.3 fails.
        /// </summary>
        double _dStockQty;
        /// <summary>
        /// LowLimit and UpperLimit are compared neither with each other nor with StockQty; a row
        /// with LowLimit 50, UpperLimit 10 and StockQty 100 is accepted as is.
        /// </summary>
        double _dLowLimit;
        double _dUpperLimit;
        /// <summary>
        /// SoldQty is independent of StockQty; setting one never changes the other.
        /// </summary>
        double _dSoldQty;
        /// <summary>
        /// Prices are decimal, which is exact for base-ten values such as 19.99. Combining them
        /// with the double quantities needs an explicit cast in C#; for example, SalePrice *
        /// (decimal)StockQty gives 39.98 for 19.99 and 2.0.
        /// </summary>
        decimal _decQuotePrice;
        decimal _decSalePrice;
        decimal _decWholeSalePrice;
        /// <summary>
        /// Nothing orders the four prices: CostPrice may exceed SalePrice, and this class computes
        /// no margin.
        /// </summary>
        decimal _decCostPrice;
        /// <summary>
        /// Integral is an int starting at 0; the class does not relate it to any price.
        /// </summary>
        int _iIntegral;
        /// <summary>
        /// Size and colour are single strings, so one row carries one value of each; the class does
        /// not split lists.
        /// </summary>
        string _strProductSize;
        string _strProductColor;
        /// <summary>
        /// ProductWeight is an int, unlike the double quantities, so a fractional weight has to be
        /// converted before it is stored; casting 2.7 to int gives 2 by truncation.
        /// </summary>
        int _iProductWeight;
        string _strProductBrief;
        /// <summary>
        /// Brief and detail text are held verbatim, so any markup they contain is neither escaped
        /// nor stripped here.
        /// </summary>
        string _strProductDetails;
        /// <summary>
        /// IsOnSale, IsTemplate, IsTrash and IsGift all start false and are independent; for
        /// instance, a row may be both IsTrash and IsOnSale.
        /// </summary>
        bool _bIsOnSale;
        /// <summary>
        /// ViewTimes is only stored; an increment is a get followed by a set, and the class does
        /// not make that pair atomic.
        /// </summary>
        int _iViewTimes;
        /// <summary>
        /// The three Web strings are held as plain text with no length checks.
        /// </summary>
        string _strWebTitle;
        string _strWebKeyWord;
        string _strWebDescript;
        /// <summary>
        /// TemplateName and IsTemplate are separate: a name can be set while IsTemplate is false,
        /// and the class does not look the name up.
        /// </summary>
        string _strTemplateName;
        bool _bIsTemplate;
        /// <summary>
        /// OrderIndex accepts any int, including negatives and values shared with other rows.
        /// </summary>
        int _iOrderIndex;
        /// <summary>
        /// UploadDate starts at DateTime.MinValue and is never stamped by this class.
        /// </summary>
        System.DateTime _dtUploadDate;
        /// <summary>
        /// MiniWholesale and MaxWholesale are doubles with no ordering check, either between the
        /// two or against WholeSalePrice.
        /// </summary>
        double _dMiniWholesale;
        double _dMaxWholesale;
        bool _bIsTrash;
        bool _bIsGift;
        /// <summary>
        /// ChangeIntegral is stored apart from Integral; neither is derived from the other.
        /// </summary>
        int _iChangeIntegral;
        /// <summary>
        /// HtmlID is stored verbatim; the class generates none.
        /// </summary>
        string _strHtmlID;
        /// <summary>
        /// PriceUnit is free text, and no price is converted or scaled according to it.
        /// </summary>
        string _strPriceUnit;
        /// <summary>
        /// OutProductID is another string id, stored independently of ProductID.
        /// </summary>
        string _strOutProductID;
        /// <summary>
        /// The three image strings, ImgTitle and ImgAlt all start null, and nothing supplies a
        /// fallback when one is missing.
        /// </summary>
        string _strImageSmall;
        string _strImageMiddle;
        string _strImageBig;
        string _strImgTitle;
        string _strImgAlt;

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
        /// BrandID
        /// </summary>
        public string BrandID
        {
            set
            {
                _strBrandID = value;
            }
            get
            {
                return _strBrandID;
            }
        }

        /// <summary>
        /// ManuID
        /// </summary>
        public string ManuID
        {
            set
            {
                _strManuID = value;
            }
            get
            {
                return _strManuID;
            }
        }

        /// <summary>
        /// ProductName
        /// </summary>
        public string ProductName
        {
            set
            {
                _strProductName = value;
            }
            get
            {
                return _strProductName;
            }
        }

        /// <summary>
        /// StockQty
        /// </summary>
        public double StockQty
        {
            set
            {
                _dStockQty = value;
            }
            get
            {
                return _dStockQty;
            }
        }

        /// <summary>
        /// LowLimit
        /// </summary>
        public double LowLimit
        {
            set
            {
                _dLowLimit = value;
            }
            get
            {
                return _dLowLimit;
            }
        }

        /// <summary>
        /// UpperLimit
        /// </summary>
        public double UpperLimit
        {
            set
            {
                _dUpperLimit = value;
            }
            get
            {
                return _dUpperLimit;
            }
        }

        /// <summary>
        /// SoldQty
        /// </summary>
        public double SoldQty
        {
            set
            {
                _dSoldQty = value;
            }
            get
            {
                return _dSoldQty;
            }
        }

        /// <summary>
        /// QuotePrice
        /// </summary>
        public decimal QuotePrice
        {
            set
            {
                _decQuotePrice = value;
            }
            get
            {
                return _decQuotePrice;
            }
        }

        /// <summary>
        /// SalePrice
        /// </summary>
        public decimal SalePrice
        {
            set
            {
                _decSalePrice = value;
            }
            get
            {
                return _decSalePrice;
            }
        }

        /// <summary>
        /// WholeSalePrice
        /// </summary>
        public decimal WholeSalePrice
        {
            set
            {
                _decWholeSalePrice = value;
            }
            get
            {
                return _decWholeSalePrice;
            }
        }

        /// <summary>
        /// CostPrice
        /// </summary>
        public decimal CostPrice
        {
            set
            {
                _decCostPrice = value;
            }
            get
            {
                return _decCostPrice;
            }
        }

        /// <summary>
        /// Integral
        /// </summary>
        public int Integral
        {
            set
            {
                _iIntegral = value;
            }
            get
            {
                return _iIntegral;
            }
        }

        /// <summary>
        /// ProductSize
        /// </summary>
        public string ProductSize
        {
            set
            {
                _strProductSize = value;
            }
            get
            {
                return _strProductSize;
            }
        }

        /// <summary>
        /// ProductColor
        /// </summary>
        public string ProductColor
        {
            set
            {
                _strProductColor = value;
            }
            get
            {
                return _strProductColor;
            }
        }

        /// <summary>
        /// ProductWeight
        /// </summary>
        public int ProductWeight
        {
            set
            {
                _iProductWeight = value;
            }
            get
            {
                return _iProductWeight;
            }
        }

        /// <summary>
        /// ProductBrief
        /// </summary>
        public string ProductBrief
        {
            set
            {
                _strProductBrief = value;
            }
            get
            {
                return _strProductBrief;
            }
        }

        /// <summary>
        /// ProductDetails
        /// </summary>
        public string ProductDetails
        {
            set
            {
                _strProductDetails = value;
            }
            get
            {
                return _strProductDetails;
            }
        }

        /// <summary>
        /// IsOnSale
        /// </summary>
        public bool IsOnSale
        {
            set
            {
                _bIsOnSale = value;
            }
            get
            {
                return _bIsOnSale;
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
        /// IsTemplate
        /// </summary>
        public bool IsTemplate
        {
            set
            {
                _bIsTemplate = value;
            }
            get
            {
                return _bIsTemplate;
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
        /// UploadDate
        /// </summary>
        public System.DateTime UploadDate
        {
            set
            {
                _dtUploadDate = value;
            }
            get
            {
                return _dtUploadDate;
            }
        }

        /// <summary>
        /// MiniWholesale
        /// </summary>
        public double MiniWholesale
        {
            set
            {
                _dMiniWholesale = value;
            }
            get
            {
                return _dMiniWholesale;
            }
        }

        /// <summary>
        /// MaxWholesale
        /// </summary>
        public double MaxWholesale
        {
            set
            {
                _dMaxWholesale = value;
            }
            get
            {
                return _dMaxWholesale;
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
        /// IsGift
        /// </summary>
        public bool IsGift
        {
            set
            {
                _bIsGift = value;
            }
            get
            {
                return _bIsGift;
            }
        }

        /// <summary>
        /// ChangeIntegral
        /// </summary>
        public int ChangeIntegral
        {
            set
            {
                _iChangeIntegral = value;
            }
            get
            {
                return _iChangeIntegral;
            }
        }

        /// <summary>
        /// HtmlID
        /// </summary>
        public string HtmlID
        {
            set
            {
                _strHtmlID = value;
            }
            get
            {
                return _strHtmlID;
            }
        }

        /// <summary>
        /// PriceUnit
        /// </summary>
        public string PriceUnit
        {
            set
            {
                _strPriceUnit = value;
            }
            get
            {
                return _strPriceUnit;
            }
        }

        /// <summary>
        /// OutProductID
        /// </summary>
        public string OutProductID
        {
            set
            {
                _strOutProductID = value;
            }
            get
            {
                return _strOutProductID;
            }
        }

        /// <summary>
        /// ImageSmall
        /// </summary>
        public string ImageSmall
        {
            set
            {
                _strImageSmall = value;
            }
            get
            {
                return _strImageSmall;
            }
        }

        /// <summary>
        /// ImageMiddle
        /// </summary>
        public string ImageMiddle
        {
            set
            {
                _strImageMiddle = value;
            }
            get
            {
                return _strImageMiddle;
            }
        }

        /// <summary>
        /// ImageBig
        /// </summary>
        public string ImageBig
        {
            set
            {
                _strImageBig = value;
            }
            get
            {
                return _strImageBig;
            }
        }

        /// <summary>
        /// ImgTitle
        /// </summary>
        public string ImgTitle
        {
            set
            {
                _strImgTitle = value;
            }
            get
            {
                return _strImgTitle;
            }
        }

        /// <summary>
        /// ImgAlt
        /// </summary>
        public string ImgAlt
        {
            set
            {
                _strImgAlt = value;
            }
            get
            {
                return _strImgAlt;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Shallow copy of the full forty-two-field row. Every field is a value type or an
            // immutable string, so changing StockQty or ProductName on the copy leaves the source
            // row as it was. Callers cast the object result to ProductAndTagView.
            return MemberwiseClone();
        }
    }
}
