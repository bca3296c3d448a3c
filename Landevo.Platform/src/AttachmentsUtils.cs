// AttachmentsUtils: helpers the attachment managers and storage profiles call (secret encryption,
// request signing, MIME types, file names, XML). Written from its callers; it stood nowhere.
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Landevo.Platform
{
    public static class AttachmentsUtils
    {
        /// <summary>
        /// Encrypts a stored secret (storage passwords and keys) with the platform's AES key, in the
        /// "aes:" form that Identity and Encrypted fields use.
        /// </summary>
        public static string Encrypt(string strData)
        {
            return Identity.EncryptAES(strData);
        }

        /// <summary>Reverses Encrypt.</summary>
        public static string Decrypt(string strData)
        {
            return Identity.DecryptAES(strData);
        }

        /// <summary>MIME type for a file name's extension, from FileManager's table; octet-stream when unknown.</summary>
        public static string GetMimeType(string strFileName)
        {
            string strExtension = Path.GetExtension(strFileName ?? string.Empty);
            string strMimeType;
            if (!string.IsNullOrEmpty(strExtension) && FileManager.MimeTypeByExtension.TryGetValue(strExtension, out strMimeType))
                return strMimeType;
            return "application/octet-stream";
        }

        /// <summary>Keyed hash of a UTF-8 string; the algorithm is named as in "hmacSHA1", "HMACSHA256", "HMACSHA512".</summary>
        public static byte[] GetHMACBytes(string strAlgorithm, string strInput, byte[] key)
        {
            HMAC hmac;
            switch (strAlgorithm.ToUpperInvariant())
            {
                case "HMACSHA1": hmac = new HMACSHA1(key); break;
                case "HMACSHA256": hmac = new HMACSHA256(key); break;
                case "HMACSHA384": hmac = new HMACSHA384(key); break;
                case "HMACSHA512": hmac = new HMACSHA512(key); break;
                case "HMACMD5": hmac = new HMACMD5(key); break;
                default: throw new ArgumentException("Unsupported HMAC algorithm " + strAlgorithm);
            }
            using (hmac)
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(strInput ?? string.Empty));
        }

        /// <summary>MD5 digest of a UTF-8 string (callers Base64 it for Content-MD5 headers).</summary>
        public static byte[] GetMd5Hash2(string strInput)
        {
            using (var md5 = MD5.Create())
                return md5.ComputeHash(Encoding.UTF8.GetBytes(strInput ?? string.Empty));
        }

        public static string XmlDocToString(XmlDocument doc)
        {
            return doc.OuterXml;
        }

        public static string XmlEscape(string strValue)
        {
            return SecurityElement.Escape(strValue);
        }

        /// <summary>Extension without the dot: "a.b.txt" gives "txt", "readme" gives "".</summary>
        public static string GetFileExtension(string strFileName)
        {
            string strExtension = Path.GetExtension(strFileName ?? string.Empty);
            return strExtension.Length > 0 ? strExtension.Substring(1) : strExtension;
        }

        public static string GetFileNameWithoutExtension(string strFileName)
        {
            return Path.GetFileNameWithoutExtension(strFileName ?? string.Empty);
        }

        /// <summary>Folder part of a storage key, with its trailing "/": "a/b/c.txt" gives "a/b/", "c.txt" gives "".</summary>
        public static string GetFolder(string strFile)
        {
            if (string.IsNullOrEmpty(strFile))
                return string.Empty;
            int iSlash = strFile.LastIndexOf('/');
            return iSlash < 0 ? string.Empty : strFile.Substring(0, iSlash + 1);
        }
    }
}
