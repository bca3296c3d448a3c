/*
 * Plain data carriers for an FTP attachment web service: result types pair a Success flag with a
 * Message, while request types carry the ids, part numbers, bucket and file names used for
 * multipart uploads, downloads, signing and deletes. Only CompletedFilePartRequest has behaviour:
 * its PartETags list is created on demand, and the WithPartETags overloads append to it and return
 * the same instance so calls can be chained.
 */
using System;
using System.Collections.Generic;

using landevo.sforce.webapp.Sforce;

using landevo.sforce.webapp.code.business;

using landevo.sforce.webapps;
using landevo.sforce.webapp.code.sforce;

using landevo.net.storage;

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments
{
    public class ValidateResult
    {
        public string Message { get; set; }
        public bool Success { get; set; }
    }

    public class DownlaodResult
    {
        public string SFAttachId { get; set; }
        public string Message { get; set; }
        public string AttachmentLink { get; set; }
        public bool Success { get; set; }
    }

    public class DuplicateResult
    {
        public string Message { get; set; }
        public bool Success { get; set; }
        public bool IsExist { get; set; }
    }

    public class DownloadRequest
    {
        public string SFAttachId { set; get; }
        public string Version { get; set; }
        public string ExpiryDate { get; set; }
    }

    public class DeleteResult
    {
        public string AttachId { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
        public bool IsFileExist { get; set; }
    }

    public class DeleteRequest
    {
        public string AttachId { get; set; }
    }

    public class SignRequest
    {
        public bool IsCompleted { get; set; }
        public string UploadId { get; set; }
        public int PartNumber { get; set; }
        public string FileName { get; set; }
        public string Bucket { get; set; }
    }

    /// <summary>
    /// Holds the same UploadId, PartNumber, FileName and Bucket fields as SignRequest, plus the
    /// Sign value, HttpDate and an IsForCompleting flag in place of IsCompleted.
    /// </summary>
    public class SignResult
    {
        public bool IsForCompleting { get; set; }
        public string HttpDate { get; set; }
        public string UploadId { get; set; }
        public int PartNumber { get; set; }
        public string FileName { get; set; }
        public string Bucket { get; set; }
        public string Sign { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
    }

    public class CompleteFilePartResult
    {
        /// <summary>
        /// Success is set to false explicitly although that is already the bool default; the second
        /// constructor also records the Guid, so a result that fails still carries it.
        /// </summary>
        public CompleteFilePartResult() { Success = false; }
        public CompleteFilePartResult(string strGuid) { Success = false; Guid = strGuid; }

        public string FileName { get; set; }
        public string Guid { get; set; }
        public int TotalPartNo { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
        public string downloadLinkForChatter { get; set; }
    }

    public class FilePartInfo
    {
        public string FileName { get; set; }
        public string UploadId { get; set; }
        public int TotalPartNo { get; set; }
        /// <summary>
        /// Int64 lets file and part sizes exceed the int range, which is roughly 2 GB.
        /// </summary>
        public Int64 FileSize { get; set; }
        public Int64 PartSize { get; set; }
        public string Folder { get; set; }
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }

    public class CompletedFilePartRequest
    {
        /// <summary>
        /// Starts as an empty list, so PartETags is usable straight after construction without any
        /// setup.
        /// </summary>
        private List<PartETag> partETags = new List<PartETag>();

        public string FileName { get; set; }
        public string SFAttachVersionId { get; set; }   // Version Id of the current Version
        public string SFAttachId { get; set; }   // Id of the Attchment
        public string UploadId { get; set; }
        public int TotalPart { get; set; }
        public Int64 PartSize { get; set; }
        public string Folder { get; set; }
        public string MD5Hash { get; set; }
        public String ServerUploadId { get; set; }
        public List<PartETag> PartETags
        {
            set { partETags = value; }
            // The setter accepts null, so the getter rebuilds an empty list in that case. For
            // example, after PartETags = null a call to WithPartETags(a) leaves a list of exactly
            // one tag instead of throwing on Add.
            get
            {
                if (partETags == null)
                {
                    partETags = new List<PartETag>();
                }
                return partETags;
            }
        }
        /// <summary>
        /// Appends each given tag in argument order after any tags already present and returns this
        /// for chaining; no arguments leaves the list unchanged, and duplicate tags are not
        /// filtered.
        /// </summary>
        public CompletedFilePartRequest WithPartETags(params PartETag[] partETags)
        {
            foreach (PartETag partETag in partETags)
            {
                this.PartETags.Add(partETag);
            }
            return this;
        }
        /// <summary>
        /// Same as the params overload but takes any sequence; the sequence is enumerated once, and
        /// its items are added after the existing entries.
        /// </summary>
        public CompletedFilePartRequest WithPartETags(IEnumerable<PartETag> partETags)
        {
            foreach (PartETag partETag in partETags)
            {
                this.PartETags.Add(partETag);
            }
            return this;
        }
    }

    public class UploadPartRequest
    {
        // Fields
        private string m_strFileName;
        /// <summary>
        /// Backing field for the UploadId property, despite its name.
        /// </summary>
        private string m_strGuid;
        
        private int m_iPartNumber;
        private long m_lPartSize;
        private string md5Digest;

        #region Accessors
        public long PartSize
        {
            set { m_lPartSize = value; }
            get { return m_lPartSize; }
        }

        public string MD5Digest
        {
            set { md5Digest = value; }
            get { return md5Digest; }
        }

        public string FileName
        {
            set { m_strFileName = value; }
            get { return m_strFileName; }
        }

        public string UploadId
        {
            set { m_strGuid = value; }
            get { return m_strGuid; }
        }

        public int PartNumber
        {
            set { m_iPartNumber = value; }
            get { return m_iPartNumber; }
        }
        #endregion
    }
}
