/*
 * Database record for one version of a File. It holds the content bytes, size, external path,
 * version number, and MD5 and SHA256 hash strings. One constructor seeds the version from a file.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class FileVersion : DatabaseObject
    {
        public const String TBName = "FileVersion";

        public FileVersion() : base("FileVersion") { }
        /// <summary>
        /// Copies the file's Name and Comments at creation time. Later changes to the file don't
        /// flow into this version, and Version and Body stay at their defaults until set.
        /// </summary>
        public FileVersion(File file)
            : base("FileVersion")
        {
            this.File = file;
            this.Name = file.Name;
            this.Comments = file.Comments;
        }

        [DataMember]
        public File File { get; set; }

        [DataMember]
        public Byte[] Body { get; set; }

        [DataMember]
        public String Comments { get; set; }

        /// <summary>
        /// Derived on each read from SizeInBytes, with no setter.
        /// </summary>
        [DataMember]
        public String Size { get { return Landevo.Utils.File.FriendlySize(SizeInBytes); } }

        [DataMember]
        public Int64 SizeInBytes { get; set; }

        [DataMember]
        public String ExternalPath { get; set; }

        [DataMember]
        public Int32 Version { get; set; }

        [DataMember]
        public String MD5Hash { get; set; }

        [DataMember]
        public String SHA256Hash { get; set; }
    }
}
