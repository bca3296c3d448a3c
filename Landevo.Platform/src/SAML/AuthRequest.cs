using System;

namespace Landevo.Platform.SAML
{
    /// <summary>
    /// Captures an ID and a UTC issue time once, at construction. This enum is a separate type from
    /// AppSettings.AuthRequestFormat.
    /// </summary>
    public class AuthRequest
    {
        /// <summary>
        /// Random ID
        /// </summary>
        public String id;
        /// <summary>
        /// Date cretaing request format: yyyy-MM-ddTHH:mm:ssZ
        /// </summary>
        private String issue_instant;
        /// <summary>
        /// DEV setting
        /// </summary>
        private AppSettings appSettings;
        /// <summary>
        /// SSO provider settings
        /// </summary>
        private AccountSettings accountSettings;
        /// <summary>
        /// Request authentication formats
        /// </summary>
        public enum AuthRequestFormat
        {
            Base64 = 1
        }
        /// <summary>
        /// DEV and SSO provider settings
        /// </summary>
        /// <param name="appSettings"></param>
        /// <param name="accountSettings"></param>
        public AuthRequest(AppSettings appSettings, AccountSettings accountSettings)
        {
            this.appSettings = appSettings;
            this.accountSettings = accountSettings;
            // The "_" prefix keeps the ID a valid XML ID even when the Guid starts with a digit.
            this.id = "_" + System.Guid.NewGuid().ToString();
            // Same format as AppSettings uses, e.g. "...T14:05:09Z".
            this.issue_instant = DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");
        }
    }
}
