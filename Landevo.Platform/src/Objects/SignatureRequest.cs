/*
 * Describes what a client asks to have signed: a storage profile, attachment, version and file, an
 * expiry, and for chunked uploads the action, upload id, part number, part length and count of
 * parts already uploaded. The fields in the overrides group (keys, base folder, storage type,
 * server, service URL, user agent, body and MD5) are carried with the profile name; this type only
 * holds them and applies nothing itself.
 */
using System;
using System.Runtime.Serialization;

using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
	public class SignatureRequest : JsonObject
	{
		#region upload chunk specific

		[DataMember]
		public string Action { get; set; }
		[DataMember]
		public string UploadId { get; set; }
		[DataMember]
		public int PartContentLength { get; set; }
		[DataMember]
		public int TotalUploadedPartCount { get; set; }
		[DataMember]
		public int PartNumber { get; set; }
		#endregion

		[DataMember]
		public string Expires { get; set; }

		[DataMember]
		public string ProfileName { get; set; }
		[DataMember]
		public string VersionId { get; set; }
		[DataMember]
		public string AttachmentId { get; set; }
		[DataMember]
		public string File { get; set; }

		//overrides
		[DataMember]
		public string AccessKey { get; set; }
		[DataMember]
		public string SecretKey { get; set; }
		[DataMember]
		public string BaseFolder { get; set; }
		[DataMember]
		public string HttpBody { get; set; }
		[DataMember]
		public string StorageType { get; set; }
		[DataMember]
		public string Server { get; set; }
		[DataMember]
		public string ServiceUrl { get; set; }
		[DataMember]
		public string UserAgent { get; set; }
		[DataMember]
		public string MD5 { get; set; }
	}
}
