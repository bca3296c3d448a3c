using System;
using System.Xml.Serialization;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.utils;
using landevo.controls;

namespace landevo.sforce.webapp.code.business
{
    /// <summary>
    /// Self-service user settings for one subscription. The encrypted password is the stored form,
    /// and the plain password is derived from it on each read.
    /// </summary>
    public class SelfServiceUserProfile
    {
        private string m_strSelfServiceUserLogin = "";
        private string m_strSelfServiceUserPwdEnc = "";
        private bool m_bCanUserDelete;
        private bool m_bCanUserView;
        private bool m_bCanUserUpdate;
        private bool m_bCanUserCreate;
       
      
        private string m_strStylesheetURL = "";
        private string m_strCaseLayoutID = "";

        /// <summary>
        /// Gets or sets the self service user login.
        /// </summary>
        /// <value>The self service user login.</value>
        public string SelfServiceUserLogin
        {
            get
            {
                return m_strSelfServiceUserLogin;
            }
            set
            {
                m_strSelfServiceUserLogin = value;
            }
        }
        /// <summary>
        /// Gets or sets the self service password encriypted.
        /// </summary>
        /// <value>The self service password Encrypted.</value>
        public string SelfServiceUserPasswordEnc
        {
            get
            {
                return m_strSelfServiceUserPwdEnc;
            }
            set
            {
                m_strSelfServiceUserPwdEnc = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SelfServiceUserProfile"/> can user delete.
        /// </summary>
        /// <value><c>true</c> if can user delete; otherwise, <c>false</c>.</value>
        public bool CanUserDelete
        {
            get
            {
                return m_bCanUserDelete;
            }
            set
            {
                m_bCanUserDelete = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance can user view.
        /// </summary>
        /// <value><c>true</c> if this instance can user view; otherwise, <c>false</c>.</value>
        public bool CanUserView
        {
            get
            {
                return m_bCanUserView;
            }
            set
            {
                m_bCanUserView = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance can user update.
        /// </summary>
        /// <value><c>true</c> if this instance can user update; otherwise, <c>false</c>.</value>
        public bool CanUserUpdate
        {
            get
            {
                return m_bCanUserUpdate;
            }
            set
            {
                m_bCanUserUpdate = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance can user create.
        /// </summary>
        /// <value><c>true</c> if this instance can user create; otherwise, <c>false</c>.</value>
        public bool CanUserCreate
        {
            get
            {
                return m_bCanUserCreate;
            }
            set
            {
                m_bCanUserCreate = value;
            }
        }
       
        
        /// <summary>
        /// Gets or sets the stylesheet URL.
        /// </summary>
        /// <value>The stylesheet URL.</value>
        public string StylesheetURL
        {
            get
            {
                return m_strStylesheetURL;
            }
            set
            {
                m_strStylesheetURL = value;
            }
        }
        /// <summary>
        /// Gets or sets the case layout ID.
        /// </summary>
        /// <value>The case layout ID.</value>
        public string CaseLayoutID
        {
            get
            {
                return m_strCaseLayoutID;
            }
            set
            {
                m_strCaseLayoutID = value;
            }
        }
        public SelfServiceUserProfile()
        {
            // This goes through the encrypting setter, so the stored form starts as an encrypted
            // empty string rather than a raw empty string.
            SelfServicePassword = "";
            m_bCanUserCreate = false;
            m_bCanUserDelete = false;
            m_bCanUserUpdate = false;
            m_bCanUserView = false;
            CaseLayoutID = "";
            // The owner field used for record security defaults to LastModifiedById. The field
            // initializer below sets the same value, so both paths agree.
            SecurityField = "LastModifiedById";
            StylesheetURL = "";
        }
				
        /// <summary>
        /// Gets or sets the security field.
        /// </summary>
        /// <value>The security field.</value>
        public string SecurityField
        {
            get
            {
                return m_strSecurityField;
            }
            set
            {
                m_strSecurityField = value;
            }
        }
				/// <summary>
				/// This initializer runs before the constructor body, so the value is in place even
				/// if the constructor changes.
				/// </summary>
				private string m_strSecurityField ="LastModifiedById";

        /// <summary>
        /// Gets or sets the self service password.
        /// </summary>
        /// <value>The self service password.</value>
        [XmlIgnore]
        public string SelfServicePassword
        {
            get
            {
                string strDecryptPwd = null;
                // The AES key is tried first. A failure here is not raised, and it leaves the
                // value null so the older scheme can be tried next.
                try
                {
                    strDecryptPwd = EncryptDecrypt.AESDecrypt(m_strSelfServiceUserPwdEnc, Global.arrAESKey, Global.arrAESIV);

                }
                catch (Exception ex) { }

                // This fallback reads values stored with the older key and IV. A value read this
                // way is re-stored with AES only when the setter is called again.
                if (strDecryptPwd == null)
                    strDecryptPwd = EncryptDecrypt.Decrypt(m_strSelfServiceUserPwdEnc, Global.arrKey, Global.arrIV);
                return strDecryptPwd;
            }
            set
            {
                // New values are always written with AES, whatever scheme the previous value used.
                m_strSelfServiceUserPwdEnc = EncryptDecrypt.AESEncrypt(value, Global.arrAESKey, Global.arrAESIV);
            }
        }

        public SelfServiceUserProfile GetSettingsByID(string strID)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.SelfServiceProfile;
            return null;
        }
    }
}
