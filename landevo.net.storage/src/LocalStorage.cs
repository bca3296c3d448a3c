/*
 * Implements the storage contract on the local file system, treating remote paths as file paths.
 * Whole-file uploads are copies. Chunked uploads append to one FileStream kept open between
 * OpenFile, UploadChunk and CloseFile. Multipart completion joins numbered part files into the
 * target. Lookups that take a bare name or folder change the process's current directory, which
 * then affects every relative path in the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using landevo.net.storage.Model;

using Amazon.S3.Model;
namespace landevo.net.storage
{
    public class LocalStorage:IStorage
    {
        #region -= variables =-
        /// <summary>
        /// Holds the open chunk target; null means no file is open, and only CloseFile resets it to
        /// null.
        /// </summary>
        FileStream fileStream; // for file Uploading
        #endregion
        #region -= Contructors =-
        public LocalStorage():base(){}
        public LocalStorage(IProfile objProfile) : base(objProfile) { }
        #endregion
        /// <summary>
        /// Always true, because no connection is involved.
        /// </summary>
        public override bool IsConnected
        {
            get { return true; }
        }
        #region -= Methods =-
        /// <summary>
        /// Expects Profile to be a LocalProfile. Returns true once the hosted folder exists,
        /// creating it and any missing parents; failures propagate as exceptions.
        /// </summary>
        public override bool Connect()
        {
            bool bConnected = false;
            try
            {
                LocalProfile local_profile = Profile as LocalProfile;
                string strHostedFolder = local_profile.HostedBaseFolder + Profile.DefaultFolder;
                if (!Directory.Exists(strHostedFolder))
                {
                    Directory.CreateDirectory(strHostedFolder);
                    bConnected = true;
                }
                else
                    bConnected = true;
            }
            catch
            {
                throw;
            }
            return bConnected;
        }
        public override bool Upload(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
        {
            bool bUploaded = false;
            try
            {
                string strDir = Path.GetDirectoryName(strRemoteFile);
                if (!string.IsNullOrEmpty(strDir))
                {
                    if (!Directory.Exists(strDir))
                        Directory.CreateDirectory(strDir);
                }
                // File.Copy without overwrite, so an existing target makes it throw;
                // bGoToHomeDirectory is not used.
                File.Copy(strLocalFile, strRemoteFile);
                bUploaded = true;
            }
            catch
            {
                throw;
            }
            return bUploaded;
        }
        /// <summary>
        /// Same copy as Upload; storageMode and bGoToHomeDirectory are not used.
        /// </summary>
        public override bool UploadFiles(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory, S3StorageClass storageMode)
        {
            bool bUploaded = false;
            try
            {
                string strDir = Path.GetDirectoryName(strRemoteFile);
                if (!string.IsNullOrEmpty(strDir))
                {
                    if (!Directory.Exists(strDir))
                        Directory.CreateDirectory(strDir);
                }
                File.Copy(strLocalFile, strRemoteFile);
                bUploaded = true;
            }
            catch
            {
                throw;
            }
            return bUploaded;
        }
        /// <summary>
        /// Appends and creates the file if it is missing, so a second session adds to existing
        /// content. A stream already open is kept, even when strRemoteFile names another file.
        /// </summary>
        public override bool OpenFile(string strRemoteFile)
        {
            if (fileStream == null)
                fileStream = new FileStream(strRemoteFile, FileMode.Append, FileAccess.Write);
            return true;
        }

        /// <summary>
        /// Closes and clears the stream so that the next OpenFile or UploadChunk opens a new one;
        /// does nothing when no file is open.
        /// </summary>
        public override bool CloseFile()
        {
            if (fileStream != null)
            {
                fileStream.Close();
                fileStream = null;
            }
            return true;
        }
        /// <summary>
        /// Writes the whole chunk to the open file; strRemoteFile only matters when nothing is open
        /// yet. Returns true or throws.
        /// </summary>
        public override bool UploadChunk(byte[] bChunkBody, string strRemoteFile)
        {
            bool bUploaded = false;
            try
            {
                if(fileStream==null)
                    OpenFile(strRemoteFile);
                fileStream.Write(bChunkBody, 0, bChunkBody.Length);
                bUploaded = true;
            }
            finally
            {
            }
            return bUploaded;
        }
        /// <summary>
        /// Closes any open chunk stream, but the field keeps its reference, so only CloseFile lets
        /// a new file be opened.
        /// </summary>
        public override void Disconnect()
        {
            if (fileStream != null)
                fileStream.Close();
        }

        /// <summary>
        /// Returns true or throws. File.Delete does not fail for a missing file, only for a missing
        /// directory.
        /// </summary>
        public override bool Delete(string strRemoteFile, bool bGoToHomeDirectory)
        {
            bool bDeleted = false;
            try
            {
                File.Delete(strRemoteFile);
                bDeleted = true;
            }
            catch
            {
                throw;
            }
            return bDeleted;
        }

        public override bool Download(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
        {
            bool bDownloaded = true;
            return bDownloaded;
        }
        /// <summary>
        /// For a bare file name, the check is made inside DefaultFolder by making it the current
        /// directory; paths with a directory part are checked as given.
        /// </summary>
        public override bool CheckIfExists(string strRemoteFile, bool bGoToHomeDirectory)
        {
            string strDir = Path.GetDirectoryName(strRemoteFile);
            if (string.IsNullOrEmpty(strDir))
                Directory.SetCurrentDirectory(Profile.DefaultFolder);
            return File.Exists(strRemoteFile);
        }
        /// <summary>
        /// Returns false for null or empty input. The existence check is on the parent path of
        /// strRemoteFolder, and the folder then becomes the process's current directory.
        /// </summary>
        public override bool ChangeRemoteDirectory(string strRemoteFolder)
        {
            if (string.IsNullOrEmpty(strRemoteFolder))
                return false;
            if (!Directory.Exists(Path.GetDirectoryName(strRemoteFolder)))
                Directory.CreateDirectory(strRemoteFolder);
            Directory.SetCurrentDirectory(strRemoteFolder);
            return true;
        }

        /// <summary>
        /// Returns bare names of files matching the strFile pattern in strFolder, or in
        /// DefaultFolder when strFolder is empty; for example "*.bak" over d/x.bak yields "x.bak".
        /// Also makes that folder the current directory.
        /// </summary>
        public override string[] FindFiles(string strFolder, string strFile, bool bGoToHomeDirectory)
        {
            if (string.IsNullOrEmpty(strFolder))
                strFolder = Profile.DefaultFolder;
            Directory.SetCurrentDirectory(strFolder);
            string[] arrRetFile = Directory.GetFiles(strFolder, strFile);
            if (arrRetFile == null)
                arrRetFile = new string[0];
            for (int i = 0; i < arrRetFile.Length; i++)
                arrRetFile[i] = Path.GetFileName(arrRetFile[i]);
            return arrRetFile;
        }
        public override void GenearteUrl()
        {
            throw new NotImplementedException();
        }
        public override InitPartUploadResult InitiateMultipartUploadRequest(string strLocalUploadId, string strKeyName)
        {
            throw new System.NotImplementedException();
        }

        public override UploadPartResult UploadFilePart(string strLocalUploadId, string strKeyName, 
                                                        Stream inputStream, long partSize, int PartNumber,string strUploadOnId)
        {
            throw new System.NotImplementedException();
        }
        /// <summary>
        /// Joins parts 1 through iTotalPart, in order, into strRemoteFile, each read from
        /// strLocalUploadId + "//" + number. Example: id "tmp/up1" with 3 parts reads "tmp/up1//1",
        /// "tmp/up1//2" and "tmp/up1//3". arrPartResponse and strUploadOnId are not used.
        /// </summary>
        public override CompleteMultipartUploadResult CompleteMultipartUpload(string strRemoteFile, string strLocalUploadId, int iTotalPart, 
                                                                                List<PartETag> arrPartResponse, string strUploadOnId)
        {
            // Created first so that the loop can set the missing-part message on it.
            CompleteMultipartUploadResult oRetResult = new CompleteMultipartUploadResult(strLocalUploadId);
            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(landevo.net.storage.Resources.Messages.NoFileSpecified + " for Upload.");
            bool success = false;
            try
            {
                string strDir = Path.GetDirectoryName(strRemoteFile);
                if (!string.IsNullOrEmpty(strDir))
                {
                    if (!Directory.Exists(strDir))
                        Directory.CreateDirectory(strDir);
                }
                // FileMode.Create truncates any existing target, so a retry starts from an empty
                // file.
                using (FileStream completeFile = new FileStream(strRemoteFile, FileMode.Create))
                {
                    string strTempFileName = strLocalUploadId;
                    // Set before the loop, so zero parts counts as success and leaves an empty
                    // file.
                    success = true;
                    for (int i = 1; i <= iTotalPart; i++)
                    {
                        string strPart = strTempFileName + "//" + i;
                        if (File.Exists(strPart))
                        {
                            byte[] bytes = File.ReadAllBytes(strPart);
                            completeFile.Write(bytes, 0, bytes.Length);
                        }
                        else
                        {
                            // Stops at the first missing part. Parts already written stay in the
                            // target, and the result reports failure with that part number.
                            success = false;
                            oRetResult.Message = "File part " + i + " missing";
                            break;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            if(success)
                oRetResult.Message = "Successfully completed!";
            oRetResult.Success=success;
            return oRetResult;
        }


        public override string Download(string strRemoteFile)
        {
            throw new System.NotImplementedException();
        }
        #endregion
    }
}
