using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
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
	// ftp/Attach.aspx posted as its markup makes a browser post it (the form's action as rendered, its
	// hidden fields, the file; no UploadID of the test's own), the Self-Service Portal page with and without
	// a portal session, and api/user's delete, for the stand-in org's customer with a profile on the local FTP server.
	[Collection(Site.Collection)]
	public class AttachJobsTests
	{
		const string Page = "ctl00$PageContent$";
		const string Profile = "attach003 ftp";

		static SFService Service(Attach003.Org org)
		{
			return SFService.GetServiceFromSession("https://test.my.salesforce.com/services/Soap/u/51.0/00D000000000001", org.SessionID, org.Customer.OrgID);
		}

		static Attach003.Org SavedOrg(out string strAccount)
		{
			Global.ApplicationPath = Path.Combine(Path.GetTempPath(), "attachjobs") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Global.ApplicationPath);
			var org = new Attach003.Org();
			org.UseStandInCustomer();
			org.SaveProfile(Profile, StorageType.FTP);
			strAccount = Service(org).Service.create(new[] { new sObject { type = "Account", Any = new[] { SFBusiness.GetNewXmlElement("Name", "AttachJobs " + Guid.NewGuid().ToString("N").Substring(0, 8)) } } })[0].id;
			return org;
		}

		// The page's form action, as a browser resolves it against the page's URL (relative to the site).
		static string Action(string html)
		{
			string strAction = WebUtility.HtmlDecode(Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
			return new Uri(new Uri(SiteClient.Url + "ftp/Attach.aspx"), strAction).PathAndQuery.Substring(new Uri(SiteClient.Url).AbsolutePath.Length);
		}

		// The page opened as Salesforce opens it, the profile chosen (its list posts back), then the file.
		static string Attach(Attach003.Org org, string strAccount, string strFileName)
		{
			var browser = new Attach003.Browser();
			string html = browser.Html("ftp/Attach.aspx?" + org.Query + "&FieldName=IXROVIK__Parent__c&FieldValue=" + strAccount);
			html = browser.Post(Action(html), html, new Dictionary<string, string> { { "__EVENTTARGET", Page + "cmbServerProfiles" }, { Page + "cmbServerProfiles", Profile } }).Content.ReadAsStringAsync().Result;
			return browser.Post(Action(html), html, new Dictionary<string, string> { { Page + "buttonAttachment", "Attach" }, { Page + "edComment", "by attach jobs" } },
				Tuple.Create(Page + "fileUpload", strFileName, Encoding.UTF8.GetBytes(strFileName))).Content.ReadAsStringAsync().Result;
		}

		static int Records(Attach003.Org org, string strName)
		{
			return Service(org).Service.query("Select Id From IXROVIK__FTPAttachment__c Where Name = '" + strName + "'").size;
		}

		static string[] FtpFiles()
		{
			var request = (FtpWebRequest)WebRequest.Create("ftp://127.0.0.1:2121/attach003/");
			request.Method = WebRequestMethods.Ftp.ListDirectory;
			request.Credentials = new NetworkCredential("landevostore", "landevostore");
			using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
				return reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		// Two files, each attached as a browser posts the page: each post carries the page's own UploadID,
		// so the second is not taken for the first's finished upload; both reach the storage and the records.
		[Fact]
		public void TwoFilesPostedAsRenderedAreBothStored()
		{
			string strAccount;
			using (Attach003.Org org = SavedOrg(out strAccount))
			{
				string strStem = "aj-" + Guid.NewGuid().ToString("N").Substring(0, 8);
				foreach (string strName in new[] { strStem + "-1.txt", strStem + "-2.txt" })
				{
					Assert.Equal("File(s) Attached Successfully.", Attach(org, strAccount, strName));
					Assert.Equal(1, Records(org, strName));
					Assert.Contains(FtpFiles(), f => f.EndsWith("~1~" + strName));
				}
			}
		}

		// The portal's page for a case with an attachment: a portal session cookie whose user is not the
		// portal's is refused and lists nothing; the portal user's own lists the attachment.
		[Fact]
		public void SelfServicePortalListsAttachmentsOnlyWithAPortalSession()
		{
			using (var org = new Attach003.Org())
			{
				org.UseStandInCustomer();
				org.SaveProfile(Profile, StorageType.FTP);
				FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(org.Subscription, typeof(FTPAttachmentsSettings));
				settings.SelfServiceProfile.SelfServiceUserLogin = "admin@landevo.test";
				settings.SelfServiceProfile.SelfServicePassword = "Admin#2024";
				settings.SelfServiceProfile.CanUserView = true;
				settings.SSPSetting.ViewCase = AttachmentList.All;
				Site.Assert(settings.SaveSettings(org.Subscription, Site.SystemUser));

				SFService service = Service(org);
				string strName = "ssp-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
				string strCase = service.Service.create(new[] { new sObject { type = "Case", Any = new[] { SFBusiness.GetNewXmlElement("Subject", strName) } } })[0].id;
				Assert.True(service.Service.create(new[] { new sObject { type = "IXROVIK__FTPAttachment__c", Any = new[] { SFBusiness.GetNewXmlElement("Name", strName),
					SFBusiness.GetNewXmlElement("IXROVIK__Case__c", strCase), SFBusiness.GetNewXmlElement("IXROVIK__LastVersionID__c", "1") } } })[0].success);
				string strUser = service.Service.create(new[] { new sObject { type = "SelfServiceUser", Any = new[] { SFBusiness.GetNewXmlElement("Username", strName + "@portal.example"),
					SFBusiness.GetNewXmlElement("LastName", "Portal"), SFBusiness.GetNewXmlElement("Name", "Pat Portal") } } })[0].id;

				string path = "ftp/SelfServicePortal.aspx?FieldName=IXROVIK__Case__c&FieldValue=" + strCase;
				Func<string, string> post = strUserID => new SiteClient().Post(path, null, new Dictionary<string, string> {
					{ "IXROVIK__VIEWSTATE", "csssid_Client=" + strUserID + org.Customer.OrgID.Substring(4) }, { "OrgID", org.Customer.OrgID }, { "SelfServicePortal", "true" } });
				string html = post("035zzzzzzzz");
				Assert.Contains(">Init failed, unable to verify license country.<", html); // Resources.Features.InitFailure
				Assert.DoesNotContain(strName, html);
				Assert.DoesNotContain(Page + "btnRefresh", html);
				Assert.Contains(">" + strName + "<", post(strUser.Substring(0, 11)));
			}
		}

		// DELETE api/user of an attached file: the file goes from the storage and the record stays deleted
		// (the finished delete reports a Notification, which is not a failure to undo).
		[Fact]
		public void UserApiDeleteLeavesTheRecordDeleted()
		{
			string strAccount;
			using (Attach003.Org org = SavedOrg(out strAccount))
			{
				string strName = "del-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
				Assert.Equal("File(s) Attached Successfully.", Attach(org, strAccount, strName));
				string strID = Service(org).Service.query("Select Id From IXROVIK__FTPAttachment__c Where Name = '" + strName + "'").records[0].Id;
				string strResult = Services003.Services.Send(HttpMethod.Delete, "api/user?ID=" + strID + "&VersionID=0&FieldName=IXROVIK__Parent__c&FieldValue=" + strAccount + "&" + org.Query).Content.ReadAsStringAsync().Result;
				Assert.Contains("Attachment has been successfully deleted", strResult);
				Assert.Equal(0, Records(org, strName));
				Assert.DoesNotContain(FtpFiles(), f => f.EndsWith("~1~" + strName));
			}
		}
	}
}
