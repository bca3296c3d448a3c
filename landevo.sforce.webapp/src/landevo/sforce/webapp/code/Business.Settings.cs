using System;
using System.Text.RegularExpressions;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Business: what the settings pages (ftp/settings and their masters) call.
	/// </summary>
	public partial class Business
	{
		/// <summary>
		/// Whether the text has the form of a record ID that landevo.platform.Main gives out
		/// (TableHelper.GetID: a 3-letter prefix and a 17-letter number, all lower-case letters).
		/// </summary>
		public static bool IsValidID(string strID)
		{
			return strID != null && Regex.IsMatch(strID, "^[a-z]{20}$");
		}
	}
}
