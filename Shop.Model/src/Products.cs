/*
 * Holds one product record with forty-one fields covering ids, name, stock quantities, prices,
 * size and colour, text content, page metadata, template settings, wholesale bounds, flags and
 * image strings. Every property is a plain get/set over a private field, with no validation and no
 * cross-field rule, so no relation between fields, for example between StockQty, LowLimit and
 * UpperLimit, is enforced by this class. Quantities use Double, prices decimal, and ProductWeight,
 * Integral and ChangeIntegral int. It is [Serializable] and clones shallowly.
 */
using System;

namespace Shop.Model
{
    /// <summary>
    /// Products：实体类
    /// </summary>
    [Serializable]
    public class Products : ICloneable
    {
        #region Model
        private string _strProductID;
        private string _strOutProductID;
        private string _strCategoryID;
        private string _strBrandID;
        private string _strManuID;
        private string _strProductName;
        /// <summary>
        /// Double, unlike the decimal prices, so fractional quantities carry binary rounding: 0.1 +
        /// 0.2 gives 0.30000000000000004, not 0.3.
        /// </summary>
        private Double _dStockQty;
        private Double _dLowLimit;
        private Double _dUpperLimit;
        private string _strPriceUnit;
        private Double _dSoldQty;
        /// <summary>
        /// Prices are decimal, so 0.1m + 0.2m gives exactly 0.3m; multiplying one by a Double
        /// quantity needs an explicit cast, since C# has no implicit conversion between the two.
        /// </summary>
        private decimal _decQuotePrice;
        private decimal _decSalePrice;
        private decimal _decWholeSalePrice;
        private decimal _decCostPrice;
        /// <summary>
        /// Integral and ChangeIntegral are plain ints with no link between them in this class; both
        /// start at 0.
        /// </summary>
        private int _iIntegral;
        private string _strProductSize;
        private string _strProductColor;
        /// <summary>
        /// Whole numbers only, and no unit is defined here.
        /// </summary>
        private int _iProductWeight;
        private string _strProductBrief;
        private string _strProductDetails;
        private bool _bIsOnSale;
        private int _iViewTimes;
        private string _strWebTitle;
        private string _strWebKeyWord;
        private string _strWebDescript;
        private string _strTemplateName;
        private bool _bIsTemplate;
        private int _iOrderIndex;
        /// <summary>
        /// Non-nullable, so an unassigned UploadDate reads as DateTime.MinValue.
        /// </summary>
        private DateTime _dtUploadDate;
        /// <summary>
        /// Double like the stock fields; nothing here keeps MiniWholesale at or below MaxWholesale.
        /// </summary>
        private Double _dMiniWholesale;
        private Double _dMaxWholesale;
        private bool _bIsTrash;
        private bool _bIsGift;
        private int _iChangeIntegral;
        private string _strHtmlID;
        /// <summary>
        /// ProductsImg has its own ImageBig, ImageMiddle and ImageSmall properties, and nothing in
        /// either class keeps the two sets in step.
        /// </summary>
        private string _strImageBig;
        private string _strImageMiddle;
        private string _strImageSmall;
        private string _strImgTitle;
        private string _strImgAlt;
        /// <summary>
        /// A new product has null strings, zero numbers, false flags and UploadDate at
        /// DateTime.MinValue.
        /// </summary>
        public Products()
        { }
        #region Model
		public string ProductID
		{
			set{ _strProductID=value;}
			get{return _strProductID;}
		}
		public string OutProductID
		{
			set{ _strOutProductID=value;}
			get{return _strOutProductID;}
		}
		public string CategoryID
		{
			set{ _strCategoryID=value;}
			get{return _strCategoryID;}
		}
		public string BrandID
		{
			set{ _strBrandID=value;}
			get{return _strBrandID;}
		}
		public string ManuID
		{
			set{ _strManuID=value;}
			get{return _strManuID;}
		}
		public string ProductName
		{
			set{ _strProductName=value;}
			get{return _strProductName;}
		}
		public Double StockQty
		{
			set{ _dStockQty=value;}
			get{return _dStockQty;}
		}
		public Double LowLimit
		{
			set{ _dLowLimit=value;}
			get{return _dLowLimit;}
		}
		public Double UpperLimit
		{
			set{ _dUpperLimit=value;}
			get{return _dUpperLimit;}
		}
		public string PriceUnit
		{
			set{ _strPriceUnit=value;}
			get{return _strPriceUnit;}
		}
		public Double SoldQty
		{
			set{ _dSoldQty=value;}
			get{return _dSoldQty;}
		}
		public decimal QuotePrice
		{
			set{ _decQuotePrice=value;}
			get{return _decQuotePrice;}
		}
		public decimal SalePrice
		{
			set{ _decSalePrice=value;}
			get{return _decSalePrice;}
		}
		public decimal WholeSalePrice
		{
			set{ _decWholeSalePrice=value;}
			get{return _decWholeSalePrice;}
		}
		public decimal CostPrice
		{
			set{ _decCostPrice=value;}
			get{return _decCostPrice;}
		}
		public int Integral
		{
			set{ _iIntegral=value;}
			get{return _iIntegral;}
		}
		public string ProductSize
		{
			set{ _strProductSize=value;}
			get{return _strProductSize;}
		}
		public string ProductColor
		{
			set{ _strProductColor=value;}
			get{return _strProductColor;}
		}
		public int ProductWeight
		{
			set{ _iProductWeight=value;}
			get{return _iProductWeight;}
		}
		public string ProductBrief
		{
			set{ _strProductBrief=value;}
			get{return _strProductBrief;}
		}
		public string ProductDetails
		{
			set{ _strProductDetails=value;}
			get{return _strProductDetails;}
		}
		public bool IsOnSale
		{
			set{ _bIsOnSale=value;}
			get{return _bIsOnSale;}
		}
		public int ViewTimes
		{
			set{ _iViewTimes=value;}
			get{return _iViewTimes;}
		}
		public string WebTitle
		{
			set{ _strWebTitle=value;}
			get{return _strWebTitle;}
		}
		public string WebKeyWord
		{
			set{ _strWebKeyWord=value;}
			get{return _strWebKeyWord;}
		}
		public string WebDescript
		{
			set{ _strWebDescript=value;}
			get{return _strWebDescript;}
		}
		public string TemplateName
		{
			set{ _strTemplateName=value;}
			get{return _strTemplateName;}
		}
		public bool IsTemplate
		{
			set{ _bIsTemplate=value;}
			get{return _bIsTemplate;}
		}
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
		}
		public DateTime UploadDate
		{
			set{ _dtUploadDate=value;}
			get{return _dtUploadDate;}
		}
		public Double MiniWholesale
		{
			set{ _dMiniWholesale=value;}
			get{return _dMiniWholesale;}
		}
		public Double MaxWholesale
		{
			set{ _dMaxWholesale=value;}
			get{return _dMaxWholesale;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
		public bool IsGift
		{
			set{ _bIsGift=value;}
			get{return _bIsGift;}
		}
		public int ChangeIntegral
		{
			set{ _iChangeIntegral=value;}
			get{return _iChangeIntegral;}
		}
		public string HtmlID
		{
			set{ _strHtmlID=value;}
			get{return _strHtmlID;}
		}
		public string ImageBig
		{
			set{ _strImageBig=value;}
			get{return _strImageBig;}
		}
		public string ImageMiddle
		{
			set{ _strImageMiddle=value;}
			get{return _strImageMiddle;}
		}
		public string ImageSmall
		{
			set{ _strImageSmall=value;}
			get{return _strImageSmall;}
		}
		public string ImgTitle
		{
			set{ _strImgTitle=value;}
			get{return _strImgTitle;}
		}
		public string ImgAlt
		{
			set{ _strImgAlt=value;}
			get{return _strImgAlt;}
		}
		#endregion Model
        #endregion Model

        #region ICloneable members

        /// <summary>
        /// MemberwiseClone copies all forty-one fields; each is a string or value type, so changing
        /// a price or name on the clone leaves the source untouched. The result is object and needs
        /// a cast to Products.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion
    }
}
