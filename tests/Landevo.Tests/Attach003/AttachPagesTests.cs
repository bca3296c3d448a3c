using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Web.UI.WebControls;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;
using Xunit;

namespace Landevo.Tests.Attach003
{
	// The pages that Salesforce opens on an attachment and the public links, served by the site.
	[Collection(Site.Collection)]
	public class AttachPagesTests
	{
		[Fact]
		public void DeleteAsksForAMissingID()
		{
			Assert.Contains("Missing parameters: ID", new SiteClient().Get("ftp/Delete.aspx?" + new Org().Query));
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

		// Global.CheckLicensedUsers as the attach, delete and download pages call it, with the
		// stand-in's active users: an expired subscription is turned away; more active users than
		// licensed cuts the expiry to 30 days and warns.
		[Fact]
		public void LicenceCheckRefusesAnExpiredSubscriptionAndCountsActiveUsers()
		{
			Global.ApplicationPath = Path.Combine(Path.GetTempPath(), "attach003") + Path.DirectorySeparatorChar;
			using (var org = new Org())
			{
				var subscription = org.AddCustomer(DateTime.Today.AddDays(-1), 10);
				SFService service = SFService.GetServiceFromSession("https://test.my.salesforce.com/services/Soap/u/51.0/00D000000000001", org.SessionID, org.Customer.OrgID);
				var lbError = new Label();
				Assert.False(Global.CheckLicensedUsers(service, new FTPAttachment(), Products.FTPAppCodes, lbError, Features.Feature.Attach, false));
				Assert.Contains("renew to continue", lbError.Text);

				subscription.ExpiresOn = DateTime.Today.AddYears(1);
				subscription.LicensedUsers = 1;
				subscription.LastLicenseCheck = DateTime.Today.AddDays(-1);
				Site.Assert(Business.Update(subscription, org.Customer));
				lbError = new Label();
				Assert.True(Global.CheckLicensedUsers(service, new FTPAttachment(), Products.FTPAppCodes, lbError, Features.Feature.Attach, false));
				Assert.Contains("exceeds the number of Licensed Users", lbError.Text);
				Assert.Equal(DateTime.Today.AddDays(30), Business.GetSubscriptionByID(subscription.ID).ExpiresOn);
			}
		}
	}
}
