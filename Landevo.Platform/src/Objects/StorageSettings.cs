/*
 * Holds the connection details of one storage target in the "StorageSettings" table: type, class,
 * server, service URL, base folder, default access and credentials. When SecretKey is blank,
 * AllSettings fills it with an encrypted, freshly generated AES key.
 */
using System;
using System.Runtime.Serialization;

using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
	public class StorageSettings : DatabaseObject
	{
		public const string TBName = "StorageSettings";
		public StorageSettings() : base("StorageSettings") { }

		[DataMember]
		public string BaseFolder { get; set; }
		[DataMember]
		public string Class { get; set; }
		[DataMember]
		public string DefaultAccess { get; set; }
		[DataMember]
		public string Password { get; set; }
		[DataMember]
		public string SecretKey { get; set; }
		[DataMember]
		public string Server { get; set; }
		[DataMember]
		public string ServiceUrl { get; set; }
		[DataMember]
		public string Type { get; set; }
		[DataMember]
		public string Username { get; set; }
	}
}
