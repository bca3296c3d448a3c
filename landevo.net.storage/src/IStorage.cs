/*
 * Defines the operations every storage backend provides and chooses the backend for a profile.
 * CreateInstance reads the profile's StorageType and returns the matching subclass, which keeps
 * the profile and a StatusInfo for progress reporting. Besides whole-file transfers, the contract
 * covers chunked writes through OpenFile, UploadChunk and CloseFile. It also covers multipart
 * uploads as initiate, part-upload and complete calls tied by a local upload id. Two helpers
 * normalize and split paths.
 */
using System;
using landevo.net.storage.Model;
using System.Collections.Generic;
using System.IO;
using Amazon.S3.Model;
namespace landevo.net.storage
{
    /// <summary>
    /// IStorage interface to different kind of storages as interface
    /// for example there are implementatations to ftp or s3
    /// because of using this interface the application can access
    /// different storages in an implementation free way
    /// </summary>
    public abstract class IStorage
    {
        #region -= Properties =-
        public IProfile Profile { get; protected set; }
        public abstract bool IsConnected { get; }
        /// <summary>
        /// Every constructor creates it, so callers can subscribe to its event without a null
        /// check.
        /// </summary>
        public StatusInfo StatusInfo { get; protected set; }
        #endregion
        #region -= Constructors =-
        public IStorage()
        {
            StatusInfo = new StatusInfo();
        }
        public IStorage(IProfile objProfile):this()
        {
            Profile = objProfile;
        }
        /// <summary>
        /// Returns null for a null profile or for a StorageType with no case below.
        /// </summary>
        public static IStorage CreateInstance(IProfile objProfile)
        {
            if (objProfile == null)
                return null;
            IStorage objStorage = null;
            switch (objProfile.StorageType)
            {
                case StorageType.FTP:
                    objStorage = new FTPStorage(objProfile);
                    break;
                case StorageType.FTPS:
                    objStorage = new FTPSStorage(objProfile);
                    break;
                case StorageType.SFTP:
                    objStorage = new SFTPStorage(objProfile);
                    break;
                case StorageType.Local:
                    objStorage = new LocalStorage(objProfile);
                    break;
                case StorageType.AmazonS3:
                    objStorage = new AmazonS3Storage(objProfile);
                    break;
            }
            return objStorage;
        }
        #endregion
        #region -= Methods =-
        public abstract bool Connect();
        public abstract bool CheckIfExists(string strRemoteFile, bool bGoToHomeDirectory);
        public abstract bool Delete(string strRemoteFile, bool bGoToHomeDirectory);
        public abstract bool Upload(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory);
        public abstract bool UploadFiles(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory, S3StorageClass storageMode);
        /// <summary>
        /// In LocalStorage, chunks append to a stream opened by OpenFile or by the first chunk, and
        /// CloseFile releases it so that the next file can be opened.
        /// </summary>
        public abstract bool UploadChunk(byte[] bChunkBody, string strRemoteFile);
        public abstract bool CloseFile();
        public abstract bool OpenFile(string strRemoteFile);
        public abstract bool Download(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory);
        public abstract bool ChangeRemoteDirectory(string strRemoteFolder);
        public abstract string[] FindFiles(string strFolder, string strFile, bool bGoToHomeDirectory);
        public abstract void GenearteUrl();
        public abstract void Disconnect();
        /// <summary>
        /// The local upload id ties the three multipart calls together; LocalStorage's completion
        /// joins part files stored under that id.
        /// </summary>
        public abstract InitPartUploadResult InitiateMultipartUploadRequest(string strLocalUploadId, string strRemoteFile);
        public abstract UploadPartResult UploadFilePart(string strLocalUploadId, string strRemoteFile,
                                                        Stream inputStream, long partSize, int PartNumber, string strUploadOnId);
        public abstract CompleteMultipartUploadResult CompleteMultipartUpload(string strRemoteFile, string strLocalUploadId, int iTotalPart, List<PartETag> arrPartResponse, string strUploadOnId);

        public abstract string Download(string strRemoteFile);

        #endregion

        #region -= helping Methods =-
        /// <summary>
        /// splits the provided path to its single elements and returns the splitted in an string array
        /// first element of the array is the directory path
        /// second element of the array is the file name
        /// </summary>
        /// <param name="strFullPath">full path</param>
        /// <returns>path diveded into directory and file name</returns>
        protected string[] GetSplitPath(string strFullPath)
        {
            string[] arrRetPath = null;
            if (!string.IsNullOrEmpty(strFullPath))
            {
                try
                {
                    strFullPath = strFullPath.Replace("//", "/");
                    strFullPath = strFullPath.Replace("\\", "/");
                    if (strFullPath.Contains("/"))
                    {
                        arrRetPath = new string[2];
                        int iIndex = strFullPath.LastIndexOf("/");
                        arrRetPath[0] = strFullPath.Substring(0, iIndex);
                        // The length works out to everything after the last slash.
                        arrRetPath[1] = strFullPath.Substring(iIndex + 1, strFullPath.Length - arrRetPath[0].Length - 1);
                    }
                }
                catch
                {
                    throw;
                }
            }
            return arrRetPath;
        }
        /// <summary>
        /// Returns "" for null or empty input; otherwise makes sure the path ends in one separator,
        /// so "data" becomes "data/" while "data/" and "data\" are kept as they are.
        /// </summary>
        public static string GetFullPath(string strDir)
        {
            if (string.IsNullOrEmpty(strDir))
                return "";

            if (strDir[strDir.Length - 1] != '\\' && strDir[strDir.Length - 1] != '/')
                strDir = strDir + @"/";
            return strDir;
        }
        #endregion
    }
}
