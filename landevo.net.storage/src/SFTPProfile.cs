/*
 * Profile for SFTP storage. Its constructor sets StorageType so IStorage.CreateInstance builds an
 * SFTPStorage, and it adds a TimeOut setting.
 */
namespace landevo.net.storage
{
    /// <summary>
    /// IProfile implementation to access sftp-storages
    /// </summary>
    public class SFTPProfile : IProfile
    {
        #region -= Constructors =-
        public SFTPProfile()
        {
            StorageType = StorageType.SFTP;
        }
        #endregion
        #region -= properties =-
        public int TimeOut { get; set; }
        #endregion
    }
}
