/*
 * Links a SharingRule to a user or group id with the access level that rule gives, in the
 * "SharingRuleUserOrGroupAccess" table.
 */
using Landevo.Database;
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class SharingRuleUserOrGroupAccess : DatabaseObject
    {
        public const string TBName = "SharingRuleUserOrGroupAccess";

        public SharingRuleUserOrGroupAccess() : base( TBName ) { }
        [DataMember]
        public SharingRule SharingRule { get; set; }
        [DataMember]
        public RecordAccess Access { get; set; }
        [DataMember]
        public string UserOrGroupId { get; set; }
    }
}
