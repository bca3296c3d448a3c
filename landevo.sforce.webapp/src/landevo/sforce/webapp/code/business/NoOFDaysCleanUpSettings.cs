/*
 * Holds the number of days used for cleanup, kept as a string in FTPAttachmentsSettings, and loads
 * it by settings ID or by organisation ID, returning null when the record or subscription is
 * missing.
 */
using landevo.sforce.webapps;
namespace landevo.sforce.webapp.code.business
{
    public class NoOFDaysCleanUpSettings
    {
        #region Properties

        /// <summary>
        /// Stored as text with a default of "7"; nothing here checks that the value is a number.
        /// </summary>
        private string m_strNoDaysToCleanUp = "7";

        public NoOFDaysCleanUpSettings()
        {
        }

        /// <summary>
        /// Number of Days to Cleanup, that is Delete the link after specified days
        /// </summary>
        /// <value>string.</value>
        public string NoDaysToCleanUp
        {
            get { return m_strNoDaysToCleanUp; }
            set { m_strNoDaysToCleanUp = value; }
        }

        /// <summary>
        /// Ignores this instance's value and returns the one from the record stored under strID.
        /// </summary>
        public NoOFDaysCleanUpSettings GetSettingsByID(string strID)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.NoOFDaysCleanUpSettings;
            return null;
        }
        public static NoOFDaysCleanUpSettings GetSettings(string strOrgID)
        {

            Customer customer = Business.GetCustomerByOrgID(strOrgID);
            Subscription sub = Products.GetSubsription(customer, Products.FTPAppCodes);
            if (sub != null)
            {
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(sub, typeof(FTPAttachmentsSettings));
                if (settings != null)
                    return settings.NoOFDaysCleanUpSettings;
            }
            return null;
        }

        #endregion

    }
}
