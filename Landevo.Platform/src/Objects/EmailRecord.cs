/*
 * Serializable JSON record that pairs an email address with its EmailType, a user string and a
 * field name, each marked as a data member.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    class EmailRecord : JsonObject
    {
        [DataMember]
        public EmailType EmailType { get; set; }
        [DataMember]
        public String Email { get; set; }
        [DataMember]
        public String User { get; set; }
        [DataMember]
        public String Field { get; set; }
    }
}
