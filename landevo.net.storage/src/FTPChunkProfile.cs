/*
 * Holds passive-mode and timeout settings; its constructor sets no StorageType, so that property
 * keeps the enum's default value.
 */
namespace landevo.net.storage
{
    public class FTPChunkProfile:IProfile
    {
        #region -= Constructors =-
        public FTPChunkProfile()
        {

        }
        #endregion
        #region -= properties =-
        public bool Passive { get; set; }
        public int TimeOut { get; set; }
        #endregion
    }
}
