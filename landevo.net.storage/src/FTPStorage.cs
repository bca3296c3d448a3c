/*
 * Stores and fetches files on an FTP server by calling the WinINet API through P/Invoke, behind
 * the IStorage base type. Connect opens an internet handle and then an FTP session handle, records
 * the remote directory it lands in as home, and subscribes the progress handler. Remote operations
 * run on that session; many of them first return to home and then walk or create the target folder
 * with ChangeDir. Transfers copy blocks through an unmanaged buffer, read or write local data
 * through CryptedFileStream, and raise TransferProgress after each block. The write handle
 * remote_file is shared by OpenFile, UploadChunk, CloseFile, UploadFile and
 * CompleteMultipartUpload, and Disconnect releases every handle.
 */
using landevo.net.storage.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace landevo.net.storage
{
    /// <summary>
    /// One instance holds one WinINet session. Its native handles are kept as uint values, with 0
    /// meaning no handle, and Disconnect closes them all.
    /// </summary>
    public class FTPStorage : IStorage
    {
        #region FTP API Definitions/Imports
        //INTERNET_OPEN_TYPE Enumeration
        private const uint INTERNET_OPEN_TYPE_PRECONFIG = 0x00000000;
        private const uint INTERNET_OPEN_TYPE_DIRECT = 0x00000001;
        private const uint INTERNET_OPEN_TYPE_PROXY = 0x00000002;
        private const uint INTERNET_OPEN_TYPE_PRECONFIG_WITH_NO_AUTOPROXY = 0x00000003;

        private const uint INTERNET_SERVICE_FTP = 0x00000001;
        private const uint INTERNET_SERVICE_GOPHER = 0x00000002;
        private const uint INTERNET_SERVICE_HTTP = 0x00000003;

        /// <summary>
        /// Passed to InternetConnect only when the profile asks for passive mode; otherwise the
        /// flags are 0.
        /// </summary>
        private const uint INTERNET_FLAG_PASSIVE = 0x08000000;
        private const uint ERROR_NO_MORE_FILES = 18;

        /// <summary>
        /// Given as the flags to every FtpFindFirstFile call in this class: FindFiles,
        /// FindFirstFtpFile and GetFileList.
        /// </summary>
        private const uint INTERNET_FLAG_RAW_DATA = 0x40000000;// Gopher only
        private const uint INTERNET_FLAG_RESYNCHRONIZE = 0x00000800;
        private const uint INTERNET_FLAG_HYPERLINK = 0x00000400;// HTTP only
        private const uint INTERNET_FLAG_NO_UI = 0x00000200;// Use Connect Retries
        private const uint INTERNET_FLAG_PRAGMA_NOCACHE = 0x00000100;
        private const uint INTERNET_FLAG_CACHE_ASYNC = 0x00000080;// HTTP only - prefetch flag
        private const uint INTERNET_FLAG_FORMS_SUBMIT = 0x00000040;
        private const uint INTERNET_FLAG_FWD_BACK = 0x00000020;
        private const uint INTERNET_FLAG_NEED_FILE = 0x00000010;
        private const uint INTERNET_FLAG_MUST_CACHE_REQUEST = 0x00000010;

        //FTP_TRANSFER_TYPE Enumeration
        private const uint FTP_TRANSFER_TYPE_UNKNOWN = 0x00000000;
        private const uint FTP_TRANSFER_TYPE_ASCII = 0x00000001;
        /// <summary>
        /// OpenFile, DownloadFile, GetFile and SendFile use this transfer type, so bytes are moved
        /// unchanged.
        /// </summary>
        private const uint FTP_TRANSFER_TYPE_BINARY = 0x00000002;
        //Access Rights
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;

        //Share mode flags
        public const uint FILE_SHARE_READ = 0x00000001;
        public const uint FILE_SHARE_WRITE = 0x00000002;
        public const uint FILE_SHARE_DELETE = 0x00000004;
        //Attribute flags
        public const uint FILE_ATTRIBUTE_READONLY = 0x00000001;
        public const uint FILE_ATTRIBUTE_HIDDEN = 0x00000002;
        public const uint FILE_ATTRIBUTE_SYSTEM = 0x00000004;
        public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        public const uint FILE_ATTRIBUTE_ARCHIVE = 0x00000020;
        public const uint FILE_ATTRIBUTE_ENCRYPTED = 0x00000040;
        /// <summary>
        /// Sets the attributes of the local file that GetFile creates.
        /// </summary>
        public const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
        public const uint FILE_ATTRIBUTE_TEMPORARY = 0x00000100;
        public const uint FILE_ATTRIBUTE_SPARSE_FILE = 0x00000200;
        public const uint FILE_ATTRIBUTE_REPARSE_POINT = 0x00000400;
        public const uint FILE_ATTRIBUTE_COMPRESSED = 0x00000800;
        public const uint FILE_ATTRIBUTE_OFFLINE = 0x00001000;
        public const uint FILE_ATTRIBUTE_NOT_CONTENT_INDEXED = 0x00002000;

        //DllImports
        [DllImport("wininet.dll")]
        private static extern uint InternetOpen(string lpszAgent
            , uint dwAccessType
            , string lpszProxyName
            , string lpszProxyBypass
            , uint dwFlags);

        [DllImport("wininet.dll")]
        private static extern uint InternetConnect(uint hInternet
            , string lpszServerName
            , int nServerPort
            , string lpszUsername
            , string lpszPassword
            , uint dwService
            , uint dwFlags
            , ref int dwContext);

        /// <summary>
        /// Closes any WinINet handle. Most callers here ignore the returned bool; Disconnect is the
        /// only caller that acts on it.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetCloseHandle(uint hInternet);

        [DllImport("wininet.dll")]
        private static extern bool FtpSetCurrentDirectory(uint hConnect, string lpszDirectory);

        [DllImport("wininet.dll")]
        private static extern bool FtpGetCurrentDirectory(uint hConnect, StringBuilder lpszCurrentDirectory, ref long lpdwCurrentDirectory);

        [DllImport("wininet.dll")]
        private static extern uint FtpOpenFile(uint hConnect, string lpszFileName, uint dwAccess, uint dwFlags, int lpdwContext);

        [DllImport("wininet.dll")]
        private static extern bool FtpCreateDirectory(uint hConnect, string lpszDirectory);

        /// <summary>
        /// A success that reads zero bytes marks the end of the file, and DownloadFile relies on
        /// that to stop its loop.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetReadFile(uint hFile, IntPtr lpBuffer, int dwNumberOfBytesToRead, ref int lpdwNumberOfBytesRead);

        [DllImport("wininet.dll")]
        private static extern bool FtpDeleteFile(uint hConnect, string strFile);

        /// <summary>
        /// Writes from unmanaged memory. The ref count reports how many bytes were actually sent,
        /// and callers compare it with the requested count.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetWriteFile(uint hFile, IntPtr lpBuffer, int dwNumberOfBytesToWrite, ref int lpdwNumberOfBytesWritten);

        /// <summary>
        /// Returns the low 32 bits of the size and writes the high 32 bits into the ref argument.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern int FtpGetFileSize(uint hFile, ref int lpdwFileSizeHigh);

        /// <summary>
        /// Fills the FindData object with the first match and returns a find handle, or 0 when
        /// nothing matches or the call fails. FindData is a class, so it is passed by reference and
        /// marshalled in both directions.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern uint FtpFindFirstFile(uint hConnect,
            string lpszSearchFile, [In, Out] FindData lpFindFileData, uint dwFlags, uint dwContext);

        /// <summary>
        /// Returns false once the listing is exhausted; each caller treats that as the end of its
        /// loop.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool InternetFindNextFile(uint hFind, [Out] FindData lpFindData);

        /// <summary>
        /// fFailIfExists makes the call fail rather than replace an existing local file.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool FtpGetFile(uint hConnect,
            string lpszRemoteFile, string lpszNewFile, bool fFailIfExists,
            uint dwFlagsAndAttributes, uint dwFlags, uint dwContext);

        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool FtpPutFile(uint hConnect,
            string lpszLocalFile, string lpszNewRemoteFile, uint dwFlags, uint dwContext);

        [DllImport("kernel32.dll")]
        public static extern int GetLastError();

        /// <summary>
        /// Copies the text of the server's last reply into the buffer and overwrites both ref
        /// arguments.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetLastResponseInfo(ref int lpdwError,
               System.Text.StringBuilder Buffer, ref int lpdwBufferLength);

        /// <summary>
        /// lpSource is a module handle when FORMAT_MESSAGE_FROM_HMODULE is passed and is ignored
        /// for system messages.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int FormatMessage(uint dwFlags, uint lpSource, int dwMessageId,
            uint dwLanguageId, System.Text.StringBuilder lpBuffer, int nSize, int Arguments);

        /// <summary>
        /// Selects the system message table; used for error codes outside the WinINet range.
        /// </summary>
        private static uint FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
        /// <summary>
        /// Selects the message table of the module passed as lpSource; used together with the
        /// wininet.dll handle.
        /// </summary>
        private static uint FORMAT_MESSAGE_FROM_HMODULE = 0x00000800;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern uint GetModuleHandle(string strModule);

        // 1. Win API wrappers
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class FindData
        {
            /// <summary>
            /// The fields follow the layout of the native find-data record in order, so Sequential
            /// layout and the Auto character set are needed for the marshaller to fill them
            /// correctly.
            /// </summary>
            public int fileAttributes = 0;
            /// <summary>
            /// Each timestamp arrives split into two 32-bit halves of a 64-bit file time, low half
            /// first.
            /// </summary>
            public int creationTime_lowDateTime = 0;
            public int creationTime_highDateTime = 0;
            public int lastAccessTime_lowDateTime = 0;
            public int lastAccessTime_highDateTime = 0;
            public int lastWriteTime_lowDateTime = 0;
            public int lastWriteTime_highDateTime = 0;
            /// <summary>
            /// The size is (high &lt;&lt; 32) | (uint)low. For example, high 1 and low 0 gives
            /// 4,294,967,296 bytes.
            /// </summary>
            public int nFileSizeHigh = 0;
            public int nFileSizeLow = 0;
            public int dwReserved0 = 0;
            public int dwReserved1 = 0;
            /// <summary>
            /// The marshaller copies a fixed 260-character buffer into this string, stopping at the
            /// terminating null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string fileName = null;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string alternateFileName = null;
        }
        #endregion

        /// <summary>
        /// Handle returned by InternetOpen and parent of the session handle; 0 when not connected.
        /// </summary>
        uint m_hInternet;
        /// <summary>
        /// Session handle returned by InternetConnect. Every remote directory, find and file call
        /// in this class is made through it.
        /// </summary>
        uint m_hFTPSession;
        /// <summary>
        /// Find handle that stays open between FindFirstFtpFile and FindNextFtpFile; the end of a
        /// listing or Disconnect closes it.
        /// </summary>
        uint m_hFind;
        bool m_bPassive;
        /// <summary>
        /// Remote directory current right after Connect, after IStorage.GetFullPath;
        /// GoToHomeDirectory returns to it.
        /// </summary>
        string m_strHomeDir = "";
        /// <summary>
        /// Size in bytes of both the unmanaged buffer and each read in DownloadFile and UploadFile.
        /// </summary>
        int m_iTransferBufferSize = 1024;
        /// <summary>
        /// Copied from the profile in Connect and passed to every CryptedFileStream this class
        /// opens.
        /// </summary>
        bool m_bEncryptData = false;
        /// <summary>
        /// Open remote write handle shared by the upload methods; 0 means none is open, and
        /// OpenFile only opens a new one in that case.
        /// </summary>
        uint remote_file;

        public FTPStorage()
        {
            m_hFTPSession = 0;
            m_hInternet = 0;
            m_iTransferBufferSize = 1024;
        }

        /// <summary>
        /// The profile goes to the base type and is read later through Profile by Connect and
        /// FindFiles.
        /// </summary>
        public FTPStorage(IProfile objProfile)
            : base(objProfile)
        {
            m_hFTPSession = 0;
            m_hInternet = 0;
            m_iTransferBufferSize = 1024;
        }

        #region Event Handler Wrappers
        public delegate void FTPEventHandler(object sender, FtpEventArgs e);
        public event FTPEventHandler TransferProgress;
        /// <summary>
        /// Raises TransferProgress with this instance as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        public virtual void OnTransferProgress(FtpEventArgs e)
        {
            if (TransferProgress != null)
                TransferProgress(this, e);
        }
        /// <summary>
        /// Connect subscribes this handler. It turns byte counts into a percentage and only ever
        /// raises StatusInfo.PercentageDone, so an event that reports less progress leaves the
        /// value unchanged.
        /// </summary>
        void FTPStorage_TransferProgress(object sender, FtpEventArgs e)
        {
            if (StatusInfo == null || e == null)
                return;

            // Rounded percentage. For example, 1023 of 2048 bytes gives 49.95, which rounds to 50.
            int iPercent = (int)Math.Round(((double)e.BytesTransfered / (double)e.BytesTotal) * 100);
            if (iPercent > StatusInfo.PercentageDone)
                StatusInfo.PercentageDone = iPercent;
        }

        /// <summary>
        /// Handlers return true to ask that work stop. Connect and the transfer loops poll this
        /// through IsTerminated.
        /// </summary>
        public delegate bool TerminationEventHandler();
        public event TerminationEventHandler Terminator;
        #endregion

        #region IStorage Members
        /// <summary>
        /// Depends only on IsTerminated: it is true unless Terminator reports termination, whatever
        /// the state of the handles.
        /// </summary>
        public override bool IsConnected
        {
            get { return !IsTerminated(); }
        }

        public bool IsOKToDelete(string strFileName)
        {
            return false;
        }

        /// <summary>
        /// False when no handler is attached. With several handlers, the delegate call returns the
        /// last handler's result.
        /// </summary>
        public virtual bool IsTerminated()
        {
            return Terminator != null && Terminator() ? true : false;
        }
        //Buffer size for transfers in bytes.
        public int TransferBufferSize
        {
            // Changing this between transfers changes the buffer size and the block size;
            // UploadFile ends its loop at the first block shorter than this value.
            get { return m_iTransferBufferSize; }
            set { m_iTransferBufferSize = value; }
        }

        public override bool Connect()
        {
            // Connect either returns true or throws; every failure path ends in an exception.
            bool bRetVal = false;
            // Profile must be an FTPProfile. With any other type objProfile is null, and the next
            // line throws NullReferenceException.
            FTPProfile objProfile = this.Profile as FTPProfile;
            m_bEncryptData = objProfile.Encryptdata;
            m_bPassive = objProfile.Passive; //passive or active.

            // Step 1. Open Internet Session (using the preconfigured settings)
            m_hInternet = InternetOpen("localhost", INTERNET_OPEN_TYPE_PRECONFIG, null, null, 1);
            // InternetOpen returns 0 on failure. A termination request at this point also sends
            // control to the else branch, which closes the handle and throws.
            if (m_hInternet != 0 && !IsTerminated())
            {
                int iTmp = 1;
                //Step 2. Open Connection With the Server
                m_hFTPSession = InternetConnect(
                    m_hInternet
                    , Profile.Server
                    , Profile.Port
                    , Profile.Login
                    , Profile.Password
                    , INTERNET_SERVICE_FTP
                    , (m_bPassive) ? INTERNET_FLAG_PASSIVE : 0
                    , ref iTmp);

                // GetException reads the last error, so the exception is built before the
                // InternetCloseHandle calls that could replace that error. Both handles are then
                // closed and zeroed before it is thrown.
                if (m_hFTPSession == 0 || IsTerminated())
                {
                    Exception eLastException = GetException();
                    InternetCloseHandle(m_hFTPSession);
                    m_hFTPSession = 0;
                    InternetCloseHandle(m_hInternet);
                    m_hInternet = 0;
                    throw eLastException;
                }

                // Whatever directory the server puts the login in becomes home for later
                // GoToHomeDirectory calls.
                m_strHomeDir = IStorage.GetFullPath(GetCurrentDirectory());
                bRetVal = true;
            }
            else
            {
                InternetCloseHandle(m_hInternet);
                m_hInternet = 0;
                throw GetException();
            }

            // Each successful Connect adds one subscription of FTPStorage_TransferProgress.
            if (bRetVal) TransferProgress += new FTPEventHandler(FTPStorage_TransferProgress);
            return bRetVal;
        }

        /// <summary>
        /// Handles are closed children first: the open file, the find handle, the session, then the
        /// internet handle. remote_file is only cleared if its close succeeds; the others are
        /// zeroed regardless.
        /// </summary>
        public override void Disconnect()
        {
            if (remote_file != 0)
            {
                if (InternetCloseHandle(remote_file))
                    remote_file = 0;
            }
            InternetCloseHandle(m_hFind);
            m_hFind = 0;
            InternetCloseHandle(m_hFTPSession);
            m_hFTPSession = 0;
            InternetCloseHandle(m_hInternet);
            m_hInternet = 0;
        }

        /// <summary>
        /// The name is resolved against the current remote directory, which is home when
        /// bGoToHomeDirectory is set. Returns false on failure and does not throw.
        /// </summary>
        public override bool Delete(string strRemoteFile, bool bGoToHomeDirectory)
        {
            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            return DeleteFile(strRemoteFile);
        }

        /// <summary>
        /// Needs non-empty local and remote names. Any directory part of the remote name is
        /// entered, and created if missing, before the transfer. Returns true or throws.
        /// </summary>
        public override bool Upload(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
        {
            bool bRetVal = false;
            if (string.IsNullOrEmpty(strLocalFile) || string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            if (bGoToHomeDirectory)
                GoToHomeDirectory();
            //Check if remote directory is provided!
            string strRemoteDir = Path.GetDirectoryName(strRemoteFile);
            // For example, on Windows "data/sub/a.zip" gives the directory "data\sub" for
            // ChangeDir and leaves only "a.zip" as the remote name.
            if (string.IsNullOrEmpty(strRemoteDir))
                bRetVal = true;
            else
            {
                //Create the directory if it doesn't exist
                bRetVal = this.ChangeDir(strRemoteDir, true);
                strRemoteFile = Path.GetFileName(strRemoteFile);
            }

            if (bRetVal)
                bRetVal = UploadFile(strLocalFile, strRemoteFile);

            if (!bRetVal)
                ThrowLastErrorException();
            return bRetVal;
        }

        /// <summary>
        /// DownloadFile throws when the remote file cannot be opened and otherwise returns true.
        /// </summary>
        public override bool Download(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
        {
            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            return DownloadFile(strLocalFile, strRemoteFile);
        }

        /// <summary>
        /// Returns only file names, in listing order, or an empty array. An empty folder argument
        /// falls back to Profile.DefaultFolder. Because ChangeDir runs with bForce true, searching
        /// a folder that does not exist creates it.
        /// </summary>
        public override string[] FindFiles(string strFolder, string strFile, bool bGoToHomeDirectory)
        {
            ArrayList arr = new ArrayList();

            if (string.IsNullOrEmpty(strFile))
                throw new Exception(Resources.Messages.NoFileSpecified);
            else if (string.IsNullOrEmpty(strFolder))
                strFolder = Profile.DefaultFolder;

            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            if (this.ChangeDir(strFolder, true))
            {
                FindData fd = new FindData();
                uint dwContext = 0;
                // This search uses a local handle rather than m_hFind. Each later match is read
                // into a fresh FindData, so the names already collected are not overwritten.
                uint myHandle = FtpFindFirstFile(m_hFTPSession, strFile, fd, INTERNET_FLAG_RAW_DATA, dwContext);
                while (fd != null && myHandle != 0)
                {
                    arr.Add(fd.fileName);
                    fd = new FindData();
                    // A false result ends the loop by setting fd to null. When nothing matched,
                    // myHandle is 0 and the loop never runs.
                    if (!InternetFindNextFile(myHandle, fd))
                        fd = null;
                }
                InternetCloseHandle(myHandle);
            }
            // An empty array is returned both when nothing matched and when the folder could not
            // be entered.
            if (arr.Count > 0)
                return (string[])arr.ToArray(typeof(string));

            return new string[] { };
        }

        /// <summary>
        /// The argument is treated as a path to a file: GetDirectoryName drops its last segment.
        /// For example, "reports/x.txt" enters "reports" under home and creates it if it is
        /// missing.
        /// </summary>
        public override bool ChangeRemoteDirectory(string strRemoteFolder)
        {
            GoToHomeDirectory();
            return ChangeDir(Path.GetDirectoryName(strRemoteFolder), true);
        }

        /// <summary>
        /// Existence is decided by a FindFiles search for the file name inside its folder. With no
        /// folder part, the search falls back to Profile.DefaultFolder, and a missing folder is
        /// created by that search.
        /// </summary>
        public override bool CheckIfExists(string strRemoteFile, bool bGoToHomeDirectory)
        {
            if (bGoToHomeDirectory)
                GoToHomeDirectory();

            string strRemoteDir = Path.GetDirectoryName(strRemoteFile);
            string[] strFiles = FindFiles(strRemoteDir, Path.GetFileName(strRemoteFile), false);
            if (strFiles != null && strFiles.Length > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Opens the file for binary writing only when no write handle is open; otherwise
        /// strRemoteFile is ignored and the existing handle stays in use. The method returns true
        /// or throws.
        /// </summary>
        public override bool OpenFile(string strRemoteFile)
        {
            //Open the remote file.
            if (remote_file == 0)
            {
                remote_file = FtpOpenFile(m_hFTPSession
                    , strRemoteFile
                    , GENERIC_WRITE
                    , FTP_TRANSFER_TYPE_BINARY
                    , 1);

                if (remote_file == 0)
                    ThrowLastErrorException();
            }

            return true;
        }

        /// <summary>
        /// Always returns true; with no open handle it does nothing.
        /// </summary>
        public override bool CloseFile()
        {
            if (remote_file != 0)
            {
                InternetCloseHandle(remote_file);
                remote_file = 0;
            }
            return true;
        }

        /// <summary>
        /// Appends one chunk to the open remote file, opening it first if needed. The chunk is sent
        /// in a single write through a buffer the size of the chunk. Call it repeatedly, then
        /// CloseFile.
        /// </summary>
        public override bool UploadChunk(byte[] bChunkBody, string strRemoteFile)
        {
            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            // Only the name part is used, so the target directory must already be current, for
            // example through ChangeRemoteDirectory.
            strRemoteFile = Path.GetFileName(strRemoteFile);

            if (remote_file == 0)
                OpenFile(strRemoteFile);

            IntPtr pMem = Marshal.AllocCoTaskMem(bChunkBody.Length);
            int iWritten = 0;
            bool bRetVal = false;
            try
            {
                Marshal.Copy(bChunkBody, 0, pMem, bChunkBody.Length);

                // The written count is reported as progress; a short or failed write makes the
                // method return false.
                bRetVal = InternetWriteFile(remote_file, pMem, bChunkBody.Length, ref iWritten) && iWritten == bChunkBody.Length;
                // Progress reports only this chunk's byte count with a total of 0, not a running
                // total.
                OnTransferProgress(new FtpEventArgs(iWritten, 0, m_iTransferBufferSize));
            }
            catch
            {
                throw;
            }
            finally
            {
                // The unmanaged buffer is freed whether the write succeeds, fails or throws.
                Marshal.FreeCoTaskMem(pMem);
            }

            return bRetVal;
        }
        #endregion IStorage Members

        /// <summary>
        /// Change back to the initial remote directory.
        /// </summary>
        /// <returns></returns>
        private bool GoToHomeDirectory()
        {
            // The result of FtpSetCurrentDirectory is not checked, so this method logs success and
            // returns true whichever way the change went.
            bool bRetVal = false;
            Global.LogDebug(string.Format("Changing to home directory [{0}]...", m_strHomeDir));
            FtpSetCurrentDirectory(m_hFTPSession, m_strHomeDir);
            bRetVal = true;
            Global.LogDebug(string.Format("Change directory to home directory successful. [{0}]...", m_strHomeDir));
            return bRetVal;
        }

        /// <summary>
        /// Moves into the path and creates any missing folder it walks through. Null gives false,
        /// and an empty string gives true without moving. A relative path is walked from the
        /// current directory, and the walk stops at the first folder that can be neither entered
        /// nor created.
        /// </summary>
        public bool ChangeDir(string strFullPath)
        {
            bool bRetVal = false;
            if (strFullPath != null)
            {
                if (strFullPath == string.Empty) return true;

                // A rooted path is first tried in one call; if that fails, the code walks it
                // segment by segment from the root.
                if (strFullPath[0] == Path.DirectorySeparatorChar || strFullPath[0] == Path.AltDirectorySeparatorChar)
                    bRetVal = FtpSetCurrentDirectory(m_hFTPSession, strFullPath);

                if (!bRetVal)
                {
                    // For example, for "/x/y" where only "/x" exists, the whole-path call fails;
                    // the code then enters "/", enters "x", fails on "y", creates "y" and enters
                    // it.
                    if ((strFullPath[0] == Path.DirectorySeparatorChar || strFullPath[0] == Path.AltDirectorySeparatorChar)
                        && !FtpSetCurrentDirectory(m_hFTPSession, strFullPath[0].ToString()))
                        return false;
                    // Splitting on both separators yields empty segments for leading or doubled
                    // separators, and the loop skips them.
                    string[] strDirs = strFullPath.Split(new Char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });
                    foreach (string strDir in strDirs)
                        if (strDir != string.Empty)
                        {
                            bRetVal = FtpSetCurrentDirectory(m_hFTPSession, strDir);
                            if (!bRetVal)
                            {
                                // The result of the create is not checked; whether the following
                                // change succeeds decides the outcome.
                                FtpCreateDirectory(m_hFTPSession, strDir);
                                bRetVal = FtpSetCurrentDirectory(m_hFTPSession, strDir);
                            }
                            if (!bRetVal)
                            {
                                break;
                            }
                        }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Change directory on the remote machine to strDir. In case strDir does not exist create it.
        /// </summary>
        /// <param name="strDir">The target (full path) directory.</param>
        /// <param name="bForce">Indicates whether the directory should be creted if it doesn't exist.</param>
        /// <returns>True if directory successfully changed.</returns>
        public bool ChangeDir(string strDir, bool bForce)
        {
            Global.LogDebug(string.Format("Retreving remote current directory ..."));
            string strCurrentDir = GetCurrentDirectory();
            Global.LogDebug(string.Format("Current remote directory is [{0}]", strCurrentDir));
            // No change is made when the current directory already matches. For example,
            // "/data/in" and "data\in\" compare equal, but a relative "in" does not match
            // "/data/in".
            bool bSuccess = IsSameDirectory(strCurrentDir, strDir);
            if (!bSuccess)
                bSuccess = ChangeDir(strDir);
            if (bSuccess)
                Global.LogDebug(string.Format("Remote directory changed to [{0}].", strDir));
            else
            {
                if (bForce)
                {
                    Global.LogDebug(string.Format("Remote directory could not be changed to [{0}].", strDir));
                    Global.LogDebug(string.Format("Trying to create remote directory [{0}] ...", strDir));
                    // CreateDir throws when a folder cannot be created, so an exception from here
                    // propagates to the caller.
                    bSuccess = CreateDir(strDir);
                    if (bSuccess)
                    {
                        Global.LogDebug(string.Format("Created remote directory [{0}] successfully.", strDir));
                        bSuccess = ChangeDir(strDir);
                        if (bSuccess)
                            Global.LogDebug(string.Format("Remote directory changed to [{0}].", strDir));
                    }
                    else
                        Global.LogDebug(string.Format("Remote directory [{0}] could not be created.", strDir));
                }
                else
                    Global.LogDebug(string.Format("Remote directory could not be changed to [{0}].", strDir));
            }

            return bSuccess;
        }

        /// <summary>
        /// Compares paths after trimming leading and trailing slashes of either kind and treating
        /// backslashes as slashes. The comparison is case-sensitive, and null or empty input gives
        /// false. Both "/" and "\" trim to an empty string and therefore match each other.
        /// </summary>
        public static bool IsSameDirectory(string strDirOne, string strDirTwo)
        {
            if (string.IsNullOrEmpty(strDirOne) || string.IsNullOrEmpty(strDirTwo))
                return false;

            strDirOne = strDirOne.Trim(new char[] { '/', '\\' });
            strDirTwo = strDirTwo.Trim(new char[] { '/', '\\' });

            strDirOne = strDirOne.Replace(@"\", @"/");
            strDirTwo = strDirTwo.Replace(@"\", @"/");

            if (strDirOne == strDirTwo)
                return true;

            return false;
        }

        /// <summary>
        /// Needs a non-empty path, because the first character is read without a check. A rooted
        /// path starts at the server root; otherwise folders are created under the current
        /// directory.
        /// </summary>
        public bool CreateDir(string strFullPath)
        {
            bool bRetVal = true;
            if (strFullPath[0] == Path.DirectorySeparatorChar || strFullPath[0] == Path.AltDirectorySeparatorChar)
                bRetVal = FtpSetCurrentDirectory(m_hFTPSession, strFullPath[0].ToString());

            if (bRetVal)
            {
                // Only DirectorySeparatorChar splits here, unlike ChangeDir. A segment that still
                // contains the other separator is sent to the server as a single name.
                string[] strDirs = strFullPath.Split(new Char[] { Path.DirectorySeparatorChar });
                foreach (string strDir in strDirs)
                    if (strDir != string.Empty)
                    {
                        // Each folder is created and then entered, so the next one is created
                        // inside it. Any failed create throws with the last error text.
                        bRetVal = FtpCreateDirectory(m_hFTPSession, strDir);
                        if (bRetVal)
                            bRetVal = ChangeDir(strDir);
                        else
                            throw GetException();
                    }
            }
            return bRetVal;
        }

        private void LogTransaction(string strLine)
        {
        }

        /// <summary>
        /// Handles getting the data for the current file in the file listing process
        /// </summary>
        /// <returns></returns>
        public FindData FindFirstFtpFile(string strFile)
        {
            // Returns the filled FindData for the first match, or null when nothing matches or the
            // call fails.
            FindData findData = new FindData();
            uint dwContext = 0;
            // A session takes one find at a time, so a listing left open is closed first. The new
            // find handle stays open for FindNextFtpFile, which closes it at the end of the listing.
            InternetCloseHandle(m_hFind);
            m_hFind = FtpFindFirstFile(m_hFTPSession, strFile, findData, INTERNET_FLAG_RAW_DATA, dwContext);
            if (m_hFind != 0)
            {
                return findData;
            }
            return null;
        }

        /// <summary>
        /// Handles getting the data for the current file in the file listing process
        /// </summary>
        /// <returns></returns>
        public FindData FindNextFtpFile(FindData data)
        {
            // The caller's FindData object is filled again, overwriting the previous entry, so
            // copy out any fields before the next call. At the end of the listing, m_hFind is
            // closed and zeroed and null is returned.
            if (InternetFindNextFile(m_hFind, data))
            {
                return data;
            }
            InternetCloseHandle(m_hFind);
            m_hFind = 0;
            return null;
        }

        /// <summary>
        /// Gets all the file information
        /// </summary>
        /// <param name="strSearchFile">* for all, *.* for everything, *.extention or by any FTP command</param>
        /// <returns></returns>
        public FindData[] GetFileList(string strSearchFile)
        {
            ArrayList files = new ArrayList();

            // The current directory is entered again before listing. If it cannot be read,
            // ChangeDir receives null, returns false, and the result is an empty array.
            if (ChangeDir(GetCurrentDirectory()))
            {
                FindData findData = new FindData();
                uint dwContext = 0;
                uint myHandle = FtpFindFirstFile(m_hFTPSession, strSearchFile, findData, INTERNET_FLAG_RAW_DATA, dwContext);
                Exception eTemp = GetException();
                // Each match gets its own FindData, so the returned array keeps every entry's
                // attributes, times and sizes.
                while (findData != null && myHandle != 0)
                {
                    files.Add(findData);
                    findData = new FindData();
                    if (!InternetFindNextFile(myHandle, findData))
                        findData = null;
                }
                InternetCloseHandle(myHandle);
            }
            if (files.Count > 0)
                return (FindData[])files.ToArray(typeof(FindData));

            return new FindData[] { };
        }
        /// <summary>
        /// Copies a file to a new location, with a different name if required
        /// </summary>
        /// <param name="strRemoteFile">Full path to the file on FTP site</param>
        /// <param name="strLocalFile">Full path of file to write to on local machine</param>        
        /// <param name="bOverwrite">Overwrite flag</param>        
        public bool GetFile(string strRemoteFile, string strLocalFile, bool bOverwrite)
        {
            // fFailIfExists is the inverse of bOverwrite. For example, with bOverwrite false and
            // an existing local file, the download fails and an exception is thrown. The method
            // returns true or throws.
            if (!FtpGetFile(m_hFTPSession, strRemoteFile, strLocalFile, !bOverwrite, FILE_ATTRIBUTE_NORMAL, FTP_TRANSFER_TYPE_BINARY, 0))
                throw GetException();
            return true;
        }
        /// <summary>
        /// Sends a file to a location, with a different name if required
        /// </summary>
        /// <param name="strLocalFile">Full path of file to copy from Local machine</param>        
        /// <param name="strRemoteFile">Full path of file to copy to FTP site</param>
        public bool SendFile(string strLocalFile, string strRemoteFile)
        {
            // Copies a whole local file in one call and throws on failure.
            if (!FtpPutFile(m_hFTPSession, strLocalFile, strRemoteFile, FTP_TRANSFER_TYPE_BINARY, 0))
                throw GetException();
            return true;
        }

        public bool DeleteFile(string strFtpFile)
        {
            // Returns false on failure rather than throwing.
            return FtpDeleteFile(m_hFTPSession, strFtpFile);
        }

        #region Static Functions
        public static Exception GetException()
        {
            // Must run straight after the failing call, because later API calls can replace the
            // thread's last error.
            return new Exception(GetLastErrorText());
        }
        public static string GetLastErrorText()
        {
            // The buffer holds 2048 characters. iLength is passed by ref to
            // InternetGetLastResponseInfo.
            int iLength = 2048;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(iLength);
            int iError = GetLastError();

            // For this code the text is the server's last reply. InternetGetLastResponseInfo also
            // overwrites iError with a code from that reply.
            if (iError == 12003)
            {
                InternetGetLastResponseInfo(ref iError, sb, ref iLength);
            }
            else if ((iError >= 12000) && iError <= (12000 + 174))
            {
                // Codes from 12000 to 12174 are looked up in wininet.dll's message table; all
                // other codes come from the system table. The FormatMessage result is not checked,
                // so an unknown code yields an empty string.
                uint uiHandle = GetModuleHandle("wininet.dll");
                int iRet = FormatMessage(FORMAT_MESSAGE_FROM_HMODULE, uiHandle, iError, 0, sb, iLength, 0);

            }
            else
            {
                int iRet = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, 0, iError, 0, sb, iLength, 0);
            }

            return sb.ToString();
        }
        #endregion Static Functions

        public string GetCurrentDirectory()
        {
            // The buffer holds up to 1024 characters. Null is returned when the call fails, and
            // callers such as GetFileList and Connect receive that null.
            long lLength = 1024;
            StringBuilder sb = new StringBuilder((int)lLength);
            if (FtpGetCurrentDirectory(m_hFTPSession, sb, ref lLength))
            {
                string strTmp = sb.ToString();
                return strTmp;
            }

            return null;
        }

        /// <summary>
        /// Streams the remote file into a local file block by block, encrypting it when
        /// m_bEncryptData is set. Termination ends the loop early; the partial local file is then
        /// closed and true is still returned.
        /// </summary>
        public bool DownloadFile(string strLocalPath, string strRemoteFileName)
        {
            bool bRetVal = false;

            uint iFile = FtpOpenFile(m_hFTPSession, strRemoteFileName, GENERIC_READ, FTP_TRANSFER_TYPE_BINARY, 1);
            if (iFile != 0)
            {
                int iSize_High = 0;
                // Progress uses only the low 32 bits of the size as its total.
                int iSize_Low = FtpGetFileSize(iFile, ref iSize_High);

                //Write out the bytes to the open file.
                IntPtr pMem = Marshal.AllocCoTaskMem(m_iTransferBufferSize);

                //Create buffer for read
                byte[] bReadData = new Byte[m_iTransferBufferSize];
                int iReadLength = 0;
                int bytesWrittenTotal = 0;
                //File object for writing the incoming data.
                CryptedFileStream objLocalFile = new CryptedFileStream(strLocalPath, OpenMode.Write, m_bEncryptData);
                do
                {
                    iReadLength = 0;
                    // The read's bool result is not checked; the loop ends as soon as a read
                    // returns no bytes.
                    InternetReadFile(iFile, pMem, m_iTransferBufferSize, ref iReadLength);
                    if (iReadLength > 0)
                    {
                        Marshal.Copy(pMem, bReadData, 0, iReadLength);
                        objLocalFile.Write(bReadData, iReadLength);
                        bytesWrittenTotal += iReadLength;
                        // For example, a 3000-byte file with a 1024-byte buffer reads 1024, 1024,
                        // 952 and then 0 bytes, and reports 1024, 2048 and 3000 of 3000.
                        OnTransferProgress(new FtpEventArgs(bytesWrittenTotal, iSize_Low, m_iTransferBufferSize));
                    }
                }
                while (iReadLength > 0 && !IsTerminated()); //loop while there's still stuff there to read.

                Marshal.FreeCoTaskMem(pMem);
                objLocalFile.Close();
                bRetVal = true;
            }
            else
                ThrowLastErrorException();

            InternetCloseHandle(iFile);
            return bRetVal;
        }

        #region Exceptions
        /// <summary>
        /// Always throws, with text taken from the thread's current last error.
        /// </summary>
        public static void ThrowLastErrorException(int iError)
        {
            throw GetException();
        }
        public static void ThrowLastErrorException()
        {
            ThrowLastErrorException(GetLastError());
        }
        #endregion Exceptions

        /// <summary>
        /// Re-reads the UTF-8 bytes with Encoding.Default. When that is a single-byte code page
        /// such as Windows-1252, "é" becomes "Ã©". FtpOpenFile is imported without a CharSet, so
        /// its name is marshalled as ANSI, and re-encoding that string with the same code page
        /// gives back the UTF-8 bytes.
        /// </summary>
        public static string Utf16ToUtf8(string utf16String)
        {
            // Get UTF16 bytes and convert UTF16 bytes to UTF8 bytes
            byte[] utf16Bytes = Encoding.Unicode.GetBytes(utf16String);
            byte[] utf8Bytes = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, utf16Bytes);
            return Encoding.Default.GetString(utf8Bytes);
        }

        /// <summary>
        /// Writes through remote_file, reusing a handle already opened by OpenFile or UploadChunk.
        /// The finally block always closes that handle, so this method ends any chunked upload in
        /// progress. Returns true or throws.
        /// </summary>
        public bool UploadFile(string strLocalPath, string strRemoteFileName)
        {

            strRemoteFileName = Utf16ToUtf8(strRemoteFileName);

            bool bRetVal = false;

            //Open the remote file.
            if (remote_file == 0)
                remote_file = FtpOpenFile(m_hFTPSession
                    , strRemoteFileName
                    , GENERIC_WRITE
                    , INTERNET_FLAG_TRANSFER_BINARY
                    , 1);

            if (remote_file == 0)
                ThrowLastErrorException();

            IntPtr pMem = Marshal.AllocCoTaskMem(m_iTransferBufferSize);
            byte[] bReadData = null;
            CryptedFileStream objLocalFile = null;
            try
            {
                int iReadLength = 0;

                int bytesWrittenTotal = 0;
                objLocalFile = new CryptedFileStream(strLocalPath, OpenMode.Read, m_bEncryptData);
                // The progress total is the stream's Length plus its Header length.
                long lTotalLength = objLocalFile.Length + objLocalFile.Header.Length;
                do
                {
                    bReadData = objLocalFile.Read(m_iTransferBufferSize);
                    iReadLength = bReadData.Length;
                    if (iReadLength > 0)
                    {
                        Marshal.Copy(bReadData, 0, pMem, iReadLength);

                        // The same variable receives the count actually written; a failed or
                        // short write throws.
                        int iToWrite = iReadLength;
                        // The same variable receives the count actually written. A failed or short
                        // write throws before any progress is reported.
                        if (!InternetWriteFile(remote_file, pMem, iToWrite, ref iReadLength) || iReadLength != iToWrite)
                            ThrowLastErrorException();
                        bytesWrittenTotal += iReadLength;
                        OnTransferProgress(new FtpEventArgs(bytesWrittenTotal, lTotalLength, m_iTransferBufferSize));
                    }
                }
                while (iReadLength == m_iTransferBufferSize && !IsTerminated()); //loop while there's still stuff there to read.
                bRetVal = true;
            }
            finally
            {
                InternetCloseHandle(remote_file);
                remote_file = 0;
                Marshal.FreeCoTaskMem(pMem);
                if (objLocalFile != null)
                    objLocalFile.Close();
            }
            return bRetVal;
        }

        // 2. Variable definitions
        public uint INTERNET_FLAG_TRANSFER_BINARY { get; set; }
        uint dwFlags;

        #region Amazon implementation - Not required for FTP
        /// <summary>
        /// Follows the same steps as Upload: optionally return home, enter or create the folder,
        /// then upload the file name alone.
        /// </summary>
        public override bool UploadFiles(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory, Amazon.S3.Model.S3StorageClass storageMode)
        {
            bool bRetVal = false;
            if (string.IsNullOrEmpty(strLocalFile) || string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            if (bGoToHomeDirectory)
                GoToHomeDirectory();
            //Check if remote directory is provided!
            string strRemoteDir = Path.GetDirectoryName(strRemoteFile);
            if (string.IsNullOrEmpty(strRemoteDir))
                bRetVal = true;
            else
            {
                //Create the directory if it doesn't exist
                bRetVal = this.ChangeDir(strRemoteDir, true);
                strRemoteFile = Path.GetFileName(strRemoteFile);
            }

            if (bRetVal)
                bRetVal = UploadFile(strLocalFile, strRemoteFile);

            if (!bRetVal)
                ThrowLastErrorException();
            return bRetVal;
        }

        /// <summary>
        /// FTP storage does not support this operation and throws NotSupportedException.
        /// </summary>
        public override void GenearteUrl()
        {
            throw new NotSupportedException();
        }

        public override InitPartUploadResult InitiateMultipartUploadRequest(string strLocalUploadId, string strKeyName)
        {
            throw new NotSupportedException();
        }

        public override UploadPartResult UploadFilePart(string strLocalUploadId, string strKeyName,
            Stream inputStream, long partSize, int PartNumber, string strUploadOnId)
        {
            throw new NotSupportedException();
        }

        public override Model.CompleteMultipartUploadResult CompleteMultipartUpload(string strRemoteFile, 
                            string strLocalUploadId, int iTotalPart, List<PartETag> arrPartResponse, 
                            string strUploadOnId)
        {
            CompleteMultipartUploadResult objResult= new CompleteMultipartUploadResult(strLocalUploadId);

            if (string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            bool bRetVal = true;
            //Check if remote directory is provided!
            string strRemoteDir = Path.GetDirectoryName(strRemoteFile);
            if (string.IsNullOrEmpty(strRemoteDir))
                bRetVal = true;
            else
            {
                //Create the directory if it doesn't exist
                bRetVal = this.ChangeDir(strRemoteDir, true);
                strRemoteFile = Path.GetFileName(strRemoteFile);
            }

            // The result of the folder change is checked before the file is opened; failure throws
            // with the last error text.
            if (!bRetVal)
                ThrowLastErrorException();

            //Open the remote file.
            if (remote_file == 0)
                OpenFile(strRemoteFile);
           
            bool bSuccess = true;
            string strLocalPath = strLocalUploadId;
            for (int iLoop = 1; iLoop <= iTotalPart; iLoop++)
            {
                string strTempFile = strLocalPath + @"//" + iLoop;
                if (File.Exists(strTempFile))
                {
                    byte[] bFile = File.ReadAllBytes(strTempFile);
                    IntPtr pMem = Marshal.AllocCoTaskMem(bFile.Length);
                    int iWritten = 0;
                    try
                    {
                        Marshal.Copy(bFile, 0, pMem, bFile.Length);
                        // Each part goes out in a single write; a failed or short write throws.
                        if (!InternetWriteFile(remote_file, pMem, bFile.Length, ref iWritten) || iWritten != bFile.Length)
                            ThrowLastErrorException();
                        // Like UploadChunk, progress reports this part's byte count with a total
                        // of 0.
                        OnTransferProgress(new FtpEventArgs(iWritten, 0, m_iTransferBufferSize));
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        Marshal.FreeCoTaskMem(pMem);
                    }
                }
                else 
                {
                    // A missing part stops the loop. Parts already written stay in the remote
                    // file, and the result reports failure with the part number.
                    bSuccess = false;
                    objResult.Message = ("File part " + iLoop + " missing");
                    break;
                }
            }

            if (bSuccess)
                objResult.Message = "Successfully completed !";

            objResult.Success = bSuccess;

            return objResult;
        }
        #endregion

        /// <summary>
        /// FTP storage does not support downloading by remote name alone and throws
        /// NotSupportedException.
        /// </summary>
        public override string Download(string strRemoteFile)
        {
            throw new NotSupportedException();
        }
    }
}
