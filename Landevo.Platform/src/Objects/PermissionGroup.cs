/*
 * Maps "PermissionGroup" records: a named group with a description and a non-nullable active flag
 * that defaults to false.
 */
using Landevo.Database;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class PermissionGroup : DatabaseObject
    {
        public const string TBName = "PermissionGroup";

        public PermissionGroup() : base( TBName ) { }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
    }
}
