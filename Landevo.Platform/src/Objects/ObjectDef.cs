using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Landevo.Platform.Objects
{
    /// <summary>
    /// Definition of a custom object type; properties marked SystemGenerated are set by the
    /// platform rather than supplied by callers, and those without DataMember are left out of
    /// data-contract serialization.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ObjectDef : DatabaseObject
    {
        //**DON'T CHANGE THIS**
        public const string TBName = "ObjectDef";

        /// <summary>
        /// The base class receives the fixed table name, so TBName must stay in step with the
        /// stored table.
        /// </summary>
        public ObjectDef()
            : base(TBName)
        {

        }

        //**MODIFY PROPERTIES FROM HERE - ADD NEW OR UPDATE EXISTING**
        //**ENSURE YOU USE CORRECT DATATYPES - USE INT, DECIMAL, STRING, PICKLISTENTRY, REFERENCE, DATETIMEOFFSET, MULTIPICKLIST, BOOL**

        [DataMember(IsRequired = false)]
        public String Description { get; set; }

        [DataMember(IsRequired = false)]
        [SystemGenerated]
        public String Prefix { get; set; }

        [DataMember(IsRequired = false)]
        public String Label { get; set; }

        [DataMember(IsRequired = false)]
        public String Triggers { get; set; }

        [DataMember(IsRequired = false)]
        public FieldDef ParentOwnershipField { get; set; }

        /// <summary>
        /// PrefixNumber, NextId and NextStandardId have no DataMember, so they never travel in
        /// data-contract payloads.
        /// </summary>
        [SystemGenerated]
        public int? PrefixNumber { get; set; }

        [SystemGenerated]
        public long? NextId { get; set; }

        [SystemGenerated]
        public long? NextStandardId { get; set; }

        //**MODIFY UNTIL HERE**

    }

}
