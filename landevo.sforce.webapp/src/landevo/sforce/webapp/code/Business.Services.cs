using System;
using System.Collections.Generic;
using System.Web;

using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// The checks that the Salesforce-launched entry points (pages, Web API, services) run on the
	/// parameters they are opened with: required parameters, from the query/form or from a token, and
	/// the shape of the session, API URL and organization ID.
	/// </summary>
	public partial class Business
	{
		/// <summary>Returns an error naming the required parameters that the request lacks, or an empty string.</summary>
		public static string CheckRequiredFields(HttpContext context, string[] arrRequired)
		{
			return CheckRequiredFields(context, arrRequired, null);
		}

		/// <summary>As above; the names in arrOptional are not asked for even when they stand in arrRequired.</summary>
		public static string CheckRequiredFields(HttpContext context, string[] arrRequired, string[] arrOptional)
		{
			return MissingFields(arrRequired, arrOptional, name => context.Request.Params[name]);
		}

		/// <summary>The same check on the values that a token carries.</summary>
		public static string CheckRequiredFields(TokenInfo token, string[] arrRequired)
		{
			FTPAttachment attachment = token.Attachment;
			FTPAttachmentParent parent = attachment != null && attachment.Parents != null && attachment.Parents.Length > 0 ? attachment.Parents[0] : null;

			return MissingFields(arrRequired, null, name =>
			{
				switch (name)
				{
					case "OrgID": return token.OrgID;
					case "SFSessionID": return token.SFSessionID;
					case "SFUrl": return token.SFAPIUrl;
					case "ID": return attachment == null ? null : attachment.ID;
					case "VersionID": return attachment == null ? null : attachment.Version.ToString();
					case "FieldName": return parent == null ? null : parent.FieldName;
					case "FieldValue": return parent == null ? null : parent.ID;
					default: return null;
				}
			});
		}

		private static string MissingFields(string[] arrRequired, string[] arrOptional, Func<string, string> value)
		{
			List<string> listMissing = new List<string>();

			foreach (string strName in arrRequired)
				if ((arrOptional == null || Array.IndexOf(arrOptional, strName) < 0) && string.IsNullOrEmpty(value(strName)))
					listMissing.Add(strName);

			return listMissing.Count == 0 ? string.Empty : "Missing parameters: " + string.Join(", ", listMissing.ToArray());
		}

		/// <summary>Returns an error when the session, the Salesforce API URL or the organization ID is malformed, else an empty string.</summary>
		public static string ValidateUrlParameters(string strSFSessionID, string strSFUrl, string strOrgID)
		{
			if (string.IsNullOrEmpty(strOrgID) || strOrgID.Length < 15 || HasSqlWords(strOrgID) || !IsAlphanumeric(strOrgID))
				return Resources.Errors.MalformedOrgId;
			if (string.IsNullOrEmpty(strSFUrl) || !SFService.IsValidSFURL(strSFUrl))
				return Resources.Errors.MalformedSFUrl;
			if (string.IsNullOrEmpty(strSFSessionID) || HasSqlWords(strSFSessionID))
				return Resources.Errors.MalformedSessionId;
			return string.Empty;
		}
	}
}
