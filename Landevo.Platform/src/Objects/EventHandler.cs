/*
 * Maps "EventHandler" records, each with an action type, a nullable active flag and a condition
 * string, and supplies an equality comparer keyed on the record Id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Landevo.Database;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class EventHandler : DatabaseObject
    {
        public const string TBName = "EventHandler";

        public EventHandler() : base( TBName ) { }

        #region Properties

        [DataMember]
        public EventHandlerActionType Action { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
        [DataMember]
        public string Condition { get; set; }

        #endregion

        #region Comparer Class
        /// <summary>
        /// Two handlers are equal when their Ids are equal, whatever their other properties, so a
        /// set or Distinct using this comparer keeps one handler per Id; the hash uses the Id to
        /// match.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<EventHandler>
        {
            public bool Equals( EventHandler eventHandler1, EventHandler eventHandler2 )
            {
                return eventHandler1.Id == eventHandler2.Id;
            }
            public int GetHashCode( EventHandler eventHandler )
            {
                return eventHandler.Id.GetHashCode();
            }
        }
        #endregion EqualityComparer
    }
}
