/*
 * Profile for LocalStorage. HostedBaseFolder is a file-system prefix that LocalStorage.Connect and
 * IProfile.TestUpload put in front of DefaultFolder or the target path.
 */
namespace landevo.net.storage
{
    /// <summary>
    /// IProfile implementation to access local storage
    /// </summary>
    public class LocalProfile : IProfile
    {
        #region -= declerations =-
        /// <summary>
        /// Starts empty, so joining paths with it leaves them unchanged until it is set.
        /// </summary>
        string m_strHostedBaseFolder = string.Empty;
        #endregion
        #region -= Properties =-
        public string HostedBaseFolder
        {
            get { return m_strHostedBaseFolder; }
            set { m_strHostedBaseFolder = value; }
        }
        #endregion
        #region -= Constructors =-
        public LocalProfile()
        {
            StorageType = storage.StorageType.Local;
        }
        public LocalProfile(string strHostedBaseFolder)
            : this()
        {
            m_strHostedBaseFolder = strHostedBaseFolder;
        }
        #endregion
    }
}
