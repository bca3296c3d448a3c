/*
 * Database record that pairs an EventHandler with a ScheduleOn value stored as a string. It also
 * provides a comparer that treats schedulers as equal when their Id matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class EventHandlerScheduler : DatabaseObject
    {
        public const String TBName = "EventHandlerScheduler";

        public EventHandlerScheduler() : base("EventHandlerScheduler") { }
        [DataMember]
        public EventHandler EventHandler { get; set; }
        [DataMember]
        public String ScheduleOn { get; set; }

        /// <summary>
        /// Equality and hash both use only Id, so separately loaded copies of one record collapse
        /// together in HashSet or Distinct. A null scheduler argument throws
        /// NullReferenceException.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<EventHandlerScheduler>
        {
            public bool Equals(EventHandlerScheduler eventHandlerScheduler1, EventHandlerScheduler eventHandlerScheduler2)
            {
                return eventHandlerScheduler1.Id == eventHandlerScheduler2.Id;
            }

            public int GetHashCode(EventHandlerScheduler eventHandlerScheduler)
            {
                return eventHandlerScheduler.Id.GetHashCode();
            }
        }
    }
}
