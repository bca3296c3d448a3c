/*
 * Holds the connection settings for one file transfer server in a serializable object, with
 * defaults of port 21, passive mode and FTP storage. The password is kept only in the form
 * returned by EncryptDecrypt.Encrypt with the key and IV from Global. Password converts that form
 * on each read and write, while EncDBPassword reads and writes it unchanged. Password is excluded
 * from XML serialization, so EncDBPassword is the member that carries the credential through XML.
 * AuthTLS and SSL are mutually exclusive: turning either on switches the other off.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using landevo.utils;
using landevo.net.storage;

namespace landevo.sforce.webapp.code
{
    /// <summary>
    /// File transfer server profile 
    /// </summary>
    [Serializable]
    public class ServerProfile
    {
        /// <summary>
        /// Name and default folder stay null. Max file size, TLS, SSL and storage type come from
        /// the field initializers.
        /// </summary>
        public ServerProfile()
        {
            m_strServer = null;
            m_strLogin = null;
            m_strPwd = null;
            m_iPort = 21;
            m_bPassive = true;
            m_bEncryptData = false;
        }
        public ServerProfile(string strName)
            : this()
        {
            this.Name = strName;
        }
        /// <summary>
        /// Does not chain to the parameterless constructor, so Name stays null, though the field
        /// initializers still apply. The plain password passes through the Password setter and is
        /// stored encrypted.
        /// </summary>
        public ServerProfile(string strServer, string strLogin, string strPwd, int iPort, bool bPassive, bool bEncryptData)
        {
            m_strServer = strServer;
            m_strLogin = strLogin;
            this.Password = strPwd;
            m_iPort = iPort;
            m_bPassive = bPassive;
            m_bEncryptData = bEncryptData;
        }

        private string m_strName, m_strServer, m_strLogin, m_strPwd;
        private int m_iPort;
        private bool m_bPassive;
        private string m_strDefaultFolder;
        private bool m_bEncryptData = false;
        private long m_iMaxFileSize = 2048; // 2 kb
        private bool m_bAuthTLS = false;
        private bool  m_bSSL = false;
        private StorageType m_eStorageType = StorageType.FTP;
        
        public bool AuthTLS { get { return m_bAuthTLS; } set { this.m_bAuthTLS = value; if (m_bAuthTLS) m_bSSL = false; } }
        public bool SSL { get { return m_bSSL; } set { this.m_bSSL = value; if (m_bSSL) m_bAuthTLS = false; } }
        public StorageType StorageType { get { return m_eStorageType; } set { m_eStorageType = value; } }
        public string Name { get { return m_strName; } set { m_strName = value; } }
        public bool Passive { get { return m_bPassive; } set { m_bPassive = value; } }
        public string DefaultFolder { get { return m_strDefaultFolder; } set { m_strDefaultFolder = value; } }
        public string Server { get { return m_strServer; } set { m_strServer = value; } }
        public string Login { get { return m_strLogin; } set { m_strLogin = value; } }
        [System.Xml.Serialization.XmlIgnore()]
        public string Password { get { return EncryptDecrypt.Decrypt(m_strPwd, Global.arrKey, Global.arrIV); } set { m_strPwd = EncryptDecrypt.Encrypt(value, Global.arrKey, Global.arrIV); } }
        public string EncDBPassword { get { return m_strPwd; } set { m_strPwd = value; } }
        public int Port { get { return m_iPort; } set { m_iPort = value; } }
        public bool EncryptData { get { return m_bEncryptData; } set { m_bEncryptData = value; } }
        public long MaxFileSize { get { return m_iMaxFileSize; } set { m_iMaxFileSize = value; } } 
    }
}
