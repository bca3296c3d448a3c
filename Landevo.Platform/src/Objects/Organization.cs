/*
 * Describes an organization record that passes the name "Organization" to the DatabaseObject base
 * and carries address and contact details, ownership settings, a sharing model, a system user with
 * an access key, and a fiscal month. Every property is an optional data member, so a serialized
 * payload may leave any of them out and the property keeps its default. Ownership is set up by
 * naming an ObjectDef and the field names on it that hold the record id and the parent id.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using Landevo.Platform.Resources;
using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Organization : DatabaseObject
    {
        //**DON'T CHANGE THIS**
        public const string TBName = "Organization";

        /// <summary>
        /// Passing TBName here ties every instance created with new to the "Organization" table
        /// name.
        /// </summary>
        public Organization()
            : base(TBName)
        {

        }

        //**MODIFY PROPERTIES FROM HERE - ADD NEW OR UPDATE EXISTING**
        //**ENSURE YOU USE CORRECT DATATYPES - USE INT, DECIMAL, STRING, PICKLISTENTRY, REFERENCE, DATETIMEOFFSET, MULTIPICKLIST, BOOL**

        [DataMember(IsRequired = false)]
        public bool? IsActive { get; set; }

        [DataMember(IsRequired = false)]
        public string Address1 { get; set; }


        [DataMember(IsRequired = false)]
        public string Address2 { get; set; }


        [DataMember(IsRequired = false)]
        public string City { get; set; }


        [DataMember(IsRequired = false)]
        public string PostalCode { get; set; }


        [DataMember(IsRequired = false)]
        public string State { get; set; }


        [DataMember(IsRequired = false)]
        public string Country { get; set; }


        [DataMember(IsRequired = false)]
        public string Phone1 { get; set; }


        [DataMember(IsRequired = false)]
        public string Phone2 { get; set; }


        [DataMember(IsRequired = false)]
        public string Email { get; set; }


        [DataMember(IsRequired = false)]
        public string Website { get; set; }


        [DataMember(IsRequired = false)]
        public string Domain { get; set; }

        [DataMember(IsRequired = false)]
        public string OwnershipField { get; set; }

        [DataMember(IsRequired = false)]
        public ObjectDef OwnershipObject { get; set; }

        [DataMember(IsRequired = false)]
        public string OwnershipObjectIdField { get; set; }

        [DataMember(IsRequired = false)]
        public string OwnershipObjectParentIdField { get; set; }

        /// <summary>
        /// Nullable, so an absent value stays null instead of falling back to the enum's zero
        /// value.
        /// </summary>
        [DataMember(IsRequired = false)]
        public SharingModel? SharingModel { get; set; }

        [DataMember(IsRequired = false)]
        public User SystemUser { get; set; }

        [DataMember(IsRequired = false)]
        public string SystemAccessKey { get; set; }

        /// <summary>
        /// Not nullable, unlike IsActive: when omitted it reads as 0 rather than null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int FiscalMonth { get; set; }

        //**MODIFY UNTIL HERE**


    }
}
