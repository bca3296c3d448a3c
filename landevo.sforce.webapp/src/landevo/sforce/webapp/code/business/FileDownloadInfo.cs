/*
 * Carries the result of a file download step as plain read/write properties: a redirect flag with
 * its target URL, a file name and a local file name, and an error object. The strings start empty
 * and the flag starts false, and nothing here checks that the values agree with each other.
 */
using System;

namespace landevo.sforce.webapp.code.business
{
	public class FileDownloadInfo
	{
		private landevo.platform.eError m_eError;
		private Boolean m_bIsRedirected = false;
		private String m_strRedirectUrl = "";
		private String m_strFileName = "";
		private String m_strLocalFileName = "";

		public FileDownloadInfo()
		{

		}
		public Boolean IsRedirected
		{
			get
			{
				return m_bIsRedirected;
			}
			set
			{
				m_bIsRedirected = value;
			}
		}
		public String RedirectUrl
		{
			get
			{
				return m_strRedirectUrl;
			}
			set
			{
				m_strRedirectUrl = value;
			}
		}
		public String FileName
		{
			get
			{
				return m_strFileName;
			}
			set
			{
				m_strFileName = value;
			}
		}
		public String LocalFileName
		{
			get
			{
				return m_strLocalFileName;
			}
			set
			{
				m_strLocalFileName = value;
			}
		}
		public landevo.platform.eError eError
		{
			get
			{
				return m_eError;
			}
			set
			{
				m_eError = value;
			}
		}

	}
}
