/*
 * Writes one validated chunk of plain base64 data to the storage connection held by the base
 * class. It rejects folder or file names containing a parent-directory segment. Every chunk before
 * the last must decode to exactly ChunkSize bytes, and the last may be shorter but not longer. The
 * bytes then go to Storage.UploadChunk under DefaultFolder plus the attachment's folder and file
 * name.
 */
using landevo.utils;
using Resources;
namespace landevo.sforce.webapp.code.business.ChunkUploader
{
    public class FileChunkUploader : IChunkUploader
    {
        #region constructor
        public FileChunkUploader()
        {
            // With Plain, Base64ToBytes returns the decoded bytes as they are.
            ChunkDataType = ChunkDataType.Plain;
        }



        /// <summary>
        /// Returns true or throws; it never returns false, so Upload's branch for a false result is
        /// not reached through this class.
        /// </summary>
        public override bool WriteChunkToStorage(Chunk Chunk, FTPAttachment attachment)
        {
            bool success = false;
            if (!Storage.IsConnected) throw new System.Exception(Errors.UnableToConnect + " " + Storage.Profile.StorageType);
            if (HasParentSegment(attachment.Folder) || HasParentSegment(attachment.File))
                throw new System.ArgumentException("Invalid attachment path.");
            string remoteFolder = Storage.Profile.DefaultFolder + attachment.Folder;
            string remoteFilePath = remoteFolder + "\\" + attachment.File;
            byte[] bytended = Base64ToBytes(Chunk.Body);
            int lastChunkIndex = this.TotalChunks - 1;
            // With TotalChunks 4, indexes 0 to 2 must be exactly ChunkSize bytes, index 3 may be
            // shorter, and a negative index or one of 4 or more is rejected as an invalid chunk.
            if (Chunk.Index >= 0 && Chunk.Index < lastChunkIndex)
            {
                if (bytended.Length != ChunkSize) throw new System.Exception(Errors.InvalidChunkSize);
            }
            else if (Chunk.Index == lastChunkIndex)
            {
                if (bytended.Length > ChunkSize) throw new System.Exception(Errors.InvalidChunkSize);
            }
            else throw new System.Exception(Errors.InvalidChunk);
            // A false result from storage is reported as a timeout, not returned.
            if (!Storage.UploadChunk(bytended, remoteFilePath)) throw new System.Exception(Errors.UploadTimedOut);
            success = true;
            return success;
        } 

        /// <summary>
        /// A segment counts as a parent segment when, after trimming spaces, it is two or more dots
        /// only, so "a/../b" and "a\ ... \b" are rejected while "." and "a..b" pass; null or empty
        /// is allowed.
        /// </summary>
        private static bool HasParentSegment(string value)
        {
            if (string.IsNullOrEmpty(value)) return false;
            foreach (string segment in value.Split('/', '\\'))
            {
                string s = segment.Trim();
                if (s.Length >= 2 && s.TrimEnd('.').Length == 0) return true;
            }
            return false;
        }


        #endregion
    }
}
