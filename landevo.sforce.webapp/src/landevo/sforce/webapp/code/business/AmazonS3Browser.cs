using System.Collections.Generic;
using System.Web;
using Amazon.S3;
using Amazon.S3.Model;

namespace landevo.sforce.webapp.code.business
{
    /// <summary>
    /// The data sources of help/FTPAttachments/List_Bucket.aspx: the files of a bucket and the buckets
    /// of the logged-in customer's saved Amazon S3 profile with the given access key.
    /// </summary>
    public class AmazonS3Browser
    {
        public S3Object[] GetFiles(string strAccessKey, string strBucketName)
        {
            AmazonS3 client = GetClient(strAccessKey);
            if (client == null || string.IsNullOrEmpty(strBucketName))
                return new S3Object[0];
            return client.ListObjects(new ListObjectsRequest { BucketName = strBucketName.ToLower() }).S3Objects.ToArray();
        }

        public S3Bucket[] GetBuckets(string strAccessKey)
        {
            AmazonS3 client = GetClient(strAccessKey);
            return client == null ? new S3Bucket[0] : client.ListBuckets().Buckets.ToArray();
        }

        /// <summary>A client with the secret of the saved profile whose login is the access key.</summary>
        static AmazonS3 GetClient(string strAccessKey)
        {
            landevo.sforce.webapps.Subscription subscription = Business.GetSubscription(Global.User(HttpContext.Current), 2);
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
            if (settings == null || string.IsNullOrEmpty(strAccessKey))
                return null;
            List<ServerProfile> profiles = new List<ServerProfile>(settings.FTPServers);
            profiles.Add(settings.FTPProfile);
            foreach (ServerProfile profile in profiles)
                if (profile.StorageType == landevo.net.storage.StorageType.AmazonS3 && profile.Login == strAccessKey)
                    return new AmazonS3Client(profile.Login, profile.Password);
            return null;
        }
    }
}
