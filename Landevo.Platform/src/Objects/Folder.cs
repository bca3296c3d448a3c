/*
 * Defines a folder record in the "Folder" table; ParentFolder refers to another Folder, so folders
 * can nest.
 */
using System;
using System.Runtime.Serialization;

using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
	class Folder : DatabaseObject
	{
		public const string TBName = "Folder";
		public Folder() : base("Folder") { }

		#region Relationship Properties
		[DataMember]
		public Folder ParentFolder { get; set; }
		#endregion
	}
}
