/*
 * Maps the "Account" table as a serializable data contract: an active flag, a postal address, two
 * phone numbers, an email, a website and a domain, each exposed as a DataMember property. IsActive
 * is nullable, so a record can leave it unset as distinct from false.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Account : DatabaseObject
    {
        /// <summary>
        /// Passed to the base DatabaseObject constructor as the table name.
        /// </summary>
        public const string TBName = "Account";

        public Account() : base( TBName ) { }
        [DataMember]
        public bool? IsActive { get; set; }
        [DataMember]
        public string Address1 { get; set; }
        [DataMember]
        public string Address2 { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string PostalCode { get; set; }
        [DataMember]
        public string State { get; set; }
        [DataMember]
        public string Country { get; set; }
        [DataMember]
        public string Phone1 { get; set; }
        [DataMember]
        public string Phone2 { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Website { get; set; }
        [DataMember]
        public string Domain { get; set; }
    }
}
