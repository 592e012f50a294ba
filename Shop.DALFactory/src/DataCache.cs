/*
 * Thin wrappers that store and fetch objects by string key in the application-wide
 * HttpRuntime.Cache.
 */
using System.Web;
using System.Web.Caching;

namespace Shop.DALFactory
{
    /// <summary>
    /// 处理cache的工具类
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// 获得cache对象的值
        /// </summary>
        /// <param name="CacheKey">key</param>
        public static object GetCache(string CacheKey)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // Returns null for an absent or evicted key, which CreateObject treats as a miss.
            return objCache[CacheKey];
        }

        /// <summary> 
        /// 设置cache对象的值
        /// </summary>
        /// <param name="CacheKey">key</param>
        /// <param name="objObject">值</param>
        public static void SetCache(string CacheKey, object objObject)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // Insert overwrites any existing entry under the same key, with no expiration set.
            objCache.Insert(CacheKey, objObject);
        }
    }
}
