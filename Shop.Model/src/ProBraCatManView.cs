/*
 * Serializable view row that combines a product with its category, brand and manufacturer. It
 * holds IDs, the name, stock levels and sold count, four prices, points values, size, colour,
 * weight, brief and detailed text, and sale, template, gift and trash flags. It also holds
 * ordering, the upload date, wholesale quantity bounds, extra name fields and a price unit. Each
 * property only reads or writes its private field, and Clone returns a member-wise copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 产品分类和品牌视图
	/// </summary>
	[Serializable]
	public class ProBraCatManView : ICloneable
	{
		private string _strProductID = null;
		private string _strCategoryID = null;
		private string _strBrandID = null;
		private string _strManuID = null;
		private string _strProductName = null;
		/// <summary>
		/// Stock and sold quantities are double, so fractional amounts are allowed. Nothing here
		/// keeps StockQty between LowLimit and UpperLimit, or requires LowLimit to be at most
		/// UpperLimit.
		/// </summary>
		private double _dStockQty = 0;
		private double _dLowLimit = 0;
		private double _dUpperLimit = 0;
		private double _dSoldQty = 0;
		/// <summary>
		/// Prices are decimal while quantities are double, so C# needs an explicit cast to combine
		/// them, for example SalePrice * (decimal)StockQty. With 9.90 and 3 that gives 29.70.
		/// </summary>
		private decimal _decQuotePrice = 0;
		private decimal _decSalePrice = 0;
		private decimal _decWholeSalePrice = 0;
		private decimal _decCostPrice = 0;
		/// <summary>
		/// Integral and ChangeIntegral are separate ints with no relation enforced between them;
		/// both start at 0.
		/// </summary>
		private int _iIntegral = 0;
		private string _strProductSize = null;
		private string _strProductColor = null;
		/// <summary>
		/// ProductWeight is an int, so fractional weights cannot be stored here.
		/// </summary>
		private int _iProductWeight = 0;
		private string _strProductBrief = null;
		private string _strProductDetails = null;
		private bool _bIsOnSale = false;
		/// <summary>
		/// TemplateName and IsTemplate are stored separately, so a name can be present while
		/// IsTemplate is false, and the reverse.
		/// </summary>
		private string _strTemplateName = null;
		private bool _bIsTemplate = false;
		private int _iOrderIndex = 0;
		/// <summary>
		/// UploadDate has no initializer and reads as DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime _dtUploadDate;
		/// <summary>
		/// The wholesale bounds both start at 0 and are not checked against each other, so
		/// MiniWholesale may exceed MaxWholesale.
		/// </summary>
		private double _dMiniWholesale = 0;
		private double _dMaxWholesale = 0;
		private bool _bIsTrash = false;
		private bool _bIsGift = false;
		private int _iChangeIntegral = 0;

		//========
		//额外增加项
		//========
		private string _strBrandName;
		/// <summary>
		/// These extra name fields, together with BrandName just above, are not tied to BrandID,
		/// ManuID or CategoryID. Changing an ID leaves the matching name as it was.
		/// </summary>
		private string _strManuName;
		private string _strCategoryName;
		private string _strHtmlID;
		private string _strOutProductID;
		/// <summary>
		/// PriceUnit is the only extra field with an explicit initializer, though all of them start
		/// null anyway.
		/// </summary>
		private string _strPriceUnit = null;

		public ProBraCatManView()
		{


		}

		public string ProductID
		{
			get 
			{
				return _strProductID;
			}
			set 
			{
				_strProductID = value;
			}
		}

		public string CategoryID
		{
			get 
			{
				return _strCategoryID;
			}
			set 
			{
				_strCategoryID = value;
			}
		}

		public string BrandID
		{
			get 
			{
				return _strBrandID;
			}
			set 
			{
				_strBrandID = value;
			}
		}

		public string ManuID
		{
			get 
			{
				return _strManuID;
			}
			set 
			{
				_strManuID = value;
			}
		}

		public string ProductName
		{
			get 
			{
				return _strProductName;
			}
			set 
			{
				_strProductName = value;
			}
		}

		public double StockQty
		{
			get 
			{
				return _dStockQty;
			}
			set 
			{
				_dStockQty = value;
			}
		}

		public double LowLimit
		{
			get 
			{
				return _dLowLimit;
			}
			set 
			{
				_dLowLimit = value;
			}
		}

		public double UpperLimit
		{
			get 
			{
				return _dUpperLimit;
			}
			set 
			{
				_dUpperLimit = value;
			}
		}

		public double SoldQty
		{
			get 
			{
				return _dSoldQty;
			}
			set 
			{
				_dSoldQty = value;
			}
		}

		public decimal QuotePrice
		{
			get 
			{
				return _decQuotePrice;
			}
			set 
			{
				_decQuotePrice = value;
			}
		}

		public decimal SalePrice
		{
			get 
			{
				return _decSalePrice;
			}
			set 
			{
				_decSalePrice = value;
			}
		}

		public decimal WholeSalePrice
		{
			get 
			{
				return _decWholeSalePrice;
			}
			set 
			{
				_decWholeSalePrice = value;
			}
		}

		public decimal CostPrice
		{
			get 
			{
				return _decCostPrice;
			}
			set 
			{
				_decCostPrice = value;
			}
		}

		public int Integral
		{
			get 
			{
				return _iIntegral;
			}
			set 
			{
				_iIntegral = value;
			}
		}

		public string ProductSize
		{
			get 
			{
				return _strProductSize;
			}
			set 
			{
				_strProductSize = value;
			}
		}

		public string ProductColor
		{
			get 
			{
				return _strProductColor;
			}
			set 
			{
				_strProductColor = value;
			}
		}

		public int ProductWeight
		{
			get 
			{
				return _iProductWeight;
			}
			set 
			{
				_iProductWeight = value;
			}
		}

		public string ProductBrief
		{
			get 
			{
				return _strProductBrief;
			}
			set 
			{
				_strProductBrief = value;
			}
		}

		public string ProductDetails
		{
			get 
			{
				return _strProductDetails;
			}
			set 
			{
				_strProductDetails = value;
			}
		}

		public bool IsOnSale
		{
			get 
			{
				return _bIsOnSale;
			}
			set 
			{
				_bIsOnSale = value;
			}
		}

		public string TemplateName
		{
			get 
			{
				return _strTemplateName;
			}
			set 
			{
				_strTemplateName = value;
			}
		}

		public bool IsTemplate
		{
			get 
			{
				return _bIsTemplate;
			}
			set 
			{
				_bIsTemplate = value;
			}
		}

		public int OrderIndex
		{
			get 
			{
				return _iOrderIndex;
			}
			set 
			{
				_iOrderIndex = value;
			}
		}

		public DateTime UploadDate
		{
			get 
			{
				return _dtUploadDate;
			}
			set 
			{
				_dtUploadDate = value;
			}
		}

		public double MiniWholesale
		{
			get 
			{
				return _dMiniWholesale;
			}
			set 
			{
				_dMiniWholesale = value;
			}
		}

		public double MaxWholesale
		{
			get 
			{
				return _dMaxWholesale;
			}
			set 
			{
				_dMaxWholesale = value;
			}
		}

		public bool IsTrash
		{
			get 
			{
				return _bIsTrash;
			}
			set 
			{
				_bIsTrash = value;
			}
		}

		public bool IsGift
		{
			get { return _bIsGift; }
			set { _bIsGift = value; }
		}

		/// <summary>
		///  产品所需积分
		/// </summary>
		public int ChangeIntegral
		{
			get { return _iChangeIntegral; }
			set { _iChangeIntegral = value; }
		}

		//=========
		//额外增加项
		//=========
		public string BrandName
		{
			get
			{
				return _strBrandName;
			}
			set
			{
				_strBrandName = value;
			}
		}

		public string ManuName
		{
			get
			{
				return _strManuName;
			}
			set
			{
				_strManuName = value;
			}
		}

		public string CategoryName
		{
			get
			{
				return _strCategoryName;
			}
			set
			{
				_strCategoryName = value;
			}
		}

		public string HtmlID
		{
			get { return _strHtmlID; }
			set { _strHtmlID = value; }
		}

		public string OutProductID
		{
			get { return _strOutProductID; }
			set { _strOutProductID = value; }
		}

		/// <summary>
		/// 价格单位
		/// </summary>
		public string PriceUnit
		{
			get { return _strPriceUnit; }
			set { _strPriceUnit = value; }
		}



		#region ICloneable 成员

		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Every field is a string or a value type, so the member-wise copy can be modified
			// without changing the original row.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
