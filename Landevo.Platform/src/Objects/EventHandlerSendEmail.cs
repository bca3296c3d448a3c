/*
 * Database record holding email settings for an EventHandlerScheduler. It stores From, To, CC and
 * BCC as plain strings and the EmailTemplate to send.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class EventHandlerSendEmail : DatabaseObject
    {
        public const String TBName = "EventHandlerSendEmail";
        public EventHandlerSendEmail() : base("EventHandlerSendEmail") { }

        [DataMember]
        public EventHandlerScheduler EventHandlerScheduler { get; set; }
        [DataMember]
        public String From { get; set; }
        [DataMember]
        public String To { get; set; }
        [DataMember]
        public String CC { get; set; }
        [DataMember]
        public String BCC { get; set; }
        [DataMember]
        public EmailTemplate Template { get; set; }
    }
}
