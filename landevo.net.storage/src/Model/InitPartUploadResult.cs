/*
 * Holds the state and outcome of starting a part-by-part upload, including attachment ids, a
 * server-side upload id and a default folder; Success starts false in both constructors.
 */
using Amazon.S3.Model;

namespace landevo.net.storage.Model
{
    public class InitPartUploadResult
    {
        public string FileName { get; set; }
        public string UploadId { get; set; }
        public string Message { get; set; }
        public string SFAttachId { get; set; }
        public string SFAttachVersionId { get; set; }
        public string ServerUploadId { get; set; }
        public string Status { get; set; }
        public int TotalPartNo { get; set; }
        public bool Success { get; set; }
        public bool IsAmazon { get; set; }
        public string DefaultFolder { get; set; }

        public InitPartUploadResult():base()
        {
            Success = false;
        }
        public InitPartUploadResult(string strGuid)
        {
            UploadId = strGuid;
            Success = false;
        }
        /// <summary>
        /// Copies only Message, Success and ServerUploadId from another result; this result's ids,
        /// file name and part count stay as they were.
        /// </summary>
        public void SetPartUploadResult(InitPartUploadResult partResult)
        {
            Message = partResult.Message;
            Success = partResult.Success;
            ServerUploadId = partResult.ServerUploadId;
        }
    }
}
