/*
 * Runs each storage type through the same attach, download, delete and test-upload sequence
 * against loopback servers. Profile builds a profile with its own DefaultFolder on each call, Open
 * turns it into a connected IStorage, and TempFile supplies the local source files. RunJobs
 * uploads two attachments on separate connections, finds and fetches the first by its ID prefix,
 * deletes it and checks the second remains. The other tests cover a refused login, chunked uploads
 * and a download over a longer local file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Amazon.S3.Model;
using landevo.net.storage;
using Xunit;

namespace Landevo.Tests.Storage002
{
    // Each storage type run through IProfile/IStorage the way 003's FTPAttachment joins them
    // (AttachFile, DownloadAttachment, DeleteAttachment, TestServerProfile), against the servers
    // that scripts/services.d/storage.sh starts on loopback.
    public class StorageTests
    {
        const string Host = "127.0.0.1", User = "landevostore", Pass = "landevostore";
        /// <summary>
        /// The two IDs start differently, so a search by one ID's prefix never matches the other's
        /// file.
        /// </summary>
        const string Id1 = "a0B5g00000AbCdEAAV", Id2 = "a0B5g00000XyZwVAAV";

        /// <summary>
        /// Any password other than Pass gives a login the server refuses;
        /// RefusedLoginEndsInStorageError relies on this.
        /// </summary>
        static IProfile Profile(StorageType type, string password)
        {
            // The profile of each type comes from IProfile's own factory.
            IProfile profile = IProfile.CreateInstance(type);
            // SFTP gets 2222, S3 gets 4568, and every other type (FTP, FTPS, Local) gets 2121.
            int port = type == StorageType.SFTP ? 2222 : type == StorageType.AmazonS3 ? 4568 : 2121;
            if (profile is FTPProfile)
                ((FTPProfile)profile).Passive = true;
            // FTPS is checked on its own, so an FTPS profile always gets passive mode, SSL and a
            // 60000 timeout.
            if (profile is FTPSProfile)
            {
                FTPSProfile ftps = (FTPSProfile)profile;
                ftps.Ssl = ftps.Passive = true;
                ftps.TimeOut = 60000;
            }
            // S3 takes the key pair of s3rver's built-in account; its bucket is the default folder.
            if (type == StorageType.AmazonS3)
                profile.SetCredentials(Host, port, password == Pass ? "S3RVER" : "NOSUCHKEY", "S3RVER");
            else
                profile.SetCredentials(Host, port, User, password);
            // S3 shares one bucket across runs; Local gets a new temp directory and FTP, FTPS and
            // SFTP a new relative folder, so runs never see each other's files.
            profile.DefaultFolder = type == StorageType.AmazonS3 ? "landevo"
                : type == StorageType.Local ? Path.Combine(Path.GetTempPath(), "st" + Guid.NewGuid().ToString("N")) + "/"
                : "st" + Guid.NewGuid().ToString("N").Substring(0, 8) + "/";
            return profile;
        }

        /// <summary>
        /// Each file goes in a new directory, so any name is free of collisions. The bytes are
        /// random but seeded by size, so equal sizes give equal content: TempFile("notes.txt", 300)
        /// is always the same 300 bytes.
        /// </summary>
        static string TempFile(string name, int size)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>
        /// Asserting Connect here fails the test at the connect step rather than at a later upload.
        /// </summary>
        static IStorage Open(IProfile profile)
        {
            IStorage storage = IStorage.CreateInstance(profile);
            Assert.True(storage.Connect());
            return storage;
        }

        static void RunJobs(StorageType type)
        {
            IProfile profile = Profile(type, Pass);
            bool s3 = type == StorageType.AmazonS3;
            // On S3 the bucket is shared, so the attachment folder itself must be unique;
            // elsewhere DefaultFolder is already unique and "Acme/" is enough.
            string folder = s3 ? "acme" + Guid.NewGuid().ToString("N").Substring(0, 6) + "/" : "Acme/";
            // 003: S3 keys hold the attachment folder; the others search inside DefaultFolder+folder.
            string searchFolder = s3 ? profile.DefaultFolder : profile.DefaultFolder + folder;
            // On S3, FindFiles returns keys that include the folder, so the expected names and
            // search patterns get this prefix; elsewhere names are plain.
            string prefix = s3 ? folder : "";
            string file1 = TempFile("report one.pdf", 5000), file2 = TempFile("notes.txt", 300);
            // The working directory is restored in the finally, so any change made during the jobs
            // does not leak into later tests.
            string cwd = Environment.CurrentDirectory;
            try
            {
                // AttachFile: one connection per upload, key "<folder>{ID18}~{version}~{name}".
                foreach (var upload in new[] { Tuple.Create(file1, Id1), Tuple.Create(file2, Id2) })
                {
                    IStorage up = Open(profile);
                    try
                    {
                        // For FTP this builds "st1a2b3c4d/Acme/" + Id1 + "~1~report one.pdf"; for
                        // S3 the folder is "acme1a2b3c/" with no DefaultFolder in front.
                        string key = (s3 ? folder : profile.DefaultFolder + folder) + upload.Item2 + "~1~" + Path.GetFileName(upload.Item1);
                        Assert.True(up.UploadFiles(upload.Item1, key, true, S3StorageClass.Standard));
                    }
                    finally { up.Disconnect(); }
                }

                // DownloadAttachment: find "{ID18}~{version}~*", then fetch it.
                IStorage down = Open(profile);
                try
                {
                    // The "~1~*" pattern pins version 1 of Id1, so notes.txt is not matched and
                    // exactly one name is expected.
                    string[] found = down.FindFiles(searchFolder, prefix + Id1 + "~1~*", true);
                    Assert.Equal(new[] { prefix + Id1 + "~1~report one.pdf" }, found);
                    byte[] got;
                    // For S3, Download with only the key returns a URL, and WebClient fetches the
                    // bytes from it.
                    if (s3)
                        using (WebClient web = new WebClient())
                            got = web.DownloadData(down.Download(found[0]));
                    else
                    {
                        string local = Path.Combine(Path.GetDirectoryName(file2), "download");
                        Assert.True(down.Download(local, found[0], false));
                        // For Local, the bytes are read from the storage folder itself, not from
                        // the local download path.
                        got = File.ReadAllBytes(type == StorageType.Local ? searchFolder + found[0] : local);
                    }
                    Assert.Equal(File.ReadAllBytes(file1), got);
                    // FTPStorage's own listing of the folder FindFiles entered goes on past its first entry.
                    if (down is FTPStorage)
                    {
                        FTPStorage ftp = (FTPStorage)down;
                        string first = ftp.FindFirstFtpFile("*").fileName;
                        FTPStorage.FindData next = ftp.FindNextFtpFile(new FTPStorage.FindData());
                        Assert.NotNull(next);
                        // The server may list entries in either order, so both names are sorted
                        // before they are compared.
                        Assert.Equal(new[] { Id1 + "~1~report one.pdf", Id2 + "~1~notes.txt" }, new[] { first, next.fileName }.OrderBy(n => n));
                        // A third call returns null once both entries have been read.
                        Assert.Null(ftp.FindNextFtpFile(new FTPStorage.FindData()));
                    }
                }
                finally { down.Disconnect(); }

                // DeleteAttachment: find "{ID18}*" and delete each match; the other file stays.
                IStorage del = Open(profile);
                try
                {
                    // "*" after Id1 matches every version of that attachment, so all of them are
                    // deleted.
                    foreach (string f in del.FindFiles(searchFolder, prefix + Id1 + "*", false))
                        Assert.True(del.Delete(f, false));
                    Assert.Empty(del.FindFiles(searchFolder, prefix + Id1 + "*", true));
                    Assert.Equal(new[] { prefix + Id2 + "~1~notes.txt" }, del.FindFiles(searchFolder, prefix + Id2 + "*", true));
                }
                finally { del.Disconnect(); }

                // TestServerProfile: upload, check and delete a test file.
                Assert.True(profile.TestUpload());
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        /// <summary>
        /// Each storage type runs the same RunJobs sequence; only the profile differs.
        /// </summary>
        [Fact] public void LocalStorageMovesFiles() { RunJobs(StorageType.Local); }
        [Fact] public void FtpStorageMovesFiles() { RunJobs(StorageType.FTP); }
        [Fact] public void FtpsStorageMovesFiles() { RunJobs(StorageType.FTPS); }
        [Fact] public void SftpStorageMovesFiles() { RunJobs(StorageType.SFTP); }
        [Fact] public void AmazonS3StorageMovesFiles() { RunJobs(StorageType.AmazonS3); }

        // AttachFile against a server that refuses the login: the storage's own error comes back
        // from Connect or the upload, and the Disconnect in 003's finally block still runs.
        [Theory]
        [InlineData(StorageType.FTP, "530")]
        [InlineData(StorageType.FTPS, "Login incorrect")]
        [InlineData(StorageType.SFTP, "Permission denied")]
        [InlineData(StorageType.AmazonS3, "InvalidAccessKeyId")]
        public void RefusedLoginEndsInStorageError(StorageType type, string expected)
        {
            IProfile profile = Profile(type, "wrong-password");
            IStorage storage = IStorage.CreateInstance(profile);
            string file = TempFile("a.txt", 10);
            // Record.Exception captures a throw from either Connect or the upload; if Connect
            // returns false without throwing, ex stays null and the NotNull assertion fails.
            Exception ex = Record.Exception(() =>
            {
                if (storage.Connect())
                    storage.UploadFiles(file, profile.DefaultFolder + Id1 + "~1~a.txt", true, S3StorageClass.Standard);
            });
            // Disconnect runs outside the lambda, so it is always called after the refused
            // attempt.
            storage.Disconnect();
            Assert.NotNull(ex);
            // S3 puts its reason in ErrorCode; the other types carry it in the message text.
            string text = ex is Amazon.S3.AmazonS3Exception ? ((Amazon.S3.AmazonS3Exception)ex).ErrorCode : ex.Message;
            Assert.Contains(expected, text);
        }

        // 003's FileChunkUploader: each chunk is sent as "<DefaultFolder><folder>\\<file>".
        [Theory]
        [InlineData(StorageType.FTPS)]
        [InlineData(StorageType.SFTP)]
        public void ChunksLandInTheAttachmentFolder(StorageType type)
        {
            IProfile profile = Profile(type, Pass);
            string folder = profile.DefaultFolder + "Acme", name = Id1 + "~1~chunked.bin";
            string local = Path.Combine(Path.GetDirectoryName(TempFile("x", 1)), "download");
            IStorage storage = Open(profile);
            try
            {
                // Both chunks name the same remote path, so the second is appended to the first;
                // the path joins folder and file with a backslash.
                Assert.True(storage.UploadChunk(new byte[] { 1, 2, 3 }, folder + "\\" + name));
                Assert.True(storage.UploadChunk(new byte[] { 4, 5 }, folder + "\\" + name));
                storage.CloseFile();
                // Downloading the same file with "/" and getting bytes 1 to 5 shows the backslash
                // path ended up at that location and CloseFile finished it.
                Assert.True(storage.Download(local, folder + "/" + name, true));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(local));
            }
            finally { storage.Disconnect(); }
        }

        // DownloadAttachment into a local file that a longer earlier download left behind.
        [Fact]
        public void FtpDownloadReplacesALongerLocalFile()
        {
            IProfile profile = Profile(StorageType.FTP, Pass);
            // The local target already holds 5000 bytes and the download brings 10.
            string file = TempFile("short.txt", 10), local = TempFile("download", 5000);
            IStorage storage = Open(profile);
            try
            {
                Assert.True(storage.UploadFiles(file, profile.DefaultFolder + "short.txt", true, S3StorageClass.Standard));
                Assert.True(storage.Download(local, profile.DefaultFolder + "short.txt", true));
                // An exact match means the longer old content was replaced, with no leftover tail
                // after the 10 new bytes.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(local));
            }
            finally { storage.Disconnect(); }
        }
    }
}
