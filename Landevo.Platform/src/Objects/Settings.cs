/*
 * Stores one named setting row in the "Settings" table, optionally tied to a User, with an
 * activation flag and a class name. The second constructor lets a derived type pass its own table
 * name to DatabaseObject.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
	public class Settings : DatabaseObject
	{
		public const string TBName = "Settings";
		public Settings() : base("Settings") { }
		public Settings(string strTBName) : base(strTBName) { }

		[DataMember]
		public User User { get; set; }

		[DataMember]
		public string Setting { get; set; }
		/// <summary>
		///Indicates, this setting needs an activation or not.
		/// </summary>
		[DataMember]
		public bool IsActive { get; set; }
		[DataMember]
		public string ClassName { get; set; }
	}
}
