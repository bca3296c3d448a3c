namespace landevo.cache
{
	using System;
	using System.Runtime.Caching;

	/// <summary>
	/// An in-process cache of objects by key, shared by the threads of the site. An entry that is
	/// not read for SlidingExpiration is dropped; setting a key to null removes it.
	/// </summary>
	public class LocalCache
	{
		private readonly MemoryCache m_cache;

		public TimeSpan SlidingExpiration { get; set; }

		public LocalCache() : this(Guid.NewGuid().ToString())
		{
		}

		public LocalCache(string strName)
		{
			m_cache = new MemoryCache(strName);
			SlidingExpiration = TimeSpan.FromHours(12);
		}

		public object this[string strKey]
		{
			get
			{
				return strKey == null ? null : m_cache.Get(strKey);
			}
			set
			{
				if (value == null)
					m_cache.Remove(strKey);
				else
					m_cache.Set(strKey, value, new CacheItemPolicy() { SlidingExpiration = SlidingExpiration });
			}
		}
	}
}
