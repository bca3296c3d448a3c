/*
 * Implements the storage interface over SFTP with the ComponentPro Sftp client. Connect builds and
 * authenticates the client and remembers the login directory; the other members work relative to
 * the server's current directory, which they change and leave changed. Members with a
 * home-directory flag first return to that login directory, then ChangeRemoteDirectory walks or
 * creates the target folder before only the file name is sent. Chunked writes share one offset
 * field: OpenFile reads the remote length once, each chunk appends at that offset and advances it,
 * and CloseFile resets it for the next file. Several multipart and URL members throw
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using landevo.net.storage;
using landevo.net.storage.Model;

using Amazon.S3.Model;

using ComponentPro.IO;
using ComponentPro.Net;
using ComponentPro.Licensing.Common;

namespace landevo.net.storage
{
    public class SFTPStorage : IStorage
    {
        //Keep track of the length of the file being written because suppose in SFTP if we are writting
        //part of a file we need to keep track how much data we have already written.
        private long m_lCurrentLength = -1;
        /// <summary>
        /// Null until Connect runs; it is reached only through the SFTPClient property, which
        /// throws while it is null.
        /// </summary>
        private ComponentPro.Net.Sftp m_SFTPClient = null;
        /// <summary>
        /// Login directory captured in Connect; GoToHomeDirectory returns here.
        /// </summary>
        private string m_strHomeDir = "";

        public SFTPStorage()
            : base()
        {
        }

        /// <summary>
        /// Hands the profile to the base class and registers the library license key; the
        /// parameterless constructor skips this registration.
        /// </summary>
        public SFTPStorage(IProfile objProfile)
            : base(objProfile)
        {
            string strKey = "COMPONENTPRO_LICENSE_KEY_PLACEHOLDER";
                
            LicenseManager.SetLicenseKey(strKey);
        }

        /// <summary>
        /// Creates a new client in binary mode and applies the profile timeout only when it is
        /// positive, so zero or a negative value keeps the library default. Profile must be an
        /// SFTPProfile, or the cast yields null and reading TimeOut throws.
        /// </summary>
        public override bool Connect()
        {
            SFTPClient = new Sftp();
            SFTPClient.TransferType = FileTransferType.Binary;
            SFTPProfile objSFTPProfile = Profile as SFTPProfile;

            if (objSFTPProfile.TimeOut > 0)
                SFTPClient.Timeout = objSFTPProfile.TimeOut;

            SFTPClient.Connect(objSFTPProfile.Server, objSFTPProfile.Port);
            SFTPClient.Authenticate(objSFTPProfile.Login, objSFTPProfile.Password);
            // Read right after login and before any folder change, so the saved home is where the
            // server starts this session.
            m_strHomeDir = GetFullPath(SFTPClient.GetCurrentDirectory());
            SFTPClient.Progress += new EventHandler<FileSystemProgressEventArgs>(client_Progress);
            return true;
        }

        /// <summary>
        /// Checks both paths, optionally goes home, moves into the remote file's folder (creating
        /// missing folders), then uploads under the bare file name. For example, "in/q1/a.pdf"
        /// enters "in/q1" and writes "a.pdf"; a name with no folder part is written in the current
        /// directory.
        /// </summary>
        public override bool Upload(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
        {
            if (string.IsNullOrEmpty(strLocalFile) || string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            //While starting with a new file in remote folder. We always want to start from home folder.
            //Since if we previously uploaded something in other folder, then current wroking directory had changed.
            if (bGoToHomeDirectory)
                GoToHomeDirectory();
            
            string strRemotePath = SFTPClient.GetDirectoryName(strRemoteFile);
            
            if (!string.IsNullOrEmpty(strRemotePath)) 
            {
                if (!ChangeRemoteDirectory(strRemotePath))
                    throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strRemotePath + "' From Current Working Dir : '" + SFTPClient.GetCurrentDirectory() + "'");
            }

            SFTPClient.UploadFile(strLocalFile, SFTPClient.GetFileName(strRemoteFile));
            return true;
        }

        public override void Disconnect()
        {
            SFTPClient.Disconnect();
        }

        /// <summary>
        /// Unlike Upload, no folder change is made: the path goes to the client as given, so a
        /// relative path resolves against home when the flag is set, or else against whatever
        /// directory an earlier call left.
        /// </summary>
        public override bool Delete(string strRemoteFile, bool bGoToHomeDirectory)
        {
            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Delete.");

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            SFTPClient.DeleteFile(strRemoteFile);
            return true;
        }

        /// <summary>
        /// Also passes the remote path straight to the client with no folder change, so relative
        /// paths follow the same rule as Delete.
        /// </summary>
        public override bool Download(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
        {
            if (string.IsNullOrEmpty(strLocalFile) || string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Download.");

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            SFTPClient.DownloadFile(strRemoteFile, strLocalFile);
            return true;
        }

        /// <summary>
        /// Splits the path before any move, optionally goes home, then searches the folder through
        /// FindFiles with false so home is not entered twice. An empty folder part means the
        /// current directory, since IsSameDirectory treats an empty target as a match. FindFiles
        /// changes directory, so the session stays inside that folder.
        /// </summary>
        public override bool CheckIfExists(string strRemoteFile, bool bGoToHomeDirectory)
        {
            string strPathName = SFTPClient.GetDirectoryName(strRemoteFile);

            if (string.IsNullOrEmpty(strPathName))
                strPathName = "";

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            string[] arrFiles = FindFiles(strPathName, SFTPClient.GetFileName(strRemoteFile), false);

            if (arrFiles != null && arrFiles.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Moves into the folder (creating it if missing), lists it and keeps the names of plain
        /// files that the library's Matches accepts for strFile; directories are skipped. Returns
        /// an empty array when nothing matches.
        /// </summary>
        public override string[] FindFiles(string strFolder, string strFile, bool bGoToHomeDirectory)
        {
            ArrayList arrFiles = new ArrayList();

            if (string.IsNullOrEmpty(strFile))
                throw new Exception(Resources.Messages.NoFileSpecified);

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            if (!ChangeRemoteDirectory(strFolder))
                throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strFolder + "' From Current Working Dir : '" + SFTPClient.GetCurrentDirectory() + "'");

            SftpFileInfoCollection arrFileList = (SftpFileInfoCollection)SFTPClient.ListDirectory();
            
            foreach (SftpFileInfo objInfo in arrFileList)
            {
                if (objInfo.IsFile)
                { 
                    if (objInfo.Matches(strFile))
                        arrFiles.Add(objInfo.Name);
                }
            }

            return (string[])arrFiles.ToArray(typeof(string));
        }

        /// <summary>
        /// Returns at once when the current directory already ends with the target. Otherwise it
        /// tries the whole path in one step; if that is not a directory, it walks each segment,
        /// entering existing folders and creating missing ones. Every path that does not throw
        /// returns true, and errors from the client surface as exceptions.
        /// </summary>
        public override bool ChangeRemoteDirectory(string strFolder)
        {
            bool bChangedSuccessfully = false;
            Global.LogDebug(string.Format("Retreving remote current directory ..."));
            
            string strCurrentDir = SFTPClient.GetCurrentDirectory();

            Global.LogDebug(string.Format("Current remote directory is [{0}]", strCurrentDir));

            if (IsSameDirectory(strCurrentDir, strFolder))
                return true;

            FileInfoBase objFileInfo = SFTPClient.GetItemInfo(strFolder);

            // Check directory with folder name
            if (objFileInfo != null && objFileInfo.IsDirectory)
            {
                SFTPClient.SetCurrentDirectory(strFolder);
                Global.LogDebug(string.Format("Remote directory changed to [{0}].", SFTPClient.GetCurrentDirectory()));
                bChangedSuccessfully = true;
            }
            else
            {
                Global.LogDebug(string.Format("Remote directory could not be changed to [{0}].", SFTPClient.GetCurrentDirectory() + strFolder));
                // Splitting on both separators handles "a\b" and "a/b" alike. Empty segments from
                // leading or doubled separators are skipped; a rooted "/a/b" is walked from the root.
                string[] arrFolders = strFolder.Split(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });
                if (strFolder.StartsWith("/") || strFolder.StartsWith("\\"))
                    SFTPClient.SetCurrentDirectory("/");

                // Each segment is looked up relative to the directory just entered, so "a/b"
                // checks "a" first and then "b" inside it.
                foreach (string strFile in arrFolders)
                {
                    if (!string.IsNullOrEmpty(strFile))
                    {
                        FileInfoBase objFile = SFTPClient.GetItemInfo(strFile);

                        if (objFile != null && objFile.IsDirectory)
                        {
                            SFTPClient.SetCurrentDirectory(strFile);
                            Global.LogDebug(string.Format("Remote directory changed to [{0}].", strFile));
                        }
                        else
                        {
                            Global.LogDebug(string.Format("Trying to create remote directory [{0}] ...", strFile));
                            SFTPClient.CreateDirectory(strFile);
                            Global.LogDebug(string.Format("Created remote directory [{0}] successfully.", strFile));

                            SFTPClient.SetCurrentDirectory(strFile);
                            Global.LogDebug(string.Format("Remote directory changed to [{0}].", strFile));
                        }
                    }
                }

                bChangedSuccessfully = true;
            }

            return bChangedSuccessfully;
        }

        public override void GenearteUrl()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads the remote size only while the offset is unset (negative): an existing file gives
        /// its length so that writes append, and a missing one gives 0. Later calls keep the offset
        /// until CloseFile.
        /// </summary>
        public override bool OpenFile(string strRemoteFile)
        {
            if (m_lCurrentLength < 0)
            {
                if (SFTPClient.FileExists(strRemoteFile))
                    m_lCurrentLength = SFTPClient.GetFileLength(strRemoteFile);
                else
                    m_lCurrentLength = 0;
            }

            return true;
        }

        /// <summary>
        /// Setting -1 makes the next OpenFile read the size of whatever file comes next.
        /// </summary>
        public override bool CloseFile()
        {
            m_lCurrentLength = -1;
            return true;
        }

        /// <summary>
        /// Each call appends one chunk at the tracked offset and advances it. Example: a remote
        /// file of 1000 bytes gets a first 500-byte chunk written at 1000, leaving 1500, and the
        /// next 500-byte chunk is written at 1500, leaving 2000. The offset belongs to one file at
        /// a time, so CloseFile must run between files.
        /// </summary>
        public override bool UploadChunk(byte[] arrChunk, string strRemoteFile)
        {
            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");
 
            string strRemotePath = SFTPClient.GetDirectoryName(strRemoteFile);
            
            if (!string.IsNullOrEmpty(strRemotePath)) 
            {
                if (!ChangeRemoteDirectory(strRemotePath))
                    throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strRemotePath + "' From Current Working Dir : '" + SFTPClient.GetCurrentDirectory() + "'");
            }

            OpenFile(SFTPClient.GetFileName(strRemoteFile));

            // Convert the byte[] in to a stream.
            MemoryStream mStream = new MemoryStream(arrChunk);
            // Only the file name is passed, since the working directory has already been changed
            // into its folder, as in CompleteMultipartUpload.
            SFTPClient.UploadFile(mStream, SFTPClient.GetFileName(strRemoteFile), m_lCurrentLength, arrChunk.Length);
            m_lCurrentLength += arrChunk.Length;
            return true;
        }

        /// <summary>
        /// Sets the working directory back to the one saved at Connect; it reports true whenever
        /// SetCurrentDirectory does not throw.
        /// </summary>
        private bool GoToHomeDirectory()
        {
            bool bSuccess = false;
            Global.LogDebug(string.Format("Changing to home directory [{0}]...", m_strHomeDir));
            SFTPClient.SetCurrentDirectory(m_strHomeDir);
          
            bSuccess = true;
            Global.LogDebug(string.Format("Change directory to home directory successful. [{0}]...", m_strHomeDir));
            return bSuccess;
        }

        #region Properties
        /// <summary>
        /// Guards every use of the client: before Connect sets the field, any member that touches
        /// it throws the SftpUninitialized message, IsConnected included.
        /// </summary>
        private ComponentPro.Net.Sftp SFTPClient
        {
            get 
            {
                if (m_SFTPClient == null)
                    throw new Exception(Resources.Messages.SftpUninitialized);

                return m_SFTPClient;
            }
            set { m_SFTPClient = value; }
        }

        public override bool IsConnected
        {
            get
            {
                return SFTPClient.IsConnected;
            }
        }

        /// <summary>
        /// Unifies both slash kinds, trims outer slashes, then matches on equality or on a whole
        /// trailing segment. Example: "/home/u/docs" and "docs/" become "home/u/docs" and "docs",
        /// and the suffix "/docs" matches, while "mydocs" would not. An empty target always
        /// matches, so ChangeRemoteDirectory stays put.
        /// </summary>
        private bool IsSameDirectory(string strDir1, string strDir2)
        {
            strDir1 = strDir1.Replace("\\", "/");
            strDir2 = strDir2.Replace("\\", "/");

            strDir1 = strDir1.Trim(new char[] { '/' });
            strDir2 = strDir2.Trim(new char[] { '/' });


            if (strDir2.Length == 0 || strDir1 == strDir2 || strDir1.EndsWith("/" + strDir2))
                return true;

            return false;
        }

        /// <summary>
        /// The cast truncates, so 42.7 percent is stored as 42.
        /// </summary>
        private void client_Progress(object sender, FileSystemProgressEventArgs e)
        {
            StatusInfo.PercentageDone = (int)e.Percentage;
        }
        #endregion Properties

        #region MultipartUpload member
        public override InitPartUploadResult InitiateMultipartUploadRequest(string strLocalUploadId, string strRemoteFile)
        {
            throw new NotSupportedException();
        }
        public override UploadPartResult UploadFilePart(string strLocalUploadId, string strRemoteFile, Stream inputStream, long partSize, int PartNumber, string strUploadOnId)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Appends numbered local part files in order to the remote file through the shared offset,
        /// starting from the remote file's current length if the offset is unset. The first missing
        /// part stops the loop with Success false and a message naming that part; parts before it
        /// are already written.
        /// </summary>
        public override CompleteMultipartUploadResult CompleteMultipartUpload(string strRemoteFile, string strLocalUploadId, int iTotalPart, List<PartETag> arrPartResponse, string strUploadOnId)
        {
            CompleteMultipartUploadResult objResult = new CompleteMultipartUploadResult(strLocalUploadId);

            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            string strRemotePath = SFTPClient.GetDirectoryName(strRemoteFile);

            if (!string.IsNullOrEmpty(strRemotePath))
            {
                if (!ChangeRemoteDirectory(strRemotePath))
                    throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strRemotePath + "' From Current Working Dir : '" + SFTPClient.GetCurrentDirectory() + "'");
            }
            string strFile = strLocalUploadId;
            bool bSuccess = true;
            // With iTotalPart zero or less the loop never runs and the result reports success.
            for (int i = 1; i <= iTotalPart; i++)
            {
                string strOutputFile = strFile + "//" + i; 
                if(File.Exists(strOutputFile))
                {
                    byte[] arrFile = File.ReadAllBytes(strOutputFile);
                    OpenFile(SFTPClient.GetFileName(strRemoteFile));

                    MemoryStream mStream = new MemoryStream(arrFile);
                    SFTPClient.UploadFile(mStream, SFTPClient.GetFileName(strRemoteFile), m_lCurrentLength, arrFile.Length);
                    m_lCurrentLength += arrFile.Length;
                }
                else
                {
                    bSuccess = false;
                    objResult.Message = "File part " + i + " missing";
                    break;
                }
            }
            if (bSuccess)
                objResult.Message = "Successfully completed !";
            objResult.Success = bSuccess;
            return objResult;
        }

        public override string Download(string strRemoteFile)
        {
            throw new NotSupportedException();
        }

        #endregion MultipartUpload member
        #region MultiFileUpload member

        /// <summary>
        /// Follows the same check, go-home, change-folder and upload steps as Upload.
        /// </summary>
        public override bool UploadFiles(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory, S3StorageClass storageMode)
        {
            if (string.IsNullOrEmpty(strLocalFile) || string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            //While starting with a new file in remote folder. We alwayd want to start from home folder.
            //Since if we previously uploaded something in other folder, then current wroking directory had changed.
            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            string strRemotePath = SFTPClient.GetDirectoryName(strRemoteFile);
            
            if (!string.IsNullOrEmpty(strRemotePath)) 
            {
                if (!ChangeRemoteDirectory(strRemotePath))
                    throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strRemotePath + "' From Current Working Dir : '" + SFTPClient.GetCurrentDirectory() + "'");
            }

            SFTPClient.UploadFile(strLocalFile, SFTPClient.GetFileName(strRemoteFile));
            return true;
        }
        #endregion MultiFileUpload member
    }
}
