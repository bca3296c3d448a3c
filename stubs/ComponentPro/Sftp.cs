// Stand-in for the ComponentPro SFTP client (ComponentPro.Net.Sftp): the members that
// landevo.net.storage calls, handed on to SSH.NET. SSH.NET logs in while connecting, so Connect
// only keeps the address and Authenticate opens the session.
using System;
using System.Collections.Generic;
using System.IO;
using ComponentPro.IO;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

namespace ComponentPro.Net
{
    public class SftpFileInfo : FileInfoBase
    {
        public SftpFileInfo(string name, bool isDirectory, bool isFile) : base(name, isDirectory, isFile) { }
    }

    public class SftpFileInfoCollection : List<SftpFileInfo>
    {
    }

    public class Sftp : RemoteFileSystem
    {
        string m_strHost;
        int m_iPort;
        SftpClient m_client;

        /// <summary>
        /// In this stub IsConnected stays false after Connect and only turns true once Authenticate
        /// has opened the session, whereas in ComponentPro the Connect call alone opens the
        /// connection.
        /// </summary>
        public bool IsConnected { get { return m_client != null && m_client.IsConnected; } }

        public void Connect(string host, int port)
        {
            m_strHost = host;
            m_iPort = port;
        }

        public void Authenticate(string userName, string password)
        {
            SftpClient client = new SftpClient(m_strHost, m_iPort, userName, password);
            client.ConnectionInfo.Timeout = TimeSpan.FromMilliseconds(Timeout);
            client.OperationTimeout = TimeSpan.FromMilliseconds(Timeout);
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

        SftpClient Client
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

        string Absolute(string path)
        {
            path = path.Replace('\\', '/');
            return path.StartsWith("/") ? path : Client.WorkingDirectory.TrimEnd('/') + "/" + path;
        }

        public string GetCurrentDirectory() { return Client.WorkingDirectory; }
        public void SetCurrentDirectory(string path) { Client.ChangeDirectory(Absolute(path)); }
        public void CreateDirectory(string path) { Client.CreateDirectory(Absolute(path)); }
        public void DeleteFile(string path) { Client.DeleteFile(Absolute(path)); }
        public long GetFileLength(string path) { return Client.GetAttributes(Absolute(path)).Size; }

        public bool FileExists(string path)
        {
            FileInfoBase info = GetItemInfo(path);
            return info != null && info.IsFile;
        }

        /// <summary>Returns null when nothing of that name exists.</summary>
        public FileInfoBase GetItemInfo(string path)
        {
            try
            {
                SftpFileAttributes attributes = Client.GetAttributes(Absolute(path));
                return new SftpFileInfo(GetFileName(path), attributes.IsDirectory, attributes.IsRegularFile);
            }
            catch (SftpPathNotFoundException)
            {
                return null;
            }
        }

        public SftpFileInfoCollection ListDirectory()
        {
            SftpFileInfoCollection items = new SftpFileInfoCollection();
            foreach (ISftpFile file in Client.ListDirectory(Client.WorkingDirectory))
                items.Add(new SftpFileInfo(file.Name, file.IsDirectory, file.IsRegularFile));
            return items;
        }

        public void DownloadFile(string remotePath, string localPath)
        {
            string strRemote = Absolute(remotePath);
            long lTotal = GetFileLength(strRemote);
            using (FileStream local = new FileStream(localPath, FileMode.Create, FileAccess.Write))
                Client.DownloadFile(strRemote, local, n => OnProgress(lTotal > 0 ? n * 100.0 / lTotal : 100));
        }

        public void UploadFile(string localPath, string remotePath)
        {
            using (FileStream local = new FileStream(localPath, FileMode.Open, FileAccess.Read))
            {
                long lTotal = local.Length;
                Client.UploadFile(local, Absolute(remotePath), true, n => OnProgress(lTotal > 0 ? n * 100.0 / lTotal : 100));
            }
        }

        /// <summary>Writes length bytes of the stream at the given offset of the remote file.</summary>
        public void UploadFile(Stream stream, string remotePath, long offset, long length)
        {
            byte[] buffer = new byte[81920];
            long lDone = 0;
            using (SftpFileStream remote = Client.Open(Absolute(remotePath), FileMode.OpenOrCreate, FileAccess.Write))
            {
                remote.Seek(offset, SeekOrigin.Begin);
                int n;
                while (lDone < length && (n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, length - lDone))) > 0)
                {
                    remote.Write(buffer, 0, n);
                    lDone += n;
                    OnProgress(lDone * 100.0 / length);
                }
            }
        }
    }
}
