/*
 * Maps a queued message row: status, type, addressing, subject, bodies, last error, attempt count
 * and next attempt time. Attachments are kept as one byte array that BinaryFormatter writes from a
 * MessageAttachment array. GetAttachments reads it back through a binder that accepts only
 * MessageAttachment and its array type.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using Landevo.Database;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class OutboundMessage : DatabaseObject
    {
        public const string TBName = "OutboundMessage";

        public OutboundMessage() : base( TBName ) { }

        [DataMember]
        public OutboundMessageStatus Status { get; set; }
        [DataMember]
        public OutboundMessageType Type { get; set; }
        [DataMember]
        public string From { get; set; }
        [DataMember]
        public string To { get; set; }
        [DataMember]
        public string CC { get; set; }
        [DataMember]
        public string BCC { get; set; }
        [DataMember]
        public string Subject { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
        [DataMember]
        public string PlainTextBody { get; set; }
        [DataMember]
        public string HtmlBody { get; set; }
        [DataMember]
        public byte[] Attachments { get; set; }
        /// <summary>
        /// The claim sets this to now plus the retry interval; a Failed message is claimed again
        /// only after it has passed.
        /// </summary>
        [DataMember]
        public DateTimeOffset? NextSendAttemptOn { get; set; }
        /// <summary>
        /// Counts claims, not failures: the claim increments it before each send.
        /// </summary>
        [DataMember]
        public int SendAttempts { get; set; }
        /// <summary>
        /// ToArray is called after Close; a closed MemoryStream still returns its contents.
        /// </summary>
        public void SetAttachments( MessageAttachment[] messages )
        {
            var ms = new MemoryStream();
            var bf = new BinaryFormatter();
            bf.Serialize( ms, messages );
            ms.Flush();
            ms.Close();
            Attachments = ms.ToArray();
        }
        public MessageAttachment[] GetAttachments()
        {
            if(Attachments != null) {
                var ms = new MemoryStream(Attachments);
                var bf = new BinaryFormatter();
                // Any other type name in the stream makes BindToType throw SerializationException,
                // so deserialization fails instead of creating that type.
                bf.Binder = new AttachmentBinder();
                return (MessageAttachment[])bf.Deserialize(ms);
            }
            return null;
        }

        private sealed class AttachmentBinder : SerializationBinder
        {
            public override Type BindToType( string assemblyName, string typeName )
            {
                if ( typeName == typeof( MessageAttachment ).FullName )
                    return typeof( MessageAttachment );
                if ( typeName == typeof( MessageAttachment[] ).FullName )
                    return typeof( MessageAttachment[] );
                throw new SerializationException( "Unexpected type in attachments: " + typeName );
            }
        }
    }

    /// <summary>
    /// Needs [Serializable] because BinaryFormatter writes it; it is not a data contract and
    /// travels only inside the Attachments bytes.
    /// </summary>
    [Serializable]
    public class MessageAttachment
    {
        public string Name { get; set; }
        public string MimeType { get; set; }
        public byte[] Body { get; set; }
    }
}
