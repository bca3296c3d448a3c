/*
 * Links a user or group, held as a plain id string, to a PermissionGroup record in the
 * "PermissionGroupMember" table.
 */
using Landevo.Database;
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class PermissionGroupMember : DatabaseObject
    {
        public const string TBName = "PermissionGroupMember";

        public PermissionGroupMember() : base( TBName ) { }
        [DataMember]
        public string UserOrGroupId { get; set; }
        [DataMember]
        public PermissionGroup PermissionGroup { get; set; }
    }
}
