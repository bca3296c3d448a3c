/*
 * Exercises the served site's customer and public pages through SiteClient. Customers are created
 * directly in Business, and each page is driven by posting its ASP.NET form fields. Results are
 * checked in rendered labels through Label and in records read back through Business. Here LogIn
 * returns the HTML after the login post, so a test can read a login error from it. Tests that tie
 * a customer to the fixed org 00D000000000001 delete that customer in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;
using Xunit;

namespace Landevo.Tests.Customer003
{
	// The customer and public screens of the served site, on customers made here.
	public class CustomerPagesTests
	{
		const string P = "ctl00$PageContent$";
		const string Password = "Cust#2024";
		/// <summary>
		/// GetSubscription(customer.ID, 2) finds the subscription made from this product, so its
		/// code is 2.
		/// </summary>
		const string ProID = "zzpaaaaaaaaaaaaaaaac";	// the Pro product row of schema.sql

		/// <summary>
		/// A null strOrgID gives a random 15-character org ID; a test passes a fixed one to occupy
		/// that org.
		/// </summary>
		static Customer NewCustomer(string strOrgID = null)
		{
			Site.Start();
			string strName = "cust" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@landevo.test";
			var customer = new Customer { Name = strName, UserName = strName, Email = strName, OrgName = "Org", OrgID = strOrgID ?? "00D" + Guid.NewGuid().ToString("N").Substring(0, 12), Password = landevo.utils.EncryptDecrypt.GenerateSHA256Hash(Password) };
			Site.Assert(Business.Add(customer, Site.SystemUser));
			return customer;
		}

		/// <summary>
		/// Posts with the login page's own view state and returns the resulting HTML; the session
		/// stays in web.
		/// </summary>
		static string LogIn(SiteClient web, string strUserName, string strPassword)
		{
			return web.Post("Login.aspx", web.Get("Login.aspx"), new Dictionary<string, string> { { P + "Login1$edUserName", strUserName }, { P + "Login1$edPassword", strPassword }, { P + "Login1$btnLogin", "Login" } });
		}

		static string Label(string html, string strID)
		{
			return System.Net.WebUtility.HtmlDecode(Regex.Match(html, "id=\"[^\"]*" + strID + "\"[^>]*>([^<]*)<").Groups[1].Value);
		}

		[Fact]
		public void SignupMakesCustomerOfTheOrg()
		{
			Site.Start();
			string strOrgID = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12), strUser = "new" + strOrgID + "@landevo.test";
			var web = new SiteClient();
			string url = "setup/Signup.aspx?OrgID=" + strOrgID, dv = P + "Signup$detailViewCustomer$";
			// This form has 13 inputs, so the submitting control is ctl14, one lower than the
			// sandbox form with its extra parent-org field.
			var fields = new Dictionary<string, string> { { "__EVENTTARGET", dv + "ctl14" } };
			string[] values = { strUser, strUser, "Org", "555", "", "", "Street", "", "City", "ST", "12345", "US", strOrgID };
			for (int i = 0; i < values.Length; i++)
				fields[dv + "ctl" + (i + 1).ToString("00")] = values[i];
			string html = web.Post(url, web.Get(url), fields);
			Customer customer = Business.GetCustomerByUserName(strUser);
			Assert.NotNull(customer);
			Assert.Equal(strOrgID, customer.OrgID);
			// The page after sign-up offers btnNext1, the next step.
			Assert.Contains("btnNext1", html);
			// the org is taken now: a second sign-up for it is turned away
			Assert.Contains("linked to another", Label(new SiteClient().Get(url), "Signup_lbError"));
		}

		[Fact]
		public void LogInAndOut()
		{
			Customer customer = NewCustomer();
			var web = new SiteClient();
			Assert.Equal("Invalid login/password.", Label(LogIn(web, customer.UserName, "wrong"), "Login1_lbError"));
			LogIn(web, customer.UserName, Password);
			Assert.Contains(customer.Email, web.Get("Profile.aspx"));
			// Logging out ends the session, so Profile.aspx then redirects to the login page.
			web.Get("Login.aspx?action=logout");
			web.Get("Profile.aspx");
			Assert.Contains("Login.aspx", web.LastUrl);
		}

		[Fact]
		public void ResetLinkWorksOnceAndExpires()
		{
			Customer customer = NewCustomer();
			var web = new SiteClient();
			string html = web.Get("ForgotPassword.aspx");
			// An unknown login is refused on lbError, and the page is reused for the real request.
			Assert.Contains("does not exist", Label(web.Post("ForgotPassword.aspx", html, new Dictionary<string, string> { { P + "edLogin", "nobody@landevo.test" }, { P + "btnRetreive", "x" } }), "lbError"));
			web.Post("ForgotPassword.aspx", html, new Dictionary<string, string> { { P + "edLogin", customer.UserName }, { P + "btnRetreive", "x" } });
			Assert.False(string.IsNullOrEmpty(Business.GetCustomerByID(customer.ID).TempPassword));
			// the mail with the link reached the sink (run/mail)
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!System.IO.Directory.Exists(System.IO.Path.Combine(root, "run", "mail")))
				root = System.IO.Path.GetDirectoryName(root.TrimEnd('/'));
			Assert.Contains(System.IO.Directory.GetFiles(System.IO.Path.Combine(root, "run", "mail")), f => System.IO.File.ReadAllText(f).Contains("To: " + customer.Email) && System.IO.File.ReadAllText(f).Contains("ResetPassword.aspx?cid=" + customer.ID));

			// the link as Global.SendMail signs it, for a temporary password the test sets
			customer = Business.GetCustomerByID(customer.ID);
			// A temporary password known here replaces the mailed one, so the test can build a
			// valid link itself.
			customer.TempPassword = landevo.utils.EncryptDecrypt.GenerateSHA256Hash("temp1234");
			Site.Assert(Business.Update(customer, customer));
			// Builds cid, ctp and ts (the ticks of dt), then appends sign, the SHA-256 hash of
			// that absolute URL. It returns the path after SiteClient.Url, so the signature covers
			// the full address.
			Func<DateTime, string> link = dt =>
			{
				string url = SiteClient.Url + "profile/ResetPassword.aspx?cid=" + customer.ID + "&ctp=temp1234&ts=" + dt.Ticks;
				return (url + "&sign=" + landevo.utils.EncryptDecrypt.GenerateSHA256Hash(url)).Substring(SiteClient.Url.Length);
			};
			// Fetches the page, then posts matching passwords with Istrue set; true when the page
			// reports success.
			Func<string, bool> reset = path => web.Post(path, web.Get(path), new Dictionary<string, string> { { P + "edPassword", "New#2024" }, { P + "edConfirmPassword", "New#2024" }, { P + "Istrue", "true" }, { P + "btnchangepasswordNew", "x" } }).Contains("changed successfully");
			// A link stamped two days ago is refused.
			Assert.False(reset(link(DateTime.Now.AddDays(-2))));
			string now = link(DateTime.Now);
			Assert.True(reset(now));
			// The same link is refused a second time.
			Assert.False(reset(now));
			// The stored password is the hash of the new one.
			Assert.Equal(landevo.utils.EncryptDecrypt.GenerateSHA256Hash("New#2024"), Business.GetCustomerByID(customer.ID).Password);
		}

		[Fact]
		public void SubscribeToProductOnce()
		{
			Customer customer = NewCustomer();
			var web = new SiteClient();
			LogIn(web, customer.UserName, Password);
			// Logged-in customers see the Pro product offered.
			Assert.Contains("ProductID=" + ProID, web.Get("profile/Subscribe.aspx"));
			web.Get("profile/Subscribe.aspx?ProductID=" + ProID);
			Subscription subscription = Business.GetSubscription(customer.ID, 2);
			Assert.True(subscription.IsEval);
			// A first subscription is an evaluation that expires 30 days from today.
			Assert.Equal(DateTime.Today.AddDays(30), subscription.ExpiresOn);
			Assert.Contains(Business.GetProductById(ProID).SettingPage, web.LastUrl);
			// A second request for the same product is turned away.
			Assert.Contains("already subscribed", web.Get("profile/Subscribe.aspx?ProductID=" + ProID));
		}

		[Fact]
		public void EvaluateSignsUpWithTrial()
		{
			Site.Start();
			string strOrgID = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12), strUser = "eval" + strOrgID + "@landevo.test";
			var web = new SiteClient();
			// Evaluate takes the product code and org in the query; the same 13 fields sign up and
			// subscribe at once.
			string url = "setup/Evaluate.aspx?ProductCode=9&OrgID=" + strOrgID, dv = P + "Signup$detailViewCustomer$";
			var fields = new Dictionary<string, string> { { "__EVENTTARGET", dv + "ctl14" } };
			string[] values = { strUser, strUser, "Org", "555", "", "", "Street", "", "City", "ST", "12345", "US", strOrgID };
			for (int i = 0; i < values.Length; i++)
				fields[dv + "ctl" + (i + 1).ToString("00")] = values[i];
			web.Post(url, web.Get(url), fields);
			Subscription subscription = Business.GetSubscription(Business.GetCustomerByUserName(strUser), 9);
			Assert.True(subscription.IsEval);
			// The trial limits the subscription to 100 records.
			Assert.Equal(100, subscription.MaxRecords);
		}

		[Fact]
		public void OrderHistoryAndPrintShowOwnOrders()
		{
			Customer customer = NewCustomer(), other = NewCustomer();
			var order = new Order { Name = "Order", Customer = customer.ID, Date = DateTime.Now, Code = 2, Product = "Pro", Months = 12, OrgName = "Org", Email = customer.Email, TransactionID = "T" + customer.ID, CurrencyCode = "USD", Total = 120, ExpiresOn = DateTime.Today.AddYears(1), PrevExpiresOn = DateTime.Today, HostingExpiresOn = DateTime.Today, PrevHostingExpiresOn = DateTime.Today };
			Site.Assert(Business.Add(order, Site.SystemUser));
			var web = new SiteClient();
			LogIn(web, customer.UserName, Password);
			Assert.Contains("T" + customer.ID, web.Get("OrderHistory.aspx"));
			Assert.Contains("Total: 120", web.Get("utils/PrintOrder.aspx?OrderID=" + order.ID));
			// another customer sees neither
			var web2 = new SiteClient();
			LogIn(web2, other.UserName, Password);
			// Passing another customer's ID in the query still lists only the logged-in customer's
			// orders.
			Assert.DoesNotContain("T" + customer.ID, web2.Get("OrderHistory.aspx?CustomerID=" + customer.ID));
			web2.Get("utils/PrintOrder.aspx?OrderID=" + order.ID);
			// Printing someone else's order redirects with action=timedout.
			Assert.Contains("action=timedout", web2.LastUrl);
		}

		[Fact]
		public void LinkSalesforceOrg()
		{
			Customer customer = NewCustomer();
			var web = new SiteClient();
			LogIn(web, customer.UserName, Password);
			try
			{
				string html = web.Get("SelfUpdateOrganization.aspx");
				// Posts a Salesforce login and returns lbSfUserError, reusing one page load for
				// each attempt.
				Func<string, string, string> link = (l, p) => Label(web.Post("SelfUpdateOrganization.aspx", html, new Dictionary<string, string> { { P + "edLogin", l }, { P + "edPassword", p }, { P + "btnLogin", "x" } }), "lbSfUserError");
				Assert.Contains("cannot be blank", link("", ""));
				Assert.Contains("Invalid", link("jane@landevo.test", "wrong"));
				link("jane@landevo.test", "Jane#2024");
				// A valid login links the customer to that login's org.
				Assert.Equal("00D000000000001", Business.GetCustomerByID(customer.ID).OrgID);
			}
			finally
			{
				// the stand-in's org stays with its own customers
				Business.Delete(new landevo.platform.eObject[] { customer }, Site.SystemUser);
			}
		}
			[Fact]
		public void ProfileEditAndUtilityUpgrade()
		{
			Customer customer = NewCustomer();
			// Sets both encrypted-password fields so the utility upgrade has something to clear.
			customer.UseEncryptedPassword = true;
			customer.EncryptedPassword = "x";
			Site.Assert(Business.Update(customer, customer));
			var web = new SiteClient();
			LogIn(web, customer.UserName, Password);
			string dv = P + "detailViewCustomer";
			// Edit$0 puts the details view's first record into edit mode.
			string html = web.Post("Profile.aspx", web.Get("Profile.aspx"), new Dictionary<string, string> { { "__EVENTTARGET", dv }, { "__EVENTARGUMENT", "Edit$0" } });
			// Fills ctl01 to ctl11 and submits through ctl12, the update control.
			var fields = new Dictionary<string, string> { { "__EVENTTARGET", dv + "$ctl12" } };
			string[] values = { customer.Email, "New Org", "555", "", "", "Street 9", "", "Town", "ST", "123", "US" };
			for (int i = 0; i < values.Length; i++)
				fields[dv + "$ctl" + (i + 1).ToString("00")] = values[i];
			web.Post("Profile.aspx", html, fields);
			Assert.Equal("Town", Business.GetCustomerByID(customer.ID).City);

			// Confirming the upgrade clears UseEncryptedPassword and EncryptedPassword but keeps
			// the edited profile fields.
			web.Post("profile/UtilityUpgrade.aspx", web.Get("profile/UtilityUpgrade.aspx"), new Dictionary<string, string> { { P + "btnYes", "Yes" } });
			customer = Business.GetCustomerByID(customer.ID);
			Assert.False(customer.UseEncryptedPassword);
			Assert.Equal("", customer.EncryptedPassword);
			Assert.Equal("New Org", customer.OrgName);
		}

		[Fact]
		public void ActivationsRefuseWhatTheyMust()
		{
			// owner holds the fixed org, so activating it for customer must fail.
			Customer customer = NewCustomer(), owner = NewCustomer("00D000000000001");
			var web = new SiteClient();
			LogIn(web, customer.UserName, Password);
			// the stand-in's org has its customer already; a wrong password gets no org
			string html = web.Get("SalesforceActivation.aspx");
			Func<string, string> activate = p => Label(web.Post("SalesforceActivation.aspx", html, new Dictionary<string, string> { { P + "edLogin", "jane@landevo.test" }, { P + "edPassword", p }, { P + "btnLogin", "x" } }), "lbError");
			try
			{
				// A wrong password yields some error text.
				Assert.NotEqual("", activate("wrong"));
				// Correct credentials for an org that already has a customer are refused.
				Assert.Contains("already been used", activate("Jane#2024"));
			}
			finally
			{
				Business.Delete(new landevo.platform.eObject[] { owner }, Site.SystemUser);
			}
			// Neither attempt changed the customer's org.
			Assert.Equal(customer.OrgID, Business.GetCustomerByID(customer.ID).OrgID);
			// the standalone activation code is refused on a hosted site
			Assert.Contains("Standalone", Label(web.Post("utils/Activate.aspx", web.Get("utils/Activate.aspx"), new Dictionary<string, string> { { P + "edActivationCode", "abc" }, { P + "btnActivate", "x" } }), "lbError"));
		}
			[Fact]
		public void DashboardListsAndAdminDeletes()
		{
			Customer customer = NewCustomer(), admin = NewCustomer();
			// Admin rights are granted through Update after creation.
			admin.IsAdmin = true;
			Site.Assert(Business.Update(admin, admin));
			Site.Assert(Business.Subscribe(customer, Business.GetProductById(ProID)));
			Subscription subscription = Business.GetSubscription(customer.ID, 2);
			var web = new SiteClient();
			LogIn(web, customer.UserName, Password);
			Assert.Contains(subscription.ID, web.Get("Subscriptions.aspx"));
			// a customer gets no actions, and sees only his own subscriptions
			Assert.DoesNotContain("value=\"Delete\"", web.Get("Subscriptions.aspx"));
			var web2 = new SiteClient();
			LogIn(web2, NewCustomer().UserName, Password);
			// Another customer passing this ID in the query does not see the subscription.
			Assert.DoesNotContain(subscription.ID, web2.Get("Subscriptions.aspx?CustomerID=" + customer.ID));

			var webAdmin = new SiteClient();
			LogIn(webAdmin, admin.UserName, Password);
			string url = "Subscriptions.aspx?CustomerID=" + customer.ID, html = webAdmin.Get(url);
			// The first row's select name, minus "cmbAction", is the row's naming prefix.
			string row = Regex.Match(html, "name=\"([^\"]*)cmbAction\"").Groups[1].Value;
			html = webAdmin.Post(url, html, new Dictionary<string, string> { { row + "cmbAction", "Delete" }, { row + "btnAction", "Go" } });
			// Delete asks for confirmation; the second post answers Yes with the subscription's ID
			// in DeleteID.
			webAdmin.Post(url, html, new Dictionary<string, string> { { "DeleteID", subscription.ID }, { P + "btnYes", "Yes" } });
			// The subscription is gone from the store.
			Assert.Null(Business.GetSubscriptionByID(subscription.ID));
		}
	}
}
