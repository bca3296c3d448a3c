/*
 * Exposes a signed-in user's Customer record as a typed profile property, stored through the
 * "CustomerProfileProvider" provider.
 */
using System.Web.Profile;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code
{
    /// <summary>
    /// User profile class
    /// </summary>
    public class CustomerProfile : ProfileBase
    {
        /// <summary>
        /// User details
        /// </summary>
        [SettingsAllowAnonymous(false)]
        [ProfileProvider("CustomerProfileProvider")]
        public Customer Details
        {
            // The settings key is "Customer", not the property name "Details".
            get { return ((Customer)this["Customer"]); }
            set { this["Customer"] = value; }
        }
    }
}
