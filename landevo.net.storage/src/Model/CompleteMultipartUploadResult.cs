/*
 * Carries the outcome of finishing a multipart upload back to the caller; both constructors start
 * with Success false, and the string one also records the upload id.
 */
using Amazon.S3.Model;

namespace landevo.net.storage.Model
{
    public class CompleteMultipartUploadResult
    {
        public string FileName { get; set; }
        public string UploadId { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
        public int TotalPartNo { get; set; }

        public CompleteMultipartUploadResult():base()
        {
            Success = false;
        }
        public CompleteMultipartUploadResult(string strGuid)
        {
            Success = false;
            UploadId = strGuid;
        }
    }
}
