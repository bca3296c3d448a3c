/*
 * Records one version of an Attachment in the "AttachmentVersion" table with its own version
 * number, file, byte count, display size, comments and status, so each version keeps these values
 * apart from the parent attachment.
 */
using System;
using System.Runtime.Serialization;

using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
	public class AttachmentVersion : DatabaseObject
	{
		public const string TBName = "AttachmentVersion";
		public AttachmentVersion() : base("AttachmentVersion") { }

		#region Relationship Properties
		[DataMember]
		public Attachment Attachment { get; set; }
		#endregion

		#region AttachmentVersion Specific Properties

		[DataMember]
		public int Bytes { get; set; }
		[DataMember]
		public string Comments { get; set; }
		[DataMember]
		public string File { get; set; }
		[DataMember]
		public string Size { get; set; }
		[DataMember]
		public AttachmentStatus Status { get; set; }
		[DataMember]
		public int Version { get; set; }
		#endregion
	}
}
