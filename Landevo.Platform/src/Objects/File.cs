/*
 * Database record describing a stored file: its parent object, tags, comments, byte size,
 * FileStorage, directory and external paths, MIME type and latest version number.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using System.IO;
using System.IO.Compression;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class File : DatabaseObject
    {
        public const String TBName = "File";

        public File() : base("File") { }

        [DataMember]
        public DatabaseObject Parent { get; set; }

        [DataMember]
        public String Tags { get; set; }

        [DataMember]
        public String Comments { get; set; }

        /// <summary>
        /// Read-only and derived from SizeInBytes on each read; set SizeInBytes to change it.
        /// </summary>
        [DataMember]
        public String Size { get { return Landevo.Utils.File.FriendlySize(SizeInBytes); } }

        [DataMember]
        public Int64 SizeInBytes { get; set; }

        [DataMember]
        public FileStorage Storage { get; set; }

        [DataMember]
        public String DirectoryPath { get; set; }

        [DataMember]
        public String ExternalPath { get; set; }

        [DataMember]
        public String MimeType { get; set; }

        /// <summary>
        /// Highest version number recorded for this file; FileVersion rows carry the matching
        /// Version.
        /// </summary>
        [DataMember]
        public Int32 LatestVersion { get; set; }
    }
}
