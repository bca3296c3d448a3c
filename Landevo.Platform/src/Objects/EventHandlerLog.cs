/*
 * Database log entry for an event handler run. It ties an EventHandlerScheduler to an ObjectDef
 * and a record id, with a Log text and an EventHandlerStatus, and is stored under the table name
 * "EventHandlerLog".
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class EventHandlerLog : DatabaseObject
    {
        public const String TBName = "EventHandlerLog";
        public EventHandlerLog() : base("EventHandlerLog") { }
        [DataMember]
        public EventHandlerScheduler EventHandlerScheduler { get; set; }
        [DataMember]
        public ObjectDef ObjectName { get; set; }
        [DataMember]
        public String RecordId { get; set; }
        [DataMember]
        public String Log { get; set; }
        [DataMember]
        public EventHandlerStatus Status { get; set; }
    }
}
