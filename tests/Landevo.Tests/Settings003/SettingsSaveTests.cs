using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Landevo.Tests.Settings003
{
	// The settings pages as their menu opens them (ftp/settings/<page>.aspx?ID=<subscription>): edit,
	// save, open again and the saved value shows; a stored password shows decrypted.
	public class SettingsSaveTests
	{
		// The customer of the Salesforce stand-in's org, kept under its 15-character id as the pages compare it.
		const string SeedOrg15 = "00D000000000001";

		static string Page(string strPage, string strID) { return "ftp/settings/" + strPage + ".aspx?ID=" + strID; }

		// Clicks the n-th postback link with the text (Edit, Update ...).
		static string Click(SettingsBrowser b, string strText, IDictionary<string, string> fields = null, int n = 0)
		{
			MatchCollection mc = Regex.Matches(b.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>" + strText + "<");
			Assert.True(mc.Count > n, strText + " not on the page");
			return b.Submit(fields, mc[n].Groups[1].Value, mc[n].Groups[2].Value);
		}

		// Edits the details view (auto-generated rows, headed by property name) and saves the values.
		static string EditAndSave(SettingsBrowser b, IDictionary<string, string> values, int n = 0)
		{
			Click(b, "Edit", null, n);
			var fields = new Dictionary<string, string>();
			foreach (var kv in values)
				fields[b.RowInput(kv.Key)] = kv.Value;
			return Click(b, "Update", fields);
		}

		static string Text(string strHtml) { return Regex.Replace(Regex.Replace(strHtml, "<[^>]+>", " "), "\\s+", " "); }

		[Fact]
		public void ProSettingsAreSavedAndShownAgain()
		{
			var b = new SettingsBrowser();
			string strID = b.AddSubscription(2);
			b.LogIn();
			Assert.Equal(Page("CleanUpSettings", strID), b.MenuLink("CleanUpSettings"));
			b.Open(Page("CleanUpSettings", strID));
			EditAndSave(b, new Dictionary<string, string> { { "NoDaysToCleanUp", "12" } });
			Assert.Contains("NoDaysToCleanUp 12 ", Text(b.Open(Page("CleanUpSettings", strID))));

			b.Open(b.MenuLink("EmailDefaultSettings"));
			EditAndSave(b, new Dictionary<string, string> { { "MaxTotalFileSize", "9" }, { "BaseUrl", "http://settings.test/" } });
			Assert.Contains("MaxTotalFileSize 9 MaxFileSize 2 LinkExpirationDays 30 BaseUrl http://settings.test/", Text(b.Open(Page("EmailDefaultSettings", strID))));

			b.Open(b.MenuLink("SMTPServerSettings"));
			EditAndSave(b, new Dictionary<string, string> { { "SMTPServer", "127.0.0.1" }, { "Port", "2525" }, { "Login", "settings" }, { "Password", "Smtp#pass" } });
			Assert.DoesNotContain("Smtp#pass", SettingsBrowser.Data(strID));
			Assert.Contains("Login settings PasswordEnc", Text(b.Open(Page("SMTPServerSettings", strID))));
			Assert.Contains("Password Smtp#pass ", Text(b.Html));

			b.Open(b.MenuLink("AuditInformation"));
			Click(b, "Edit");
			Click(b, "Update", new Dictionary<string, string> { { Regex.Match(b.Html, "name=\"([^\"]*detailsviewAuditSettings[^\"]*)\"").Groups[1].Value, "on" } });
			Assert.Contains("<AuditEnable>true</AuditEnable>", SettingsBrowser.Data(strID));

			b.Open(b.MenuLink("AmazonS3Settings"));
			Assert.Contains("Successfully Added", EditAndSave(b, new Dictionary<string, string> { { "Mode", "Standard" } }));
			Assert.Contains("<Mode>Standard</Mode>", SettingsBrowser.Data(strID));

			b.Open(b.MenuLink("CaseCommentsSettings"));
			b.Submit(new Dictionary<string, string> { { "ctl00$PageContent$chkAttachmentAdded", "on" }, { "ctl00$PageContent$txtAttachmentAdded", "Added by test" }, { "ctl00$PageContent$btnSubmit", "Save" } });
			Assert.Contains("value=\"Added by test\"", b.Open(Page("CaseCommentsSettings", strID)));

			// FilenameSettings refuses a name with characters outside ASCII and keeps a plain list.
			const string Dv = "ctl00$PageContent$detailsviewFileSettings$";
			b.Open(b.MenuLink("FilenameSettings"));
			Click(b, "Edit");
			Assert.Contains("has Unicode characters", Click(b, "Update", new Dictionary<string, string> { { Dv + "edExtensions", "ex\u00e9" } }));
			Click(b, "Update", new Dictionary<string, string> { { Dv + "edExtensions", "exe,bat" }, { Dv + "edAllowedCharacters", "%&" } });
			Assert.Contains("Extensions Deny: exe,bat Characters Deny: %&", Text(b.Open(Page("FilenameSettings", strID))));
			b.Delete();
		}

		// A settings page left open while the browser signs in as another customer: its update no longer
		// saves into the first customer's subscription (the post is checked as the first load is).
		[Theory]
		[InlineData("EmailDefaultSettings", "MaxTotalFileSize", "<MaxTotalFileSize>9</MaxTotalFileSize>")]
		[InlineData("CleanUpSettings", "NoDaysToCleanUp", "<NoDaysToCleanUp>9</NoDaysToCleanUp>")]
		[InlineData("SMTPServerSettings", "Port", "<Port>9</Port>")]
		public void SettingsUpdateIsForTheSignedInCustomersSubscription(string strPage, string strField, string strSaved)
		{
			var b = new SettingsBrowser();
			var other = new SettingsBrowser();
			string strID = b.AddSubscription(2), strOwner = b.CustomerID;
			try
			{
				b.Open(Page(strPage, strID));
				Click(b, "Edit");
				string strHtml = b.Html, strInput = b.RowInput(strField);
				b.CustomerID = other.CustomerID;
				b.LogIn();
				b.Html = strHtml;
				Click(b, "Update", new Dictionary<string, string> { { strInput, "9" } });
				Assert.DoesNotContain(strSaved, SettingsBrowser.Data(strID) ?? "");
			}
			finally
			{
				b.CustomerID = strOwner;
				b.Delete();
				other.Delete();
			}
		}

		// EmailSalesforceUserSetup posted back after signing in again (a new session): the page answers
		// with its form.
		[Fact]
		public void EmailSalesforceUserSetupAnswersAPostAfterSigningInAgain()
		{
			var b = new SettingsBrowser();
			string strID = b.AddSubscription(2);
			try
			{
				b.Open(Page("EmailSalesforceUserSetup", strID));
				string strHtml = b.Html;
				b.LogIn();
				b.Html = strHtml;
				Assert.Contains("detailsViewSalesforce", Click(b, "Edit"));
			}
			finally
			{
				b.Delete();
			}
		}

		// A customer of the stand-in's org: the Salesforce users are checked by logging in to the
		// stand-in before they are saved, and their passwords show decrypted.
		[Fact]
		public void SalesforceUsersAreCheckedSavedAndShown()
		{
			var b = new SettingsBrowser(SeedOrg15);
			// Others look the org's customer up by its id: this one goes even when an assertion fails.
			try
			{
				string strID = b.AddSubscription(2);
				b.LogIn();
				b.Open(b.MenuLink("EmailSalesforceUserSetup"));
				Assert.Contains("Invalid", EditAndSave(b, new Dictionary<string, string> { { "Login", "admin@landevo.test" }, { "Password", "wrong" } }));
				b.Open(Page("EmailSalesforceUserSetup", strID));
				EditAndSave(b, new Dictionary<string, string> { { "Login", "admin@landevo.test" }, { "Password", "Admin#2024" } });
				Assert.Contains("Login admin@landevo.test PasswordEnc", Text(b.Open(Page("EmailSalesforceUserSetup", strID))));
				Assert.Contains("Password Admin#2024 ", Text(b.Html));

				// The self-service portal needs its Salesforce user first.
				b.Open(Page("SelfServicePortalSettings", strID));
				Assert.Contains("Please specify the Salesforce User", b.Submit(new Dictionary<string, string> { { "ctl00$ctl00$PageContent$PageContent$cases", "All" }, { "ctl00$ctl00$PageContent$PageContent$btnSubmit", "Save" } }));
				b.Open(Page("SalesforceUserSetup", strID));
				EditAndSave(b, new Dictionary<string, string> { { "SelfServiceUserLogin", "jane@landevo.test" }, { "SelfServicePassword", "Jane#2024" } });
				Assert.Contains("SelfServicePassword Jane#2024 ", Text(b.Open(Page("SalesforceUserSetup", strID))));
				Assert.DoesNotContain("Jane#2024", SettingsBrowser.Data(strID));
				b.Open(Page("SelfServicePortalSettings", strID));
				b.Submit(new Dictionary<string, string> { { "ctl00$ctl00$PageContent$PageContent$cases", "All" }, { "ctl00$ctl00$PageContent$PageContent$Solutions", "None" }, { "ctl00$ctl00$PageContent$PageContent$btnSubmit", "Save" } });
				Assert.Contains("value=\"All\" checked=\"checked\"", b.Open(Page("SelfServicePortalSettings", strID)));

				// SalesforceSecuritySetup keeps the portal folder beside the user.
				b.Open(Page("SalesforceSecuritySetup", strID));
				EditAndSave(b, new Dictionary<string, string> { { "DefaultFolder", "Portal" } }, 2);
				Assert.Contains("DefaultFolder Portal ", Text(b.Open(Page("SalesforceSecuritySetup", strID))));

				// SearchLayoutSettings lists the stand-in's Case fields through the saved user; a field added is saved.
				const string P = "ctl00$ctl00$PageContent$PageContent$";
				b.Open(Page("SearchLayoutSettings", strID));
				b.Submit(new Dictionary<string, string> { { P + "lstAvailableFields", "Status" }, { P + "btnAdd.x", "1" }, { P + "btnAdd.y", "1" } });
				b.Submit(new Dictionary<string, string> { { P + "btnUpdate", "Save" } });
				Assert.Contains("<string>Status</string>", SettingsBrowser.Data(strID));
				Assert.Matches("lstSelectedFields\"[^>]*>\\s*(<option[^>]*>[^<]*</option>\\s*)*<option value=\"Status\">", b.Open(Page("SearchLayoutSettings", strID)));
			}
			finally
			{
				b.Delete();
			}
		}

		// SearchLayoutSettings of a subscription that has no settings stored yet: without a Salesforce session
		// the page says so; with one (tools/SalesforceLogin) a layout is saved.
		[Fact]
		public void SearchLayoutIsSavedForASubscriptionWithoutSettings()
		{
			var b = new SettingsBrowser(SeedOrg15);
			try
			{
				string strID = b.AddSubscription(2, "");
				b.LogIn();
				Assert.Contains("Service not available", b.Open(Page("SearchLayoutSettings", strID)));
				const string L = "ctl00$PageContent$SalesforceLogin$";
				b.Open("tools/SalesforceLogin.aspx?ReturnUrl=%2Fversion.txt&MessageID=Migrator");
				b.Submit(new Dictionary<string, string> { { L + "edLogin", "admin@landevo.test" }, { L + "edPassword", "Admin#2024" }, { L + "btnLogin1", "Login" } });
				const string P = "ctl00$ctl00$PageContent$PageContent$";
				b.Open(Page("SearchLayoutSettings", strID));
				b.Submit(new Dictionary<string, string> { { P + "lstAvailableFields", "Status" }, { P + "btnAdd.x", "1" }, { P + "btnAdd.y", "1" } });
				b.Submit(new Dictionary<string, string> { { P + "btnUpdate", "Save" } });
				Assert.Contains("<string>Status</string>", SettingsBrowser.Data(strID));
			}
			finally
			{
				b.Delete();
			}
		}
	}
}
