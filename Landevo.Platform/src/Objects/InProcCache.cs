/*
 * ICache is the shared contract for named caches with Set, Get, key lookup by pattern and Remove.
 * InProcCache implements it on a MemoryCache created per instance. Its optional lifetime is
 * applied as sliding expiration through one policy object used for every Set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Text.RegularExpressions;

namespace Landevo.Platform.Objects
{
    public abstract class ICache
    {
        protected String Name;

        public abstract void Set(String strKey, Object data);
        public abstract Object Get(String strKey);
        public abstract String[] GetKeys(String strPattern);
        public abstract void Remove(String strKey);

        /// <summary>
        /// Only the name is kept here; the shown subclasses apply expiresIn themselves.
        /// </summary>
        public ICache(String strName, TimeSpan? expiresIn)
        {
            Name = strName;
        }
    }

    public class InProcCache : ICache
    {
        private MemoryCache _Cache;
        /// <summary>
        /// One policy for every entry; with no lifetime it adds no expiration.
        /// </summary>
        private CacheItemPolicy _policy = new CacheItemPolicy();

        public InProcCache(String strName, TimeSpan? expiresIn)
            : base(strName, expiresIn)
        {
            _Cache = new MemoryCache(strName);
            if (expiresIn != null)
            {
                // Sliding, so each access pushes expiry forward by this span.
                _policy.SlidingExpiration = expiresIn.Value;
            }
        }

        public override void Set(String strKey, Object data)
        {
            _Cache.Set(strKey, data, _policy);
        }

        public override object Get(String strKey)
        {
            return _Cache.Get(strKey);
        }

        public override String[] GetKeys(String strPattern)
        {
            // Only '*' is turned into regex, and the match is unanchored and ignores case. "user*"
            // becomes "user.*" and also matches "olduser1".
            strPattern = strPattern.Replace("*", ".*");
            return ((System.Collections.IEnumerable)_Cache).Cast<System.Collections.DictionaryEntry>()
                .Where(item => Regex.IsMatch((String)item.Key, strPattern, RegexOptions.IgnoreCase))
                .Select(item => (String)item.Key)
                .ToArray();
        }

        public override void Remove(String strKey)
        {
            _Cache.Remove(strKey);
        }
    }
}
