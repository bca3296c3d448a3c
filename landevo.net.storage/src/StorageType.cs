/*
 * Lists the storage back ends: local disk, FTP, FTPS, SFTP and Amazon S3.
 */
namespace landevo.net.storage
{
    public enum StorageType
    {
        Local,
        FTP,
        FTPS,
        SFTP,
        AmazonS3
    }

}
