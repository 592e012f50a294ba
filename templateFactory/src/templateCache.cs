/*
 * A thin static wrapper over the application-wide HttpRuntime.Cache: GetCache returns null for an
 * absent key, and SetCache adds or replaces an entry without expiry settings.
 */
using System.Web;
using System.Web.Caching;
using System.Web.UI;
namespace templateFactory
{
    public class templateCache
    {
        public static object GetCache(string CacheKey)
        {
            Cache objCache = HttpRuntime.Cache;
            return objCache[CacheKey];
        }
        public static void SetCache(string CacheKey, object objObject)
        {
            Cache objCache = HttpRuntime.Cache;
            objCache.Insert(CacheKey, objObject);
        }
    }
}
