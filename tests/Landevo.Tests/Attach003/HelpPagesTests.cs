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

		// SelfServicePortalSetupHelper writes the portal's HTML snippets for the site's URL, a folder and a
		// saved server profile.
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
			}
		}
	}
}
