/*
 * Tests sign in through Login.aspx and drive the admin pages and the log viewer, posting form
 * fields against HTML fetched earlier and then reading the saved rows back through Business.
 * Access checks go by the URL the client ends on, LastUrl, after redirects. MailFolder finds the
 * run/mail folder where the renewal test looks for the mail the site wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using Landevo.Tests.Webapp003;
using Xunit;
using static Landevo.Tests.Admin003.Admin;

namespace Landevo.Tests.Admin003
{
	// The admin screens over HTTP, signed in through Login.aspx, on rows made here.
	[Collection(Site.Collection)]
	public class AdminPagesTests
	{
		[Fact]
		public void NonAdminIsTurnedAwayWhereTheCodeChecks()
		{
			Customer customer = NewCustomer(false);
			Subscription subscription = NewSubscription(customer, DateTime.Today.AddDays(30));
			var web = LogIn(customer);
			web.Get("errors/ViewLog.aspx");
			// The log viewer sends a non-admin to the error page.
			Assert.Contains("errors/Error.aspx", web.LastUrl);
			// Each page is given the IDs of this customer's own rows.
			foreach (string page in new[] { "admin/ShowPassword.aspx", "admin/UpdateOrganization.aspx?CustomerID=" + customer.ID, "admin/ProductManager.aspx", "admin/OrderHistory.aspx",
				"admin/ExtendSubscription.aspx?ID=" + subscription.ID, "admin/UpdateExpiration.aspx?ID=" + subscription.ID, "admin/UpdateHosting.aspx?ID=" + subscription.ID, "admin/UpdateMaxServerProfiles.aspx?ID=" + subscription.ID })
			{
				// Login.aspx?action=timedout ends the session: sign in again for the next page.
				LogIn(customer, web).Get(page);
				// The message names the page and where it ended, so a failure shows which page let
				// the user in.
				Assert.True(web.LastUrl.Contains("Login.aspx?action=timedout"), page + " -> " + web.LastUrl);
			}
			// An unchanged expiry shows that none of the pages saved anything for the non-admin.
			Assert.Equal(subscription.ExpiresOn, Business.GetSubscriptionByID(subscription.ID).ExpiresOn);
		}

		[Fact]
		public void LicenceMaintenancePagesSaveExpiryHostingServersAndUsers()
		{
			var web = LogIn(NewCustomer(true));
			Subscription subscription = NewSubscription(NewCustomer(false), DateTime.Today.AddDays(5));
			string id = "?ID=" + subscription.ID;

			string html = web.Get("admin/UpdateExpiration.aspx" + id);
			Assert.Contains(subscription.ExpiresOn.ToString("yyyy-MM-dd"), html);
			// a date in another format gets a message, not an error page
			Assert.Contains("Invalid date", web.Post("admin/UpdateExpiration.aspx" + id, html, new Dictionary<string, string> { { P + "edDate", "06.05.2031" }, { P + "btnSave", "Save" } }));
			// "on" is what a checked checkbox posts.
			web.Post("admin/UpdateExpiration.aspx" + id, html, new Dictionary<string, string> { { P + "edDate", "2031-05-06" }, { P + "chkIsEval", "on" }, { P + "btnSave", "Save" } });
			html = web.Get("admin/UpdateHosting.aspx" + id);
			web.Post("admin/UpdateHosting.aspx" + id, html, new Dictionary<string, string> { { P + "edDate", "2032-01-02" }, { P + "btnSave", "Save" } });
			html = web.Get("admin/UpdateMaxServerProfiles.aspx" + id);
			web.Post("admin/UpdateMaxServerProfiles.aspx" + id, html, new Dictionary<string, string> { { P + "cmbExtend", "3" }, { P + "btnExtendExpiration", "Save" } });
			Subscription saved = Business.GetSubscriptionByID(subscription.ID);
			// Only the date part is compared.
			Assert.Equal(new DateTime(2031, 5, 6), saved.ExpiresOn.Date);
			Assert.True(saved.IsEval);
			Assert.Equal(new DateTime(2032, 1, 2), saved.HostingExpiresOn.Date);
			Assert.Equal(3, saved.MaxServers);

			html = web.Get("admin/ExtendSubscription.aspx" + id);
			// ExtendSubscription shows the expiry saved above.
			Assert.Contains("2031-05-06", html);
			// The answer replaces html, so the next post carries the view state after the users
			// were saved.
			html = web.Post("admin/ExtendSubscription.aspx" + id, html, new Dictionary<string, string> { { P + "edActiveUsers", "2" }, { P + "edLicencedUsers", "25" }, { P + "btnIncreaseUsers", "Save users" } });
			web.Post("admin/ExtendSubscription.aspx" + id, html, new Dictionary<string, string> { { P + "edDate", "2033-03-04" }, { P + "btnSave", "Save" } });
			saved = Business.GetSubscriptionByID(subscription.ID);
			Assert.Equal(25, saved.LicensedUsers);
			Assert.Equal(new DateTime(2033, 3, 4), saved.ExpiresOn.Date);
			// IsEval, set above, is cleared by the extend page's save.
			Assert.False(saved.IsEval);
		}

		[Fact]
		public void UpdateOrganizationLinksAnOrgAndRefusesOneLinkedElsewhere()
		{
			var web = LogIn(NewCustomer(true));
			// The first customer starts without an OrgID, which the check after the refused link
			// relies on.
			Customer customer = NewCustomer(false, false), other = NewCustomer(false);
			string page = "admin/UpdateOrganization.aspx?CustomerID=" + customer.ID;
			string html = web.Get(page);
			string answer = web.Post(page, html, new Dictionary<string, string> { { P + "edOrgID", other.OrgID }, { P + "btnExtendExpiration", "Update organization" } });
			// An OrgID already linked to another customer is refused, and the message is shown in
			// Status.
			Assert.Contains(Error("AnotherAccountAlreadyLinked", "Status"), answer);
			Assert.True(string.IsNullOrEmpty(Business.GetCustomerByID(customer.ID).OrgID));
			// "00D" plus 12 hex digits gives a 15-character OrgID not used by any other customer.
			string strOrgID = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12);
			// Posted against the first GET's HTML, not the refused answer.
			web.Post(page, html, new Dictionary<string, string> { { P + "edOrgID", strOrgID }, { P + "btnExtendExpiration", "Update organization" } });
			Assert.Equal(strOrgID, Business.GetCustomerByID(customer.ID).OrgID);
		}

		[Fact]
		public void ShowPasswordRefusesAWrongPassword()
		{
			var web = LogIn(NewCustomer(true));
			string page = "admin/ShowPassword.aspx?CustomerID=" + NewCustomer(false).ID;
			string html = web.Get(page);
			string answer = web.Post(page, html, new Dictionary<string, string> { { P + "edPassword", "wrong" }, { P + "btnShowPassword", "Show password" } });
			Assert.Contains(Error("InvalidPassword"), answer);
		}

		[Fact]
		public void ViewLogShowsTheLogAndRefusesAPathOutsideTheLogFolder()
		{
			var web = LogIn(NewCustomer(true));
			// Today's log is the site's own; the line written here makes it exist whatever ran before.
			string line = "ViewLog " + Guid.NewGuid().ToString("N");
			// The site's log folder under the site root, created if it is missing; the daily file
			// is named Log-yyyy-MM-dd.txt.
			string logs = Directory.CreateDirectory(Path.Combine(Site003.SiteClient.Root, "landevo.sforce.webapp", "web", "App_Data", "Logs")).FullName;
			File.AppendAllText(Path.Combine(logs, "Log-" + DateTime.Today.ToString("yyyy-MM-dd") + ".txt"), line + "\n");
			Assert.Contains(line, web.Get("errors/ViewLog.aspx?date=" + DateTime.Today.ToString("yyyy-MM-dd")));
			// A date value with ".." segments ends on the error page instead of reading a file
			// outside the log folder.
			web.Get("errors/ViewLog.aspx?date=x/../../../web");
			Assert.Contains("errors/Error.aspx", web.LastUrl);
		}

		[Fact]
		public void ImportDataAddsCustomersFromACsvFile()
		{
			var web = LogIn(NewCustomer(true));
			// The same unique value is used as both user name and e-mail.
			string strName = "imp" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@landevo.test";
			string html = web.Get("admin/ImportData.aspx");
			// A data CSV with the header "user,mail", and a map file whose lines pair a customer
			// field with a CSV column.
			string answer = PostFiles(web, "admin/ImportData.aspx", html, new Dictionary<string, string> { { P + "cmbObject", "Customer" }, { P + "btnImport", "Import" } },
				new Dictionary<string, string> { { P + "fileUploadData", "user,mail\n" + strName + "," + strName + "\n" }, { P + "fileUploadMap", "UserName,user\nEmail,mail\n" } });
			Assert.Contains(Error("SuccessImport"), answer);
			Assert.NotNull(Business.GetCustomerByUserName(strName));
		}

		[Fact]
		public void ExpiringAccountListsTheSubscriptionAndMailsARenewal()
		{
			var web = LogIn(NewCustomer(true));
			Customer customer = NewCustomer(false);
			Subscription subscription = NewSubscription(customer, DateTime.Today.AddDays(3));
			string html = web.Get("admin/ExpiringAccount.aspx");
			// "13-45-2020" is no valid MM-dd-yyyy date, so the answer names the expected format.
			string answer = web.Post("admin/ExpiringAccount.aspx", html, new Dictionary<string, string> { { P + "edStartDate", "13-45-2020" }, { P + "btnApply", "Apply" } });
			Assert.Contains("MM-dd-yyyy", answer);
			// A window from today to seven days ahead covers the subscription that expires in
			// three days.
			html = web.Post("admin/ExpiringAccount.aspx", html, new Dictionary<string, string> { { P + "edStartDate", DateTime.Today.ToString("MM-dd-yyyy") }, { P + "edEndDate", DateTime.Today.AddDays(7).ToString("MM-dd-yyyy") }, { P + "btnApply", "Apply" } });
			Assert.Contains(customer.ID, html);
			// Two seconds back allows for clock and file timestamp slack.
			DateTime dtSent = DateTime.Now.AddSeconds(-2);
			web.Post("admin/ExpiringAccount.aspx", html, new Dictionary<string, string> { { P + "hdSubscriptionID", subscription.ID }, { P + "btnSendEmail", "Send renew e-mail" } });
			Assert.Contains(MailFolder(), f => File.GetLastWriteTime(f) >= dtSent && File.ReadAllText(f).Contains(customer.Email));
		}

		internal static string[] MailFolder()
		{
			// Walks up from the test binaries' folder until one holds run/mail, stopping at an
			// empty path or "/"; TrimEnd makes GetDirectoryName return the parent, for example
			// "/a/b/bin/" gives "/a/b".
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!string.IsNullOrEmpty(root) && root != "/" && !Directory.Exists(Path.Combine(root, "run", "mail")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			// If no parent folder holds run/mail, the root comes from the LANDEVO_ROOT environment
			// variable.
			root = Directory.Exists(Path.Combine(root ?? "", "run", "mail")) ? root : Environment.GetEnvironmentVariable("LANDEVO_ROOT");
			return Directory.GetFiles(Path.Combine(root, "run", "mail"));
		}
	}
}
