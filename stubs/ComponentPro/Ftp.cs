// Stand-in for the ComponentPro FTP/FTPS client (ComponentPro.Net.Ftp): the members that
// landevo.net.storage calls, handed on to FluentFTP. FluentFTP logs in while connecting, so
// Connect only keeps the address and Authenticate opens the session. The server certificate is
// accepted as presented (the servers here use self-signed ones).
using System;
using System.Collections.Generic;
using System.IO;
using ComponentPro.IO;
using FluentFTP;

namespace ComponentPro.Net
{
    public enum SslSecurityMode
    {
        Explicit,
        Implicit
    }

    public class FtpFileInfo : FileInfoBase
    {
        public FtpFileInfo(string name, bool isDirectory, bool isFile) : base(name, isDirectory, isFile) { }
    }

    public class FtpFileInfoCollection : List<FtpFileInfo>
    {
    }

    public class Ftp : RemoteFileSystem
    {
        string m_strHost;
        int m_iPort;
        SslSecurityMode m_securityMode;
        FtpClient m_client;

        /// <summary>
        /// In this stub IsConnected stays false after Connect and only turns true once Authenticate
        /// has opened the session, whereas in ComponentPro the Connect call alone opens the
        /// connection.
        /// </summary>
        public bool IsConnected { get { return m_client != null && m_client.IsConnected; } }

        public void Connect(string host, int port, SslSecurityMode securityMode)
        {
            m_strHost = host;
            m_iPort = port;
            m_securityMode = securityMode;
        }

        public void Authenticate(string userName, string password)
        {
            FtpClient client = new FtpClient(m_strHost, userName, password, m_iPort);
            client.Config.EncryptionMode = m_securityMode == SslSecurityMode.Explicit ? FtpEncryptionMode.Explicit : FtpEncryptionMode.Implicit;
            client.Config.ValidateAnyCertificate = true;
            client.Config.ConnectTimeout = Timeout;
            client.Config.ReadTimeout = Timeout;
            client.Config.DataConnectionConnectTimeout = Timeout;
            client.Config.DataConnectionReadTimeout = Timeout;
            client.Config.UploadDataType = client.Config.DownloadDataType = FtpDataType.Binary;
            try
            {
                client.Connect();
            }
            catch
            {
                client.Dispose();
                throw;
            }
            m_client = client;
        }

        FtpClient Client
        {
            get
            {
                if (m_client == null)
                    throw new InvalidOperationException("Not connected.");
                return m_client;
            }
        }

        public void Disconnect()
        {
            if (m_client != null)
            {
                if (m_client.IsConnected)
                    m_client.Disconnect();
                m_client.Dispose();
                m_client = null;
            }
        }

        public string GetCurrentDirectory() { return Client.GetWorkingDirectory(); }
        public void SetCurrentDirectory(string path) { Client.SetWorkingDirectory(path); }
        public void CreateDirectory(string path) { Client.CreateDirectory(path); }
        public bool FileExists(string path) { return Client.FileExists(path); }
        public long GetFileLength(string path) { return Client.GetFileSize(path); }
        public void DeleteFile(string path) { Client.DeleteFile(path); }

        /// <summary>Returns null when nothing of that name exists.</summary>
        public FileInfoBase GetItemInfo(string path)
        {
            if (Client.DirectoryExists(path))
                return new FtpFileInfo(GetFileName(path), true, false);
            if (Client.FileExists(path))
                return new FtpFileInfo(GetFileName(path), false, true);
            return null;
        }

        public FtpFileInfoCollection ListDirectory()
        {
            FtpFileInfoCollection items = new FtpFileInfoCollection();
            foreach (FtpListItem item in Client.GetListing())
                items.Add(new FtpFileInfo(item.Name, item.Type == FtpObjectType.Directory, item.Type == FtpObjectType.File));
            return items;
        }

        public void DownloadFile(string remotePath, string localPath)
        {
            FtpStatus status = Client.DownloadFile(localPath, remotePath, FtpLocalExists.Overwrite, FtpVerify.None, p => OnProgress(p.Progress));
            if (status == FtpStatus.Failed)
                throw new IOException("Download of '" + remotePath + "' failed.");
        }

        public void UploadFile(string localPath, string remotePath)
        {
            FtpStatus status = Client.UploadFile(localPath, remotePath, FtpRemoteExists.Overwrite, false, FtpVerify.None, p => OnProgress(p.Progress));
            if (status == FtpStatus.Failed)
                throw new IOException("Upload of '" + remotePath + "' failed.");
        }

        /// <summary>Writes length bytes of the stream at the given offset of the remote file;
        /// offset 0 starts the file anew, a later offset appends.</summary>
        public void UploadFile(Stream stream, string remotePath, long offset, long length)
        {
            byte[] data = new byte[length];
            int iRead = 0, n;
            while (iRead < length && (n = stream.Read(data, iRead, (int)length - iRead)) > 0)
                iRead += n;
            FtpStatus status = Client.UploadStream(new MemoryStream(data, 0, iRead), remotePath,
                offset > 0 ? FtpRemoteExists.AddToEnd : FtpRemoteExists.Overwrite, false, p => OnProgress(p.Progress));
            if (status == FtpStatus.Failed)
                throw new IOException("Upload of '" + remotePath + "' failed.");
        }
    }
}
