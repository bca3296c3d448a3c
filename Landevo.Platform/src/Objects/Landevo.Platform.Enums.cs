/*
 * Shared enumerations for error results, field types, permissions, event handling, storage and
 * messaging. Most are marked Serializable; ErrorCode and StorageType also carry DataContract and
 * EnumMember so they can take part in data-contract serialization. Only ErrorCode.Success has an
 * explicit value, so every other member takes its number from its position, counting from zero.
 * Inserting or reordering members changes the numbers of every member that follows.
 */
using System;
using Landevo.Database;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Landevo.Platform.Web.Controllers;
using Landevo.Platform.Interfaces;
using Landevo.Utils;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
	#region Enums
	/// <summary>
	/// Results across the platform carry one of these codes; ValidationHelper and ValidationManager
	/// build their failures from them.
	/// </summary>
	[Serializable]
	[DataContract]
	public enum ErrorCode
	{
		/// <summary>
		/// Zero means success and the rest count up by position: DoesNotExist is 1, and
		/// NullValueNotAllowed is 7.
		/// </summary>
		[EnumMember]
		Success = 0,
		[EnumMember]
		DoesNotExist,
		[EnumMember]
		NoSuchObject,
		[EnumMember]
		DBAlreadyInitalized,
		[EnumMember]
		CanNotDowngradeDatabase,
		[EnumMember]
		OnlyUniqueNameRecordsCanBeAdded,
		[EnumMember]
		NameChangeNotAllowed,
		/// <summary>
		/// IsNotNullAndOfType returns this for null values and for blank strings.
		/// </summary>
		[EnumMember]
		NullValueNotAllowed,
		[EnumMember]
		NoSuchField,
		[EnumMember]
		DuplicateRecords,
		[EnumMember]
		NoIDSpecified,
		[EnumMember]
		AlreadyExists,
		[EnumMember]
		FieldTypeCanNotBeChanged,
		[EnumMember]
		ErrorDeletingChildren,
		/// <summary>
		/// Validation code returns this with the names of the missing fields, for example
		/// "Condition" or "EmailAddress".
		/// </summary>
		[EnumMember]
		MissingRequiredFields,
		[EnumMember]
		ObjectDoesNotMatch,
		[EnumMember]
		FieldDoesNotMatch,
		[EnumMember]
		InvalidFieldType,
		[EnumMember]
		InvalidName,
		[EnumMember]
		InvalidId,
		/// <summary>
		/// ValidateModelState also uses this code for model-binding errors, carrying the offending
		/// key.
		/// </summary>
		[EnumMember]
		Exception,
		[EnumMember]
		MaxLengthExceeded,
		[EnumMember]
		InvalidCredentials,
		[EnumMember]
		SessionExpired,
		[EnumMember]
		OnlyTempOperationsAllowed,
		[EnumMember]
		CanUndeleteOnlyDeletedRecords,
		[EnumMember]
		CanEraseOnlyDeletedRecords,
		[EnumMember]
		DeletedRecordCanNotBeUpdated,
		[EnumMember]
		DeletedFieldCanNotBeUpdated,
		[EnumMember]
		ErrorSavingOneOrMoreRecords,
		[EnumMember]
		RolledBackAsOtherRecordFailed,
		[EnumMember]
		CanNotAssignValuesToNonJsonObjects,
		[EnumMember]
		NonDatabaseFieldProvided,
		[EnumMember]
		MultipleRecordsFound,
		[EnumMember]
		ParsingError,
		[EnumMember]
		OperationNotSupported,
		/// <summary>
		/// This is returned when the runtime type cannot be assigned to the expected type; the
		/// error carries Parameter, ProvidedType and ExpectedType.
		/// </summary>
		[EnumMember]
		MismatchTypeError,
		[EnumMember]
		PasswordMismatch,
		[EnumMember]
		WeakPassword,
		[EnumMember]
		UserDoesNotExist,
		[EnumMember]
		Complilation,
		[EnumMember]
		NoSuchController,
		/// <summary>
		/// ValidateForSQLInjection returns this whenever the value contains a quote character.
		/// </summary>
		[EnumMember]
		SQLInjection,
		[EnumMember]
		OnlyReferenceSupported,
		[EnumMember]
		MultipleErrors,
		[EnumMember]
		SytemRecordCanNotBeModified,
		[EnumMember]
		InvalidLink,
		[EnumMember]
		DBNotInitalized,
		[EnumMember]
		StandardEntityCanNotBeChanged,
		[EnumMember]
		ConditionDoesNotMatch,
		[EnumMember]
		InactiveUser,
		[EnumMember]
		InactiveOrganization,
		[EnumMember]
		RecordAlreadyDeleted,
		[EnumMember]
		InsufficientPermission,
		[EnumMember]
		NoSearchFields,
		[EnumMember]
		SystemUserNotFound,
		[EnumMember]
		BulkOperationOnSameTypeOnly,
		[EnumMember]
		CircularReferenceFound,
		[EnumMember]
		CanNotDeleteAsReferenced,
		[EnumMember]
		ObjectTypeNotSpecified,
		/// <summary>
		/// IsValidEmail returns this when the address does not match its pattern.
		/// </summary>
		[EnumMember]
		InvalidEmailAddress,
		[EnumMember]
		NoPermissionGroupAssigned,
		[EnumMember]
		Unknown,
		[EnumMember]
		PermissionDeniedOnObject,
		[EnumMember]
		PermissionDeniedOnField,
		/// <summary>
		/// EvaluateValidationRules produces this for a failing rule, with the rule's message and
		/// its Field attached.
		/// </summary>
		[EnumMember]
		ValidationFailed,
		[EnumMember]
		InvalidCondition,
		[EnumMember]
		FormulaReturingWrongValue,
		[EnumMember]
		NoSuchSetting,
		[EnumMember]
		AllowAttechmentStatusValue,
		[EnumMember]
		ExtensionsNotAllowed,
		[EnumMember]
		OnlyExtensionsAllowed,
		[EnumMember]
		InactiveSetting,
		[EnumMember]
		AttachmentAlreadyExists,
		/// <summary>
		/// Adding new codes after this last member keeps the numbers of the existing ones
		/// unchanged.
		/// </summary>
		[EnumMember]
		UnavailableNamespace,
	}
	[Serializable]
	public enum SummaryOperation
	{
		Sum,
		Count,
		Max,
		Min,
		Avg,
	}
	public enum PermissionFeatureType
	{
		Object,
		Field,
		Class,
		Page,
		Custom,
	}

	public enum PermissionAccessType
	{
		Create,
		Read,
		Update,
		Delete,
		ViewAll,
		ModifyAll,
	}
	public enum SharingModel
	{
		None,
		OwnerOnly,
		OwnerHirearchy
	}
	public enum ClassType
	{
		Model,
		Controller,
	}
	[Serializable]
	public enum DatabaseAction
	{
		Create,
		Update,
		Delete,
		Undelete,
		Erase,
	}
	[Serializable]
	public enum AttachmentStatus
	{
		InProgress,
		Completed,
		Aborted,
	}

	[Serializable]
	public enum AttachmentStorageProfile
	{
		Amazons3,
		Azureblob,
		Default,
		FTP,
		Local,
		SFTP,
	}

	[Serializable]
	public enum EventHandlerActionType
	{
		Create,
		EveryCreateOrUpdate,
		FirstCreateOrUpdate,
		Delete,
		Undelete,
		Erase,
	}

	[Serializable]
	public enum EventHandlerActionScheduledStatus
	{
		Processing,
		Pending,
		Success,
		Failed,
	}

	[Serializable]
	public enum EventHandlerStatus
	{
		Processing,
		ProcessedDidNotMatch,
		ProcessedAlreadyMatchedOnce,

		/// <summary>
		/// The numbering differs from EventHandlerActionScheduledStatus: Success is 3 here
		/// (Processing 0 through Pending 5) but 2 there, so these statuses must be compared by
		/// name, not by number.
		/// </summary>
		Success,
		Failed,
		Pending
	}

	[Serializable]
	public enum EventHandlerTaskType
	{
		SendEmail,
		UpdateFields,
		CreateRecord,
	}

	[Serializable]
	public enum EventHandlerCallFromMethod
	{
		Create,
		Update,
		Delete,
		Undelete,
		Erase,
	}

	public enum TriggerAction
	{
		BeforeInsert,
		AfterInsert,
		BeforeUpdate,
		AfterUpdate,
		BeforeDelete,
		AfterDelete,
		BeforeUndelete,
		AfterUndelete,
	}
	[Serializable]
	public enum FieldDisplayType
	{
		Id,

		ReferenceById,
		ReferenceByName,

		DateTime,
		Date,

		Int,
		BigInt,
		Numeric,

		CheckBox,
		PickList,

		Phone,
		Email,
		Url,

		TextBox,
		TextArea,
		LongText,

		CodeEditor,
		ConditionsEditor,
		RichText,

		Name,
		Encrypted,

		Password,
		Blob,
		ComboBox,

		FormulaBoolean,
		FormulaDate,
		FormulaNumeric,
		FormulaText,
		FormulaDateTime,

		ServerCondition,
		ClientCondition,

		RollupNumeric,
		RollupDate,
		RollupDateTime,
		Lookup,
	}
	[Serializable]
	public enum FieldEncryption
	{
		None,
		AES,
		MD5,
	}
	[Serializable]
	public enum FieldOnParentDeleteAction
	{
		DoNothing,
		DeleteThisRecord,
		ClearThisField,
		DoNotAllow
	}
	/// <summary>
	/// Validation tags the references that ValidationManager records from a rule's condition, keyed
	/// by the rule's id.
	/// </summary>
	[Serializable]
	public enum FieldReferenceType
	{
		Formula,
		Validation,
		Rollup,
	}
	[Serializable]
	public enum FieldSystemType
	{
		String,
		Int32,
		Int64,
		Decimal,
		DateTimeOffset,
		Boolean,
		DatabaseObject,
		Date,
		Bytes,
	}
	[Serializable]
	public enum ReportType
	{
		Simple,
		Group,
		Matrix,
	}
	[Serializable]
	public enum ValueType
	{
		SpecifiedField,
		Value
	}

	public enum EmailTemplateType
	{
		MergeTemplate,
		Page,
	}
	public enum TranslationResourceType
	{
		ObjectDef,
		FieldDef,
		Validation,
		Custom,
	}
	public enum EnumAction
	{
		None,
		SignIn,
		SignOut,
		ChangePassword,
		SetPassword,
		SecurityQuestion,
		ResetMyPassword,
		ResetUserPassword,
		Activate,
		Create,
		Delete,
		Update,
		Undelete,
		Erase,
		View,
		Save,
		ViewOnly,
		Download,
		ParseHeader,
	}
	public enum ConstraintType
	{
		Index,
		Type
	}
	/// <summary>
	/// EvaluateValidationRules queries with NonDeletedOnly, so deleted records return no row and
	/// get a null result; GetFieldFromCondition prepares its query with All.
	/// </summary>
	[Serializable]
	public enum DeletedOption
	{
		All,
		DeletedOnly,
		NonDeletedOnly,
	}
	[Serializable]
	public enum RecordAccess
	{
		R,
		E,
		A,
	}
	/// <summary>
	/// Like ErrorCode, this enum is marked for data-contract serialization.
	/// </summary>
	[Serializable]
	[DataContract]
	public enum StorageType
	{
		[EnumMember]
		LocalDatabase,
		[EnumMember]
		FTP,
		[EnumMember]
		SFTP,
		[EnumMember]
		AmazonS3,
	};
	[Serializable]
	public enum EmailType
	{
		Email,
		Field,
		User,
	}
	public enum OutboundMessageType
	{
		Email,
		SMS,
	}
	public enum OutboundMessageStatus
	{
		Pending,

		Processing,
		Sent,
		Failed,
		Cancelled,
	}
	/// <summary>
	/// The @ prefix lets the C# keywords int and decimal serve as member names, which still read as
	/// "int" and "decimal" through ToString.
	/// </summary>
	[Serializable]
	public enum FieldDatabaseType
	{
		nchar,
		nvarchar,
		ntext,
		date,
		datetimeoffset,
		bit,
		@int,
		@decimal,
		bigint,
		blob
	}
	public enum SSOProviderEnum
	{
		OneLogin,
		Custom,
	}
	#endregion
}

namespace Landevo.Platform
{
	/// <summary>
	/// This enum sits in Landevo.Platform rather than Landevo.Platform.Objects, so using it needs
	/// that namespace.
	/// </summary>
	[Serializable]
	public enum CallFromMethod
	{
		Select,
		Criteria,
	}
}
