/*
 * Keeps, per Salesforce object name, the list of fields to show in search results, stored as the
 * SearchListLayouts part of the email settings in FTPAttachmentsSettings. Static lookups load the
 * record by settings ID; the ByOrgID methods first find the organisation's subscription and then
 * load by its ID; GetListLayout and GetSearchLayoutByOrgID pick one layout by exact object name.
 * SaveSettings writes this instance back into the stored record.
 */
using landevo.platform;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code.business
{
    public class ListLayout
    {
        private string[] m_arrFields = new string[0];
        private string m_strObjectName = "";

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ListLayout()
        {
        }

        /// <summary>
        /// Display Setting.
        /// </summary>
        public string[] Fields
        {
            get
            {
                return m_arrFields;
            }
            set
            {
                // Null is stored as an empty array, so Fields never returns null.
                m_arrFields = (value == null) ? new string[0] : value;
            }
        }

        public string ObjectName
        {
            get
            {
                return m_strObjectName;
            }
            set
            {
                m_strObjectName = value;
            }
        }
    }

    public class SearchListLayouts : Settings
    {
        private ListLayout[] m_arrSearchLayouts = new ListLayout[0];

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SearchListLayouts()
        {
        }

        /// <summary>
        /// Unlike Fields, this setter stores null as given.
        /// </summary>
        public ListLayout[] SearchLayouts
        {
            get
            {
                return m_arrSearchLayouts;
            }
            set
            {
                m_arrSearchLayouts = value;
            }
        }

        public static SearchListLayouts GetSettings(string strID)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.EmailSettings.SearchListLayouts;
            return null;
        }

        public static ListLayout[] GetListLayouts(string strID)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.EmailSettings.SearchListLayouts.SearchLayouts;
            return null;
        }
        /// <summary>
        /// Returns the first non-null layout whose ObjectName equals strObjectName
        /// (case-sensitive), or a new empty ListLayout when the record or a match is missing, so
        /// callers always get an object. The layouts come from the record for strID, not from this
        /// instance.
        /// </summary>
        public ListLayout GetListLayout(string strID, string strObjectName)
        {
            SearchListLayouts settings = GetSettings(strID);
            ListLayout Listlayout = new ListLayout();
            if (settings != null)
            {
                for (int iCount = 0; iCount < settings.SearchLayouts.Length; iCount++)
                {
                    if (settings.SearchLayouts[iCount] != null)
                    {
                        if (settings.SearchLayouts[iCount].ObjectName == strObjectName)//dont return null entry...return blank for more safety
                        {
                            Listlayout = settings.SearchLayouts[iCount];
                            break;
                        }
                    }

                }
            }
            return Listlayout;
        }


        /// <summary>
        /// Returns null when there is no subscription for the organisation or no stored record
        /// under the subscription's ID.
        /// </summary>
        public ListLayout[] GetSearchLayoutsByOrgID(string strOrgID)
        {
            Subscription subscription = Business.GetSubscription(Global.User(strOrgID), 2);
            if (subscription != null)
            {
                SearchListLayouts settings = GetSettings(subscription.ID);
                if (settings != null)
                    return settings.SearchLayouts;
            }
            return null;
        }

        /// <summary>
        /// Returns null when nothing matches, unlike GetListLayout. This loop skips null
        /// entries.
        /// </summary>
        public ListLayout GetSearchLayoutByOrgID(string strOrgID, string strObjectName)
        {
            ListLayout[] arrLayouts = GetSearchLayoutsByOrgID(strOrgID);
            if (arrLayouts != null)
            {
                for (int iCount = 0; iCount < arrLayouts.Length; iCount++)
                    if (arrLayouts[iCount] != null && arrLayouts[iCount].ObjectName == strObjectName)
                        return arrLayouts[iCount];
            }
            return null;
        }

        /// <summary>
        /// Resolves the subscription by ID and hands it to the other overload, which reports a
        /// missing subscription as an error.
        /// </summary>
        public eError SaveSettings(string strID, Customer User)
        {
            Subscription subscription = Business.GetSubscriptionByID(strID);
            return SaveSettings(subscription, User);
        }

        /// <summary>
        /// A null subscription yields a DataLayerError with the SubscriptionNotFound message, and
        /// nothing is saved.
        /// </summary>
        public eError SaveSettings(Subscription subscription, Customer User)
        {
            if (null == subscription)
            {
                eError err = new eError();
                err.ErrorCode = ErrorCode.DataLayerError;
                err.ErrorMessage = Resources.Errors.SubscriptionNotFound;
                return err;
            }

            // The stored record is loaded first and only its search layouts are replaced with this
            // instance, so the record's other sections are saved along with it; with no stored
            // record, a new FTPAttachmentsSettings is saved instead.
            FTPAttachmentsSettings Settings = (FTPAttachmentsSettings)Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
            if (Settings == null)
                Settings = new FTPAttachmentsSettings();
            Settings.EmailSettings.SearchListLayouts = this;
            return Settings.SaveSettings(subscription, User);
        }
    }
}
