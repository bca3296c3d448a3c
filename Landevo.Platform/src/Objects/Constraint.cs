/*
 * Describes a constraint on an object definition as a "Constraint" record: its type, an optional
 * unique flag, the fields involved as one string, a definition text and a description.
 */
using Landevo.Database;
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Constraint : DatabaseObject
    {
        public const string TBName = "Constraint";

        public Constraint() : base( TBName ) {}
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public ObjectDef ObjectName { get; set; }
        [DataMember]
        public ConstraintType Type { get; set; }
        [DataMember]
        public bool? IsUnique { get; set; }
        [DataMember]
        public string Fields { get; set; }
        [DataMember]
        public string Definition { get; set; }
    }
}
