/*
 * Numbers the status codes of platform operations. Every member has an explicit value, so adding a
 * member does not renumber the others. The alias members at the end share a value with an earlier
 * code and compare equal to it.
 */
namespace landevo.platform
{
	using System;

	[Serializable]
	public enum ErrorCode
	{
		/// <summary>
		/// Zero, so an ErrorCode field that was never set reads as Success.
		/// </summary>
		Success          = 0,
		DoesNotExist     = 1,
		NoSuchObject     = 2,
		NullValueNotAllowed = 3,
		NoSuchField      = 4,
		DuplicateRecords = 5,
		NoIDSpecified    = 6,
		UnqalifiedFieldsMultiTableQuery = 7,
		AlreadyExists    = 8,
		FileValidationFailed = 9,
		ErrorDeletingChildren = 10,
		ErrorDownloadingFile = 11,

		Unknown          = 12,
		Fail             = 13,
		Excluded         = 14,

		// Codes that the site sets.
		Error            = 15,
		NotFound         = 16,
		Warning          = 17,
		Notification     = 18,
		Invalid          = 19,
		Duplicate        = 20,
		ErrorDeleting    = 21,
		AuthenticationFailed = 22,
		UnKnownError     = 23,
		RecordNotExist   = 24,
		Exists           = 25,
		FileNotFound     = 26,
		GenericError     = 27,
		MissingParameter = 28,
		SilentError      = 29,
		FileNameExtensionNotAllowed = 30,
		AttachmentExists = 31,
		InvalidAttachFile = 32,
		BackupTooBig     = 33,
		InvalidCharactersInFileName = 34,
		DataLayerError   = 35,
		INVALID_SESSION_ID = 36,
		GENERIC          = 37,
		PlatpricesFalformedUrl = 38,
		DUPLICATE_VALUE  = 39,
		SObjectNotAvailable = 40,

		// Other names that the site reads for the codes above. ToString of such a value may give
		// either name.
		NoError          = Success,
		Ok               = Success,
		OK               = Success,
		None             = Success,
		/// <summary>
		/// Maps to NotFound (16), not to RecordNotExist (24), so those two do not compare equal.
		/// </summary>
		RecordNotFound   = NotFound,
		Failure          = Fail,
		/// <summary>
		/// Maps to AlreadyExists (8), which differs from both Duplicate (20) and DUPLICATE_VALUE
		/// (39).
		/// </summary>
		DuplicateValue   = AlreadyExists,
		NoDataFound      = DoesNotExist,
		IDNotAvailableForOperation = NoIDSpecified,
		MandatoryError   = NoSuchField,
		ObjectNotFound   = NoSuchObject
	}
}
