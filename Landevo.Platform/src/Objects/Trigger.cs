/*
 * Database record for a trigger with a nullable action and a nullable active flag, so either can
 * stay unset instead of taking a default.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Trigger : DatabaseObject
    {
        public const String TBName = "Trigger";

        public Trigger() : base("Trigger") { }

        [DataMember]
        public TriggerAction? Action { get; set; }
        [DataMember]
        public Boolean? IsActive { get; set; }
    }
}
