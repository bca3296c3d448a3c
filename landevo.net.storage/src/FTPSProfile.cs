/*
 * Profile for FTPS storage. Its constructor sets StorageType so IStorage.CreateInstance returns an
 * FTPSStorage, and it adds SSL, passive-mode and timeout settings.
 */
namespace landevo.net.storage
{
    /// <summary>
    /// IProfile implementation to access ftps-storages
    /// </summary>
    public class FTPSProfile : IProfile
    {
        #region -= Constructors =-
        public FTPSProfile()
        {
            StorageType = StorageType.FTPS;
        }
        #endregion
        #region -= properties =-
        public bool AuthSsl { get; set; }
        public bool Ssl { get; set; }
        public bool Passive { get; set; }
        public int TimeOut { get; set; }
        #endregion
    }
}
