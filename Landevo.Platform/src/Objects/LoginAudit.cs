using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    /// <summary>
    /// One record per login attempt; Status and ErrorMessage record the outcome.
    /// </summary>
    [Serializable]
    [DataContract]
    public class LoginAudit : DatabaseObject
    {
        //**DON'T CHANGE THIS**
        public const string TBName = "LoginAudit";

        public LoginAudit()
            : base(TBName)
        {

        }

        //**MODIFY PROPERTIES FROM HERE - ADD NEW OR UPDATE EXISTING**
        //**ENSURE YOU USE CORRECT DATATYPES - USE INT, DECIMAL, STRING, PICKLISTENTRY, REFERENCE, DATETIMEOFFSET, MULTIPICKLIST, BOOL**


        [DataMember(IsRequired = false)]
        public String Username { get; set; }

        /// <summary>
        /// The property name is kept exactly as spelled, since the serialized member and stored
        /// column name follow from it.
        /// </summary>
        [DataMember(IsRequired = false)]
        public String IPaddresss { get; set; }

        [DataMember(IsRequired = false)]
        public String UserAgent { get; set; }

        [DataMember(IsRequired = false)]
        public String Status { get; set; }

        [DataMember(IsRequired = false)]
        public String SessionId { get; set; }

        /// <summary>
        /// Holds a string rather than a User reference, so a failed login for an unknown username
        /// can still be recorded.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string User { get; set; }

        [DataMember(IsRequired = false)]
        public string ErrorMessage { get; set; }

        //**MODIFY UNTIL HERE**
    }
}
