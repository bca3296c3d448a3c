/*
 * Reports the result of sending one part of an upload: its length, hash, ETag and number, and
 * whether the whole upload is done. Success starts false until set.
 */
using Amazon.S3.Model;

namespace landevo.net.storage.Model
{
    public class UploadPartResult
    {
        public long iPartLength { get; set; }
        public string FileName { get; set; }
        public string UploadId { get; set; }
        public string PartMD5Hash { get; set; }
        public string ETag { get; set; }
        public string Message { get; set; }
        public int PartNumber { get; set; }
        public int TotalPartNo { get; set; }
        public bool IsCompleted { get; set; }
        public bool Success { get; set; }

        public UploadPartResult()
            : base()
        {
            Success = false;
        }
        public UploadPartResult(string strGuid)
        {
            UploadId = strGuid;
            Success = false;
        }
        /// <summary>
        /// Takes Success, PartNumber, Message and ETag from another result, leaving this one's
        /// upload id, length, hash and completion flag unchanged.
        /// </summary>
        public void SetUploadPartResult(UploadPartResult partResult)
        {
            Success = partResult.Success;
            PartNumber = partResult.PartNumber;
            Message = partResult.Message;
            ETag = partResult.ETag;
        }
    }
}
