// Stand-in for the AWS SDK for .NET v1 request and response types (namespace Amazon.S3.Model):
// the fluent With... setters and fields that landevo.net.storage and its callers use.
extern alias awsv3;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Only Standard is defined, where the v1 SDK also has ReducedRedundancy; the client maps the
    /// value to the STANDARD class by its upper-cased name.
    /// </summary>
    public enum S3StorageClass
    {
        Standard
    }

    /// <summary>
    /// Only HTTPS is defined, unlike the v1 SDK, which also has HTTP, so every
    /// GetPreSignedUrlRequest holds HTTPS by default.
    /// </summary>
    public enum Protocol
    {
        HTTPS
    }

    public class PartETag
    {
        public int PartNumber { get; set; }
        public string ETag { get; set; }
        public PartETag(int partNumber, string eTag)
        {
            PartNumber = partNumber;
            ETag = eTag;
        }
    }

    public class S3Object
    {
        public string Key { get; set; }
        public long Size { get; set; }
    }

    public class ResponseHeaderOverrides
    {
        public string ContentDisposition { get; set; }
    }

    public abstract class S3Request
    {
        public string BucketName { get; set; }
        public string Key { get; set; }
        public int Timeout { get; set; }
    }

    public abstract class S3Response : IDisposable
    {
        /// <summary>
        /// The client never fills this, so it stays empty, where the v1 SDK's responses carry the
        /// HTTP response headers.
        /// </summary>
        public WebHeaderCollection Headers { get; } = new WebHeaderCollection();
        public virtual void Dispose() { }
    }

    public class InitiateMultipartUploadRequest : S3Request
    {
        public InitiateMultipartUploadRequest WithBucketName(string bucketName) { BucketName = bucketName; return this; }
        public InitiateMultipartUploadRequest WithKey(string key) { Key = key; return this; }
    }

    public class InitiateMultipartUploadResponse : S3Response
    {
        public string UploadId { get; set; }
    }

    public class UploadPartRequest : S3Request
    {
        public string UploadId { get; set; }
        public int PartNumber { get; set; }
        public long PartSize { get; set; }
        public long FilePosition { get; set; }
        public Stream InputStream { get; set; }
        public UploadPartRequest WithBucketName(string bucketName) { BucketName = bucketName; return this; }
        public UploadPartRequest WithKey(string key) { Key = key; return this; }
        public UploadPartRequest WithUploadId(string uploadId) { UploadId = uploadId; return this; }
        public UploadPartRequest WithPartNumber(int partNumber) { PartNumber = partNumber; return this; }
        public UploadPartRequest WithPartSize(long partSize) { PartSize = partSize; return this; }
        public UploadPartRequest WithFilePosition(long filePosition) { FilePosition = filePosition; return this; }
        public UploadPartRequest WithTimeout(int timeout) { Timeout = timeout; return this; }
    }

    public class UploadPartResponse : S3Response
    {
        public int PartNumber { get; set; }
        public string ETag { get; set; }
    }

    public class CompleteMultipartUploadRequest : S3Request
    {
        public string UploadId { get; set; }
        public List<PartETag> PartETags { get; set; } = new List<PartETag>();
        public CompleteMultipartUploadRequest WithBucketName(string bucketName) { BucketName = bucketName; return this; }
        public CompleteMultipartUploadRequest WithKey(string key) { Key = key; return this; }
        public CompleteMultipartUploadRequest WithUploadId(string uploadId) { UploadId = uploadId; return this; }
    }

    public class CompleteMultipartUploadResponse : S3Response
    {
    }

    public class PutObjectRequest : S3Request
    {
        public S3StorageClass StorageClass { get; set; }
        public Stream InputStream { get; set; }
        internal WebHeaderCollection Headers { get; } = new WebHeaderCollection();
        public PutObjectRequest WithBucketName(string bucketName) { BucketName = bucketName; return this; }
        public PutObjectRequest WithKey(string key) { Key = key; return this; }
        public PutObjectRequest WithStorageClass(S3StorageClass storageClass) { StorageClass = storageClass; return this; }
        public PutObjectRequest WithTimeout(int timeout) { Timeout = timeout; return this; }
        public void AddHeader(string headerName, string value) { Headers[headerName] = value; }
    }

    public class PutObjectResponse : S3Response
    {
    }

    public class DeleteObjectRequest : S3Request
    {
        public DeleteObjectRequest WithBucketName(string bucketName) { BucketName = bucketName; return this; }
        public DeleteObjectRequest WithKey(string key) { Key = key; return this; }
    }

    public class DeleteObjectResponse : S3Response
    {
    }

    public class GetObjectRequest : S3Request
    {
        public GetObjectRequest WithBucketName(string bucketName) { BucketName = bucketName; return this; }
        public GetObjectRequest WithKey(string key) { Key = key; return this; }
        public GetObjectRequest WithTimeout(int timeout) { Timeout = timeout; return this; }
    }

    public class GetObjectResponse : S3Response
    {
        readonly awsv3::Amazon.S3.Model.GetObjectResponse m_response;
        internal GetObjectResponse(awsv3::Amazon.S3.Model.GetObjectResponse response) { m_response = response; }
        /// <summary>
        /// The body can be read only by copying it to a file, which is created or overwritten; the
        /// v1 SDK's response also exposes ResponseStream and the object's metadata.
        /// </summary>
        public void WriteResponseStreamToFile(string filePath)
        {
            using (FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                m_response.ResponseStream.CopyTo(file);
        }
        public override void Dispose() { m_response.Dispose(); }
    }

    public class ListObjectsRequest : S3Request
    {
        public string Prefix { get; set; }
        public ListObjectsRequest WithPrefix(string prefix) { Prefix = prefix; return this; }
    }

    public class ListObjectsResponse : S3Response
    {
        public List<S3Object> S3Objects { get; } = new List<S3Object>();
    }

    public class S3Bucket
    {
        public string BucketName { get; set; }
        public DateTime CreationDate { get; set; }
    }

    public class ListBucketsResponse : S3Response
    {
        public List<S3Bucket> Buckets { get; } = new List<S3Bucket>();
    }

    public class GetPreSignedUrlRequest : S3Request
    {
        public DateTime Expires { get; set; }
        public Protocol Protocol { get; set; }
        public ResponseHeaderOverrides ResponseHeaderOverrides { get; set; }
        public GetPreSignedUrlRequest WithBucketName(string bucketName) { BucketName = bucketName; return this; }
        public GetPreSignedUrlRequest WithKey(string key) { Key = key; return this; }
        public GetPreSignedUrlRequest WithExpires(DateTime expires) { Expires = expires; return this; }
        public GetPreSignedUrlRequest WithProtocol(Protocol protocol) { Protocol = protocol; return this; }
        public GetPreSignedUrlRequest WithResponseHeaderOverrides(ResponseHeaderOverrides overrides) { ResponseHeaderOverrides = overrides; return this; }
    }
}
