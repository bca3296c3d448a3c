using Landevo.Database;
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
	/// <summary>
	/// Contains roles
	/// </summary>
	[DataContract]
	[Serializable]
	public class UserGroup : DatabaseObject
	{
		/// <summary>
		/// Table name for user groups; the group adds no fields of its own beyond the base object.
		/// </summary>
		public const string TBName = "UserGroup";

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroup"/> class.
		/// </summary>
		public UserGroup()
			: base("UserGroup")
		{
		}

		#endregion
	}
}
