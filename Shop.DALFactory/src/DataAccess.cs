/*
 * Builds data access objects by reflection. Each public factory method forms a full type name from
 * the assembly name read from configuration plus a fixed class suffix. It then asks CreateObject
 * for an instance and casts it to the matching Shop.IDAL interface. CreateObject first looks that
 * type name up in the application cache through DataCache. Only on a miss does it load the
 * assembly, instantiate the type through its parameterless constructor and store the result, so
 * later calls for the same type get the same shared object. Failures while loading or
 * instantiating are swallowed, leaving the caller with null.
 */
using System.Reflection;
using System.Configuration;

namespace Shop.DALFactory
{
    //创建数据访问层实例，通过反射和抽象工厂模式
    public sealed class DataAccess
    {
        /// <summary>
        /// Read once, when the type is initialized, from the appSettings key DAL. The value is used
        /// both as the assembly name for Assembly.Load and as the namespace prefix of every type
        /// name. If the key is absent the value is null: concatenation then gives keys such as
        /// .AdminDAL, and Assembly.Load(null) throws ArgumentNullException, which the catch blocks
        /// absorb, so every factory returns null. Because the field is static readonly, a changed
        /// setting is seen only when the type is initialized again, for example in a new
        /// application domain.
        /// </summary>
        static readonly string path = ConfigurationManager.AppSettings["DAL"];

        //不带缓存
        private static object CreateObjectNoCache(string path, string CacheKey)
        {
            // Loads the assembly and creates a fresh instance on every call, storing nothing in
            // the cache, so two calls return two distinct objects.
            try
            {
                // The parameter named CacheKey carries the full type name here.
                // Assembly.CreateInstance returns null rather than throwing when the assembly
                // holds no type of that name.
                object objType = Assembly.Load(path).CreateInstance(CacheKey);
                return objType;
            }
            catch
            {
                // The bare catch also hides exceptions thrown by the DAL class's own constructor,
                // which reflection wraps in TargetInvocationException.
                return null;
            }
        }
        //带缓存
        private static object CreateObject(string path, string CacheKey)
        {
            // A hit skips reflection entirely. The object returned is the very instance stored by
            // an earlier call, shared by all callers and threads, so any fields it holds are
            // shared as well.
            object objType = DataCache.GetCache(CacheKey); //从缓存读取
            // Null means a miss: the key was never stored, the cache evicted the entry, or an
            // earlier attempt produced no instance.
            if (objType == null)
            {
                try
                {
                    // Assembly.Load takes the configured assembly name, and CreateInstance uses
                    // the type's parameterless constructor with a case-sensitive name lookup.
                    // Example: with DAL set to Shop.SqlDAL, the key Shop.SqlDAL.OrderDAL loads
                    // assembly Shop.SqlDAL and creates type Shop.SqlDAL.OrderDAL. A misspelled
                    // suffix yields null here rather than an exception.
                    objType = Assembly.Load(path).CreateInstance(CacheKey);//:反射
                    // Stored without expiration or dependency, so the instance lives until the
                    // cache scavenges it or the application restarts; the next miss then rebuilds
                    // it. When CreateInstance returned null, Cache.Insert throws
                    // ArgumentNullException and the empty catch swallows it. Nothing is stored,
                    // and the next call tries the load again. Two threads that miss at the same
                    // moment can each build an instance. The later Insert replaces the earlier
                    // entry, and each thread keeps the one it built.
                    DataCache.SetCache(CacheKey, objType);// 写入缓存
                }
                catch
                { }
            }
            // Null when the assembly or type could not be found or the constructor threw; the
            // exception itself is discarded.
            return objType;
        }
        /// <summary>
        /// Each factory below repeats the same three steps; only the class-name suffix and the
        /// target interface differ. Adding one means matching the suffix exactly to the class name
        /// inside the configured assembly.
        /// </summary>
        public static Shop.IDAL.ISiteNotice CreateSiteNoticeDAL()
        {
            // The key doubles as the full type name, so it is unique per DAL class, and every call
            // for SiteNotice shares one cached instance.
            string CacheKey = path + ".SiteNoticeDAL";
            object objType = CreateObject(path, CacheKey);
            // The cast sits outside any try block. Null passes through as null, but an object that
            // does not implement ISiteNotice raises InvalidCastException in the caller.
            return (Shop.IDAL.ISiteNotice)objType;
        }
        public static Shop.IDAL.IAdmin CreateAdminDAL()
        {
            // Joining with a dot assumes the DAL classes sit in a namespace spelled exactly like
            // their assembly name.
            string CacheKey = path + ".AdminDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IAdmin)objType;
        }
        public static Shop.IDAL.IRelaCombination CreateRelaCombinationDAL()
        {
            string CacheKey = path + ".RelaCombinationDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IRelaCombination)objType;
        }
        public static Shop.IDAL.IDeliveryManager CreateDeliveryManagerDAL()
        {
            string CacheKey = path + ".DeliveryManagerDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IDeliveryManager)objType;
        }
        public static Shop.IDAL.ISiteSEO CreateSiteSEODAL()
        {
            string CacheKey = path + ".SiteSEODAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISiteSEO)objType;
        }
        public static Shop.IDAL.IRelaFittings CreateRelaFittingsDAL()
        {
            string CacheKey = path + ".RelaFittingsDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IRelaFittings)objType;
        }
        public static Shop.IDAL.IMemberIntegral CreateMemberIntegralDAL()
        {
            string CacheKey = path + ".MemberIntegralDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IMemberIntegral)objType;
        }
        public static Shop.IDAL.ISiteSubject CreateSiteSubjectDAL()
        {
            string CacheKey = path + ".SiteSubjectDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISiteSubject)objType;
        }
        public static Shop.IDAL.IRelaProducts CreateRelaProductsDAL()
        {
            string CacheKey = path + ".RelaProductsDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IRelaProducts)objType;
        }
        public static Shop.IDAL.IEmailQueue CreateEmailQueueDAL()
        {
            string CacheKey = path + ".EmailQueueDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IEmailQueue)objType;
        }
        public static Shop.IDAL.IPower CreatePowerDAL()
        {
            string CacheKey = path + ".PowerDAL";
            // Callers see only the interface type; which concrete class answers is decided by the
            // DAL setting alone, not by anything compiled into this factory.
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IPower)objType;
        }
        public static Shop.IDAL.IMemberLevel CreateMemberLevelDAL()
        {
            string CacheKey = path + ".MemberLevelDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IMemberLevel)objType;
        }
        public static Shop.IDAL.IAdminLog CreateAdminLogDAL()
        {
            string CacheKey = path + ".AdminLogDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IAdminLog)objType;
        }
        public static Shop.IDAL.IReturnBill CreateReturnBillDAL()
        {
            string CacheKey = path + ".ReturnBillDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IReturnBill)objType;
        }
        public static Shop.IDAL.IProductCate CreateProductCateDAL()
        {
            string CacheKey = path + ".ProductCateDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProductCate)objType;
        }
        public static Shop.IDAL.IEmailTemplate CreateEmailTemplateDAL()
        {
            string CacheKey = path + ".EmailTemplateDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IEmailTemplate)objType;
        }
        public static Shop.IDAL.IAdminMenu CreateAdminMenuDAL()
        {
            string CacheKey = path + ".AdminMenuDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IAdminMenu)objType;
        }
        public static Shop.IDAL.IOnlineServer CreateOnlineServerDAL()
        {
            string CacheKey = path + ".OnlineServerDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOnlineServer)objType;
        }
        public static Shop.IDAL.ISiteTemplates CreateSiteTemplatesDAL()
        {
            string CacheKey = path + ".SiteTemplatesDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISiteTemplates)objType;
        }
        public static Shop.IDAL.IErrorNullPage CreateErrorNullPageDAL()
        {
            string CacheKey = path + ".ErrorNullPageDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IErrorNullPage)objType;
        }
        public static Shop.IDAL.IProductColor CreateProductColorDAL()
        {
            // Keys are plain type names inside the application-wide HttpRuntime.Cache. Any other
            // code that stores an entry under the same string replaces the object this method
            // hands out, or makes the cast fail.
            string CacheKey = path + ".ProductColorDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProductColor)objType;
        }
        public static Shop.IDAL.IExpressBill CreateExpressBillDAL()
        {
            string CacheKey = path + ".ExpressBillDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IExpressBill)objType;
        }
        public static Shop.IDAL.IOnlineTemplate CreateOnlineTemplateDAL()
        {
            string CacheKey = path + ".OnlineTemplateDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOnlineTemplate)objType;
        }
        public static Shop.IDAL.IAdminRole CreateAdminRoleDAL()
        {
            string CacheKey = path + ".AdminRoleDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IAdminRole)objType;
        }
        public static Shop.IDAL.ISmsSet CreateSmsSetDAL()
        {
            string CacheKey = path + ".SmsSetDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISmsSet)objType;
        }
        public static Shop.IDAL.IExpressBillPosition CreateExpressBillPositionDAL()
        {
            string CacheKey = path + ".ExpressBillPositionDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IExpressBillPosition)objType;
        }
        public static Shop.IDAL.IProductInCategory CreateProductInCategoryDAL()
        {
            string CacheKey = path + ".ProductInCategoryDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProductInCategory)objType;
        }
        public static Shop.IDAL.IOosBook CreateOosBookDAL()
        {
            string CacheKey = path + ".OosBookDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOosBook)objType;
        }
        public static Shop.IDAL.IReturnProduct CreateReturnProductDAL()
        {
            string CacheKey = path + ".ReturnProductDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IReturnProduct)objType;
        }
        public static Shop.IDAL.IBlogCate CreateBlogCateDAL()
        {
            string CacheKey = path + ".BlogCateDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IBlogCate)objType;
        }
        public static Shop.IDAL.IProductInTag CreateProductInTagDAL()
        {
            string CacheKey = path + ".ProductInTagDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProductInTag)objType;
        }
        public static Shop.IDAL.ISmtpSet CreateSmtpSetDAL()
        {
            string CacheKey = path + ".SmtpSetDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISmtpSet)objType;
        }
        public static Shop.IDAL.IProductSize CreateProductSizeDAL()
        {
            string CacheKey = path + ".ProductSizeDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProductSize)objType;
        }
        public static Shop.IDAL.IRolePower CreateRolePowerDAL()
        {
            string CacheKey = path + ".RolePowerDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IRolePower)objType;
        }
        /// <summary>
        /// Trace for an assembly that loads but lacks OrderDAL: CreateInstance returns null, Insert
        /// throws and is swallowed, no entry is stored, and this method returns null to its caller.
        /// </summary>
        public static Shop.IDAL.IOrder CreateOrderDAL()
        {
            string CacheKey = path + ".OrderDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOrder)objType;
        }
        public static Shop.IDAL.IBlogInTag CreateBlogInTagDAL()
        {
            string CacheKey = path + ".BlogInTagDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IBlogInTag)objType;
        }
        public static Shop.IDAL.IFavorite CreateFavoriteDAL()
        {
            string CacheKey = path + ".FavoriteDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IFavorite)objType;
        }
        public static Shop.IDAL.ISenderInfo CreateSenderInfoDAL()
        {
            string CacheKey = path + ".SenderInfoDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISenderInfo)objType;
        }
        public static Shop.IDAL.IProductTag CreateProductTagDAL()
        {
            string CacheKey = path + ".ProductTagDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProductTag)objType;
        }
        public static Shop.IDAL.IBlogTag CreateBlogTagDAL()
        {
            string CacheKey = path + ".BlogTagDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IBlogTag)objType;
        }
        public static Shop.IDAL.ISubscribe CreateSubscribeDAL()
        {
            string CacheKey = path + ".SubscribeDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISubscribe)objType;
        }
        public static Shop.IDAL.IFlash CreateFlashDAL()
        {
            string CacheKey = path + ".FlashDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IFlash)objType;
        }
        public static Shop.IDAL.IProducts CreateProductsDAL()
        {
            string CacheKey = path + ".ProductsDAL";
            object objType = CreateObject(path, CacheKey);
            // While the assembly or type stays missing, every call repeats the full Assembly.Load
            // attempt, because a failure leaves no cache entry behind.
            return (Shop.IDAL.IProducts)objType;
        }
        public static Shop.IDAL.IBlogs CreateBlogsDAL()
        {
            string CacheKey = path + ".BlogsDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IBlogs)objType;
        }
        public static Shop.IDAL.ITaobaoSet CreateTaobaoSetDAL()
        {
            string CacheKey = path + ".TaobaoSetDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ITaobaoSet)objType;
        }
        public static Shop.IDAL.IGrabReg CreateGrabRegDAL()
        {
            string CacheKey = path + ".GrabRegDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IGrabReg)objType;
        }
        public static Shop.IDAL.IShippingBill CreateShippingBillDAL()
        {
            string CacheKey = path + ".ShippingBillDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IShippingBill)objType;
        }
        public static Shop.IDAL.IVoucher CreateVoucherDAL()
        {
            string CacheKey = path + ".VoucherDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IVoucher)objType;
        }
        public static Shop.IDAL.IGuestBook CreateGuestBookDAL()
        {
            string CacheKey = path + ".GuestBookDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IGuestBook)objType;
        }
        public static Shop.IDAL.IBrand CreateBrandDAL()
        {
            string CacheKey = path + ".BrandDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IBrand)objType;
        }
        public static Shop.IDAL.IHelperArticle CreateHelperArticleDAL()
        {
            string CacheKey = path + ".HelperArticleDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IHelperArticle)objType;
        }
        public static Shop.IDAL.IWebLayout CreateWebLayoutDAL()
        {
            string CacheKey = path + ".WebLayoutDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IWebLayout)objType;
        }
        public static Shop.IDAL.IShippingProduct CreateShippingProductDAL()
        {
            string CacheKey = path + ".ShippingProductDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IShippingProduct)objType;
        }
        public static Shop.IDAL.ICartProducts CreateCartProductsDAL()
        {
            string CacheKey = path + ".CartProductsDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ICartProducts)objType;
        }
        public static Shop.IDAL.IHotWord CreateHotWordDAL()
        {
            string CacheKey = path + ".HotWordDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IHotWord)objType;
        }
        public static Shop.IDAL.IListShow CreateListShowDAL()
        {
            string CacheKey = path + ".ListShowDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IListShow)objType;
        }
        public static Shop.IDAL.ISiteBaseInfo CreateSiteBaseInfoDAL()
        {
            string CacheKey = path + ".SiteBaseInfoDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISiteBaseInfo)objType;
        }
        public static Shop.IDAL.IIPCategory CreateIPCategoryDAL()
        {
            string CacheKey = path + ".IPCategoryDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IIPCategory)objType;
        }
        public static Shop.IDAL.IOrderLog CreateOrderLogDAL()
        {
            string CacheKey = path + ".OrderLogDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOrderLog)objType;
        }
        public static Shop.IDAL.IComment CreateCommentDAL()
        {
            string CacheKey = path + ".CommentDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IComment)objType;
        }
        public static Shop.IDAL.IOrderNote CreateOrderNoteDAL()
        {
            string CacheKey = path + ".OrderNoteDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOrderNote)objType;
        }
        public static Shop.IDAL.ILinks CreateLinksDAL()
        {
            string CacheKey = path + ".LinksDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ILinks)objType;
        }
        public static Shop.IDAL.IProductsImg CreateProductsImgDAL()
        {
            string CacheKey = path + ".ProductsImgDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProductsImg)objType;
        }
        public static Shop.IDAL.IManufacturer CreateManufacturerDAL()
        {
            string CacheKey = path + ".ManufacturerDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IManufacturer)objType;
        }
        public static Shop.IDAL.IOrderProducts CreateOrderProductsDAL()
        {
            string CacheKey = path + ".OrderProductsDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOrderProducts)objType;
        }
        public static Shop.IDAL.IReceiptBill CreateReceiptBillDAL()
        {
            string CacheKey = path + ".ReceiptBillDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IReceiptBill)objType;
        }
        public static Shop.IDAL.ICurrencyList CreateCurrencyListDAL()
        {
            string CacheKey = path + ".CurrencyListDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ICurrencyList)objType;
        }
        public static Shop.IDAL.ISmsQueue CreateSmsQueueDAL()
        {
            string CacheKey = path + ".SmsQueueDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISmsQueue)objType;
        }
        public static Shop.IDAL.ISiteImageSet CreateSiteImageSetDAL()
        {
            string CacheKey = path + ".SiteImageSetDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISiteImageSet)objType;
        }
        public static Shop.IDAL.IMember CreateMemberDAL()
        {
            string CacheKey = path + ".MemberDAL";
            object objType = CreateObject(path, CacheKey);
            // The cast converts nothing; the cached object itself is returned, typed as IMember.
            return (Shop.IDAL.IMember)objType;
        }
        public static Shop.IDAL.ICustomPage CreateCustomPageDAL()
        {
            string CacheKey = path + ".CustomPageDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ICustomPage)objType;
        }
        public static Shop.IDAL.IOrderTag CreateOrderTagDAL()
        {
            string CacheKey = path + ".OrderTagDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOrderTag)objType;
        }
        public static Shop.IDAL.IPayLog CreatePayLogDAL()
        {
            string CacheKey = path + ".PayLogDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IPayLog)objType;
        }
        public static Shop.IDAL.IAccount CreateAccountDAL()
        {
            string CacheKey = path + ".AccountDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IAccount)objType;
        }
        public static Shop.IDAL.IPayNotify CreatePayNotifyDAL()
        {
            string CacheKey = path + ".PayNotifyDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IPayNotify)objType;
        }
        public static Shop.IDAL.IDeliveryCompany CreateDeliveryCompanyDAL()
        {
            string CacheKey = path + ".DeliveryCompanyDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IDeliveryCompany)objType;
        }
        public static Shop.IDAL.IRefundBill CreateRefundBillDAL()
        {
            string CacheKey = path + ".RefundBillDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IRefundBill)objType;
        }
        public static Shop.IDAL.IAddressBook CreateAddressBookDAL()
        {
            string CacheKey = path + ".AddressBookDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IAddressBook)objType;
        }
        public static Shop.IDAL.IDeliveryFee CreateDeliveryFeeDAL()
        {
            string CacheKey = path + ".DeliveryFeeDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IDeliveryFee)objType;
        }
        public static Shop.IDAL.IMemberInfo CreateMemberInfoDAL()
        {
            string CacheKey = path + ".MemberInfoDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IMemberInfo)objType;
        }
        public static Shop.IDAL.ISiteMessage CreateSiteMessageDAL()
        {
            string CacheKey = path + ".SiteMessageDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.ISiteMessage)objType;
        }
        /// <summary>
        /// The method name is Create followed by the class suffix, so CreatePaymentDAL maps
        /// directly to the key suffix .PaymentDAL.
        /// </summary>
        public static Shop.IDAL.IPayment CreatePaymentDAL()
        {
            string CacheKey = path + ".PaymentDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IPayment)objType;
        }
        /// <summary>
        /// 视图相关的
        /// </summary>
        public static Shop.IDAL.IFavoriteView CreateFavoriteViewDAL()
        {
            // The view factories use the same lookup. Their suffixes keep the View or _view
            // spelling of the interface, so each view gets its own cache entry apart from its
            // table counterpart, for example FavoriteViewDAL versus FavoriteDAL.
            string CacheKey = path + ".FavoriteViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IFavoriteView)objType;
        }
        public static Shop.IDAL.IRoleAndPowerView CreateRoleAndPowerViewDAL()
        {
            string CacheKey = path + ".RoleAndPowerViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IRoleAndPowerView)objType;
        }
        public static Shop.IDAL.IShippingBillView CreateShippingBillViewDAL()
        {
            string CacheKey = path + ".ShippingBillViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IShippingBillView)objType;
        }
        public static Shop.IDAL.IProductAndTagView CreateProductAndTagViewDAL()
        {
            string CacheKey = path + ".ProductAndTagViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProductAndTagView)objType;
        }
        public static Shop.IDAL.IReturnBillView CreateReturnBillViewDAL()
        {
            string CacheKey = path + ".ReturnBillViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IReturnBillView)objType;
        }
        public static Shop.IDAL.IProBraCatManView CreateProBraCatManViewDAL()
        {
            string CacheKey = path + ".ProBraCatManViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IProBraCatManView)objType;
        }
        public static Shop.IDAL.IOrderProductsView CreateOrderProductsViewDAL()
        {
            string CacheKey = path + ".OrderProductsViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOrderProductsView)objType;
        }
        public static Shop.IDAL.IOosProduct_view CreateOosProduct_viewDAL()
        {
            // The underscore stays in the type name, so the DAL class must be named
            // OosProduct_viewDAL exactly. The lookup is case-sensitive: a class named
            // OosProduct_ViewDAL would not match, and null would come back.
            string CacheKey = path + ".OosProduct_viewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOosProduct_view)objType;
        }
        public static Shop.IDAL.IBlogAndCateView CreateBlogAndCateViewDAL()
        {
            string CacheKey = path + ".BlogAndCateViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IBlogAndCateView)objType;
        }
        public static Shop.IDAL.IMembLeveInfo_view CreateMembLeveInfo_viewDAL()
        {
            string CacheKey = path + ".MembLeveInfo_viewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IMembLeveInfo_view)objType;
        }
        public static Shop.IDAL.IAdmin_view CreateAdmin_viewDAL()
        {
            // Admin_viewDAL and AdminDAL are separate keys, so this factory and CreateAdminDAL
            // never hand back the same object.
            string CacheKey = path + ".Admin_viewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IAdmin_view)objType;
        }
        public static Shop.IDAL.IOrderPayDelView CreateOrderPayDelViewDAL()
        {
            string CacheKey = path + ".OrderPayDelViewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IOrderPayDelView)objType;
        }
        public static Shop.IDAL.IAccount_view CreateAccount_viewDAL()
        {
            // Like every factory here, this one builds a new key string per call, so after the
            // first call its cost is one concatenation plus one cache lookup.
            string CacheKey = path + ".Account_viewDAL";
            object objType = CreateObject(path, CacheKey);
            return (Shop.IDAL.IAccount_view)objType;
        }
    }
}
