using System;
using System.Collections.Generic;
using System.IO;
using landevo.sforce.webapp.code;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;
using Xunit;
using StorageType = landevo.net.storage.StorageType;

namespace Landevo.Tests.Attach003
{
	// The help pages of a logged-in customer whose settings were saved (a profile on the local FTP server).
	[Collection(Site.Collection)]
	public class HelpPagesTests
	{
		const string Page = "ctl00$PageContent$";

		static Org SavedOrg()
		{
			Global.ApplicationPath = Path.Combine(Path.GetTempPath(), "attach003") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Global.ApplicationPath);
			var org = new Org();
			org.AddCustomer(DateTime.Today.AddYears(1), 10);
			org.SaveProfile("LocalFTP", StorageType.FTP);
			return org;
		}

		// SelfServicePortalSetupHelper writes the portal's HTML snippets (case and solution pages) for the
		// site's URL, a folder and a saved server profile.
		[Fact]
		public void SelfServicePortalSetupHelperWritesThePortalSnippets()
		{
			using (Org org = SavedOrg())
			{
				SiteClient client = org.LogIn();
				const string path = "help/FTPAttachments/SelfServicePortalSetupHelper.aspx";
				string html = client.Get(path);
				Assert.Contains("<option value=\"LocalFTP\">LocalFTP</option>", html);
				html = client.Post(path, html, new Dictionary<string, string> { { Page + "edServerUrl", SiteClient.Url }, { Page + "edCaseFolder", "cases/" },
					{ Page + "cmbCaseServerProfile", "LocalFTP" }, { Page + "btnSubmit", "Generate" } });
				Assert.Contains("src=&quot;" + SiteClient.Url + "ftp/SelfServicePortal.js&quot;", html);
				Assert.Contains("id=SaveServerProfile type=hidden value=&quot;LocalFTP&quot;", html);
				Assert.Contains("id=SaveFolder type=hidden value=&quot;cases/ &quot;", html);
				// the solution page's snippet takes the same folder and profile
				Assert.DoesNotContain("{!Folder}", html);
				Assert.DoesNotContain("{!ServerProfile}", html);
			}
		}

		// help/FTPAttachments/CreateCustomLink after the page's own Salesforce login: "New link" opens the
		// form (no link chosen in the grid is no link shown), and an "Attach" detail page button on accounts,
		// named by its suffix, is created as a WebLink in the stand-in with the attach page's Url.
		[Fact]
		public void CreateCustomLinkCreatesAnAttachButtonInSalesforce()
		{
			using (var org = new Org())
			{
				org.UseStandInCustomer();
				SiteClient client = org.LogIn();
				// The page's own Salesforce login (the user the links are made with), then the page reloads.
				const string path = "help/FTPAttachments/CreateCustomLink.aspx";
				client.Post(path, client.Get(path), new Dictionary<string, string> { { Page + "sforceLogin$edLogin", "admin@landevo.test" }, { Page + "sforceLogin$edPassword", "Admin#2024" }, { Page + "sforceLogin$btnLogin1", "Login" } });
				string html = client.Post(path, client.Get(path), new Dictionary<string, string> { { Page + "btnNew1", "New link" } });
				Assert.Contains("<option value=\"IXROVIK__Parent__c\">Account</option>", html);
				string strName = "Attach003_" + Guid.NewGuid().ToString("N").Substring(0, 8), d = Page + "detailsView$";
				html = client.Post(path, html, new Dictionary<string, string> { { "__EVENTTARGET", d + "ctl10" }, { d + "cmbLinkAction", "Attach" }, { d + "cmbLinkType", "B" },
					{ d + "ctl09", strName }, { d + "ctl02", "Attach a file" }, { d + "cmbLinkObject", "IXROVIK__Parent__c" }, { d + "ctl03", SiteClient.Url }, { d + "edFolder", "" }, { d + "ctl04", "attach003 ftp" } });
				Assert.Contains("Updated Successfully.", html);
				landevo.sforce.webapp.Sforce.QueryResult links = landevo.sforce.webapp.code.sforce.SFService.GetServiceFromSession("https://test.my.salesforce.com/services/Soap/u/51.0/00D000000000001", org.SessionID, null)
					.Service.query("Select Id, Url, PageOrSObjectType, DisplayType From WebLink Where Name = 'IXROVIK_AttachFTP_" + strName + "'");
				Assert.Equal(1, links.size);
				Assert.Equal("Account", SFBusiness.GetValue(links.records[0].Any, "PageOrSObjectType"));
				Assert.Contains("ftp/Attach.aspx", SFBusiness.GetValue(links.records[0].Any, "Url"));
			}
		}

		// help/FTPAttachments/List_Bucket lists the files of a bucket, and the buckets, of the customer's
		// saved Amazon S3 profile (the local S3 server) by its access key; an access key of no saved
		// profile lists nothing.
		[Fact]
		public void ListBucketListsTheSavedS3ProfilesBucket()
		{
			using (Org org = SavedOrg())
			{
				org.SaveProfile("attach003 s3", StorageType.AmazonS3);
				string strKey = "attach003/" + Guid.NewGuid().ToString("N") + ".txt";
				new Amazon.S3.AmazonS3Client("S3RVER", "S3RVER").PutObject(new Amazon.S3.Model.PutObjectRequest { BucketName = "landevo", Key = strKey, Timeout = 60000, InputStream = new MemoryStream(new byte[] { 1, 2, 3 }) });
				SiteClient client = org.LogIn();
				const string path = "help/FTPAttachments/List_Bucket.aspx";
				string html = client.Get(path);
				string strFiles = client.Post(path, html, new Dictionary<string, string> { { Page + "edAccessKey", "S3RVER" }, { Page + "edBucketName", "landevo" }, { Page + "btnRetrieve", "List files" } });
				Assert.Contains("<td>" + strKey + "</td><td>3</td>", strFiles);
				Assert.Contains("<td>landevo</td>", client.Post(path, html, new Dictionary<string, string> { { Page + "edAccessKey", "S3RVER" }, { Page + "btnRetreiveBuckets", "List buckets" } }));
				Assert.DoesNotContain(strKey, client.Post(path, html, new Dictionary<string, string> { { Page + "edAccessKey", "OTHER" }, { Page + "edBucketName", "landevo" }, { Page + "btnRetrieve", "List files" } }));
			}
		}
	}
}
