/*
 * Database record for one scheduled action run. It ties an EventHandlerScheduler and a record id
 * to a scheduled time and an action type. It also tracks status, the number of send attempts and
 * an error message.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class EventHandlerActionJobs : DatabaseObject
    {
        /// <summary>
        /// Table name constant; it is the same string passed to the base constructor below.
        /// </summary>
        public const String TBName = "EventHandlerActionJobs";
        public EventHandlerActionJobs() : base("EventHandlerActionJobs") { }
        [DataMember]
        public EventHandlerScheduler EventHandlerScheduler { get; set; }
        [DataMember]
        public String RecordId { get; set; }
        [DataMember]
        public DateTimeOffset ScheduleOn { get; set; }
        [DataMember]
        public EventHandlerActionScheduledStatus Status { get; set; }
        [DataMember]
        public Int32 SendAttempts { get; set; }
        [DataMember]
        public String ErrorMessage { get; set; }
        [DataMember]
        public EventHandlerActionType Action { get; set; }
    }
}
