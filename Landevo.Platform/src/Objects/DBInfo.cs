/*
 * Database record stored as "DBInfo" that holds next standard prefix, next object prefix and
 * version counters as long values.
 */
using Landevo.Platform;
using System;

namespace Landevo.Platform.Objects
{
    [Serializable]
    class DBInfo : DatabaseObject
    {
        public const string TBName = "DBInfo";

        public DBInfo() : base("DBInfo") { }

        public long NextStandardObjectPrefix { get; set; }

        public long NextObjectPrefix { get; set; }

        public long Version { get; set; }
    }
}
