/*
 * Tracks Amazon S3 multipart uploads in progress, keyed by a local upload id, in one static table
 * shared by every caller. InitiateMultipartUploadResponse registers the Amazon upload id and
 * storage, UploadFilePartResponse appends part responses to that record,
 * GetCurrentAmazonUploadStatus reads it back, and CompletedMultipartUpload drops it. Registration
 * must come first, or part responses are ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using landevo.net.storage;
using landevo.sforce.webapp;
using landevo.sforce.webapp.code;

namespace landevo.sforce.webapp.code
{
    public class AmazonMultiPartInfo
    {
        /// <summary>
        /// The Synchronized wrapper makes each single call on the table thread-safe, but a Contains
        /// followed by an indexer read is two separate calls.
        /// </summary>
        private static Hashtable s_hashAmazonMultiPartInfo = Hashtable.Synchronized(new Hashtable());

        private string m_strUploadId;
        private AmazonS3Storage m_amazoneS3Storage;
        /// <summary>
        /// Part responses pile up across calls and are cleared only when the whole record is
        /// removed.
        /// </summary>
        private System.Collections.ArrayList m_UploadResponses;
        
        public AmazonMultiPartInfo()
        {
            m_UploadResponses = new ArrayList();
        }

        public string UploadId { get{ return m_strUploadId; } }
        public ArrayList UploadResponses { get { return m_UploadResponses; } }
        public AmazonS3Storage CurrentAmazoneS3Storage
        {
            get { return m_amazoneS3Storage; }
        }

        //Get the current Amazon S3 information based on the local Upload Id.   
        public static  AmazonMultiPartInfo GetCurrentAmazonUploadStatus(string strLocalUploadId)
        {
            if (s_hashAmazonMultiPartInfo != null && s_hashAmazonMultiPartInfo.Contains(strLocalUploadId))
            {
                return (AmazonMultiPartInfo)s_hashAmazonMultiPartInfo[strLocalUploadId];
            }
            else return null;
        }

        //Receive the MultipartUploadResponse , when it is initiated
        public static void InitiateMultipartUploadResponse
            (string strLocalUploadId, string strAmozonUploadId, AmazonS3Storage  amazoneS3Storage)
        {
            if (s_hashAmazonMultiPartInfo == null)
                s_hashAmazonMultiPartInfo = new Hashtable();

            AmazonMultiPartInfo amazonMultiPartInfo = new AmazonMultiPartInfo();
            amazonMultiPartInfo.m_strUploadId = strAmozonUploadId;
            amazonMultiPartInfo.m_amazoneS3Storage = amazoneS3Storage;

            // Hashtable.Add throws ArgumentException when the local id is already registered, so a
            // repeated initiate fails instead of replacing the record.
            s_hashAmazonMultiPartInfo.Add(strLocalUploadId, amazonMultiPartInfo);
        }

        //Receive the UploadPartResponse , when it is being uploaded 
        public static void UploadFilePartResponse
            (string strLocalUploadId, string strAmozonUploadId, ArrayList uploadResponses)
        {
            if (s_hashAmazonMultiPartInfo == null)
                s_hashAmazonMultiPartInfo = new Hashtable();

            // A local id with no record is silently skipped, so the responses are lost.
            if (s_hashAmazonMultiPartInfo.Contains(strLocalUploadId))
            {
                AmazonMultiPartInfo amazonMultiPartInfo = (AmazonMultiPartInfo)s_hashAmazonMultiPartInfo[strLocalUploadId];
                // uploadResponses must not be null. Batches of 3 and then 2 responses leave 5
                // stored.
                for (int i = 0; i < uploadResponses.Count; i++ )
                {
                    amazonMultiPartInfo.m_UploadResponses.Add(uploadResponses[i]);
                }
            }
        }

        //remove the info of the completed file upload
        public static void CompletedMultipartUpload(string strLocalUploadId)
        {
            // Removing an id that was never registered does nothing.
            if (s_hashAmazonMultiPartInfo != null && s_hashAmazonMultiPartInfo.Contains(strLocalUploadId))
                s_hashAmazonMultiPartInfo.Remove(strLocalUploadId);
        }
    }
}
