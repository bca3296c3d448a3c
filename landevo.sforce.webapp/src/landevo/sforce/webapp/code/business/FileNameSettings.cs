/*
 * Holds the file-name rules kept in FTPAttachmentsSettings: a character list with an allow/deny
 * mode, an extension list with its own access mode, and whether duplicate names are allowed. The
 * two lookups load that record by settings ID or by organisation ID and return its
 * FileNameSettings part, or null.
 */
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code.business
{
    public class FileNameSettings
    {
        /// <summary>
        /// Characters and Extensions start empty, and both access modes start as the text "Deny";
        /// the modes are plain strings, so nothing here limits them to particular values.
        /// </summary>
        private string m_strCharacters = "";
        private string m_strCharacterAllowDeny = "Deny";
        private string m_strExtensions = "";
        /// <summary>
        /// Starts false, so a new instance does not allow duplicate file names.
        /// </summary>
        private bool m_bIsDuplicateFileNameAllowed = false;
				private string m_strExtensionAccess ="Deny";

        public FileNameSettings()
        { 
        }
        /// <summary>
        /// Characters
        /// </summary>
        public string Characters
        {
            get { return m_strCharacters; }
            set { m_strCharacters = value; }
        }

        /// <summary>
        /// CharacterAllowDeny.
        /// </summary>
        /// <value>string.</value>
        public string CharacterAllowDeny
        {
            get { return m_strCharacterAllowDeny; }
            set { m_strCharacterAllowDeny = value; }
        }

        /// <summary>
        /// Extensions
        /// </summary>
        public string Extensions
        {
            get { return m_strExtensions; }
            set { m_strExtensions = value; }
        }

        /// <summary>
        /// IsDuplicateFileNameAllowed 
        /// </summary>
        /// <value>bool.</value>
        public bool IsDuplicateFileNameAllowed
        {
            get { return m_bIsDuplicateFileNameAllowed; }
            set { m_bIsDuplicateFileNameAllowed = value; }
        }
        public string ExtensionAccess
        {
            get 
            {
                return m_strExtensionAccess;
            }
            set
            {
                m_strExtensionAccess = value;
            }
        }
        /// <summary>
        /// Reads nothing from this instance; the result comes only from the record stored under
        /// strID.
        /// </summary>
        public FileNameSettings GetSettingsByID(string strID)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.FileNameSettings;
            return null;
        }

        public static FileNameSettings GetSettings(string strOrgID)
        {
            Customer customer = Business.GetCustomerByOrgID(strOrgID);
            // With no subscription under Products.FTPAppCodes the method returns null without
            // loading any settings.
            Subscription sub = Products.GetSubsription(customer, Products.FTPAppCodes);

            if (sub != null)
            {
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(sub, typeof(FTPAttachmentsSettings));
                if (settings != null)
                    return settings.FileNameSettings; 
            }

            return null;
        }
    }
}
