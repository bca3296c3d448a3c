namespace landevo.cache
{
	using System;

	/// <summary>
	/// Progress of one transfer, kept by its ID so that the progress pages and handlers can read
	/// what the transferring thread writes.
	/// </summary>
	[Serializable]
	public class ProgressInfo
	{
		public int		Progress { get; set; }
		public string	ProgressStatus { get; set; }
		public DateTime	StartTime { get; set; }
		public DateTime	EndTime { get; set; }
		public string	FileName { get; set; }
		public bool HasError { get; set; }

		protected static LocalCache s_cache = new LocalCache("Progress");

		/// <summary>
		/// The transfer's info; a new one is registered under the ID when there is none yet.
		/// </summary>
		protected static T GetCurrent<T>(string strID) where T : ProgressInfo, new()
		{
			T info = s_cache[typeof(T).Name + ":" + strID] as T;
			if (info == null)
			{
				info = new T();
				SetCurrent(strID, info);
			}
			return info;
		}

		protected static void SetCurrent<T>(string strID, T info) where T : ProgressInfo
		{
			s_cache[typeof(T).Name + ":" + strID] = info;
		}
	}

	/// <summary>Progress of an upload: client to this site (first half), then to the storage.</summary>
	[Serializable]
	public class UploadInfo : ProgressInfo
	{
		public bool HasClient2AppCompleted { get; set; }
		public bool HasCompleted { get; set; }

		public static UploadInfo GetCurrent(string strUploadID)
		{
			return GetCurrent<UploadInfo>(strUploadID);
		}

		public static void SetCurrent(string strUploadID, UploadInfo info)
		{
			SetCurrent<UploadInfo>(strUploadID, info);
		}
	}

	/// <summary>Progress of a download from the storage to this site's local copy.</summary>
	[Serializable]
	public class DownloadInfo : ProgressInfo
	{
		public bool IsCached { get; set; }
		public bool HasCompleted { get; set; }
		public bool IsAccessReported { get; set; }

		public static DownloadInfo GetCurrent(string strDownloadID)
		{
			return GetCurrent<DownloadInfo>(strDownloadID);
		}
	}

	/// <summary>A background job's thread and the data that it works on.</summary>
	public class ThreadInfo
	{
		public System.Threading.Thread	Thread { get; set; }
		public object					Data { get; set; }
	}

	/// <summary>The settings that an upload started with, kept by the upload's ID.</summary>
	public class Profile
	{
		private static LocalCache s_cache = new LocalCache("Profile");

		public object Settings { get; set; }

		public Profile(object settings)
		{
			Settings = settings;
		}

		public static void SetCurrent(string strUploadID, Profile profile)
		{
			s_cache[strUploadID] = profile;
		}
	}
}
