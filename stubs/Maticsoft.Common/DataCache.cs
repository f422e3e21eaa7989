// 替身 (stand-in): 代替 Maticsoft.Common 的 DataCache, 交给 System.Runtime.Caching 的 MemoryCache.Default
namespace Maticsoft.Common
{
	using System;
	using System.Runtime.Caching;

	/// <summary>
	/// 缓存相关的操作类
	/// </summary>
	public static class DataCache
	{
		/// <summary>
		/// 获取当前应用程序指定CacheKey的Cache值
		/// </summary>
		public static object GetCache(string CacheKey)
		{
			return MemoryCache.Default.Get(CacheKey);
		}

		/// <summary>
		/// 设置当前应用程序指定CacheKey的Cache值
		/// </summary>
		public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
		{
			CacheItemPolicy policy = slidingExpiration == TimeSpan.Zero
				? new CacheItemPolicy { AbsoluteExpiration = absoluteExpiration }
				: new CacheItemPolicy { SlidingExpiration = slidingExpiration };
			MemoryCache.Default.Set(CacheKey, objObject, policy);
		}
	}
}
