using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.Sforce;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;
using Xunit;
using StorageType = landevo.net.storage.StorageType;

namespace Landevo.Tests.Attach003
{
	// The pages that Salesforce opens on an attachment and the public links, served by the site, for an
	// org whose settings were saved as the settings pages save them (a profile on the local FTP server).
	[Collection(Site.Collection)]
	public class AttachPagesTests
	{
		const string Page = "ctl00$PageContent$";
		const string Profile = "attach003 ftp";

		static string Field(sObject record, string strName)
		{
			return SFBusiness.GetValue(record.Any, strName);
		}

		static SFService Service(Org org)
		{
			return SFService.GetServiceFromSession("https://test.my.salesforce.com/services/Soap/u/51.0/00D000000000001", org.SessionID, org.Customer.OrgID);
		}

		// The stand-in org's customer with a profile on the local FTP server, and an account of its own in
		// the stand-in.
		static Org SavedOrg(out string strAccount)
		{
			Global.ApplicationPath = Path.Combine(Path.GetTempPath(), "attach003") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Global.ApplicationPath);
			var org = new Org();
			org.UseStandInCustomer();
			org.SaveProfile(Profile, StorageType.FTP);
			sObject account = new sObject { type = "Account", Any = new[] { SFBusiness.GetNewXmlElement("Name", "Attach003 " + Guid.NewGuid().ToString("N").Substring(0, 8)) } };
			strAccount = Service(org).Service.create(new[] { account })[0].id;
			return org;
		}

		// The attach page as Salesforce opens it: for a new file it asks for the server profile (the saved
		// "not found" action is AlwaysPrompt), then the file goes up with an UploadID through the upload module,
		// whose progress v10 GetUploadStatus reports. The page answers with its message.
		static string Attach(Org org, string strFieldName, string strFieldValue, string strFileName, string strContent)
		{
			var browser = new Browser();
			string path = "ftp/Attach.aspx?" + org.Query + "&FieldName=" + strFieldName + "&FieldValue=" + strFieldValue;
			string html = browser.Html(path);
			if (strFieldName != "Parent__c") // a new version goes to the profile of the record
			{
				Assert.Contains("<option value=\"" + Profile + "\">" + Profile + "</option>", html);
				html = browser.Post(path, html, new Dictionary<string, string> { { "__EVENTTARGET", Page + "cmbServerProfiles" }, { Page + "cmbServerProfiles", Profile } }).Content.ReadAsStringAsync().Result;
				Assert.Contains("value=\"" + Profile + "\"", html);
			}
			string strUploadID = Guid.NewGuid().ToString();
			string strMessage = browser.Post(path + "&UploadID=" + strUploadID, html, new Dictionary<string, string> { { Page + "buttonAttachment", "Attach" }, { Page + "edComment", "by attach003" } },
				Tuple.Create(Page + "fileUpload", strFileName, Encoding.UTF8.GetBytes(strContent))).Content.ReadAsStringAsync().Result;
			string strStatus = Services003.Services.Soap(Services003.Services.V10, "http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10", "GetUploadStatus", null, "<strUploadID>" + strUploadID + "</strUploadID>");
			Assert.Contains("<HasClient2AppCompleted>true</HasClient2AppCompleted>", strStatus);
			Assert.Contains("<HasCompleted>true</HasCompleted>", strStatus);
			return strMessage;
		}

		static sObject Record(Org org, string strName)
		{
			QueryResult result = Service(org).Service.query("Select Id, Name, IXROVIK__LastVersionID__c, IXROVIK__ServerProfile__c From IXROVIK__FTPAttachment__c Where Name = '" + strName + "'");
			Assert.Equal(1, result.size);
			return result.records[0];
		}

		static string[] FtpFiles()
		{
			var request = (FtpWebRequest)WebRequest.Create("ftp://127.0.0.1:2121/attach003/");
			request.Method = WebRequestMethods.Ftp.ListDirectory;
			request.Credentials = new NetworkCredential("landevostore", "landevostore");
			using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
				return reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(Path.GetFileName).ToArray();
		}

		[Fact]
		public void DeleteAsksForAMissingID()
		{
			Assert.Contains("Missing parameters: ID", new SiteClient().Get("ftp/Delete.aspx?" + new Org().Query));
		}

		// setup/Default, where the package starts: an org without a customer goes to the signup (the stand-in's
		// org is a sandbox); a known org whose customer is logged in goes to its subscriptions.
		[Fact]
		public void SetupDefaultSendsANewOrgToSignupAndAKnownOneToItsSubscriptions()
		{
			using (var org = new Org())
			{
				string strNewOrg = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12);
				HttpResponseMessage response = new Browser().Get("setup/Default.aspx?" + org.Query.Replace("OrgID=" + Org.OrgID, "OrgID=" + strNewOrg));
				Assert.Equal(HttpStatusCode.Found, response.StatusCode);
				Assert.Contains("/setup/Signup.aspx?OrgID=" + strNewOrg, response.Headers.Location.ToString());
				Assert.EndsWith("&IsSandbox=true", response.Headers.Location.ToString());

				org.AddCustomer(DateTime.Today.AddYears(1), 10);
				SiteClient client = org.LogIn();
				client.Get("setup/Default.aspx?" + org.Query);
				Assert.StartsWith(SiteClient.Url + "Subscriptions.aspx?Package=", client.LastUrl);
			}
		}

		// Global.CheckLicensedUsers as the attach page calls it, with the stand-in's two active users, for a
		// customer of its own organisation (the check reads the OrgID parameter): an expired subscription
		// turns the page away; more active users than licensed cuts the expiry to 30 days and warns.
		[Fact]
		public void AttachPageTurnsAwayAnExpiredSubscriptionAndCountsActiveUsers()
		{
			using (var org = new Org())
			{
				org.AddCustomer(DateTime.Today.AddDays(-1), 10);
				org.SaveProfile(Profile, StorageType.FTP);
				string path = "ftp/Attach.aspx?" + org.Query + "&FieldName=IXROVIK__Parent__c&FieldValue=001000000000001AAA";
				string html = new Browser().Html(path);
				Assert.Contains("renew to continue", html);
				Assert.Contains("name=\"" + Page + "fileUpload\" disabled=\"disabled\"", html);

				org.Subscription.ExpiresOn = DateTime.Today.AddYears(1);
				org.Subscription.LicensedUsers = 1;
				org.Subscription.LastLicenseCheck = DateTime.Today.AddDays(-1);
				Site.Assert(landevo.sforce.webapp.code.Business.Update(org.Subscription, org.Customer));
				html = new Browser().Html(path);
				Assert.Contains("exceeds the number of Licensed Users", html);
				Assert.DoesNotContain("name=\"" + Page + "fileUpload\" disabled=\"disabled\"", html);
				Assert.Equal(DateTime.Today.AddDays(30), landevo.sforce.webapp.code.Business.GetSubscriptionByID(org.Subscription.ID).ExpiresOn);
			}
		}

		// A file attached to an account, then a new version of it (FieldName=Parent__c): both land on the
		// FTP server of the saved profile, and the record counts the versions.
		[Fact]
		public void AttachThenANewVersionLandOnTheSavedProfilesServer()
		{
			string strAccount;
			using (Org org = SavedOrg(out strAccount))
			{
				string strName = "attach-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
				Assert.Equal("File(s) Attached Successfully.", Attach(org, "IXROVIK__Parent__c", strAccount, strName, "first"));
				sObject record = Record(org, strName);
				Assert.Equal(Profile, Field(record, "IXROVIK__ServerProfile__c"));
				Assert.Equal(1, (int)double.Parse(Field(record, "IXROVIK__LastVersionID__c")));

				Assert.Equal("File(s) Attached Successfully.", Attach(org, "Parent__c", record.Id, strName, "second"));
				Assert.Equal(2, (int)double.Parse(Field(Record(org, strName), "IXROVIK__LastVersionID__c")));
				string[] files = FtpFiles();
				Assert.Contains(SFBusiness.GetID18(record.Id) + "~1~" + strName, files);
				Assert.Contains(SFBusiness.GetID18(record.Id) + "~2~" + strName, files);

				// A version of a record that is not there is refused.
				Assert.Contains("Attachment does not exist.", new Browser().Html("ftp/Attach.aspx?" + org.Query + "&FieldName=Parent__c&FieldValue=a04000000000999AAA"));
			}
		}

		// ftp/AttachMultipleFiles: the first file and the added ones (fileUpload_N, hdnLastIndex) in one post.
		[Fact]
		public void AttachMultipleFilesAttachesEachFile()
		{
			string strAccount;
			using (Org org = SavedOrg(out strAccount))
			{
				string strStem = "multi-" + Guid.NewGuid().ToString("N").Substring(0, 8);
				var browser = new Browser();
				string path = "ftp/AttachMultipleFiles.aspx?" + org.Query + "&FieldName=IXROVIK__Parent__c&FieldValue=" + strAccount;
				string html = browser.Html(path);
				Assert.Contains(Page + "btnAttachFile", html);
				string strMessage = browser.Post(path + "&UploadID=" + Guid.NewGuid(), html, new Dictionary<string, string> {
						{ Page + "btnAttachFile", "Attach" }, { Page + "hdnServerProfile", Profile }, { "hdnLastIndex", "2" }, { "txtComment_1", "b" }, { "txtComment_2", "c" } },
					Tuple.Create(Page + "fileUploadDefault", strStem + "-a.txt", Encoding.UTF8.GetBytes("a")),
					Tuple.Create("fileUpload_1", strStem + "-b.txt", Encoding.UTF8.GetBytes("b")),
					Tuple.Create("fileUpload_2", strStem + "-c.txt", Encoding.UTF8.GetBytes("c"))).Content.ReadAsStringAsync().Result;
				Assert.Equal("File(s) Attached Successfully.", strMessage);
				foreach (string strSuffix in new[] { "-a.txt", "-b.txt", "-c.txt" })
					Assert.Contains(SFBusiness.GetID18(Record(org, strStem + strSuffix).Id) + "~1~" + strStem + strSuffix, FtpFiles());
			}
		}

		// Download.aspx (one version, forced download, after the page's own DownloadID round), AllDownload.aspx
		// (the chosen attachments, each at its latest version, as one zip), then Delete.aspx, which removes
		// the record and its files.
		[Fact]
		public void DownloadAVersionAllFilesAsZipThenDelete()
		{
			string strAccount;
			using (Org org = SavedOrg(out strAccount))
			{
				string strName = "down-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
				Attach(org, "IXROVIK__Parent__c", strAccount, strName, "first");
				sObject record = Record(org, strName);
				Attach(org, "Parent__c", record.Id, strName, "second");
				string strOther = "other-" + strName;
				Attach(org, "IXROVIK__Parent__c", strAccount, strOther, "other");
				sObject other = Record(org, strOther);

				var browser = new Browser();
				string path = "ftp/Download.aspx?" + org.Query + "&ID=" + record.Id + "&VersionID=1&ForceDownload=true";
				Assert.Contains("OnBodyLoad", browser.Html(path));
				HttpResponseMessage file = browser.Get(path + "&download=true&DownloadID=" + Guid.NewGuid());
				Assert.Equal("application/octet-stream", file.Content.Headers.ContentType.MediaType);
				Assert.Equal("first", file.Content.ReadAsStringAsync().Result);

				path = "ftp/AllDownload.aspx?" + org.Query + "&FieldName=Id&FieldValue=" + record.Id + "," + other.Id + "&ForceDownload=true";
				Assert.Contains("OnBodyLoad", browser.Html(path));
				HttpResponseMessage zip = browser.Get(path + "&download=true&DownloadID=" + Guid.NewGuid());
				Assert.Equal("application/zip", zip.Content.Headers.ContentType.MediaType);
				byte[] arrZip = zip.Content.ReadAsByteArrayAsync().Result;
				Assert.DoesNotContain("<script", Encoding.UTF8.GetString(arrZip));
				using (var archive = new ZipArchive(new MemoryStream(arrZip)))
				{
					Assert.Equal(new[] { strName, strOther }, archive.Entries.Select(e => e.Name).OrderBy(n => n.Length));
					using (var reader = new StreamReader(archive.Entries.First(e => e.Name == strName).Open()))
						Assert.Equal("second", reader.ReadToEnd());
				}
				// the same attachments named by a v20 token instead of the field parameters
				string strToken = Services003.Services.Value(Services003.Services.Soap(Services003.Services.V20, "https://www.vendor.example/sforce/webservices/Public/FTPAttachments/20", "GenerateTokenUsingSfCredentials", null,
					"<strLogin>admin@landevo.test</strLogin><strPassword>Admin#2024</strPassword><Attachment><Parents><FTPAttachmentParent><ID>" + record.Id + "," + other.Id + "</ID><FieldName>Id</FieldName></FTPAttachmentParent></Parents></Attachment>"), "Guid");
				zip = browser.Get("ftp/AllDownload.aspx?token=" + strToken + "&download=true&DownloadID=" + Guid.NewGuid());
				Assert.Equal("application/zip", zip.Content.Headers.ContentType.MediaType);
				using (var archive = new ZipArchive(new MemoryStream(zip.Content.ReadAsByteArrayAsync().Result)))
					Assert.Equal(new[] { strName, strOther }, archive.Entries.Select(e => e.Name).OrderBy(n => n.Length));

				path = "ftp/Delete.aspx?" + org.Query + "&ID=" + record.Id + "&VersionID=0&FieldName=IXROVIK__Parent__c&FieldValue=" + strAccount;
				string html = browser.Html(path);
				html = browser.Post(path, html, new Dictionary<string, string> { { Page + "btnYes1", "Yes" } }).Content.ReadAsStringAsync().Result;
				Assert.Equal(0, Service(org).Service.query("Select Id From IXROVIK__FTPAttachment__c Where Name = '" + strName + "'").size);
				Assert.DoesNotContain(SFBusiness.GetID18(record.Id) + "~1~" + strName, FtpFiles());
			}
		}

		// ftp/GenerateLink makes an expiring link to the attachment's latest version; DownloadHandler serves
		// it at ftp/view.aspx and download/download.aspx (a Range request gets the partial content). A link
		// made with a past date is refused.
		[Fact]
		public void GeneratedLinkServesTheFileUntilItExpires()
		{
			string strAccount;
			using (Org org = SavedOrg(out strAccount))
			{
				string strName = "link-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
				Attach(org, "IXROVIK__Parent__c", strAccount, strName, "0123456789");
				sObject record = Record(org, strName);

				var browser = new Browser();
				string path = "ftp/GenerateLink.aspx?" + org.Query + "&ID=" + record.Id;
				string html = browser.Html(path);
				html = browser.Post(path, html, new Dictionary<string, string> { { Page + "hdnExpiryDate", DateTime.Today.AddDays(2).ToString("MM-dd-yyyy") }, { Page + "btnGenerate", "Generate link" } }).Content.ReadAsStringAsync().Result;
				string strLink = WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(html, "name=\"" + Regex(Page) + "hdnLink\"[^>]*value=\"([^\"]*)\"|value=\"([^\"]*)\"[^>]*name=\"" + Regex(Page) + "hdnLink\"").Groups.Cast<System.Text.RegularExpressions.Group>().Skip(1).First(g => g.Success).Value);
				Assert.StartsWith(SiteClient.Url + "ftp/view.aspx?seed=", strLink);

				Assert.Equal("0123456789", new HttpClient().GetStringAsync(strLink).Result);
				var range = new HttpRequestMessage(HttpMethod.Get, strLink.Replace("ftp/view.aspx", "download/download.aspx"));
				range.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue(2, 5);
				HttpResponseMessage partial = new HttpClient().SendAsync(range).Result;
				Assert.Equal(HttpStatusCode.PartialContent, partial.StatusCode);
				Assert.Equal("2345", partial.Content.ReadAsStringAsync().Result);

				string strExpired = FTPAttachment.GetAttachmentLink(record.Id, "1", org.Customer.OrgID, DateTime.Today.AddDays(-1).ToString(Global.GlobalDateFormat.ShortDatePattern));
				string strRefused = new HttpClient().GetStringAsync(SiteClient.Url + "ftp/view.aspx?seed=" + strExpired.Substring(strExpired.IndexOf("seed=") + 5)).Result;
				Assert.Contains("The download link has expired.", strRefused);
			}
		}

		// The email composer: ftp/SendEMail.aspx hosts SelectTemplate (the stand-in's template folders and
		// custom templates; ftp/EmailTemplate.aspx lists the same), quote_FtpSearchObject and ftp_Attachments, which lists the record's attachments; one chosen as a link gets its public link
		// (OnGenerateLink). No attachment chosen is refused.
		[Fact]
		public void EmailComposerListsTemplatesAndLinksTheChosenAttachment()
		{
			string strAccount;
			using (Org org = SavedOrg(out strAccount))
			{
				string strName = "mail-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
				Attach(org, "IXROVIK__Parent__c", strAccount, strName, "mail");
				sObject record = Record(org, strName);

				SFService service = Service(org);
				string strFolder = service.Service.query("Select Id From Folder Where Name = 'Attachment Templates'").records[0].Id;
				string strTemplate = "Attach003 " + org.Customer.OrgID;
				Assert.True(service.Service.create(new[] { new sObject { type = "EmailTemplate", Any = new[] { SFBusiness.GetNewXmlElement("Name", strTemplate),
					SFBusiness.GetNewXmlElement("TemplateType", "custom"), SFBusiness.GetNewXmlElement("IsActive", "true"), SFBusiness.GetNewXmlElement("FolderId", strFolder) } } })[0].success);

				var browser = new Browser();
				string path = "ftp/SendEMail.aspx?" + org.Query + "&ID=" + strAccount + "&MailOption=1";
				string html = browser.Html(path);
				Assert.Contains(">" + strName + "<", html);
				Assert.Contains("<option selected=\"selected\" value=\"" + strFolder + "\">Attachment Templates</option>", html);
				Assert.Contains(">" + strTemplate + "</option>", html);
				Assert.Contains(">" + strTemplate + "</option>", browser.Html("ftp/EmailTemplate.aspx?" + org.Query));
				string strRow = System.Text.RegularExpressions.Regex.Match(html, "name=\"(" + Regex(Page) + "Attachments\\$grdAttachments\\$ctl\\d+\\$)rdLink\"|name=\"(" + Regex(Page) + "Attachments\\$grdAttachments\\$ctl\\d+\\$)row\"").Groups[2].Value;
				string strNone = browser.Post(path, html, new Dictionary<string, string> { { Page + "Attachments$btnLinkNew", "Send" } }).Content.ReadAsStringAsync().Result;
				Assert.Contains("Please select at least one attachment.", strNone);
				string strSent = browser.Post(path, html, new Dictionary<string, string> { { strRow + "row", "rdLink" }, { Page + "Attachments$btnLinkNew", "Send" } }).Content.ReadAsStringAsync().Result;
				Assert.Contains("OnGenerateLink('[{", strSent);
				Assert.Contains(record.Id, strSent);
				Assert.Contains(SiteClient.Url.TrimEnd('/') + "/ftp/view.aspx?seed=", strSent);

				// quote_FtpSearchObject finds the record by its name; a search of one letter is refused.
				string strAccountName = Field(service.Service.query("Select Id, Name From Account Where Id = '" + strAccount + "'").records[0], "Name");
				string strFound = browser.Post(path, html, new Dictionary<string, string> { { Page + "SearchObject$cmbObjects", "Account" },
					{ Page + "SearchObject$txtSearchObject", strAccountName }, { Page + "SearchObject$btnSearch", "Search" } }).Content.ReadAsStringAsync().Result;
				Assert.Contains(strAccount, strFound);
				Assert.Contains("The search text must be at least 2 characters long.", browser.Post(path, html, new Dictionary<string, string> {
					{ Page + "SearchObject$cmbObjects", "Account" }, { Page + "SearchObject$txtSearchObject", "A" }, { Page + "SearchObject$btnSearch", "Search" } }).Content.ReadAsStringAsync().Result);
			}
		}

		static string Regex(string str)
		{
			return System.Text.RegularExpressions.Regex.Escape(str);
		}

		// ftp/view.aspx and download/download.aspx are DownloadHandler's: no seed is no file (404),
		// and a seed it can't read is refused with a message, not a file.
		[Fact]
		public void PublicLinksRefuseAMissingOrUnreadableSeed()
		{
			new SiteClient();
			var http = new HttpClient();
			foreach (string strPath in new[] { "ftp/view.aspx", "download/download.aspx" })
			{
				Assert.Equal(HttpStatusCode.NotFound, http.GetAsync(SiteClient.Url + strPath).Result.StatusCode);
				HttpResponseMessage response = http.GetAsync(SiteClient.Url + strPath + "?seed=bm90LWEtc2VlZA%3D%3D").Result;
				Assert.Equal(HttpStatusCode.OK, response.StatusCode);
				Assert.Null(response.Content.Headers.ContentDisposition);
				Assert.DoesNotContain("<form", response.Content.ReadAsStringAsync().Result);
			}
			Assert.Contains("Authenticate User", new SiteClient().Get("ftp/ViewAttachment.aspx?seed=bm90LWEtc2VlZA%3D%3D"));
		}
	}
}
