/*
 * Maps "SharingRule" records: a condition string tied to an object definition.
 */
using Landevo.Database;
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class SharingRule : DatabaseObject
    {
        public const string TBName = "SharingRule";

        public SharingRule() : base( TBName ) { }
        [DataMember]
        public ObjectDef ObjectName { get; set; }
        [DataMember]
        public string Condition { get; set; }
    }
}
