/*
 * Stores an email template as an "EmailTemplate" record: a subject and plain-text and HTML bodies,
 * held both as text properties and as references to Page records.
 */
using Landevo.Database;
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class EmailTemplate : DatabaseObject
    {
        public const string TBName = "EmailTemplate";

        public EmailTemplate() : base( TBName ) { }
        [DataMember]
        public string Subject { get; set; }
        [DataMember]
        public string PlainTextBody { get; set; }
        [DataMember]
        public string HTMLBody { get; set; }
        [DataMember]
        public Page HTMLPage { get; set; }
        [DataMember]
        public Page PlainTextPage { get; set; }
    }
}
