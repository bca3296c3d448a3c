/*
 * Sets up the customer, FTP Attachments subscription and saved storage settings that the service
 * tests run against, logs in to Salesforce once, and posts SOAP, JSON and plain HTTP requests to
 * the served site. SessionId, ServerUrl and AccountId each run Login first, and Login fills three
 * static fields the first time and returns at once afterwards, so the first read creates the
 * customer, logs in and queries an account. SaveProfiles rewrites the named profiles and the
 * Default profile that later requests depend on, so a test calls it before its requests. Stored
 * reads a file back from a storage server to check what a service wrote.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.net.storage;
using landevo.sforce.webapps;
using Landevo.Tests.Webapp003;

namespace Landevo.Tests.Services003
{
	// The stand-in org's customer, its FTP Attachments subscription and storage settings (made
	// here when missing), a session of the Salesforce stand-in, and SOAP/JSON calls to the served site.
	static class Services
	{
		/// <summary>
		/// The organization ID that EnsureCustomer looks the customer up by and creates it under;
		/// the Web API test also passes it in the query.
		/// </summary>
		public const string OrgID = "00D000000000001";
		public const string V10 = "webservices/public/ftpattachments/10.asmx";
		public const string V20 = "webservices/public/ftpattachments/20.asmx";
		/// <summary>
		/// Ends in a slash because the operation name is appended directly, as Rest does with Svc +
		/// "CheckDuplicate".
		/// </summary>
		public const string Svc = "webservices/public/ftpattachments/Service20.svc/";
		/// <summary>
		/// One client for every Soap, Json and Send call; a request that takes longer than two
		/// minutes fails.
		/// </summary>
		static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };
		/// <summary>
		/// Filled by Login; s_sessionId is assigned last and is the field Login checks, so it marks
		/// a finished login.
		/// </summary>
		static string s_sessionId, s_serverUrl, s_accountId;

		/// <summary>
		/// Reading any of these three properties may trigger the whole login path, including
		/// EnsureCustomer.
		/// </summary>
		public static string SessionId { get { Login(); return s_sessionId; } }
		public static string ServerUrl { get { Login(); return s_serverUrl; } }
		public static string AccountId { get { Login(); return s_accountId; } }

		static void Login()
		{
			// If an earlier Login threw before its last assignment, s_sessionId is still null and
			// this call starts over.
			if (s_sessionId != null)
				return;
			EnsureCustomer();
			landevo.sforce.webapp.Sforce.LoginResult login = SFBusiness.Login("admin@landevo.test", "Admin#2024");
			var service = new landevo.sforce.webapp.Sforce.SforceService { Url = login.serverUrl, SessionHeaderValue = new landevo.sforce.webapp.Sforce.SessionHeader { sessionId = login.sessionId } };
			// The account ID is the first record of an unfiltered Account query; the tests attach
			// files to that record.
			s_accountId = service.query("Select Id From Account").records[0].Id;
			s_serverUrl = login.serverUrl;
			s_sessionId = login.sessionId;
		}

		public static Customer EnsureCustomer()
		{
			// Starts the site and constructs a SiteClient before the first business call, so every
			// lookup below runs after both.
			Site.Start();
			new Landevo.Tests.Site003.SiteClient();
			Customer customer = Business.GetCustomerByOrgID(OrgID);
			if (customer == null)
			{
				customer = new Customer { Name = "Landevo Test Org", OrgID = OrgID, OrgName = "Landevo Test Org", Email = "admin@landevo.test", StandaloneBaseURL = "http://127.0.0.1:8080" };
				Site.Assert(Business.Add(customer, Site.SystemUser));
			}
			Subscription subscription = Products.GetSubsription(customer, Products.FTPAppCodes);
			// The subscription is replaced when missing or when either expiry falls within 31
			// days; one expiring in 20 days gets a new one-year subscription.
			if (subscription == null || subscription.ExpiresOn <= DateTime.Today.AddDays(31) || subscription.HostingExpiresOn <= DateTime.Today.AddDays(31))
			{
				subscription = new Subscription { Name = "FTP Attachments Pro", Customer = customer.ID, Code = Products.FTPAttachmentsPro, ExpiresOn = DateTime.Today.AddYears(1), HostingExpiresOn = DateTime.Today.AddYears(1), LicensedUsers = 50, ActiveUsers = 1, LastLicenseCheck = DateTime.Today, MaxServers = 5 };
				Site.Assert(Business.Add(subscription, Site.SystemUser));
			}
			// Profiles are seeded with a Local Default only when the subscription has no saved
			// data, such as a subscription just added above.
			if (string.IsNullOrEmpty(subscription.Data))
				SaveProfiles(subscription, customer, StorageType.Local);
			return customer;
		}

		/// <summary>
		/// Names of the four saved profiles: keys in the settings and the ServerProfile values the
		/// tests send.
		/// </summary>
		public const string Ftp = "svc003 ftp", Sftp = "svc003 sftp", S3 = "svc003 s3", Local = "svc003 local";
		/// <summary>
		/// Ends in a slash because Stored joins this folder, a subfolder and a found file name by
		/// plain concatenation.
		/// </summary>
		public static readonly string LocalFolder = Path.Combine(Path.GetTempPath(), "landevo-services003") + "/";

		// One profile of each local storage server, as the FTPServers page adds it.
		public static ServerProfile Profile(StorageType eType, string strName)
		{
			// Values shared by every type; the branches below set the port and, for S3 and Local,
			// the folder.
			ServerProfile profile = new ServerProfile(strName) { StorageType = eType, Server = "127.0.0.1", Login = "landevostore", Password = "landevostore", Passive = true, DefaultFolder = "svc003/" };
			if (eType == StorageType.SFTP)
				profile.Port = 2222;
			else if (eType == StorageType.FTP)
				profile.Port = 2121;
			else if (eType == StorageType.AmazonS3)
			{
				profile.Port = 4568;
				profile.Login = profile.Password = "S3RVER";
				// For S3 the default folder is the bucket, which Stored searches with the
				// subfolder moved into the pattern.
				profile.DefaultFolder = "landevo";
			}
			else
				profile.DefaultFolder = LocalFolder;
			return profile;
		}

		// The org's saved settings as the FTPServers page saves them (Business.GetSettings, the
		// profiles added or updated, SaveSettings): one named profile per storage server and a
		// Default profile of the given type (Service20 uses only Default); and the Salesforce user that
		// seeded download links log in with, as EmailSalesforceUserSetup saves it.
		public static void SaveProfiles(StorageType eDefault)
		{
			// Looks the subscription up again, so the profiles go to whichever subscription
			// EnsureCustomer kept or made.
			Customer customer = EnsureCustomer();
			SaveProfiles(Products.GetSubsription(customer, Products.FTPAppCodes), customer, eDefault);
		}

		static void SaveProfiles(Subscription subscription, Customer customer, StorageType eDefault)
		{
			// Creates the Local profile's folder before it is saved, so a Local upload has
			// somewhere to write.
			Directory.CreateDirectory(LocalFolder);
			// Starting from the saved settings keeps fields this method leaves alone, such as
			// LastPartUploadedCleanedOn; without saved settings it starts from new ones.
			FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings)) ?? new FTPAttachmentsSettings();
			settings.FTPProfile = Profile(eDefault, "Default");
			// Each pass writes or overwrites one named profile, using the same key as the
			// profile's own name.
			foreach (var p in new[] { Tuple.Create(StorageType.Local, Local), Tuple.Create(StorageType.FTP, Ftp), Tuple.Create(StorageType.SFTP, Sftp), Tuple.Create(StorageType.AmazonS3, S3) })
				settings[p.Item2] = Profile(p.Item1, p.Item2);
			settings.EmailSettings.SalesforceUserProfile = new SalesforceUserProfile { Login = "admin@landevo.test", Password = "Admin#2024" };
			Site.Assert(settings.SaveSettings(subscription, customer));
		}

		// The bytes of the file of a saved profile's server that matches strPattern ("{ID18}~{version}~*")
		// in strFolder under the profile's folder, read through 002's storage; null when none does.
		public static byte[] Stored(StorageType eType, string strFolder, string strPattern)
		{
			// Builds a profile from the same values Profile gives rather than reading the saved
			// settings.
			IProfile profile = FTPAttachment.GetProfile(Profile(eType, "check"));
			IStorage storage = IStorage.CreateInstance(profile);
			Xunit.Assert.True(storage.Connect());
			try
			{
				bool bS3 = eType == StorageType.AmazonS3;
				// For S3 the bucket is searched with strFolder prefixed to the pattern; for other
				// types strFolder is appended to the folder, so FTP with "v10/" searches
				// "svc003/v10/".
				string[] arrFound = storage.FindFiles(bS3 ? profile.DefaultFolder : profile.DefaultFolder + strFolder, (bS3 ? strFolder : "") + strPattern, true);
				// Returns null when nothing matches, which the tests check after a delete.
				if (arrFound.Length == 0)
					return null;
				if (bS3)
					return new System.Net.WebClient().DownloadData(storage.Download(arrFound[0]));
				if (eType == StorageType.Local)
					return File.ReadAllBytes(profile.DefaultFolder + strFolder + arrFound[0]);
				// FTP and SFTP files are first downloaded to a randomly named temp file, then
				// read.
				string strLocal = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
				Xunit.Assert.True(storage.Download(strLocal, arrFound[0], false));
				return File.ReadAllBytes(strLocal);
			}
			finally { storage.Disconnect(); }
		}

		public static string Header(string strSessionId)
		{
			// The session ID is a parameter so a test can send a bad one with the real server URL.
			return "<WebServiceHeader><SFUrl>" + ServerUrl + "</SFUrl><SFSessionID>" + strSessionId + "</SFSessionID></WebServiceHeader>";
		}

		// A SOAP 1.1 call: the header and body elements are written in the service's namespace.
		public static string Soap(string strPath, string strNs, string strMethod, string strHeader, string strBody)
		{
			// The header's xmlns is added by replacing its opening tag text, so strHeader must
			// begin with a bare <WebServiceHeader> as Header writes it; a null header omits
			// soap:Header.
			string strEnvelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"
				+ (strHeader == null ? "" : "<soap:Header>" + strHeader.Replace("<WebServiceHeader>", "<WebServiceHeader xmlns=\"" + strNs + "\">") + "</soap:Header>")
				+ "<soap:Body><" + strMethod + " xmlns=\"" + strNs + "\">" + strBody + "</" + strMethod + "></soap:Body></soap:Envelope>";
			var request = new HttpRequestMessage(HttpMethod.Post, Landevo.Tests.Site003.SiteClient.Url + strPath) { Content = new StringContent(strEnvelope, Encoding.UTF8, "text/xml") };
			// SOAPAction is the namespace without a trailing slash, then "/" and the method, all
			// in quotes.
			request.Headers.Add("SOAPAction", "\"" + strNs.TrimEnd('/') + "/" + strMethod + "\"");
			// Returns the body whatever the status code, so SOAP faults come back as text the
			// tests can search.
			return s_http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
		}

		public static string Json(string strPath, string strJson, bool bSession)
		{
			var request = new HttpRequestMessage(HttpMethod.Post, Landevo.Tests.Site003.SiteClient.Url + strPath) { Content = new StringContent(strJson, Encoding.UTF8, "application/json") };
			// Without the session headers the service has none to use, which the missing-header
			// test relies on.
			if (bSession)
			{
				request.Headers.Add("x-sfsessionid", SessionId);
				request.Headers.Add("x-sfurl", ServerUrl);
			}
			return s_http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
		}

		public static HttpResponseMessage Send(HttpMethod method, string strPath)
		{
			return s_http.SendAsync(new HttpRequestMessage(method, Landevo.Tests.Site003.SiteClient.Url + strPath)).Result;
		}

		public static string Value(string strXml, string strElement)
		{
			// Matches only an element with no attributes or prefix and no nested markup, and
			// returns the first one; "<a><ID>x</ID></a>" with "ID" gives "x", and an absent or
			// self-closed element gives null.
			Match m = Regex.Match(strXml, "<" + strElement + ">([^<]*)</" + strElement + ">");
			return m.Success ? m.Groups[1].Value : null;
		}
	}
}
