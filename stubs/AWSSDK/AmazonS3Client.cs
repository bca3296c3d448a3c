// Stand-in for the AWS SDK for .NET v1 client (interface Amazon.S3.AmazonS3 and AmazonS3Client):
// only the calls that landevo.net.storage makes, each handed on to the AWSSDK.S3 3.7 client.
// The service URL comes from the appSettings key "AWSS3ServiceURL" (default: the local s3rver).
extern alias awsv3;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Amazon.S3.Model;
using V3 = awsv3::Amazon.S3;
using V3Model = awsv3::Amazon.S3.Model;

namespace Amazon.S3
{
    public interface AmazonS3
    {
        InitiateMultipartUploadResponse InitiateMultipartUpload(InitiateMultipartUploadRequest request);
        UploadPartResponse UploadPart(UploadPartRequest request);
        CompleteMultipartUploadResponse CompleteMultipartUpload(CompleteMultipartUploadRequest request);
        PutObjectResponse PutObject(PutObjectRequest request);
        DeleteObjectResponse DeleteObject(DeleteObjectRequest request);
        GetObjectResponse GetObject(GetObjectRequest request);
        ListObjectsResponse ListObjects(ListObjectsRequest request);
        ListBucketsResponse ListBuckets();
        string GetPreSignedURL(GetPreSignedUrlRequest request);
    }

    public class AmazonS3Exception : Exception
    {
        public string ErrorCode { get; private set; }
        public AmazonS3Exception(string message, string errorCode, Exception inner)
            : base(message, inner)
        {
            ErrorCode = errorCode;
        }
    }

    public class AmazonS3Client : AmazonS3
    {
        const string ServiceUrlSetting = "AWSS3ServiceURL";
        const string DefaultServiceUrl = "http://127.0.0.1:4568";
        readonly V3.AmazonS3Client m_client;
        readonly bool m_bHttps;

        public AmazonS3Client(string awsAccessKeyId, string awsSecretAccessKey)
        {
            string strUrl = ConfigurationManager.AppSettings[ServiceUrlSetting];
            if (string.IsNullOrEmpty(strUrl))
                strUrl = DefaultServiceUrl;
            m_bHttps = strUrl.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            V3.AmazonS3Config config = new V3.AmazonS3Config { ServiceURL = strUrl, ForcePathStyle = true, AuthenticationRegion = "us-east-1" };
            m_client = new V3.AmazonS3Client(awsAccessKeyId, awsSecretAccessKey, config);
        }

        static T Call<T>(Func<T> call)
        {
            try { return call(); }
            catch (V3.AmazonS3Exception ex) { throw new AmazonS3Exception(ex.Message, ex.ErrorCode, ex); }
            catch (awsv3::Amazon.Runtime.AmazonServiceException ex) { throw new AmazonS3Exception(ex.Message, ex.ErrorCode, ex); }
        }

        static TimeSpan? ToTimeout(int iMilliseconds)
        {
            return iMilliseconds > 0 ? TimeSpan.FromMilliseconds(iMilliseconds) : (TimeSpan?)null;
        }

        public InitiateMultipartUploadResponse InitiateMultipartUpload(InitiateMultipartUploadRequest request)
        {
            var r = Call(() => m_client.InitiateMultipartUpload(new V3Model.InitiateMultipartUploadRequest { BucketName = request.BucketName, Key = request.Key }));
            return new InitiateMultipartUploadResponse { UploadId = r.UploadId };
        }

        public UploadPartResponse UploadPart(UploadPartRequest request)
        {
            var v3 = new V3Model.UploadPartRequest
            {
                BucketName = request.BucketName, Key = request.Key, UploadId = request.UploadId,
                PartNumber = request.PartNumber, PartSize = request.PartSize, InputStream = request.InputStream, UseChunkEncoding = false,
                Timeout = ToTimeout(request.Timeout)
            };
            if (request.FilePosition > 0)
                request.InputStream.Seek(request.FilePosition, SeekOrigin.Begin);
            var r = Call(() => m_client.UploadPart(v3));
            return new UploadPartResponse { PartNumber = r.PartNumber, ETag = r.ETag };
        }

        public CompleteMultipartUploadResponse CompleteMultipartUpload(CompleteMultipartUploadRequest request)
        {
            var v3 = new V3Model.CompleteMultipartUploadRequest { BucketName = request.BucketName, Key = request.Key, UploadId = request.UploadId };
            v3.PartETags = request.PartETags.Select(p => new V3Model.PartETag(p.PartNumber, p.ETag)).ToList();
            Call(() => m_client.CompleteMultipartUpload(v3));
            // The response carries none of the result, such as the ETag or Location that the v1
            // SDK's response holds; PutObject's response below comes back empty in the same way.
            return new CompleteMultipartUploadResponse();
        }

        public PutObjectResponse PutObject(PutObjectRequest request)
        {
            var v3 = new V3Model.PutObjectRequest
            {
                BucketName = request.BucketName, Key = request.Key, InputStream = request.InputStream, UseChunkEncoding = false,
                StorageClass = V3.S3StorageClass.FindValue(request.StorageClass.ToString().ToUpperInvariant()),
                Timeout = ToTimeout(request.Timeout)
            };
            foreach (string strName in request.Headers.AllKeys)
                v3.Headers[strName] = request.Headers[strName];
            Call(() => m_client.PutObject(v3));
            return new PutObjectResponse();
        }

        public DeleteObjectResponse DeleteObject(DeleteObjectRequest request)
        {
            Call(() => m_client.DeleteObject(new V3Model.DeleteObjectRequest { BucketName = request.BucketName, Key = request.Key }));
            return new DeleteObjectResponse();
        }

        public GetObjectResponse GetObject(GetObjectRequest request)
        {
            // The request's Timeout is not passed on here, unlike in UploadPart and PutObject, so
            // a download never gets the timeout the caller set, where the v1 SDK applies it.
            var r = Call(() => m_client.GetObject(new V3Model.GetObjectRequest { BucketName = request.BucketName, Key = request.Key }));
            return new GetObjectResponse(r);
        }

        public ListObjectsResponse ListObjects(ListObjectsRequest request)
        {
            var r = Call(() => m_client.ListObjects(new V3Model.ListObjectsRequest { BucketName = request.BucketName, Prefix = request.Prefix }));
            ListObjectsResponse response = new ListObjectsResponse();
            // Only Key and Size of each listed object are copied, and the response has no
            // IsTruncated or NextMarker, unlike the v1 SDK's; S3 gives at most 1000 keys per call,
            // so a longer listing arrives as its first page only.
            foreach (var o in r.S3Objects)
                response.S3Objects.Add(new S3Object { Key = o.Key, Size = o.Size });
            return response;
        }

        public ListBucketsResponse ListBuckets()
        {
            var r = Call(() => m_client.ListBuckets());
            ListBucketsResponse response = new ListBucketsResponse();
            foreach (var b in r.Buckets)
                response.Buckets.Add(new S3Bucket { BucketName = b.BucketName, CreationDate = b.CreationDate });
            return response;
        }

        /// <summary>
        /// The link follows the scheme of the service URL: Protocol.HTTPS gives an https link only
        /// when the endpoint itself is https (a local http server cannot answer an https link).
        /// </summary>
        public string GetPreSignedURL(GetPreSignedUrlRequest request)
        {
            var v3 = new V3Model.GetPreSignedUrlRequest
            {
                BucketName = request.BucketName, Key = request.Key, Expires = request.Expires, Verb = V3.HttpVerb.GET,
                Protocol = m_bHttps ? V3.Protocol.HTTPS : V3.Protocol.HTTP
            };
            if (request.ResponseHeaderOverrides != null)
                v3.ResponseHeaderOverrides.ContentDisposition = request.ResponseHeaderOverrides.ContentDisposition;
            return Call(() => m_client.GetPreSignedURL(v3));
        }
    }
}
