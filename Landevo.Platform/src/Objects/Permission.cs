/*
 * Maps "Permission" records granting a permission group create, read, update, delete, view-all and
 * modify-all rights over one feature: an object, a field, a page or a class. The reported Name
 * depends on FeatureType and is built from the referenced definition.
 */
using System;
using Landevo.Database;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Permission : DatabaseObject
    {
        public const string TBName = "Permission";

        public Permission() : base( TBName )
        {
            // Every right starts false, so a new permission grants nothing until its flags are
            // set.
            Create = false;
            Read = false;
            Update = false;
            Delete = false;
            ViewAll = false;
            ModifyAll = false;
        }

        [DataMember]
        public override string Name
        {
            get
            {
                // A Field permission on field City of object Account is named "Account:City"; an
                // Object permission takes the object's name alone. The reference matching the
                // feature type must be set for the name to be read.
                switch ( FeatureType ) {
                    case PermissionFeatureType.Object:
                        return ObjectName.Name;
                    case PermissionFeatureType.Field:
                        return ObjectName.Name + ':' + Field.Name;
                    case PermissionFeatureType.Page:
                        return Page.Name;
                    case PermissionFeatureType.Class:
                        return Class.Name;
                    default:
                        return base.Name;
                }
            }
            set
            {
                // The setter always writes the base name, but for Object, Field, Page and Class
                // permissions the getter ignores it, so the assigned value is read back only for
                // other feature types.
                base.Name = value;
            }
        }
        [DataMember]
        public PermissionFeatureType FeatureType { get; set; }
        [DataMember]
        public PermissionGroup PermissionGroup { get; set; }
        [DataMember]
        public ObjectDef ObjectName { get; set; }
        [DataMember]
        public FieldDef Field { get; set; }

        [DataMember]
        public Class Class { get; set; }

        [DataMember]
        public Page Page { get; set; }
        [DataMember]
        public bool Create { get; set; }
        [DataMember]
        public bool Read { get; set; }
        [DataMember]
        public bool Update { get; set; }
        [DataMember]
        public bool Delete { get; set; }
        [DataMember]
        public bool ViewAll { get; set; }
        [DataMember]
        public bool ModifyAll { get; set; }
    }
}
