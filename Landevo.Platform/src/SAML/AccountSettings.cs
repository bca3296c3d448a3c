namespace Landevo.Platform.SAML
{
    /// <summary>
    /// Identity provider details: its certificate text and its sign-on URL.
    /// </summary>
    public class AccountSettings
    {
        public string certificate;
        public string idp_sso_target_url;

        /// <summary>
        /// Certificate for decoding response and requests
        /// </summary>
        /// <param name="certificate">Certificate (X509)</param>
        /// <param name="strLoginUrl">Login page</param>
        public AccountSettings(string certificate, string strLoginUrl)
        {
            // Response.SetAccountSettings loads this string through Certificate.LoadCertificate.
            this.certificate = certificate;
            this.idp_sso_target_url = strLoginUrl;
        }
    }
}
