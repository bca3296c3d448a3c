namespace landevo.platform
{
	using System;

	/// <summary>
	/// These values are shared across the platform, so existing numbers must stay as they are; add
	/// new codes at the end.
	/// </summary>
	[Serializable]
	public enum ErrorCode
	{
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
		Excluded         = 14
	}
}
