/*
 * Holds a user record bound to the "User" table: profile and address fields, links to an
 * Organization and an Account, password fields, a security question and answer, and login state.
 * Password, TempPassword and OldPassword carry no DataMember attribute, so data contract
 * serialization leaves them out, while NewPassword and NewTempPassword are data members and can
 * arrive in a payload. Session clears the password values from the user it keeps.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization;
using Landevo.Platform.Resources;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class User : DatabaseObject
    {
        //**DON'T CHANGE THIS**
        public const string TBName = "User";

        public User()
            : base(TBName)
        {

        }

        //**MODIFY PROPERTIES FROM HERE - ADD NEW OR UPDATE EXISTING**
        //**ENSURE YOU USE CORRECT DATATYPES - USE INT, DECIMAL, STRING, PICKLISTENTRY, REFERENCE, DATETIMEOFFSET, MULTIPICKLIST, BOOL**

        [DataMember(IsRequired = false)]
        public String FirstName { get; set; }


        [DataMember(IsRequired = false)]
        public String LastName { get; set; }


        [DataMember(IsRequired = false)]
        public string Username { get; set; }


        [DataMember(IsRequired = false)]
        public string Email { get; set; }


        [DataMember(IsRequired = false)]
        public string Address1 { get; set; }


        [DataMember(IsRequired = false)]
        public string Address2 { get; set; }


        [DataMember(IsRequired = false)]
        public string City { get; set; }


        [DataMember(IsRequired = false)]
        public string State { get; set; }


        [DataMember(IsRequired = false)]
        public string PostalCode { get; set; }


        [DataMember(IsRequired = false)]
        public string Country { get; set; }


        [DataMember(IsRequired = false)]
        public Organization Organization { get; set; }


        [DataMember(IsRequired = false)]
        public Account Account { get; set; }


        [SystemGenerated]
        public string Password { get; set; }


        [SystemGenerated]
        public string TempPassword { get; set; }


        [SystemGenerated]
        public string OldPassword { get; set; }


        /// <summary>
        /// Unlike Password, this is a data member, so a value set here is written out on
        /// serialization unless it is cleared first.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string NewPassword { get; set; }


        [DataMember(IsRequired = false)]
        public string NewTempPassword { get; set; }


        [DataMember(IsRequired = false)]
        public string SecurityQuestion { get; set; }


        /// <summary>
        /// SecurityAnswer is not a DataMember, so it is never serialized; incoming values
        /// still reach it through SetValue, as for Password.
        /// </summary>
        public string SecurityAnswer { get; set; }


        [DataMember(IsRequired = false)]
        public bool? IsActive { get; set; }


        [DataMember(IsRequired = false)]
        public string Language { get; set; }


        [DataMember(IsRequired = false)]
        public string Locale { get; set; }


        /// <summary>
        /// Private setter: outside code can read it but not assign it, while a data contract
        /// deserializer still can.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool SystemMode { get; private set; }

        [DataMember(IsRequired = false)]
        public DateTimeOffset? LastLoginOn { get; set; }

        //**MODIFY UNTIL HERE**

        public static User Empty
        {
            // Each read builds a new User with an empty Organization, so code that reads members
            // of user.Organization, such as the Session constructor, does not meet a null
            // reference, and changes to one returned instance never reach another.
            get
            {
                return new User
                {
                    Organization = new Organization()
                };
            }
        }
    }
}
