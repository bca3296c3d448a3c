namespace landevo.sforce.webapp.code.business
{
	/// <summary>The managed package whose object and field names are used (see Package.GetAPIName).</summary>
	public enum PackageName
	{
		Salesforce,
		Force,
		FTPAttachmentsTool
	}

	/// <summary>Objects of the package (see Package.GetAPIName).</summary>
	public enum ObjectName
	{
		FTPAttachment,
		FTPAttachmentVersion,
		FTPAttachmentAccessLog,
		FTPAttachmentsLicense
	}

	/// <summary>Fields of the package objects (see Package.GetAPIName).</summary>
	public enum FieldName
	{
		Id,
		Name,
		AccessType,
		AuditInformation,
		Bytes,
		Case,
		Comment,
		File,
		IsPublic,
		LastUpdatedOn,
		LastVersionID,
		LastViewedOn,
		Parent,
		ParentVersion,
		ServerProfile,
		Size,
		Version,
		VersionID,
		ViewCount,
		SelfServicePortalUser,
		Solution,
		Status,
		LocalUploadId,
		Local_UploadId
	}

	/// <summary>What was done to an attachment; written to its access log.</summary>
	public enum AccessType
	{
		Created,
		Updated,
		Deleted,
		Viewed
	}

	/// <summary>Operation that a token grants.</summary>
	public enum OperationType
	{
		Insert,
		Update,
		Delete,
		View,
		Unkwoun
	}

	/// <summary>Upload state of an attachment record.</summary>
	public enum Status
	{
		Idle,
		InProgress
	}

	/// <summary>Which attachments of a case or solution are listed.</summary>
	public enum AttachmentList
	{
		None,
		Public,
		All
	}

	/// <summary>What happens when an attachment names a server profile that no longer exists.</summary>
	public enum ProfileNotFoundAction
	{
		Error,
		Default,
		Prompt,
		AlwaysPrompt
	}

	/// <summary>Price units of a product (see ProductPriceUnits for their texts).</summary>
	public enum eProductPriceUnits
	{
		None,
		PerUserPerMonth,
		PerUserPerYear,
		Per100UsersPerYear,
		PerMonth,
		PerYear,
		OneTime,
		// The units that the purchase screens show the user count for (Purchase.aspx, AdminPurchase.aspx).
		Base,
		LicensedUsers,
		Servers,
		concurrentuser,
		enduser,
		namedcloud
	}

	/// <summary>Service (product) codes, as Subscription.Code holds them (see Products).</summary>
	public enum SFServiceID : short
	{
		FTPAttachmentsMigrator = 9,		// Products.FTPAttachmentsMigrator
		// Products has no constant for the archiving service: a code of its own.
		ArchiveSFAttachments = 14
	}
}

namespace landevo.sforce.webapp.code.business.ChunkUploader
{
	/// <summary>How the bytes of an uploaded chunk are encoded.</summary>
	public enum ChunkDataType
	{
		Plain,
		Deflated,
		GZip
	}
}

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v20
{
	/// <summary>Chunk encoding as the web service's callers send it (cloned to the uploader's).</summary>
	public enum ChunkDataType
	{
		Plain,
		Deflated,
		GZip
	}

	/// <summary>Storage kinds as the web service's callers see them (cloned from landevo.net.storage's).</summary>
	public enum StorageType
	{
		Local,
		FTP,
		FTPS,
		SFTP,
		AmazonS3
	}

	public enum FtpAttachmentStatus
	{
		Available,
		Uploading
	}

	public enum FTPAttachmentErrors
	{
		Success,
		InsufficientData,
		SFCreate,
		Exception
	}
}

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v20
{
	/// <summary>Error codes that the version 2.0 web service returns.</summary>
	public enum ErrorCode
	{
		Success,
		AlreadyExists,
		DoesNotExist,
		ErrorDeleting,
		NoIDSpecified,
		NoSuchField,
		NoSuchObject,
		NullValueNotAllowed,
		Exception,
		Unknown
	}
}

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v10
{
	/// <summary>Error codes that the version 1.0 web service returns.</summary>
	public enum ErrorCode
	{
		Success,
		AlreadyExists,
		DoesNotExist,
		ErrorDeleting,
		NoIDSpecified,
		NoSuchField,
		NoSuchObject,
		NullValueNotAllowed,
		Exception,
		Unknown
	}
}
