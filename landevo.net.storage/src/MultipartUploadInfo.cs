/*
 * Tracks multipart uploads in a process-wide table keyed by a local upload id.
 * InitiateMultipartUploadResponse registers an id; SetAmazonUploadId, SetPartETags and
 * UploadFilePartResponse then add to that entry. GetCurrentAmazonUploadStatus reads the entry and
 * CompletedMultipartUpload removes it. Every static method creates the table on first use, and all
 * but the registering one silently ignore an unknown id. PartETag pairs a part number with a tag
 * and sorts by part number.
 */
using System;
using System.Collections;
using Amazon.S3;
using Amazon.S3.Model;
using System.Collections.Generic;
using landevo.net.storage.Model;

namespace landevo.net.storage
{
    public class MultiPartInfo
    {
        private string m_strUploadId;
        /// <summary>
        /// Holds response objects of any type, appended by UploadFilePartResponse.
        /// </summary>
        private ArrayList m_UploadResponses;
        private string m_strFileName;
        private long m_lpartSize;
        /// <summary>
        /// Total size as passed at registration; nothing here checks it against the parts.
        /// </summary>
        private long m_ltotalPartSize;
        private List<PartETag> m_lstPartETags;
        public MultiPartInfo()
        {
            m_UploadResponses = new ArrayList();
            m_lstPartETags = new List<PartETag>();
        }
        public string UploadId
        {
            get { return m_strUploadId; }
        }
        public ArrayList UploadResponses
        {
            get { return m_UploadResponses; }
        }
        public string FileName
        {
            get { return m_strFileName; }
        }
        public long PartSize
        {
            get { return m_lpartSize; }
        }
        public long TotalPartSize
        {
            get { return m_ltotalPartSize; }
        }
        public List<PartETag> PartETags
        {
            get { return m_lstPartETags; }
        }
        #region -= Static Methods =-
        /// <summary>
        /// Shared by every caller and created lazily by whichever static method runs first.
        /// </summary>
        static Hashtable s_hashMultiPartInfo = null;
        public static void SetPartETags(string strLocalUploadId, int iPartNumber,long lPartSize)
        {
            if (s_hashMultiPartInfo == null)
                s_hashMultiPartInfo = new Hashtable();
            if (s_hashMultiPartInfo.Contains(strLocalUploadId))
            {
                MultiPartInfo multiPartInfo = (MultiPartInfo)s_hashMultiPartInfo[strLocalUploadId];
                // The part size's decimal text goes into the ETag slot, so part 2 of 5242880 bytes
                // gives PartETag(2, "5242880"). Entries are appended in call order, not sorted.
                multiPartInfo.m_lstPartETags.Add(new PartETag(iPartNumber, lPartSize.ToString()));
            }
        }
        /// <summary>
        /// Returns null for an id that was never registered or has already been completed.
        /// </summary>
        public static MultiPartInfo GetCurrentAmazonUploadStatus(string strLocalUploadId)
        {
            if (s_hashMultiPartInfo == null)
                s_hashMultiPartInfo = new Hashtable();
            if (s_hashMultiPartInfo.Contains(strLocalUploadId))
            {
                return (MultiPartInfo)s_hashMultiPartInfo[strLocalUploadId];
            }
            return null;
        }
        public static void InitiateMultipartUploadResponse(string strLocalUploadId, string strFileName, long lPartSize, long ltotalSize)
        {
            if (s_hashMultiPartInfo == null)
                s_hashMultiPartInfo = new Hashtable();
            MultiPartInfo objMultipartInfo = new MultiPartInfo();
            objMultipartInfo.m_strFileName = strFileName;
            objMultipartInfo.m_lpartSize = lPartSize;
            objMultipartInfo.m_ltotalPartSize = ltotalSize;
            // Hashtable.Add throws ArgumentException for an id already registered, so an id must
            // be completed before it is reused.
            s_hashMultiPartInfo.Add(strLocalUploadId, objMultipartInfo);
        }
        public static void SetAmazonUploadId(string strLocalUploadId, string strAmozonUploadId)
        {
            if (s_hashMultiPartInfo == null)
                s_hashMultiPartInfo = new Hashtable();
            if (s_hashMultiPartInfo.Contains(strLocalUploadId))
            {
                MultiPartInfo amazonMultiPart = (MultiPartInfo)s_hashMultiPartInfo[strLocalUploadId];
                amazonMultiPart.m_strUploadId = strAmozonUploadId;
            }
        }
        /// <summary>
        /// Appends each element to the entry's list and keeps earlier responses.
        /// </summary>
        public static void UploadFilePartResponse(string strLocalUploadId, ArrayList uploadResponses)
        {
            if (s_hashMultiPartInfo == null)
                s_hashMultiPartInfo = new Hashtable();
            if (s_hashMultiPartInfo.Contains(strLocalUploadId))
            {
                MultiPartInfo amazonMultiPart = (MultiPartInfo)s_hashMultiPartInfo[strLocalUploadId];
                for (int i = 0; i < uploadResponses.Count; i++)
                {
                    amazonMultiPart.m_UploadResponses.Add(uploadResponses[i]);
                }
            }
        }
        /// <summary>
        /// Removes the entry; afterwards lookups return null and updates for that id are ignored.
        /// </summary>
        public static void CompletedMultipartUpload(string strLocalUploadId)
        {
            if (s_hashMultiPartInfo == null)
                s_hashMultiPartInfo = new Hashtable();
            if (s_hashMultiPartInfo.Contains(strLocalUploadId))
                s_hashMultiPartInfo.Remove(strLocalUploadId);
        }
        #endregion
    }
    /// <summary>
    /// Pairs a part number with a tag; the parameterless constructor leaves them at 0 and null, to
    /// be set through the properties.
    /// </summary>
    public class PartETag : IComparable<PartETag>
    {

        #region  -= Variables =-
        int partNumber;
        string eTag;
        #endregion
        #region -= Constructors =-
        public PartETag()
        {
        }
        // when this class is sorted it compares based on  part number
        public int CompareTo(PartETag other)
        {
            return PartNumber.CompareTo(other.PartNumber);
        }
        public PartETag(int partNumber, string eTag)
        {
            this.partNumber = partNumber;
            this.eTag = eTag;
        }
        #endregion
        #region  -= Properties =-
        public int PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }
        public string ETag
        {
            get { return eTag; }
            set { eTag = value; }
        }
        #endregion
    }
}
