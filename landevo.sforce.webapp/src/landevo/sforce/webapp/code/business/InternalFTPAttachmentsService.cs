using System;
using System.IO;
using System.Text.RegularExpressions;

namespace landevo.sforce.webapp.code.business
{
	/// <summary>
	/// The file name rules of an organisation's FileNameSettings, as the upload paths apply them.
	/// Each check answers true when the name breaks the rule (the callers then refuse the file).
	/// </summary>
	public class InternalFTPAttachmentsService
	{
		/// <summary>
		/// "Deny": the name may hold none of Characters. Otherwise ("Allow"): the name may hold only
		/// letters, digits, the usual punctuation and Characters (the pattern of the download check).
		/// </summary>
		public bool CheckIfFileNameAllowed(string strOrgID, string strFileName, FileNameSettings settings)
		{
			if (settings == null || string.IsNullOrEmpty(settings.Characters) || string.IsNullOrEmpty(strFileName))
				return false;
			string strCharacters = Regex.Escape(settings.Characters.Replace(",", "")).Replace("]", @"\]");
			if (string.Compare(settings.CharacterAllowDeny, "Deny", true) == 0)
				return Regex.IsMatch(strFileName, "[" + strCharacters + "]");
			return Regex.IsMatch(strFileName, @"[^ :a-zA-Z0-9_,.\-)(À-ÿ\[\]" + strCharacters + "]");
		}

		/// <summary>
		/// Extensions is a comma separated list ("pdf,doc"); ExtensionAccess "Allow" admits only those,
		/// any other value refuses them.
		/// </summary>
		public bool CheckIfExtensionAllowed(string strOrgID, string strFileName, FileNameSettings settings)
		{
			if (settings == null || string.IsNullOrEmpty(settings.Extensions) || string.IsNullOrEmpty(strFileName))
				return false;
			string strExtension = Path.GetExtension(strFileName).TrimStart('.');
			bool bListed = false;
			foreach (string strListed in settings.Extensions.Split(','))
				if (string.Compare(strListed.Trim().TrimStart('.'), strExtension, true) == 0)
					bListed = true;
			return string.Compare(settings.ExtensionAccess, "Allow", true) == 0 ? !bListed : bListed;
		}
	}
}
