/*
 * Database record stored as "EventHandlerCreateRecord" that links an EventHandlerScheduler to the
 * ObjectDef to create and a Fields string, all serialized as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class EventHandlerCreateRecord : DatabaseObject
    {
        public const String TBName = "EventHandlerCreateRecord";
        public EventHandlerCreateRecord() : base("EventHandlerCreateRecord") { }
        [DataMember]
        public EventHandlerScheduler EventHandlerScheduler { get; set; }
        [DataMember]
        public ObjectDef ObjectName { get; set; }
        [DataMember]
        public String Fields { get; set; }
    }
}
