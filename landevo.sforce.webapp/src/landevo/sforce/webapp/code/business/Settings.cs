/*
 * Saves and reads per-subscription settings, and declares several record classes used elsewhere in
 * the app. Settings are kept as XML in the subscription's Data field. SaveSettings writes them and
 * saves the subscription through Business.Update, and GetSettingsByID reads one part back by a
 * type name. The other classes are plain read/write property bags whose own string fields start as
 * empty strings; the one array, EmailMessage.toIds, starts as null.
 */
using System;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.utils;
using System.Xml.Serialization;

namespace landevo.sforce.webapp.code.business
{
    #region Settings

    public class Settings
    {
        public Settings()
        {
        }

        /// <summary>
        /// The serialized object replaces whatever Data held before, so a Settings instance with
        /// only some values filled overwrites the earlier values. The subscription changes in
        /// memory even if the update then fails. The eError from Business.Update is returned to the
        /// caller.
        /// </summary>
        public static eError SaveSettings(Subscription subscription, Settings settings, Customer User)
        {
            subscription.Data = Serialize.ConvertToXML(settings);
            return Business.Update(subscription, User);
        }

        /// <summary>
        /// Only the type name SelfServicePortalSettings is recognised: it loads the
        /// FTPAttachmentsSettings stored for the ID and returns that object's SSPSetting part. Any
        /// other name, or an ID with no stored settings, gives null. It is an instance method but
        /// uses no instance state.
        /// </summary>
        public Object GetSettingsByID(String strID, String strType)
        {
            switch (strType)
            {
                case "SelfServicePortalSettings":
                    FTPAttachmentsSettings ftpSettings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));
                    if (ftpSettings == null)
                        return null;
                    return ftpSettings.SSPSetting;
                default:
                    return null;
            }
        }
    }

    #endregion

    #region Migrator Queue eObject

    /// <summary>
    /// Row of the IXROVIK__MigratorQueue__c object; each property is named after the field it
    /// holds. CreatedDate is kept as text, not as a DateTime.
    /// </summary>
    public class IXROVIK__MigratorQueue__c : eObject
    {
        private String m_createdDate = "";
        public String CreatedDate
        {
            get
            {
                return m_createdDate;
            }
            set
            {
                m_createdDate = value; ;
            }
        }

        private String m_strAttachmentID = "";
        public String IXROVIK__AttachmentID__c
        {
            get
            {
                return m_strAttachmentID;
            }
            set
            {
                m_strAttachmentID = value; ;
            }
        }

        private String m_strParentID = "";
        public String IXROVIK__ParentID__c
        {
            get
            {
                return m_strParentID;
            }
            set
            {
                m_strParentID = value; ;
            }
        }

        private String m_strComment = "";
        public String IXROVIK__Comment__c
        {
            get
            {
                return m_strComment;
            }
            set
            {
                m_strComment = value;
            }
        }

        private String m_strStatus = "";
        public String IXROVIK__Status__c
        {
            get
            {
                return m_strStatus;
            }
            set
            {
                m_strStatus = value;
            }
        }

        private String m_strObjectName = "";
        public String IXROVIK__ObjectName__c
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

    #endregion

    #region SearchLayoutFields

    /// <summary>
    /// Settings item that keeps a set of field names in the single string Fields. Its format is not
    /// checked here.
    /// </summary>
    public class SearchLayoutFields : SettingsItem
    {

        private String m_strFields = "";
        public String Fields
        {
            get
            {
                return m_strFields;
            }
            set
            {
                m_strFields = value;
            }
        }
    }

    #endregion

    #region Email Message

    /// <summary>
    /// Outgoing email record. status starts as the string "3" rather than empty, and toIds starts
    /// as null, so code that reads them must expect these defaults. Addresses and content document
    /// ids are single strings, and any list format inside them is not checked here.
    /// </summary>
    public class EmailMessage : eObject
    {
        private String m_strstatus = "3";
        public String status
        {
            get
            {
                return m_strstatus;
            }
            set
            {
                m_strstatus = value;
            }
        }

        private String m_strrelatedToId = "";
        public String relatedToId
        {
            get
            {
                return m_strrelatedToId;
            }
            set
            {
                m_strrelatedToId = value;
            }
        }

        private String m_strfromAddress = "";
        public String fromAddress
        {
            get
            {
                return m_strfromAddress;
            }
            set
            {
                m_strfromAddress = value;
            }
        }

        private String m_strfromName = "";
        public String fromName
        {
            get
            {
                return m_strfromName;
            }
            set
            {
                m_strfromName = value;
            }
        }

        private String m_strsubject = "";
        public String subject
        {
            get
            {
                return m_strsubject;
            }
            set
            {
                m_strsubject = value;
            }
        }

        private String m_strhtmlBody = "";
        public String htmlBody
        {
            get
            {
                return m_strhtmlBody;
            }
            set
            {
                m_strhtmlBody = value;
            }
        }

        private String m_strtoAddress = "";
        public String toAddress
        {
            get
            {
                return m_strtoAddress;
            }
            set
            {
                m_strtoAddress = value;
            }
        }

        private String m_strCcAddress = "";
        public String CcAddress
        {
            get
            {
                return m_strCcAddress;
            }
            set
            {
                m_strCcAddress = value;
            }
        }

        private String m_strBccAddress = "";
        public String BccAddress
        {
            get
            {
                return m_strBccAddress;
            }
            set
            {
                m_strBccAddress = value;
            }
        }

        private String[] m_strtoIds = null;
        public String[] toIds
        {
            get
            {
                return m_strtoIds;
            }
            set
            {
                m_strtoIds = value;
            }
        }

        private String m_strMessageIdentifier = "";
        public String MessageIdentifier
        {
            get
            {
                return m_strMessageIdentifier;
            }
            set
            {
                m_strMessageIdentifier = value;
            }
        }

        private String m_strThreadIdentifier = "";
        public String ThreadIdentifier
        {
            get
            {
                return m_strThreadIdentifier;
            }
            set
            {
                m_strThreadIdentifier = value;
            }
        }

        private String m_strEmailTemplateId = "";
        public String EmailTemplateId
        {
            get
            {
                return m_strEmailTemplateId;
            }
            set
            {
                m_strEmailTemplateId = value;
            }
        }

        /// <summary>
        /// HasAttachment defaults to false and is not tied to ContentDocumentIds; setting one does
        /// not change the other.
        /// </summary>
        private bool m_strHasAttachment = false;
        public bool HasAttachment
        {
            get
            {
                return m_strHasAttachment;
            }
            set
            {
                m_strHasAttachment = value;
            }
        }

        private String m_strContentDocumentIds = "";
        public String ContentDocumentIds
        {
            get
            {
                return m_strContentDocumentIds;
            }
            set
            {
                m_strContentDocumentIds = value;
            }
        }
    }

    #endregion
}
