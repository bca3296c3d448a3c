/*
 * Base for chunked uploads. Register takes a token GUID, attaches this uploader to that token,
 * resolves the customer's FTP Attachments server profile into Storage, connects, and moves to the
 * attachment folder. Upload then accepts chunks out of order, keeps up to ten waiting in
 * ChunkQueue, and writes them strictly in index order through the subclass's WriteChunkToStorage.
 * LastSuccessfulChunkIndex and the queue carry state between calls, and calls on one instance are
 * serialized by a lock. GetInstance chooses the subclass by data type, and UploadComplete
 * disconnects.
 */
using System;
using System.Collections;
using System.Threading;
using landevo.utils;
using Resources;
using System.Xml.Serialization;
using landevo.sforce.webapp.code.sforce;
using landevo.cache;
using landevo.sforce.webapps;
using landevo.net.storage;

namespace landevo.sforce.webapp.code.business.ChunkUploader
{
    #region Interface
    public abstract class IChunkUploader
    {
        #region public data/properties
        /// <summary>
        /// The exact decoded length every chunk but the last must have in FileChunkUploader.
        /// </summary>
        public int ChunkSize { get; set; }
        /// <summary>
        /// Index TotalChunks - 1 is treated as the last chunk.
        /// </summary>
        public int TotalChunks { get; set; }
        /// <summary>
        /// Received chunks that are not yet written, keyed by their boxed long index and created on
        /// first access. Lookups must use long values, because a boxed int never equals a boxed
        /// long key. The setter discards its value.
        /// </summary>
        public Hashtable ChunkQueue
        {
            get
            {
                if (m_hashChunkQueue ==null ) m_hashChunkQueue = new Hashtable();
                return m_hashChunkQueue;
            }
            private set { }
        }
        /// <summary>
        /// Upload refuses a new chunk when ten are already waiting.
        /// </summary>
        public int MaxQueueLength
        {
            get { return 10; }
            private set { }
        }
        public landevo.sforce.webapp.code.business.ChunkUploader.ChunkDataType ChunkDataType { get; set; }
        public long LastSuccessfulChunkIndex
        {
            get { return m_iLastSuccessfulChunkIndex; }
            set { m_iLastSuccessfulChunkIndex = value; }
        }
        public DateTime LastUploadedOn { get; set; }
        public IStorage Storage { get; set; }
        #endregion public data/properties

        #region members
        private Hashtable m_hashChunkQueue;
        /// <summary>
        /// -1 means nothing has been written yet, so the first chunk expected is index 0.
        /// </summary>
        private long m_iLastSuccessfulChunkIndex = -1;
        private readonly object m_oUploadLock = new object();
        
        #endregion members

        #region constructor
        /// <summary>
        /// The timer calls CheckConnectivity once, after Global.StorageTimer, because the period is
        /// -1. Its exceptions are swallowed because an exception left unhandled on a timer thread
        /// would end the process.
        /// </summary>
        public IChunkUploader()
        {
            TimerCallback checkConnectivity = new TimerCallback(delegate(object o)
            {
                try { CheckConnectivity(o); }
                catch (Exception) { }
            });
            Timer chunkTimer = new Timer(checkConnectivity, null, Global.StorageTimer, -1);
        }
        #endregion constructor

        #region static methods
        /// <summary>
        /// Only Plain is mapped; every other data type throws NotImplementedException.
        /// </summary>
        public static IChunkUploader GetInstance(ChunkDataType chunkType)
        {
            switch (chunkType)
            {
                case ChunkDataType.Plain:
                    return new landevo.sforce.webapp.code.business.ChunkUploader.FileChunkUploader();
            }
            throw new NotImplementedException(string.Format("{0} For Chunk Data Type : {1}", Resources.Errors.NotImplemented, chunkType));
        }
        private static Hashtable m_hashChunkUploaders = new Hashtable();
        #endregion static methods

        #region Abstract Methods
        public abstract bool WriteChunkToStorage(Chunk Chunk, FTPAttachment attachment);
        #endregion Abstract Methods

        #region Virtual methods
        /// <summary>
        /// Connects only when the storage is not already connected; a failed connect throws with
        /// the storage type in the message. Storage must already be set, as Register does.
        /// </summary>
        public void CheckConnectivity(object o)
        {
            if (!Storage.IsConnected)
            {
                if (!Storage.Connect()) throw new System.Exception(Errors.UnableToConnect + " " + Storage.Profile.StorageType);
            }   
        }
        #endregion Virtual methods

        #region private methods
        /// <summary>
        /// Only Local and FTP profiles get past the switch. When there are no settings, no profile
        /// is chosen and the Storage already assigned is the one connected.
        /// </summary>
        public void Register(string strGuid)
        {
            TokenInfo oTokenInfo = TokenInfo.getToken(strGuid, OperationType.Unkwoun);
            oTokenInfo.ChunkUploader = this;
            Customer oCustomer = Global.User(oTokenInfo.OrgID);
            if (oCustomer == null) throw new System.Exception(Resources.FTPAttachmentsWebService10.InvalidCustomer);
            Subscription subscription = Business.GetSubscription(oCustomer, (int)eSFApp.FTPAttachments);
            if (subscription == null) throw new System.Exception(Resources.FTPAttachmentsWebService10.SubscriptionNotAvailable);

            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
            ServerProfile serverProfile = null;
            if (settings != null)
            {
                // The settings are indexed by the profile name stored on the token's attachment;
                // an unknown name throws.
                serverProfile = settings[(oTokenInfo.Attachment.ServerProfile)];
                if (serverProfile == null)
                    throw new Exception(Errors.ServerProfileNotFound);
            }

            if (serverProfile != null)
            {
                switch (serverProfile.StorageType)
                {
                    case StorageType.Local:
                    case StorageType.FTP:
                        break;
                    default:
                        throw new NotImplementedException(string.Format(Errors.NotImplementedChunkUpload, serverProfile.StorageType));
                }
                IProfile iprofile = FTPAttachment.GetProfile(serverProfile);
                if (serverProfile.StorageType == StorageType.AmazonS3)
                    iprofile = FTPAttachment.SetCustomerInfo(iprofile, oCustomer);
                Storage = IStorage.CreateInstance(iprofile);
            }
            if (!Storage.Connect()) throw new System.Exception(Errors.UnableToConnect + " " + Storage.Profile.StorageType);
            string remoteFolder = Storage.Profile.DefaultFolder + oTokenInfo.Attachment.Folder;
            // The directory change is skipped when DefaultFolder and the attachment folder are
            // both empty.
            if (!string.IsNullOrEmpty(remoteFolder)) Storage.ChangeRemoteDirectory(remoteFolder);
        }
        /// <summary>
        /// Null gives an empty array, and malformed base64 throws FormatException. Every data type
        /// gets the decoded bytes back unchanged.
        /// </summary>
        public byte[] Base64ToBytes(string strData)
        {
            byte[] bytes = new byte[0];
            if (strData != null)
            {
                bytes = System.Convert.FromBase64String(strData);
                switch (this.ChunkDataType)
                {
                    case ChunkDataType.Plain:
                        return bytes;
                    case ChunkDataType.Deflated:
                        break;
                    default:
                        break;
                }
            }
            return bytes;
        }
        #endregion private methods

        #region public methods
        /// <summary>
        /// Example: LastSuccessfulChunkIndex is 1 and chunk 3 arrives, so it is only queued. Chunk
        /// 2 arrives next; it is written, the loop goes on to write the queued 3, and the index
        /// ends at 3 with the queue empty. A chunk whose index is at or below the last written
        /// index, or already queued, is rejected.
        /// </summary>
        public void Upload(Chunk Chunk, FTPAttachment attachment)
        {
          lock (m_oUploadLock)
          {
            if (ChunkQueue.ContainsKey(Chunk.Index)
                || Chunk.Index <= LastSuccessfulChunkIndex)
                throw new System.Exception(Resources.Errors.ChunkAlreadyUploaded + " Chunk.Index : " + Chunk.Index);

            // A full queue is reported as a timeout, and the chunk is not kept, so the client must
            // send it again.
            if (ChunkQueue.Count < MaxQueueLength)
            {
                ChunkQueue.Add(Chunk.Index, Chunk);
            }
            else
            {
                throw new System.Exception(Resources.Errors.UploadTimedOut);
            }

            try
            {
            CheckConnectivity(null);
            // Only the chunk that fills the gap after the last written index starts writing; any
            // other chunk just waits in the queue.
            if (Chunk.Index == LastSuccessfulChunkIndex + 1)
            {
                while (ChunkQueue.ContainsKey(LastSuccessfulChunkIndex + 1))
                {
                    // On a false result the chunk is dropped and writing stops, while later chunks
                    // stay queued.
                    if (!WriteChunkToStorage((Chunk)ChunkQueue[LastSuccessfulChunkIndex + 1], attachment))
                    {
                        ChunkQueue.Remove(LastSuccessfulChunkIndex + 1);
                        break;
                    }
                    LastUploadedOn = DateTime.Now;
                    // The index is incremented first, so the key removed is the chunk just
                    // written.
                    ChunkQueue.Remove(++LastSuccessfulChunkIndex);
                }
            }
            }
            catch
            {
                // Removes the incoming chunk, if it is still queued, so it can be sent again, then
                // rethrows. Chunks already written stay counted, and queued later chunks remain.
                ChunkQueue.Remove(Chunk.Index);
                throw;
            }
          }
        }

        #endregion public methods

        /// <summary>
        /// Chunks still in the queue are left there.
        /// </summary>
        public void UploadComplete()
        {
            Storage.Disconnect();
        }
    }
    #endregion Interface


}
