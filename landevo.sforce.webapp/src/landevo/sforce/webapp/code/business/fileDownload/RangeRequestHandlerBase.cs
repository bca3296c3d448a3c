/*
 * Serves a file as an IHttpHandler with support for a single byte range. A subclass supplies the
 * file and its MIME type. ProcessRequest then parses the Range header and writes the status, the
 * headers and the chosen slice through TransmitFile.
 */
using System;
using System.IO;
using System.Web;

namespace landevo.sforce.webapp.code.business.fileDownload
{
	/// <summary>
	/// An HTTP handler that sends the file that a subclass finds for the request, whole or by the
	/// byte range that the client asks for (Range: bytes=first-last), so that downloads can resume.
	/// When no file is found, ErrorMessage (or a 404) is sent instead.
	/// </summary>
	public abstract class RangeRequestHandlerBase : IHttpHandler
	{
		public string FileName { get; set; }
		public string ErrorMessage { get; set; }

		/// <summary>
		/// Returns false, so an instance is not reused across requests; this matters because
		/// FileName and ErrorMessage are per-instance state.
		/// </summary>
		public bool IsReusable { get { return false; } }

		public abstract FileInfo GetRequestedFileInfo(HttpContext context);
		public abstract string GetRequestedFileMimeType(HttpContext context);

		public void ProcessRequest(HttpContext context)
		{
			FileInfo fileInfo = GetRequestedFileInfo(context);
			if (fileInfo == null || !fileInfo.Exists)
			{
				if (string.IsNullOrEmpty(ErrorMessage))
					context.Response.StatusCode = 404;
				else
					context.Response.Write(HttpUtility.HtmlEncode(ErrorMessage));
				return;
			}

			long lFirst = 0, lLast = fileInfo.Length - 1;
			string strRange = context.Request.Headers["Range"];
			bool bPartial = false;
			// Only one range is honoured. A header with a comma, or without the bytes= prefix,
			// gets the whole file with status 200.
			if (strRange != null && strRange.StartsWith("bytes=") && strRange.IndexOf(',') < 0)
			{
				string[] arrRange = strRange.Substring(6).Split('-');
				long lValue;
				// Suffix form: for a 1000-byte file, bytes=-300 gives lFirst 700 and lLast 999.
				if (arrRange[0].Length == 0 && long.TryParse(arrRange[1], out lValue))
					lFirst = Math.Max(0, fileInfo.Length - lValue);
				else if (long.TryParse(arrRange[0], out lValue))
				{
					lFirst = lValue;
					// An end past the file is clamped: bytes=200-5000 on a 1000-byte file keeps
					// lLast at 999, and bytes=200- leaves the end open.
					if (arrRange.Length > 1 && long.TryParse(arrRange[1], out lValue) && lValue < lLast)
						lLast = lValue;
				}
				// A start past the end answers 416. An empty file (lLast -1) gets 416 for any
				// range.
				if (lFirst > lLast)
				{
					context.Response.StatusCode = 416;
					AddHeader(context.Response, "Content-Range", "bytes */" + fileInfo.Length);
					return;
				}
				bPartial = true;
			}

			string strMimeType = GetRequestedFileMimeType(context);
			context.Response.ContentType = string.IsNullOrEmpty(strMimeType) ? "application/octet-stream" : strMimeType;
			AddHeader(context.Response, "Accept-Ranges", "bytes");
			// Quotes are removed so the name cannot close the quoted filename value early.
			AddHeader(context.Response, "Content-Disposition", "attachment; filename=\"" + (FileName ?? fileInfo.Name).Replace("\"", "") + "\"");
			if (bPartial)
			{
				context.Response.StatusCode = 206;
				AddHeader(context.Response, "Content-Range", string.Format("bytes {0}-{1}/{2}", lFirst, lLast, fileInfo.Length));
			}
			AddHeader(context.Response, "Content-Length", (lLast - lFirst + 1).ToString());
			context.Response.TransmitFile(fileInfo.FullName, lFirst, lLast - lFirst + 1);
		}

		protected void AddHeader(HttpResponse response, string strName, string strValue)
		{
			response.AppendHeader(strName, strValue);
		}
	}
}
