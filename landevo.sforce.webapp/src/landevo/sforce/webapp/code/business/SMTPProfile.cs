/*
 * Holds the SMTP server, port, sender address, login, SSL flag and password used for sending mail,
 * stored within the email part of FTPAttachmentsSettings. The password is kept only in encrypted
 * form in PasswordEnc; the Password property encrypts on set and decrypts on get. The lookups load
 * the record by settings ID or by organisation ID and return its SMTP profile, or null.
 */
using System;
using landevo.sforce.webapps;
using landevo.utils;
using System.Xml.Serialization;

namespace landevo.sforce.webapp.code.business
{
    public class SMTPProfile
    {
        private string m_strSMTPServer;
        private int m_iPort;
        private string m_strFromAddress;
        private string m_strLogin = "";
        private string m_strPwdEnc = "";
        private bool m_chkEnableSSL = false;

        #region Constructor
        public SMTPProfile()
        {
            SMTPServer = "localhost";
            Port = 25;
            FromAddress = "name@domain.com";
            EnableSSL = false;
        }
        #endregion Constructor

        #region Properties
        public string SMTPServer
        {
            get { return m_strSMTPServer; }
            set { m_strSMTPServer = value; }
        }
        /// <summary>
        /// Port
        /// </summary>
        public int Port
        {
            get { return m_iPort; }
            set { m_iPort = value; }
        }
        /// <summary>
        /// FromAddress
        /// </summary>
        public string FromAddress
        {
            get { return m_strFromAddress; }
            set { m_strFromAddress = value; }
        }
        
        public string Login
        {
            get { return m_strLogin; }
            set { m_strLogin = value; }
        }

        public string PasswordEnc
        {
            get { return m_strPwdEnc; }
            set { m_strPwdEnc = value; }
        }

        public bool EnableSSL
        {
            get { return m_chkEnableSSL; }
            set { m_chkEnableSSL = value; }
        }

        /// <summary>
        /// Left out of XML serialization, so only PasswordEnc is written. The getter first tries
        /// AES with the AES key pair, ignoring any exception; if that yields null it falls back to
        /// EncryptDecrypt.Decrypt with the other key pair, so values that AES cannot read are still
        /// tried. The setter always stores AES output.
        /// </summary>
        [XmlIgnore]
        public string Password
        {
            get {
                string strDecryptPwd = null;
                try
                {
                    strDecryptPwd = EncryptDecrypt.AESDecrypt(m_strPwdEnc, Global.arrAESKey, Global.arrAESIV);

                }
                catch (Exception ex) { }

                if (strDecryptPwd == null)
                    strDecryptPwd = EncryptDecrypt.Decrypt(m_strPwdEnc, Global.arrKey, Global.arrIV);
                return strDecryptPwd;
            }
            set
            {
                m_strPwdEnc = EncryptDecrypt.AESEncrypt(value, Global.arrAESKey, Global.arrAESIV);
            }
        }
        #endregion

       /// <summary>
       /// Reads nothing from this instance; returns the SMTP profile of the record stored under
       /// strID, or null.
       /// </summary>
       public SMTPProfile GetSettingsByID(string strID)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            if (settings != null)
                return settings.EmailSettings.SMTPProfile;
            return null;
        }

        public static SMTPProfile GetSettings(string strOrgID)
        {
            Subscription subscription = Business.GetSubscription(Global.User(strOrgID), 2);
            if (subscription != null)
            {
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                if (settings != null)
                    return settings.EmailSettings.SMTPProfile;
            }
            return null;
        }
    }
}
