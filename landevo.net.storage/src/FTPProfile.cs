/*
 * Profile for FTP storage. Its constructor sets StorageType so IStorage.CreateInstance returns an
 * FTPStorage, and it adds the Passive and Encryptdata settings.
 */
namespace landevo.net.storage
{
    /// <summary>
    /// IProfile implementation to access ftp-storages
    /// </summary>
    public class FTPProfile : IProfile
    {
        #region -= Constructors =-
        public FTPProfile()
        {
            StorageType = StorageType.FTP;
        }
        #endregion
        #region -= properties =-
        public bool Passive { get; set; }
        public bool Encryptdata { get; set; }
        #endregion
    }
}
