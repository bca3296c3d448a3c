/*
 * Stores and fetches files on an FTP server over SSL using the ComponentPro Ftp client, behind the
 * IStorage contract. Connect opens and authenticates the session from an FTPSProfile, records the
 * home directory and feeds transfer progress into StatusInfo. Remote paths are handled by moving
 * the session's working directory. ChangeRemoteDirectory walks to, and if needed creates, the
 * folder part of a path, and transfers then pass only the file name. Every operation therefore
 * depends on where the previous one left the session unless GoToHomeDirectory resets it. Chunked
 * and multipart uploads append at an offset kept in m_lCurrentLength between OpenFile and
 * CloseFile.
 */
using System;
using System.IO;
using System.Security;
using System.Collections;

using ComponentPro;

using ComponentPro.IO;
using ComponentPro.Net;

using Amazon.S3.Model;
using landevo.net.storage.Resources;
using landevo.net.storage.Model;
using System.Collections.Generic;

namespace landevo.net.storage
{
	public class FTPSStorage : IStorage
	{
		#region Member Variables
		/// <summary>
		/// Created by Connect; the FTPSClient getter throws while it is null.
		/// </summary>
		private Ftp m_ftpsClient = null;
        /// <summary>
        /// Working directory right after login, restored by GoToHomeDirectory.
        /// </summary>
        private string m_strHomeDir = "";
        /// <summary>
        /// Append offset for chunked uploads; -1 means no file is open, so the next OpenFile reads
        /// the remote length.
        /// </summary>
        private long m_lCurrentLength = -1;
		#endregion

        #region Structors
        public FTPSStorage() : base()
		{
		}
        public FTPSStorage(IProfile objProfile) : base(objProfile)
        {
        }
		#endregion
		#region Properties
		private Ftp FTPSClient { get { if(m_ftpsClient == null) throw new Exception(Resources.Messages.FTPSUninitialized); return m_ftpsClient; } set { m_ftpsClient = value; } }
        /// <summary>
        /// Before Connect this throws through the FTPSClient getter instead of returning false.
        /// </summary>
        public override bool IsConnected {get { return FTPSClient.IsConnected;}}
		#endregion
		#region Methods		
        public override bool Connect()
        {
            FTPSClient = new Ftp();
            FTPSClient.TransferType = FileTransferType.Binary;
            
            FTPSProfile objFtpProfile = (FTPSProfile)Profile;
            // A timeout of zero or less leaves the client's default in place.
            if (objFtpProfile.TimeOut > 0)
                FTPSClient.Timeout = objFtpProfile.TimeOut;

            // Ssl true selects explicit security on the profile's port, false selects implicit;
            // both modes use SSL.
            FTPSClient.Connect(objFtpProfile.Server, objFtpProfile.Port, objFtpProfile.Ssl ? SslSecurityMode.Explicit : SslSecurityMode.Implicit);
            FTPSClient.Authenticate(objFtpProfile.Login, objFtpProfile.Password);

            m_strHomeDir = GetFullPath(FTPSClient.GetCurrentDirectory());
            
            // Progress is hooked after login, so later transfers report through client_Progress.
            FTPSClient.Progress += new EventHandler<FileSystemProgressEventArgs>(client_Progress);

            return true;
        }

		/// <summary>
		/// With bGoToHomeDirectory false, a relative remote path resolves from wherever the
		/// previous operation left the session. The session stays in the file's directory
		/// afterwards.
		/// </summary>
		public override bool Upload(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
		{
			if(string.IsNullOrEmpty(strLocalFile)  || string.IsNullOrEmpty(strRemoteFile))
				throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            String strRemoteDirectory = FTPSClient.GetDirectoryName(strRemoteFile);
            if (string.IsNullOrEmpty(strRemoteDirectory) == false)
			{
                if (ChangeRemoteDirectory(strRemoteDirectory) == false)
                    throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strRemoteDirectory + "' From Current Working Dir : '" + FTPSClient.GetCurrentDirectory() + "'");
			}

            FTPSClient.UploadFile(strLocalFile, FTPSClient.GetFileName(strRemoteFile));

			return true;
		}

        public override bool OpenFile(string strRemoteFile)
        {
            // The remote length is read only on the first call after CloseFile; later calls keep
            // the running offset, and a missing file starts at 0.
            if (m_lCurrentLength < 0)
            {
                if (FTPSClient.FileExists(strRemoteFile))
                    m_lCurrentLength = FTPSClient.GetFileLength(strRemoteFile);
                else
                    m_lCurrentLength = 0;
            }
            return true;
        }

        public override bool CloseFile()
        {            
            // Resetting to -1 makes the next OpenFile read the length of the next file afresh.
            m_lCurrentLength = -1;
            return true;
        }

        public override void Disconnect()
        {
            FTPSClient.Disconnect();
        }
		
		public override bool Delete(string strRemoteFile, bool bGoToHomeDirectory)
		{
            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Delete.");

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            // The path is deleted relative to the current directory; no directory change is made.
            FTPSClient.DeleteFile(strRemoteFile);

			return true;
		}
		
		public override bool Download(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
		{
            if (string.IsNullOrEmpty(strLocalFile) || string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Download.");

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            FTPSClient.DownloadFile(strRemoteFile, strLocalFile);

			return true;
		}
		
		public override bool CheckIfExists(string strRemoteFile, bool bGoToHomeDirectory)
		{
			// An empty directory part becomes "", which IsSameDirectory treats as the current
			// directory, so FindFiles searches in place without changing directory.
			string strFind = FTPSClient.GetDirectoryName(strRemoteFile);
			if (string.IsNullOrEmpty(strFind))
				strFind = "";

            if(bGoToHomeDirectory)
                GoToHomeDirectory();

            string[] arrFiles = this.FindFiles(strFind, FTPSClient.GetFileName(strRemoteFile), false);
            if (arrFiles != null && arrFiles.Length > 0)
                return true;

            return false;
		}
		
		/// <summary>
		/// Changes into strFolder, creating missing levels, and leaves the session there. It lists
		/// that directory and keeps the names of entries that are files and that the client's
		/// Matches test accepts for strFile; directories are skipped.
		/// </summary>
		public override string[] FindFiles(string strFolder, string strFile, bool bGoToHomeDirectory)
		{
			ArrayList arrRecords = new ArrayList();

			if(string.IsNullOrEmpty(strFile))
				throw new Exception(Resources.Messages.NoFileSpecified);

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            if (ChangeRemoteDirectory(strFolder) == false)
                throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strFolder + "' From Current Working Dir : '" + FTPSClient.GetCurrentDirectory() + "'");

			FtpFileInfoCollection arrFiles = FTPSClient.ListDirectory();
			foreach (FtpFileInfo ffi in arrFiles)
			{
				if (ffi.IsFile)
					if (ffi.Matches(strFile))
                        arrRecords.Add(ffi.Name);
			}

			return (string[])arrRecords.ToArray(typeof(string));
		}

        /// <summary>
        /// Returns at once when already in the target. Otherwise it moves there directly if the
        /// target is an existing directory, or walks it one segment at a time, creating missing
        /// segments. It returns true unless a client call throws.
        /// </summary>
        public override bool ChangeRemoteDirectory(string strFolder)
		{
            bool bState = false;

            Global.LogDebug(string.Format("Retreving remote current directory ..."));
			string strOrigDir = FTPSClient.GetCurrentDirectory();
            Global.LogDebug(string.Format("Current remote directory is [{0}]", strOrigDir));
            
			if (IsSameDirectory(strOrigDir, strFolder))
                return true;

            FileInfoBase fbiFolder = FTPSClient.GetItemInfo(strFolder);
            if (fbiFolder != null && fbiFolder.IsDirectory == true)
            {
                FTPSClient.SetCurrentDirectory(strFolder);
                Global.LogDebug(string.Format("Remote directory changed to [{0}].", FTPSClient.GetCurrentDirectory()));
                bState = true;
            }
            else
            {
                //Could not go to the required directory
                Global.LogDebug(string.Format("Remote directory could not be changed to [{0}].", FTPSClient.GetCurrentDirectory() + strFolder));

                //Trying alternate way of creating directories recursively
                string[] arrFolders = strFolder.Split(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });
                if (strFolder.StartsWith("/") || strFolder.StartsWith("\\"))
                    FTPSClient.SetCurrentDirectory("/");
                foreach (string strSubFolder in arrFolders)
                {
                    if(string.IsNullOrEmpty(strSubFolder) == false)
		            {
                        fbiFolder = FTPSClient.GetItemInfo(strSubFolder);
                        if (fbiFolder != null && fbiFolder.IsDirectory == true)
                        {
                            FTPSClient.SetCurrentDirectory(strSubFolder);
                            Global.LogDebug(string.Format("Remote directory changed to [{0}].", strSubFolder));
                        }
                        else
                        {
                            Global.LogDebug(string.Format("Trying to create remote directory [{0}] ...", strSubFolder));

                            FTPSClient.CreateDirectory(strSubFolder);
                            Global.LogDebug(string.Format("Created remote directory [{0}] successfully.", strSubFolder));

                            FTPSClient.SetCurrentDirectory(strSubFolder);
                            Global.LogDebug(string.Format("Remote directory changed to [{0}].", strSubFolder));
                        }
                    }
                }

                bState = true;
            }

            return bState;
		}

        public override void GenearteUrl()
        {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// Appends the chunk at the running offset and advances it. Two chunks of 100 and 50 bytes
        /// to a new file are written at 0 and then 100, leaving the offset at 150. CloseFile must
        /// be called before chunking another file.
        /// </summary>
        public override bool UploadChunk(byte[] arrChunk, string strRemoteFile)
        {
            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            String strRemoteDirectory = FTPSClient.GetDirectoryName(strRemoteFile);
            if (string.IsNullOrEmpty(strRemoteDirectory) == false)
            {
                if (ChangeRemoteDirectory(strRemoteDirectory) == false)
                    throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strRemoteDirectory + "' From Current Working Dir : '" + FTPSClient.GetCurrentDirectory() + "'");
            }

            OpenFile(FTPSClient.GetFileName(strRemoteFile));

            MemoryStream stream = new MemoryStream(arrChunk);
            // Only the file name is passed after changing into its directory, so it is resolved
            // from inside that directory.
            FTPSClient.UploadFile(stream, FTPSClient.GetFileName(strRemoteFile), m_lCurrentLength, arrChunk.Length);

            // Advancing after the write keeps the next chunk directly after this one.
            m_lCurrentLength += arrChunk.Length;

            return true;
        }

        /// <summary>
        /// Sets the working directory back to the one recorded in Connect and returns true; a
        /// client failure throws instead.
        /// </summary>
        private bool GoToHomeDirectory()
        {
            bool bState = false;            

            Global.LogDebug(string.Format("Changing to home directory [{0}]...", m_strHomeDir));
            FTPSClient.SetCurrentDirectory(m_strHomeDir);

            bState = true;
            Global.LogDebug(string.Format("Change directory to home directory successful. [{0}]...", m_strHomeDir));

            return bState;
        }

        /// <summary>
        /// Normalizes backslashes to '/' and trims outer slashes. An empty target counts as the
        /// same directory, as does a current path ending with "/" plus the target. So
        /// "/home/user/data" and "data/" match through "home/user/data" ending with "/data".
        /// </summary>
        bool IsSameDirectory(string strDir1, string strDir2)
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
        /// The fractional percentage is truncated toward zero by the int cast.
        /// </summary>
        private void client_Progress(object sender, FileSystemProgressEventArgs e)
        {
            StatusInfo.PercentageDone = (int)e.Percentage;
        }
        public override InitPartUploadResult InitiateMultipartUploadRequest(string strLocalUploadId, string strRemoteFile)
        {
            throw new NotImplementedException();
        }

        public override UploadPartResult UploadFilePart(string strLocalUploadId, string strRemoteFile, 
            Stream inputStream, long partSize, int PartNumber, string strUploadOnId)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Reads local part files named strLocalUploadId + "//" + n for n from 1 to iTotalPart and
        /// appends each to the remote file. The first missing part stops the loop with a failure
        /// message, leaving earlier parts already appended. arrPartResponse and strUploadOnId are
        /// not used.
        /// </summary>
        public override CompleteMultipartUploadResult CompleteMultipartUpload(string strRemoteFile, 
            string strLocalUploadId, int iTotalPart, List<landevo.net.storage.PartETag> arrPartResponse, string strUploadOnId)
        {
            CompleteMultipartUploadResult compResult = new CompleteMultipartUploadResult(strLocalUploadId);
            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            String strRemoteDirectory = FTPSClient.GetDirectoryName(strRemoteFile);
            if (string.IsNullOrEmpty(strRemoteDirectory) == false)
            {
                if (ChangeRemoteDirectory(strRemoteDirectory) == false)
                    throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strRemoteDirectory + "' From Current Working Dir : '" + FTPSClient.GetCurrentDirectory() + "'");
            }

            string strPartSourceFileName = strLocalUploadId;
            bool bState =true;
            for (int iPartNo = 1; iPartNo <= iTotalPart; iPartNo++)
            {
                string strPartFile = strPartSourceFileName + @"//" + iPartNo;
                if (File.Exists(strPartFile))
                {
                    byte[] arrChunk = File.ReadAllBytes(strPartFile);
                    // OpenFile keeps any offset already open, and the offset is not reset at the
                    // end, so CloseFile must run before another file is assembled.
                    OpenFile(FTPSClient.GetFileName(strRemoteFile));

                    MemoryStream stream = new MemoryStream(arrChunk);
                    FTPSClient.UploadFile(stream, FTPSClient.GetFileName(strRemoteFile), m_lCurrentLength, arrChunk.Length);

                    m_lCurrentLength += arrChunk.Length;
                }
                else
                {
                    bState = false;
                    compResult.Message = "File part " + iPartNo + " missing";
                    break;
                }
            }
            if (bState == true)
                compResult.Message = "Successfully completed !";

            compResult.Success = bState;
            return compResult;
        }

        public override string Download(string strRemoteFile)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// storageMode has no meaning over FTP; the upload behaves the same as Upload.
        /// </summary>
        public override bool UploadFiles(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory, S3StorageClass storageMode)
        {
            if (string.IsNullOrEmpty(strLocalFile) || string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            String strRemoteDirectory = FTPSClient.GetDirectoryName(strRemoteFile);
            if (string.IsNullOrEmpty(strRemoteDirectory) == false)
            {
                if (ChangeRemoteDirectory(strRemoteDirectory) == false)
                    throw new Exception(Resources.Messages.UnableToChangeDirectory + " : '" + strRemoteDirectory + "' From Current Working Dir : '" + FTPSClient.GetCurrentDirectory() + "'");
            }

            FTPSClient.UploadFile(strLocalFile, FTPSClient.GetFileName(strRemoteFile));

            return true;
        }
		#endregion
	}
}
