using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
	/// <summary>
	/// Represents a users roles
	/// </summary>
	[DataContract]
	[Serializable]
	public class UserGroupMember : DatabaseObject
	{
		/// <summary>
		/// Table name for memberships; each row links one user to one user group.
		/// </summary>
		public const string TBName = "UserGroupMember";

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupMember"/> class.
		/// </summary>
		public UserGroupMember()
			: base("UserGroupMember")
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the user.
		/// </summary>
		/// <value>The user.</value>
		[DataMember]
		public User User { get; set; }

		/// <summary>
		/// Gets or sets the user group.
		/// </summary>
		/// <value>The user group.</value>
		[DataMember]
		public UserGroup UserGroup { get; set; }
		#endregion
	}
}
