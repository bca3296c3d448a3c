/*
 * Holds the Salesforce login and encrypted password kept in the email part of
 * FTPAttachmentsSettings, plus a flag, true by default, for using Salesforce defaults; the plain
 * password is reachable only through Password.
 */
using System;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.utils;
using System.Xml.Serialization;

namespace landevo.sforce.webapp.code.business
{
    public class SalesforceUserProfile: eObject
    {
        private bool bUseSalesforceDefaults = true;
        private string m_strLogin = "";
        private string m_strPwdEnc = "";

        public SalesforceUserProfile() { }

        /// <summary>
        /// Use Salesforce Default
        /// </summary>
        public bool UseSalesforceDefaults
        {
            get { return bUseSalesforceDefaults; }
            set { bUseSalesforceDefaults = value; }
        }
        /// <summary>
        /// Name Field
        /// </summary>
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

        /// <summary>
        /// Not written by the XML serializer. An empty or null PasswordEnc gives "" without any
        /// decryption; otherwise AES is tried first with its exception ignored, and a null result
        /// falls back to EncryptDecrypt.Decrypt with the other key pair.
        /// </summary>
        [XmlIgnore]
        public string Password
        {
            get
            {
                if (m_strPwdEnc == null || m_strPwdEnc == "")
                    return "";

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
    }
}
