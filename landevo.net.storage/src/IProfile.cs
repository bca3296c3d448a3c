/*
 * Holds the connection settings shared by every storage type and maps StorageType values to
 * concrete profile classes. TestUpload checks a profile end to end. It builds the matching
 * IStorage through IStorage.CreateInstance, connects, copies the running assembly's file into the
 * default folder, deletes it and disconnects. GetStorageTypes lists the enum names with display
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace landevo.net.storage
{
    /// <summary>
    /// IProfile defines a certain connection like a certain ftp-profile
    /// </summary>
    public abstract class IProfile
    {
        /// <summary>
        /// Set only by subclass constructors; IStorage.CreateInstance uses it to pick the IStorage
        /// implementation.
        /// </summary>
        public StorageType StorageType { get; protected set; }
        public string Server { get; set; }
        public int Port { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string DefaultFolder { get; set; }
        public void SetCredentials(string strServer, int iPort, string strLogin, string strPassword)
        {
            Server = strServer;
            Login = strLogin;
            Password = strPassword;
            Port = iPort;

        }

        /// <summary>
        /// Returns true when the upload and cleanup succeed. Any failure is logged and rethrown
        /// rather than returned as false.
        /// </summary>
        public bool TestUpload()
        {
            bool bUploaded = false;
            IStorage iProfile = null;
            // uploading file...
            Uri u = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            try
            {
                iProfile = IStorage.CreateInstance(this);
                iProfile.Connect();
                Global.Log("connected to sftp sucessfully");
                // DefaultFolder is joined directly, so it needs a trailing separator: "backup/"
                // gives "backup/test.dll", while "backup" gives "backuptest.dll".
                string strDestRemotePath = DefaultFolder + "test.dll";
                // Local targets are file-system paths, so they get the hosted base folder in
                // front, the same prefix LocalStorage.Connect uses when it creates the folder.
                if (StorageType == storage.StorageType.Local)
                {
                    LocalProfile local_profile = this as LocalProfile;
                    strDestRemotePath = local_profile.HostedBaseFolder + strDestRemotePath;
                }
                Global.Log("Uploading...{0} to {1}",u.LocalPath,strDestRemotePath );
                iProfile.Upload(u.LocalPath, strDestRemotePath , true);
                Global.Log("Uploading sucessfull");
                // deleting file...
                if (iProfile.CheckIfExists(strDestRemotePath, true))
                    iProfile.Delete(strDestRemotePath, true);
                bUploaded = true;
            }
            catch (Exception ex)
            {
                Global.Log(ex, 0, 3);
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so a created connection is released either way.
                if (iProfile != null)
                    iProfile.Disconnect();
            }
            return bUploaded;
        }
        /// <summary>
        /// Returns null for a StorageType with no case below.
        /// </summary>
        public static IProfile CreateInstance(StorageType storageType)
        {
            IProfile iProfile = null;
            switch (storageType)
            {
                case StorageType.FTP:
                    iProfile = new FTPProfile();
                    break;
                case StorageType.FTPS:
                    iProfile = new FTPSProfile();
                    break;
                case StorageType.SFTP:
                    iProfile = new SFTPProfile();
                    break;
                case StorageType.Local:
                    iProfile = new LocalProfile();
                    break;
                case StorageType.AmazonS3:
                    iProfile = new AmazonS3Profile();
                    break;
            }
            return iProfile;
        }
        /// <summary>
        /// Keys are the enum names and values are display labels; only AmazonS3 gets a label that
        /// differs from its name.
        /// </summary>
        public static Dictionary<string, string> GetStorageTypes()
        {
            Dictionary<string, string> arrStorageTypes = new Dictionary<string, string>();
            foreach (string strStorageType in Enum.GetNames(typeof(StorageType)))
            {
                if (strStorageType == "AmazonS3")
                    arrStorageTypes.Add("AmazonS3", "Amazon S3");
                else
                    arrStorageTypes.Add(strStorageType, strStorageType);
            }
            return arrStorageTypes;
        }
    }
}
