/*
 * Describes one stored attachment record in the "Attachment" table, linked to an Account, with its
 * byte count, display size, file, comments, status, storage profile and latest version number; it
 * only carries data, and the behaviour comes from DatabaseObject.
 */
using System;
using System.Runtime.Serialization;

using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
	public class Attachment : DatabaseObject
	{
		public const string TBName = "Attachment";
		public Attachment() : base("Attachment") { }

		#region Relationship Properties
		[DataMember]
		public Account Account { get; set; }
		#endregion

		#region Attachment Specific Properties
		[DataMember]
		public int Bytes { get; set; }
		[DataMember]
		public string Comments { get; set; }
		[DataMember]
		public string File { get; set; }
		[DataMember]
		public int LatestVersion { get; set; }
		[DataMember]
		public string ParentField { get; set; }
		[DataMember]
		public string Size { get; set; }
		[DataMember]
		public AttachmentStatus Status { get; set; }
		[DataMember]
		public AttachmentStorageProfile StorageProfile { get; set; }
		#endregion
	}
}
