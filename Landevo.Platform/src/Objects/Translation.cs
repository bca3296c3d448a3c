using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
	/// <summary>
	/// Contains translations for user interface
	/// </summary>
	[DataContract]
	[Serializable]
	public class Translation : DatabaseObject
	{
		/// <summary>
		/// Table name for translations; must match the literal handed to the base constructor.
		/// </summary>
		public const string TBName = "Translation";

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Translation"/> class.
		/// </summary>
		public Translation()
			: base("Translation")
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// This the type of resource we are Translating
		/// </summary>
		/// <value>The type of the resource.</value>
		[DataMember]
		public TranslationResourceType? ResourceType { get; set; }

		/// <summary>
		/// Turn this on / off, on the fly if you desire to not have a resourceType to be translation.
		/// </summary>
		/// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
		[DataMember]
		public bool? IsActive { get; set; }

		/// <summary>
		/// The translated value of the resource
		/// </summary>
		/// <value>The translated string.</value>
		[DataMember]
		public string TranslatedString { get; set; }

		/// <summary>
		/// obejct that this translation is responsible for, depending on the Type
		/// </summary>
		/// <value>The object definition.</value>
		[DataMember]
		public ObjectDef ObjectDef { get; set; }

		/// <summary>
		/// This is teh name of the field that we are Translating, depending on Type
		/// </summary>
		/// <value>The field.</value>
		[DataMember]
		public FieldDef FieldDef { get; set; }

		/// <summary>
		/// These are helper unsaved fields, used when returning results from non-direct table queries
		/// </summary>
		/// <value>The validation.</value>
		[DataMember]
		public ValidationHelper Validation { get; set; }

		#endregion
	}
}
