/*
 * Database record stored as "EventHandlerUpdateField" that links an EventHandlerScheduler to a
 * FieldDef and the string Value to write into that field.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class EventHandlerUpdateField : DatabaseObject
    {
        public const String TBName = "EventHandlerUpdateField";

        public EventHandlerUpdateField() : base("EventHandlerUpdateField") { }
        [DataMember]
        public EventHandlerScheduler EventHandlerScheduler { get; set; }
        [DataMember]
        public FieldDef Field { get; set; }
        [DataMember]
        public String Value { get; set; }
    }
}
