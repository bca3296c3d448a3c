// Stand-in for the shared parts of the ComponentPro file-transfer library (ComponentPro.IO and
// the licence manager): transfer type, item info, progress event and remote path helpers.
using System;
using System.Text.RegularExpressions;

namespace ComponentPro.IO
{
    public enum FileTransferType
    {
        Binary
    }

    public class FileSystemProgressEventArgs : EventArgs
    {
        public double Percentage { get; private set; }
        public FileSystemProgressEventArgs(double percentage) { Percentage = percentage; }
    }

    public class FileInfoBase
    {
        public string Name { get; protected set; }
        public bool IsDirectory { get; protected set; }
        public bool IsFile { get; protected set; }

        public FileInfoBase(string name, bool isDirectory, bool isFile)
        {
            Name = name;
            IsDirectory = isDirectory;
            IsFile = isFile;
        }

        /// <summary>Matches the name against a wildcard pattern ('*' and '?'), case-sensitively.</summary>
        public bool Matches(string pattern)
        {
            string strRegex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(Name, strRegex);
        }
    }

    /// <summary>What the Ftp and Sftp clients share: settings, progress and path splitting.</summary>
    public abstract class RemoteFileSystem
    {
        public FileTransferType TransferType { get; set; }
        /// <summary>Timeout in milliseconds.</summary>
        public int Timeout { get; set; } = 60000;
        public event EventHandler<FileSystemProgressEventArgs> Progress;

        protected void OnProgress(double percentage)
        {
            if (Progress != null)
                Progress(this, new FileSystemProgressEventArgs(percentage));
        }

        public string GetDirectoryName(string path)
        {
            int i = path.Replace('\\', '/').LastIndexOf('/');
            return i < 0 ? "" : (i == 0 ? "/" : path.Substring(0, i));
        }

        public string GetFileName(string path)
        {
            int i = path.Replace('\\', '/').LastIndexOf('/');
            return i < 0 ? path : path.Substring(i + 1);
        }
    }
}

namespace ComponentPro.Licensing.Common
{
    /// <summary>The clients here rest on freely licensed libraries; the key is only kept.</summary>
    public static class LicenseManager
    {
        static string s_strKey;
        public static void SetLicenseKey(string key) { s_strKey = key; }
    }
}
