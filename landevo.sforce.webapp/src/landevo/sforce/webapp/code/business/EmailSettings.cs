/*
 * Groups the email-related settings (search list layouts, SMTP profile, email defaults and
 * Salesforce user profile) that FTPAttachmentsSettings holds under EmailSettings, and loads that
 * group by settings ID.
 */
namespace landevo.sforce.webapp.code.business
{
    public class EmailSettings
    {
        /// <summary>
        /// Each part starts as a new instance, so a fresh EmailSettings has no null part; the
        /// setters accept null and store it as given.
        /// </summary>
        private SearchListLayouts m_searchListLayouts = new SearchListLayouts();
        private SMTPProfile m_smtpProfile = new SMTPProfile();
        private EmailDefaultSettings m_emailDefaultSettings = new EmailDefaultSettings();
        private SalesforceUserProfile m_salesforceUserProfile = new SalesforceUserProfile();

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public EmailSettings()
        {
        }

        /// <summary>
        /// searchListLayouts Property
        /// </summary>
        public SearchListLayouts SearchListLayouts
        {
            get
            {
                return m_searchListLayouts;
            }
            set
            {
                m_searchListLayouts = value;
            }
        }

        public SMTPProfile SMTPProfile
        {
            get
            {
                return m_smtpProfile;
            }
            set
            {
                m_smtpProfile = value;
            }
        }
        public EmailDefaultSettings EmailDefaultSettings
        {
            get
            {
                return m_emailDefaultSettings;
            }
            set
            {
                m_emailDefaultSettings = value;
            }
        }
        public SalesforceUserProfile SalesforceUserProfile
        {
            get
            {
                return m_salesforceUserProfile;
            }
            set
            {
                m_salesforceUserProfile = value;
            }
        }
        /// <summary>
        /// Loads the FTPAttachmentsSettings record for strID and returns its email group, or null
        /// when no record is found.
        /// </summary>
        public static EmailSettings GetSettings(string strID) 
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.EmailSettings;
            return null;
        }

        /// <summary>
        /// Goes through GetSettings, so it also returns null when the record for strID is missing;
        /// otherwise it returns whatever profile the group holds, which may itself be null if one
        /// was set.
        /// </summary>
        public static SalesforceUserProfile GetSalesforceUserProfile(string strID)
        {
            EmailSettings objEmailSettings = GetSettings(strID);

            if (objEmailSettings != null)
                return objEmailSettings.SalesforceUserProfile;
            return null;
        }
    }
}
