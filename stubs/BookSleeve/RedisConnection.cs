// Stand-in for BookSleeve's RedisConnection (not served): only the members that
// Landevo.Platform.Objects.BooksleeveRedisCache calls, handing on to StackExchange.Redis.
using System;
using System.Linq;
using System.Threading.Tasks;
using StackExchange.Redis;

namespace BookSleeve
{
    public class RedisConnection : IDisposable
    {
        private readonly string _host;
        private readonly int _port;
        private ConnectionMultiplexer _mux;

        public RedisConnection(string host, int port = 6379)
        {
            _host = host;
            _port = port;
            Strings = new StringCommands(this);
            Keys = new KeyCommands(this);
        }

        public StringCommands Strings { get; private set; }
        public KeyCommands Keys { get; private set; }

        public Task Open()
        {
            // Connects before returning, so commands issued right after an unawaited Open work.
            _mux = ConnectionMultiplexer.Connect(_host + ":" + _port + ",allowAdmin=true,abortConnect=false");
            return Task.FromResult(true);
        }

        internal IDatabase Db(int db)
        {
            if (_mux == null) throw new InvalidOperationException("The connection is not open");
            return _mux.GetDatabase(db);
        }

        internal IServer Server()
        {
            return _mux.GetServer(_mux.GetEndPoints()[0]);
        }

        public void Dispose()
        {
            if (_mux != null) _mux.Dispose();
        }

        public class StringCommands
        {
            private readonly RedisConnection _c;
            internal StringCommands(RedisConnection c) { _c = c; }

            public Task Set(int db, string key, string value)
            {
                return _c.Db(db).StringSetAsync(key, value);
            }

            public Task Set(int db, string key, string value, long expirySeconds)
            {
                return _c.Db(db).StringSetAsync(key, value, TimeSpan.FromSeconds(expirySeconds));
            }

            public Task<string> GetString(int db, string key)
            {
                return _c.Db(db).StringGetAsync(key).ContinueWith(t => (string)t.Result);
            }
        }

        public class KeyCommands
        {
            private readonly RedisConnection _c;
            internal KeyCommands(RedisConnection c) { _c = c; }

            public Task<string[]> Find(int db, string pattern)
            {
                // Keys are listed from one endpoint only, the first the multiplexer knows, and
                // StackExchange.Redis walks them with SCAN where the server has it, rather than
                // the single KEYS command that BookSleeve sends.
                return Task.Run(() => _c.Server().Keys(db, pattern).Select(k => (string)k).ToArray());
            }

            public Task<bool> Remove(int db, string key)
            {
                return _c.Db(db).KeyDeleteAsync(key);
            }
        }
    }
}
