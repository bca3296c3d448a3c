/*
 * A login session whose id encodes the organization, the user and a fresh GUID, and which keeps
 * the logged-in User with its password fields cleared.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Session : DatabaseObject
    {
        public Session() : base("Session") { }

        public Session(User userLoggedIn, bool bIsTempAuth) : base("Session")
        {
            // Org "o1" and user "u7" give "o1:u7:sid:" plus 32 hex digits, because the "N" format
            // drops the hyphens; userLoggedIn and its Organization must be non-null.
            Id = string.Format("{0}:{1}:sid:{2}",  userLoggedIn.Organization.Id, userLoggedIn.Id, Guid.NewGuid().ToString("N"));
            CreatedOn = DateTimeOffset.Now;
            ModifiedOn = DateTimeOffset.Now;
            IsTempAuth = bIsTempAuth;
            LoggedInUser = userLoggedIn;
            LoggedInUser.ClearValue("Password");
            LoggedInUser.ClearValue("TempPassword");
            LoggedInUser.ClearValue("NewPassword");
            LoggedInUser.ClearValue("NewTempPassword");
        }

        [DataMember(IsRequired = false)]
        public bool IsTempAuth { get; protected set; }

        [DataMember(IsRequired = false)]
        public bool IsExpired
        {
            get
            {
                // Compares only the two stored timestamps, not the current time: created 10:00 and
                // modified 12:01 gives 121 minutes, so true; exactly 120 gives false.
                return (ModifiedOn.Value - CreatedOn.Value).TotalMinutes > 120;
            }
            // Incoming values are discarded; the getter always recomputes.
            protected set { }
        }

        [DataMember(IsRequired = false)]
        public User LoggedInUser { get; protected set; }
    }
}
