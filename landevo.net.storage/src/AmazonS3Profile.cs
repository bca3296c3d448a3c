namespace landevo.net.storage
{
    /// <summary>
    /// IProfile implementation to access Amazon S3 storage
    /// </summary>
    public class AmazonS3Profile : IProfile
    {
        public string OrgID { get; set; }
        public long GeneratorExpiresIn { get; set; }
        public bool ForceDownload { get; set; }
        public AmazonS3Profile()
        {
            StorageType = StorageType.AmazonS3;
            GeneratorExpiresIn = 30 * 60 * 1000; // 30 mins
        }
    }
}
