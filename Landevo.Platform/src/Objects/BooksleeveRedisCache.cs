/*
 * Keeps cache entries in Redis database 0 as JSON strings that carry type information, so Get can
 * rebuild typed objects. Each instance opens its own connection in its constructor, to localhost
 * or to a given host and port, and applies the optional lifetime to every Set. Get and GetKeys
 * block until the server replies. Set and Remove send the command without waiting for it.
 */
using BookSleeve;
using Landevo.Platform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Web;

namespace Landevo.Platform.Objects
{
    class BooksleeveRedisCache : ICache
    {
        private RedisConnection _Cache;
        /// <summary>
        /// Redis database index used by every call; it is never changed after construction.
        /// </summary>
        private int DB = 0;
        private TimeSpan? _expiresIn;

        public BooksleeveRedisCache(String strName, TimeSpan? expiresIn)
            : base(strName, expiresIn)
        {
            _Cache = new RedisConnection("localhost");
            _Cache.Open();
            _expiresIn = expiresIn;
        }

        public BooksleeveRedisCache(String strName, String strHost, int iPort, TimeSpan? expiresIn)
            : base(strName, expiresIn)
        {
            _Cache = new RedisConnection(strHost, iPort);
            _Cache.Open();
            _expiresIn = expiresIn;
        }

        public override void Set(String strKey, Object data)
        {
            try
            {
                // The type is written into the JSON so that JsonObject.Deserialize in Get can
                // rebuild the same type.
                String strJSON = JsonObject.SerializeWithType(data);
                if (!_expiresIn.HasValue)
                {
                    _Cache.Strings.Set(DB, strKey, strJSON);
                }
                else
                {
                    // The lifetime is sent as whole seconds, with the fraction cut off: 2.5
                    // minutes gives 150, and 90.9 seconds gives 90.
                    _Cache.Strings.Set(DB, strKey, strJSON, (long)_expiresIn.Value.TotalSeconds);
                }
            }
            catch (Exception ex)
            {
                Logger.System.Error(String.Format("Error retreiving key [{0}] from Cache[{1}]", strKey, Name), ex);
            }
        }

        public override object Get(String strKey)
        {
            try
            {
                var data = _Cache.Strings.GetString(DB, strKey);
                // Blocks until Redis answers. A failure surfaces here, is logged by the catch, and
                // Get returns null.
                data.Wait();
                var strJSON = data.Result;
                // A missing key, or an empty or whitespace value, falls through to the null
                // return.
                if (!String.IsNullOrWhiteSpace(strJSON))
                {
                    return JsonObject.Deserialize(strJSON);
                }
            }
            catch (Exception ex)
            {
                Logger.System.Error(String.Format("Error retreiving key [{0}] from Cache[{1}]", strKey, Name), ex);
            }
            return null;
        }

        public override String[] GetKeys(String strPattern)
        {
            // The pattern goes to the server as a Redis key pattern. There is no catch here, so
            // errors reach the caller.
            var data = _Cache.Keys.Find(DB, strPattern);
            data.Wait();
            return data.Result;
        }

        public override void Remove(string strKey)
        {
            _Cache.Keys.Remove(DB, strKey);
        }
    }
}
