/*
 * Holds the audit on/off flag kept inside the FTPAttachmentsSettings record, with two lookups that
 * load that record and return its AuditSettings part: one by settings ID, one by organisation ID
 * through the customer's subscription. Both return null when the record cannot be found.
 */
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code.business
{
    public class AuditSettings
    {
        bool m_bAuditEnable = false;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public AuditSettings()
        {
        }

        public bool AuditEnable
        {
            get
            {
                return m_bAuditEnable;
            }
            set
            {
                m_bAuditEnable = value;
            }
        }

        /// <summary>
        /// Reads nothing from this instance; the result comes only from the record stored under
        /// strID.
        /// </summary>
        public AuditSettings GetSettingsByID(string strID)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.AuditSettings;
            return null;
        }
        public static AuditSettings GetSettings(string strOrgID)
        {
            Customer customer = Business.GetCustomerByOrgID(strOrgID);
            // The subscription is picked from the customer by Products.FTPAppCodes; with none
            // found the method returns null without loading any settings.
            Subscription sub = Products.GetSubsription(customer, Products.FTPAppCodes);
            if (sub != null)
            {
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(sub, typeof(FTPAttachmentsSettings));
                if (settings != null)
                    return settings.AuditSettings;
            }
            return null;
        }
    }
}
