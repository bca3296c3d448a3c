/*
 * Maps "Sharing" records giving a user or group, by id, an access level on one record of an object
 * definition, together with a reference to a SharingRule record.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Sharing : DatabaseObject
    {
        public const string TBName = "Sharing";

        public Sharing() : base( TBName ) { }
        [DataMember]
        public RecordAccess Access { get; set; }
        [DataMember]
        public string RecordId { get; set; }
        [DataMember]
        public string UserOrGroupId { get; set; }
        [DataMember]
        public ObjectDef ObjectName { get; set; }
        [DataMember]
        public SharingRule SharingRule { get; set; }
    }
}
