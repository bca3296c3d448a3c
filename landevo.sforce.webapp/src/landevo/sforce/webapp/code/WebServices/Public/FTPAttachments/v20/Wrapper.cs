/*
 * Defines the data shapes the attachment web services exchange: the attachment itself, the
 * per-item Result, the SOAP credential header, the request, response and result types for chunked
 * and multipart uploads, and the server profile they target. The types mostly hold data and derive
 * only a few values. Result computes Success from ErrorCode, ChunkInfo computes a chunk count from
 * sizes, PartETag orders parts by number, and CompletedFilePartRequest collects part tags through
 * chainable methods. Defaults matter to callers: a new Result reports success, while new multipart
 * results and part responses report failure until code sets them.
 */
using System;
using System.Collections.Generic;

using landevo.platform;

using System.Security.Cryptography;

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v20
{
    /// <summary>
    /// Attachment shape that adds version ID, status, size and portal fields, and normalizes Folder
    /// when it is set.
    /// </summary>
    public class FTPAttachments
    {
        private DateTime m_timeCreatedDate;
        private string m_strCreatedById;
        private DateTime m_timeLastModifiedDate;
        private string m_strLastModifiedById;
        private bool m_bIsPublic = false;
        private string m_strFile = "";
        private string m_strFolder = "";
        private string m_strComment = "";
        private string m_strServerProfile = "";
        private string m_strAttachmentID = "";
        private string m_strBody = "";
        private int m_iVersion = 0;
        private string m_strOwnerID = "";
        private business.FTPAttachmentParent[] m_arrParent = new business.FTPAttachmentParent[] { };

        /// <summary>
        /// New attachments start Available at version 1, where the v10 shape starts at version 0.
        /// </summary>
        public FTPAttachments()
        {
            this.Status = FtpAttachmentStatus.Available;
            Version = 1;
        }

        /// <summary>
        /// The SobjectId of the ftp attachment version that has been sent by the client
        /// </summary>
        public string AttachmentVersionId { get; set; }

        /// <summary>
        /// The current status of the attachment.
        /// </summary>
        public FtpAttachmentStatus Status { get; set; }

        /// <summary>
        /// The file owner, for SSP Users
        /// </summary>
        public string SSPUser { get; set; }

        /// <summary>
        /// The file size, in bytes. 
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// That field tells whether the current file was attached through Self Service Portal or not
        /// </summary>
        public bool IsSelfServicePortal { get; set; }

        public bool IsPublic
        {
            get
            {
                return m_bIsPublic;
            }
            set
            {
                m_bIsPublic = value;
            }
        }
        public string FileName
        {
            get
            {
                return m_strFile;
            }
            set
            {
                m_strFile = value;
            }
        }
        public string Folder
        {
            get
            {
                return m_strFolder;
            }
            // Normalizes the folder to end with a forward slash. Null becomes "" and then "/",
            // surrounding spaces are trimmed and trailing backslashes removed, so " docs\\ "
            // becomes "docs/", and "a/" is kept as is.
            set
            {
                m_strFolder = value != null ? value.Trim() : "";
                m_strFolder = m_strFolder.TrimEnd('\\');
                if (!m_strFolder.EndsWith("/")) m_strFolder += "/";
            }
        }
        public string Comment
        {
            get
            {
                return m_strComment;
            }
            set
            {
                m_strComment = value;
            }
        }
        public string ServerProfile
        {
            get
            {
                return m_strServerProfile;
            }
            set
            {
                m_strServerProfile = value;
            }
        }
        public string AttachmentID
        {
            get
            {
                return m_strAttachmentID;
            }
            set
            {
                m_strAttachmentID = value;
            }
        }
        public string Body
        {
            get
            {
                return m_strBody;
            }
            set
            {
                m_strBody = value;
            }
        }
        public int Version
        {
            get
            {
                return m_iVersion;
            }
            set
            {
                m_iVersion = value;
            }
        }
        public string OwnerID
        {
            get
            {
                return m_strOwnerID;
            }
            set
            {
                m_strOwnerID = value;
            }
        }
        public business.FTPAttachmentParent[] Parents
        {
            get
            {
                return m_arrParent;
            }
            set
            {
                m_arrParent = value;
            }
        }
        public DateTime CreatedDate
        {
            get
            {
                return m_timeCreatedDate;
            }
            set
            {
                m_timeCreatedDate = value;
            }
        }
        public string CreatedById
        {
            get
            {
                return m_strCreatedById;
            }
            set
            {
                m_strCreatedById = value;
            }
        }
        public DateTime LastModifiedDate
        {
            get
            {
                return m_timeLastModifiedDate;
            }
            set
            {
                m_timeLastModifiedDate = value;
            }
        }
        public string LastModifiedById
        {
            get
            {
                return m_strLastModifiedById;
            }
            set
            {
                m_strLastModifiedById = value;
            }
        }
    }

    /// <summary>
    /// Per-item outcome returned by the batch web methods. Defaults are Success, an empty ID, an
    /// empty message and an empty attachment, so code reports success simply by leaving a new
    /// Result untouched.
    /// </summary>
    public class Result
    {
        private FTPAttachments m_ftpAttachment = new FTPAttachments();
        private ErrorCode m_ErrorCode = ErrorCode.Success;
        private string m_strID = "";
        private string m_strErrorMsg = "";

        public Result()
        {

        }

        public FTPAttachments FTPAttachments
        {
            get
            {
                return m_ftpAttachment;
            }
            set
            {
                m_ftpAttachment = value;
            }
        }

        public ErrorCode ErrorCode
        {
            get
            {
                return m_ErrorCode;
            }
            set
            {
                m_ErrorCode = value;
            }
        }

        public string ID
        {
            get
            {
                return m_strID;
            }
            set
            {
                m_strID = value;
            }
        }

        public string ErrorMsg
        {
            get
            {
                return m_strErrorMsg;
            }
            set
            {
                m_strErrorMsg = value;
            }
        }
        /// <summary>
        /// Always computed from ErrorCode, and the setter discards any value, so an incoming
        /// Success false changes nothing.
        /// </summary>
        public bool Success
        {
            get
            {
                return ErrorCode == ErrorCode.Success;
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// SOAP header carrying the URL and session ID that GetServiceFromHeader checks; both default
    /// to empty strings, which that check treats as missing.
    /// </summary>
    public class WebServiceHeader : System.Web.Services.Protocols.SoapHeader
    {
        private string m_strSFUrl = "";
        private string m_strSFSessionID = "";

        public WebServiceHeader()
        {

        }
        public WebServiceHeader(string strSFUrl, string strSFSessionID)
        {
            m_strSFUrl = strSFUrl;
            m_strSFSessionID = strSFSessionID;
        }

        public string SFUrl
        {
            get
            {
                return m_strSFUrl;
            }
            set
            {
                m_strSFUrl = value;
            }
        }

        public string SFSessionID
        {
            get
            {
                return m_strSFSessionID;
            }
            set
            {
                m_strSFSessionID = value;
            }
        }
    }

    /// <summary>
    /// Describes how a file is split for chunked upload. The parameterless constructor takes its
    /// size from Global.ChunkSizeInByte, and both constructors start with Plain data.
    /// </summary>
    public class ChunkInfo
    {
        public ChunkInfo()
            : this(Global.ChunkSizeInByte)
        {

        }

        public ChunkInfo(int iChunkSize)
        {
            ChunkSize = iChunkSize;
            ChunkDataType = ChunkDataType.Plain;
        }

        public int ChunkSize { get; set; }
        public long TotalSize { get; set; }

        public int TotalChunks
        {
            // Rounds up so a partial last chunk still counts. For example, TotalSize 10,500,000
            // with ChunkSize 1,048,576 gives 10.01 and therefore 11 chunks; TotalSize 0 gives 0.
            get { return (int)Math.Ceiling((double)TotalSize / (double)ChunkSize); }
        }

        public ChunkDataType ChunkDataType { get; set; }
    }

    /// <summary>
    /// One piece of a chunked upload, with its position held in Index as a long and its data in
    /// Body as a string.
    /// </summary>
    public class Chunk
    {

        public Chunk()
        {

        }

        public Chunk(long lIndex, string strBody)
        {
            Index = lIndex;
            Body = strBody;
        }

        public string Body { get; set; }
        public long Index { get; set; }
    }

    public class ChunkUploadStatus
    {
        public long LastSuccessfulIndex { get; set; }
        public int[] QueueContents { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsComplete { get; set; }
    }

    /// <summary>
    /// Success and the other fields stay at their type defaults until set, so a new RegisterResult
    /// reads as unsuccessful.
    /// </summary>
    public class RegisterResult
    {
        public RegisterResult() { }

        public RegisterResult(string strGuid)
        {
            Guid = strGuid;
        }

        public string Guid { get; set; }
        public bool Success { get; set; }
        public string ErrorText { get; set; }
        public string FileName { get; set; }
        public string FolderPath { get; set; }
        public ServerProfile ServerProfile { get; set; }
        public string AttachmentId { get; set; }
        public string AttachmentVersionId { get; set; }
    }

    /// <summary>
    /// Reports one attach attempt through an FTPAttachmentErrors value plus free text, rather than
    /// the ErrorCode used by Result.
    /// </summary>
    public class AttachResult
    {
        public string FileName { get; set; }
        public ServerProfile Profile { get; set; }
        public FTPAttachmentErrors Error { get; set; }
        public string ErrorText { get; set; }
        public string FTPAttachmentId { get; set; }
        public string AttachmentVersionId { get; set; }
    }

    public class TokenResult
    {
        public TokenResult() { }
        public TokenResult(string strGuid)
        {
            Guid = strGuid;
        }

        public string Guid { get; set; }
    }

    /**
    *    @see http://aws.amazon.com/code/816
    */
    public class PartETag : IComparable<PartETag>
    {
        private int partNumber;
        /// <summary>
        /// Set only by the two-argument constructor and exposed by no property, so it is not part
        /// of the public shape.
        /// </summary>
        private int eTag;
        public PartETag() { }

        #region IComparable Members

        /// <summary>
        /// Orders by PartNumber alone, so List&lt;PartETag&gt;.Sort puts parts in ascending part
        /// order and two tags with the same number compare equal; a null other throws.
        /// </summary>
        public int CompareTo(PartETag other)
        {
            return this.PartNumber.CompareTo(other.PartNumber);
        }

        #endregion

        public PartETag(int partNumber, int eTag)
        {
            this.partNumber = partNumber;
            this.eTag = eTag;
        }

        public int PartNumber
        {
            get
            {
                return partNumber;
            }

            set
            {
                partNumber = value;
            }

        }

    }

    /// <summary>
    /// Both constructors start with Success false, so a completion counts as successful only once
    /// code sets it.
    /// </summary>
    public class CompleteFilePartResult
    {
        public string FileName { get; set; }
        public string Guid { get; set; }
        public int TotalPartNo { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }

        public CompleteFilePartResult()
        {
            this.Success = false;
        }

        public CompleteFilePartResult(string strGuid)
        {
            this.Success = false;
            this.Guid = strGuid;
        }
    }

    /// <summary>
    /// Per-part upload reply, whose public m_ fields and matching properties hold the same values.
    /// Success starts false in both constructors.
    /// </summary>
    public class UploadPartResponse
    {
        public string m_strFileName;
        public string m_strGuid;
        public int m_PartNumber;
        public long m_iPartLength;
        public int m_iTotalPartNo;
        public string m_strPartMD5Hash;
        public bool m_IsSuccess;
        public string m_strMessage;
        public bool m_IsCompleted;

        public string FileName
        {
            get
            {
                return m_strFileName;
            }
            set
            {
                m_strFileName = value;
            }
        }

        public string Guid
        {
            get
            {
                return m_strGuid;
            }
            set
            {
                m_strGuid = value;
            }
        }

        public int PartNumber
        {
            get
            {
                return m_PartNumber;
            }
            set
            {
                m_PartNumber = value;
            }
        }

        public long iPartLength
        {
            get
            {
                return m_iPartLength;
            }
            set
            {
                m_iPartLength = value;
            }
        }

        public int TotalPartNo
        {
            get
            {
                return m_iTotalPartNo;
            }
            set
            {
                m_iTotalPartNo = value;
            }
        }
        public string PartMD5Hash
        {
            get
            {
                return m_strPartMD5Hash;
            }
            set
            {
                m_strPartMD5Hash = value;
            }
        }

        public bool Success
        {
            get
            {
                return m_IsSuccess;
            }

            set
            {
                m_IsSuccess = value;
            }
        }

        public string Message
        {
            get
            {
                return m_strMessage;
            }
            set
            {
                m_strMessage = value;
            }
        }

        public bool IsCompleted
        {
            get
            {
                return m_IsCompleted;
            }
            set
            {
                m_IsCompleted = value;
            }
        }

        public UploadPartResponse()
        {
            m_IsSuccess = false;
        }

        public UploadPartResponse(string strGuid)
        {
            m_strGuid = strGuid;
            m_IsSuccess = false;
        }
    }

    public class FilePartInfo
    {
        public string FileName { get; set; }
        public string Guid { get; set; }
        public int TotalPartNo { get; set; }

        public FilePartInfo()
        {
        }
    }

    public class AbordMultipartUpload
    {
        public string FileName { get; set; }
        public string Guid { get; set; }

        public AbordMultipartUpload()
        {
        }

        public AbordMultipartUpload(string strGuid, string strFileName)
        {
            FileName = strFileName;
            Guid = strGuid;
        }
    }

    /// <summary>
    /// Request to finish a multipart upload. The WithPartETags overloads append to PartETags and
    /// return the same instance, so calls can be chained.
    /// </summary>
    public class CompletedFilePartRequest
    {
        public string FileName { get; set; }
        public string Guid { get; set; }
        public List<PartETag> PartETags
        {
            // Recreates an empty list when PartETags was set to null, so the getter and
            // WithPartETags never see null.
            get
            {
                if (partETags == null)
                {
                    partETags = new List<PartETag>();
                }
                return partETags;
            }
            set
            {
                partETags = value;
            }
        }
        public long ChunkSize { get; set; }
        public string MD5Hash { get; set; }
        private List<PartETag> partETags = new List<PartETag>();

        /// <summary>
        /// Appends in the order given, without sorting or removing duplicates; call Sort on the
        /// list for part order.
        /// </summary>
        public CompletedFilePartRequest WithPartETags(params PartETag[] partETags)
        {
            foreach (PartETag o in partETags)
            {
                PartETags.Add(o);
            }
            return this;
        }

        public CompletedFilePartRequest WithPartETags(IEnumerable<PartETag> partETags)
        {
            foreach (PartETag o in partETags)
            {
                PartETags.Add(o);
            }
            return this;
        }

        /// <summary>
        /// Builds each tag from a response's PartNumber and TotalPartNo, with the second value
        /// stored as the tag's eTag.
        /// </summary>
        public CompletedFilePartRequest WithPartETags(params UploadPartResponse[] responses)
        {
            foreach (UploadPartResponse o in responses)
            {
                PartETags.Add(new PartETag(o.PartNumber, o.TotalPartNo));
            }
            return this;
        }

        public CompletedFilePartRequest WithPartETags(IEnumerable<UploadPartResponse> responses)
        {
            foreach (UploadPartResponse o in responses)
            {
                PartETags.Add(new PartETag(o.PartNumber, o.TotalPartNo));
            }
            return this;
        }

    }

    public class UploadFailedPartRequest
    {
        public string UploadId { get; set; }
        public int TotalPart { get; set; }
        public string FileName { get; set; }

        public UploadFailedPartRequest()
        {
        }
    }

    public class UploadFailedPartResponse
    {
        public string UploadId { get; set; }
        public int TotalPart { get; set; }
        public string FileName { get; set; }
        public string FailedParts { get; set; }
        public string Message { get; set; }

        public UploadFailedPartResponse()
        {
        }
    }

    /// <summary>
    /// One part of a multipart upload: its data Base64-encoded in Base64Data, with the part size
    /// and MD5Digest alongside and the FileName and Guid of the upload it belongs to.
    /// </summary>
    public class UploadPartRequest
    {
        private string m_strFileName;
        private string m_strGuid;
        private int m_iPartNumber;
        private long m_lPartSize;
        private string m_strBase64Data;
        private string md5Digest;

        public long PartSize
        {
            get
            {
                return m_lPartSize;
            }
            set
            {
                m_lPartSize = value;
            }
        }

        public string MD5Digest
        {
            get
            {
                return md5Digest;
            }
            set
            {
                md5Digest = value;
            }
        }

        public string FileName
        {
            get
            {
                return m_strFileName;
            }
            set
            {
                m_strFileName = value;
            }
        }

        public string Guid
        {
            get
            {
                return m_strGuid;
            }
            set
            {
                m_strGuid = value;
            }
        }

        public int PartNumber
        {
            get
            {
                return m_iPartNumber;
            }
            set
            {
                m_iPartNumber = value;
            }
        }


        public string Base64Data
        {
            get
            {
                return m_strBase64Data;
            }
            set
            {
                m_strBase64Data = value;
            }
        }

        public UploadPartRequest()
        {

        }
    }

    /// <summary>
    /// Storage target for attachments. A new profile defaults to Local storage, and the remaining
    /// settings keep their type defaults until assigned.
    /// </summary>
    public class ServerProfile
    {
        public ServerProfile()
        {
            StorageType = StorageType.Local;
        }

        public ServerProfile(string strName, StorageType stStorageType)
        {
            Name = strName;
            StorageType = stStorageType;
        }
        public StorageType StorageType { get; set; }
        public string Server { get; set; }
        public bool EncryptData { get; set; }
        public int Port { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string DefaultFolder { get; set; }
        public string Name { get; set; }
        public bool SSL { get; set; }
        public bool AuthTLS { get; set; }
        public bool Passive { get; set; }
        public long MaxFileSize { get; set; }

        /// <summary>
        /// Sets server, port, login and password in one call and leaves every other connection
        /// setting unchanged.
        /// </summary>
        public void SetCredentials(string strServer, int iPort, string strLogin, string strPassword)
        {
            Server = strServer;
            Login = strLogin;
            Password = strPassword;
            Port = iPort;
        }
    }
}
