/*
 * Drives Global.CheckLicensedUsers with a hand-made HttpContext carrying a test customer's OrgID.
 * A subscription that expired yesterday is refused with a renew message in the label. After its
 * expiry is moved a year ahead, the same check passes and leaves the label empty.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;
using Xunit;

namespace Landevo.Tests.Webapp003
{
	[Collection(Site.Collection)]
	public class LicenceTests
	{
		// A page request of the hosted site with the organisation's ID, as Salesforce opens the pages.
		static HttpContext Request(string strOrgID)
		{
			// Only the query string carries the OrgID, and the StringWriter takes any output
			// written to the response.
			return new HttpContext(new HttpRequest("Attach.aspx", "http://localhost/ftp/Attach.aspx", "OrgID=" + strOrgID), new HttpResponse(new StringWriter()));
		}

		[Fact]
		public void CheckLicensedUsersRefusesAnExpiredSubscriptionAndPassesACurrentOne()
		{
			// The site's start sets its path (the log file goes there).
			Global.ApplicationPath = Path.Combine(Path.GetTempPath(), "webapp003") + Path.DirectorySeparatorChar;
			Customer customer;
			Subscription subscription = Site.AddCustomer(out customer, DateTime.Today.AddDays(-1));

			Label lbError = new Label();
			Assert.False(Global.CheckLicensedUsers(Request(customer.OrgID), Products.FTPAppCodes, lbError, Features.Feature.Nothing));
			Assert.Contains("renew", lbError.Text);

			subscription.ExpiresOn = DateTime.Today.AddYears(1);
			Site.Assert(Business.Update(subscription, customer));
			// A fresh Label, so the empty text checked below belongs to this call and is not left
			// over from the refusal.
			lbError = new Label();
			Assert.True(Global.CheckLicensedUsers(Request(customer.OrgID), Products.FTPAppCodes, lbError, Features.Feature.Nothing), lbError.Text);
			Assert.Equal("", lbError.Text);
		}
	}
}
