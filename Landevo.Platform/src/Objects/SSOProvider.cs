/*
 * Holds the settings of one single sign-on provider as a database record in the table named by
 * TBName, which the constructor passes to the base class. Each [DataMember] property is included
 * in data contract serialization. AppSettings.GetLogoutRequest reads LogoutUrl and Issuer from it.
 * IsActive is nullable, so "not set" stays distinct from false.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Landevo.Database;
using Landevo.Platform.Resources;
using Landevo.Platform.SAML;

namespace Landevo.Platform.Objects
{
    [Serializable,DataContract]
    public class SSOProvider : DatabaseObject
    {
        public const string TBName = "SSOProvider";
        public SSOProvider() : base(TBName) { }

        [DataMember]
        public string Provider { get; set; }
        [DataMember]
        public string Certificate { get; set; }
        [DataMember]
        public string ClientAccessKey { get; set; }
        [DataMember]
        public string ClientSecretKey { get; set; }
        [DataMember]
        public string LoginUrl { get; set; }
        [DataMember]
        public string LogoutUrl { get; set; }
        [DataMember]
        public string Issuer { get; set; }
        [DataMember]
        public string Conditions { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
    }

}
