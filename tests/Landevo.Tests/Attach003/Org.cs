using System;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;
using StorageType = landevo.net.storage.StorageType;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;

namespace Landevo.Tests.Attach003
{
	// A session of the seed admin on the Salesforce stand-in, the query string that Salesforce opens
	// the pages with, and a customer of the site with an FTP Attachments Pro subscription. The
	// customer has an organisation ID of its own (others' tests keep one for the seed organisation):
	// the pages take the org from the OrgID parameter. SaveProfile saves a server profile on a local
	// storage server as the FTPServers page saves it.
	public sealed class Org : IDisposable
	{
		public const string OrgID = "00D000000000001EAA";
		const string ApiUrl = "https://test.my.salesforce.com/services/Soap/u/51.0/";
		static readonly HttpClient s_http = new HttpClient();
		public readonly string SessionID;
		public Customer Customer;
		public Subscription Subscription;

		public Org()
		{
			var content = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:urn=\"urn:partner.soap.sforce.com\"><soapenv:Body><urn:login><urn:username>admin@landevo.test</urn:username><urn:password>Admin#2024</urn:password></urn:login></soapenv:Body></soapenv:Envelope>", Encoding.UTF8, "text/xml");
			content.Headers.Add("SOAPAction", "login");
			SessionID = Regex.Match(s_http.PostAsync(ApiUrl, content).Result.Content.ReadAsStringAsync().Result, "<sessionId>([^<]+)").Groups[1].Value;
		}

		public string Query { get { return "SFUrl=" + Uri.EscapeDataString(ApiUrl + OrgID) + "&SFSessionID=" + Uri.EscapeDataString(SessionID) + "&OrgID=" + (Customer == null ? OrgID : Customer.OrgID); } }

		// The stand-in org's own customer and its FTP Attachments subscription, shared with the other
		// tests (Services003): a session's organisation ID comes from the stand-in once the pages ask
		// for the user's details, so the jobs on files run for that customer. Dispose leaves it.
		public Subscription UseStandInCustomer()
		{
			Customer = Services003.Services.EnsureCustomer();
			m_bShared = true;
			return Subscription = Products.GetSubsription(Customer, Products.FTPAppCodes);
		}

		bool m_bShared;

		public Subscription AddCustomer(DateTime dtExpiresOn, int iLicensedUsers)
		{
			Site.Start();
			Customer = new Customer { Name = "Attach003", OrgID = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12), OrgName = "Landevo Test Org", Email = "admin@landevo.test" };
			Site.Assert(Business.Add(Customer, Site.SystemUser));
			Subscription = new Subscription { Name = "FTP Attachments Pro", Customer = Customer.ID, Code = Products.FTPAttachmentsPro, ExpiresOn = dtExpiresOn,
				HostingExpiresOn = DateTime.Today.AddYears(1), LicensedUsers = iLicensedUsers, MaxServers = 5, LastLicenseCheck = DateTime.Today.AddDays(-1) };
			Site.Assert(Business.Add(Subscription, Customer));
			return Subscription;
		}

		// The settings pages' saves: FTPServers' insert (the stored settings, a profile that passes
		// TestServerProfile, AddFTPServer, the settings XML back into the subscription) and its
		// "not found" action AlwaysPrompt (the attach page asks for the profile); EmailSalesforceUserSetup's
		// Salesforce user and EmailDefaultSettings' base URL of the links.
		public ServerProfile SaveProfile(string strName, StorageType type)
		{
			FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(Subscription.ID, typeof(FTPAttachmentsSettings)) ?? new FTPAttachmentsSettings();
			ServerProfile profile = new ServerProfile(strName) { StorageType = type, Server = "127.0.0.1", Port = 2121, Login = "landevostore", Password = "landevostore", DefaultFolder = "attach003/" };
			if (type == StorageType.SFTP)
				profile.Port = 2222;
			else if (type == StorageType.AmazonS3)
			{
				profile.Login = profile.Password = "S3RVER";
				profile.DefaultFolder = "landevo";
			}
			Site.Assert(FTPAttachmentsSettings.TestServerProfile(profile, Customer));
			if (settings[strName] == null)
				Site.Assert(settings.AddFTPServer(profile));
			settings.ServerProfileNotFoundAction = ProfileNotFoundAction.AlwaysPrompt;
			settings.EmailSettings.SalesforceUserProfile.Login = "admin@landevo.test";
			settings.EmailSettings.SalesforceUserProfile.Password = "Admin#2024";
			settings.EmailSettings.EmailDefaultSettings.BaseUrl = SiteClient.Url.TrimEnd('/');
			Site.Assert(settings.SaveSettings(Subscription, Customer));
			return profile;
		}

		// The customer logged in to the site (its user name is its email, as setup/Default expects, unless
		// it is the shared customer).
		public SiteClient LogIn()
		{
			Customer.UserName = "attach003" + Customer.OrgID + "@org.example";
			if (!m_bShared)
				Customer.Email = Customer.UserName;
			Customer.Password = landevo.utils.EncryptDecrypt.GenerateSHA256Hash("Attach#2024");
			Site.Assert(Business.Update(Customer, Site.SystemUser));
			var client = new SiteClient();
			client.Post("Login.aspx", client.Get("Login.aspx"), new System.Collections.Generic.Dictionary<string, string> {
				{ "ctl00$PageContent$Login1$edUserName", Customer.UserName }, { "ctl00$PageContent$Login1$edPassword", "Attach#2024" }, { "ctl00$PageContent$Login1$btnLogin", "Login" } });
			return client;
		}

		public void Dispose()
		{
			if (m_bShared)
				return;
			if (Subscription != null)
				Business.Delete(new landevo.platform.eObject[] { Subscription }, Customer);
			if (Customer != null)
				Business.Delete(new landevo.platform.eObject[] { Customer }, Site.SystemUser);
		}
	}
}
