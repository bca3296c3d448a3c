namespace landevo.utils
{
	using System;

	/// <summary>
	/// File helpers. Exists, ReadAllBytes and Move are System.IO.File's, so that callers that
	/// import both namespaces can name this class alone.
	/// </summary>
	public class File
	{
		private static readonly string[] s_arrUnits = { "KB", "MB", "GB", "TB" };

		/// <summary>"512 bytes", "1.5 KB", "2.25 MB" ... in steps of 1024.</summary>
		public static string FriendlySize(long lSize)
		{
			if (lSize < 1024)
				return lSize + " bytes";

			double dSize = lSize / 1024.0;
			int iUnit = 0;
			while (dSize >= 1024 && iUnit < s_arrUnits.Length - 1)	{
				dSize /= 1024;
				iUnit++;
			}
			return dSize.ToString("0.##") + " " + s_arrUnits[iUnit];
		}

		public static long GetSize(string strFile)
		{
			return new System.IO.FileInfo(strFile).Length;
		}

		public static bool Exists(string strFile)
		{
			return System.IO.File.Exists(strFile);
		}

		public static byte[] ReadAllBytes(string strFile)
		{
			return System.IO.File.ReadAllBytes(strFile);
		}

		public static void Move(string strSource, string strDestination)
		{
			System.IO.File.Move(strSource, strDestination);
		}
	}
}

namespace Landevo.Utils
{
	/// <summary>The platform's name for landevo.utils.File.</summary>
	public class File : landevo.utils.File	{}
}
