using Landevo.Database;
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
	/// <summary>
	/// Contains validation.
	/// </summary>
	[DataContract]
	[Serializable]
	public class Validation : DatabaseObject
	{
		/// <summary>
		/// Table name for validation rules; must match the literal handed to the base constructor.
		/// </summary>
		public const string TBName = "Validation";

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Validation"/> class.
		/// </summary>
		public Validation()
			: base("Validation")
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		[DataMember]
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the name of the object.
		/// </summary>
		/// <value>The name of the object.</value>
		[DataMember]
		public ObjectDef ObjectName { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is active.
		/// </summary>
		/// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
		[DataMember]
		public bool? IsActive { get; set; }

		/// <summary>
		/// Gets or sets the condition.
		/// </summary>
		/// <value>The condition.</value>
		[DataMember]
		public string Condition { get; set; }

		/// <summary>
		/// Gets or sets the error message.
		/// </summary>
		/// <value>The error message.</value>
		[DataMember]
		public string ErrorMessage { get; set; }

		/// <summary>
		/// Gets or sets the name of the field.
		/// </summary>
		/// <value>The name of the field.</value>
		[DataMember]
		public FieldDef Field { get; set; }

		#endregion

	}
}
