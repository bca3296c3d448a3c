/*
 * Database record type for a page: its source code, label, description and version, plus the Class
 * and ObjectDef it is tied to, all serialized as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Page : DatabaseObject
    {
        public const String TBName = "Page";
        public Page()
            : base("Page")
        {
        }
        [DataMember]
        public String SourceCode { get; set; }
        [DataMember]
        public String Description { get; set; }
        [DataMember]
        public Class Class { get; set; }
        [DataMember]
        public ObjectDef Object { get; set; }
        [DataMember]
        public long Version { get; set; }
        [DataMember]
        public string Label { get; set; }
    }
}
