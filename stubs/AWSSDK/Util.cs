// Stand-in for the AWS SDK for .NET v1 credential and signing helpers (Amazon.Runtime,
// Amazon.Util, Amazon.S3.Util) that landevo.net.storage calls to sign requests itself.
extern alias awsv3;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Amazon.Runtime
{
    public abstract class AWSCredentials
    {
        public abstract ImmutableCredentials GetCredentials();
    }

    public class BasicAWSCredentials : AWSCredentials
    {
        readonly ImmutableCredentials m_credentials;
        public BasicAWSCredentials(string accessKey, string secretKey)
        {
            m_credentials = new ImmutableCredentials(accessKey, secretKey);
        }
        public override ImmutableCredentials GetCredentials() { return m_credentials; }
    }

    /// <summary>The secret is kept in clear; SecureSecretKey hands out a read-only copy.</summary>
    public class ImmutableCredentials
    {
        public string ClearSecretKey { get; private set; }
        public bool UseSecureStringForSecretKey { get { return false; } }
        public SecureString SecureSecretKey
        {
            get
            {
                SecureString s = new SecureString();
                foreach (char c in ClearSecretKey ?? "")
                    s.AppendChar(c);
                s.MakeReadOnly();
                return s;
            }
        }
        public ImmutableCredentials(string accessKey, string secretKey)
        {
            ClearSecretKey = secretKey;
        }
    }
}

namespace Amazon.Util
{
    public static class AWSSDKUtils
    {
        /// <summary>Base64 of the keyed hash of data (UTF-8), keyed with the secret (UTF-8).</summary>
        public static string HMACSign(string data, string key, KeyedHashAlgorithm algorithm)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");
            algorithm.Key = Encoding.UTF8.GetBytes(key);
            return Convert.ToBase64String(algorithm.ComputeHash(Encoding.UTF8.GetBytes(data)));
        }

        public static string HMACSign(string data, SecureString key, KeyedHashAlgorithm algorithm)
        {
            IntPtr p = Marshal.SecureStringToBSTR(key);
            try { return HMACSign(data, Marshal.PtrToStringBSTR(p), algorithm); }
            finally { Marshal.ZeroFreeBSTR(p); }
        }
    }
}

namespace Amazon.S3.Util
{
    public static class AmazonS3Util
    {
        /// <summary>The current time as an RFC 822 GMT date, the form S3 takes in x-amz-date.</summary>
        public static string FormattedCurrentTimestamp
        {
            get { return awsv3::Amazon.Util.AWSSDKUtils.FormattedCurrentTimestampRFC822; }
        }
    }
}
