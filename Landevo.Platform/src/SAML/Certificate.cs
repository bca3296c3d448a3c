/*
 * Wraps an X509Certificate2 loaded either from raw bytes or from a string whose characters each
 * become one byte. The public cert field is null until a LoadCertificate overload runs, and each
 * call replaces it.
 */
using System.Security.Cryptography.X509Certificates;

namespace Landevo.Platform.SAML
{
    public class Certificate
    {
        public X509Certificate2 cert;

        public void LoadCertificate(string certificate)
        {
            cert = new X509Certificate2(StringToByteArray(certificate));
        }

        public void LoadCertificate(byte[] certificate)
        {
            cert = new X509Certificate2(certificate);
        }

        /// <summary>
        /// Each character keeps only its low 8 bits, e.g. "A" (65) becomes 65. The array length
        /// always equals the string length.
        /// </summary>
        private byte[] StringToByteArray(string st)
        {
            byte[] bytes = new byte[st.Length];
            for (int i = 0; i < st.Length; i++)
            {
                bytes[i] = (byte)st[i];
            }
            return bytes;
        }
    }
}
