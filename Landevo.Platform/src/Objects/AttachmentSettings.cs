/*
 * Holds the attachment options kept in the "AttachmentSettings" table: an owning User, integrity
 * checking, an extension list with an exclusion flag, field lists for create and list views, a
 * maximum file size in megabytes, optional appending of a field to file names, and a debug switch.
 * AllSettings falls back to the organization default of this type when none is given.
 */
using System;
using System.Runtime.Serialization;

using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
	public class AttachmentSettings : DatabaseObject
	{
		public const string TBName = "AttachmentSettings";
		public AttachmentSettings() : base("AttachmentSettings") { }

		[DataMember]
		public User UserId { get; set; }

		[DataMember]
		public bool CheckFileIntegrity { get; set; }

		[DataMember]
		public bool ExcludeExtensions { get; set; }

		[DataMember]
		public string Extensions { get; set; }

		[DataMember]
		public string OnCreateFields { get; set; }
		[DataMember]
		public string ListFields { get; set; }
		[DataMember]
		public bool FieldsShowOnUpdate { get; set; }
		[DataMember]
		public int MaxFileSizeMB { get; set; }
		[DataMember]
		public bool FileNameAppend { get; set; }
		[DataMember]
		public string FileNameFieldToAppend { get; set; }
		[DataMember]
		public bool Debug { get; set; }
	}
}
