/*
 * Carries the email defaults (file size limits, link lifetime in days, base URL) kept in the email
 * part of FTPAttachmentsSettings, with lookups by settings ID or by organisation ID that return
 * that part or null.
 */
using landevo.sforce.webapps;



namespace landevo.sforce.webapp.code.business
{
    public class EmailDefaultSettings
    {
        private int m_iMaxTotalFileSize;
        private int m_iMaxFileSize;
        private int m_LinkExpirationDays;
        private string m_strBaseUrl = "";

        #region Constructor
        /// <summary>
        /// A new instance starts with an empty BaseUrl, links expiring after 30 days, MaxFileSize 2
        /// and MaxTotalFileSize 5; no unit is set for the sizes, and nothing checks MaxFileSize
        /// against MaxTotalFileSize.
        /// </summary>
        public EmailDefaultSettings()
        {
            BaseUrl = "";
            LinkExpirationDays = 30;
            MaxFileSize = 2;
            MaxTotalFileSize = 5;
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// MaxTotalFileSize
        /// </summary>
        public int MaxTotalFileSize
        {
            get { return m_iMaxTotalFileSize; }
            set { m_iMaxTotalFileSize = value; }
        }

        /// <summary>
        /// MaxFileSize
        /// </summary>
        public int MaxFileSize
        {
            get { return m_iMaxFileSize; }
            set { m_iMaxFileSize = value; }
        }

        /// <summary>
        /// LinkExpirationDays
        /// </summary>
        public int LinkExpirationDays
        {
            get { return m_LinkExpirationDays; }
            set { m_LinkExpirationDays = value; }
        }

        /// <summary>
        /// BaseUrl
        /// </summary>
        public string BaseUrl
        {
            get { return m_strBaseUrl; }
            set { m_strBaseUrl = value; }
        }
        #endregion Properties


        /// <summary>
        /// Reads nothing from this instance; it returns the stored record's
        /// EmailSettings.EmailDefaultSettings, or null when no record matches strID.
        /// </summary>
        public EmailDefaultSettings GetSettingsByID(string strID)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.EmailSettings.EmailDefaultSettings;
            return null;
        }

        public static EmailDefaultSettings GetSettings(string strOrgID)
        {
            // Finds the subscription from the user that Global.User returns for the organisation
            // ID, not through Products.GetSubsription as the audit and file-name lookups do.
            Subscription subscription = Business.GetSubscription(Global.User(strOrgID), 2);
            if (subscription != null)
            {
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                if (settings != null)
                    return settings.EmailSettings.EmailDefaultSettings;
            }
            return null;
        }
    }
}
