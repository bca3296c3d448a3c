using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Landevo.Tests.Settings003
{
	// The settings pages under their masters, from the served site, on customers made here.
	public class SettingsPageTests
	{
		const string ProPage = "ftp/settings/SalesforceUserSetup.aspx?ID=", MigratorPage = "ftp/settings/MigratorSalesforceUserSetup.aspx?ID=";

		static string Button(string strHtml, string strID)
		{
			return Regex.Match(strHtml, "name=\"([^\"]*\\$" + strID + ")\"").Groups[1].Value;
		}

		[Fact]
		public void ProMasterRefusesSubscriptionWithoutPro()
		{
			var b = new SettingsBrowser();
			string strBasic = b.AddSubscription(1);
			Assert.Contains("This is not a Pro subscription.", b.Open(ProPage + strBasic));
			Assert.Contains("errors/Error.aspx", b.LastUrl);
			b.Delete();
		}

		[Fact]
		public void MigratorMasterRefusesOtherProductsAndMigratorWithoutPro()
		{
			var b = new SettingsBrowser();
			string strPro = b.AddSubscription(2);
			Assert.Contains("This is not a Migrator subscription.", b.Open(MigratorPage + strPro));
			var c = new SettingsBrowser();
			Assert.Contains("The Migrator requires a Pro subscription.", c.Open(MigratorPage + c.AddSubscription(9)));
			b.Delete();
			c.Delete();
		}

		// Migrator master with a Pro subscription beside: the Salesforce user is reset (login cleared,
		// Salesforce defaults on), saved, and the page shows it so when opened again.
		[Fact]
		public void MigratorSalesforceUserResetIsSavedAndShown()
		{
			var b = new SettingsBrowser();
			b.AddSubscription(2);
			string strID = b.AddSubscription(9, "<MigratorSettings><SalesforceUserProfile><UseSalesforceDefaults>false</UseSalesforceDefaults><Login>old@settings.test</Login></SalesforceUserProfile></MigratorSettings>");
			Assert.Contains("old@settings.test", b.Open(MigratorPage + strID));
			b.Submit(new Dictionary<string, string> { { Button(b.Html, "btnReset"), "Reset" } });
			string strData = SettingsBrowser.Data(strID);
			Assert.Contains("<UseSalesforceDefaults>true</UseSalesforceDefaults>", strData);
			Assert.DoesNotContain("old@settings.test", strData);
			Assert.DoesNotContain("old@settings.test", b.Open(MigratorPage + strID));
			b.Delete();
		}

		// Migrator master: the object defaults (folder, comment, limit) are saved and shown again. With
		// no Salesforce user set the object list is empty, so they are kept for the empty object name.
		[Fact]
		public void MigratorSettingsSavesObjectDefaults()
		{
			var b = new SettingsBrowser();
			b.AddSubscription(2);
			string strID = b.AddSubscription(9, "<MigratorSettings />"), strPage = "ftp/settings/MigratorSettings.aspx?ID=" + strID;
			b.Open(strPage);
			b.Submit(new Dictionary<string, string> { { Button(b.Html, "edFolder"), "Migrated/Cases" }, { Button(b.Html, "edLimit"), "250" }, { Button(b.Html, "btnUpdate"), "Save" } });
			Assert.Contains("<Folder>Migrated/Cases</Folder>", SettingsBrowser.Data(strID));
			string strHtml = b.Open(strPage);
			Assert.Contains("value=\"Migrated/Cases\"", strHtml);
			Assert.Contains("value=\"250\"", strHtml);
			b.Delete();
		}

		// Migrator master: object defaults saved on a subscription that keeps FTPAttachmentsSettings are kept
		// inside them, beside the migrator's other settings (its file name settings stay).
		[Fact]
		public void MigratorSettingsKeepsTheOtherSettings()
		{
			var b = new SettingsBrowser();
			b.AddSubscription(2);
			string strID = b.AddSubscription(9, "<FTPAttachmentsSettings><FileNameSettings><Extensions>exe,bat</Extensions></FileNameSettings></FTPAttachmentsSettings>");
			b.Open("ftp/settings/MigratorSettings.aspx?ID=" + strID);
			b.Submit(new Dictionary<string, string> { { Button(b.Html, "edFolder"), "Migrated/Kept" }, { Button(b.Html, "btnUpdate"), "Save" } });
			string strData = SettingsBrowser.Data(strID);
			Assert.Contains("<Folder>Migrated/Kept</Folder>", strData);
			Assert.Contains("<Extensions>exe,bat</Extensions>", strData);
			b.Delete();
		}

		// AmazonS3Default picks the master by the subscription's product (Free for code 1): without Pro
		// it says that S3 needs Pro; with Pro it goes on to the Pro subscription's settings page.
		[Fact]
		public void AmazonS3DefaultNeedsPro()
		{
			var b = new SettingsBrowser();
			string strBasic = b.AddSubscription(1);
			string strHtml = b.Open("ftp/settings/AmazonS3Default.aspx?ID=" + strBasic);
			Assert.Contains("Amazon S3 requires Pro.", strHtml);
			Assert.Contains("TreeView1", strHtml);
			string strPro = b.AddSubscription(2);
			SettingsBrowser.SetSettingPage(strPro, "/ftp/settings/AmazonS3Settings.aspx");
			b.Open("ftp/settings/AmazonS3Default.aspx?ID=" + strBasic);
			Assert.EndsWith("ftp/settings/AmazonS3Settings.aspx?ID=" + strPro, b.LastUrl);
			b.Delete();
		}

		// Harmless mistakes: an ID of the wrong form, and another customer's subscription.
		[Fact]
		public void SettingsPagesTurnAwayBadIDAndOtherCustomers()
		{
			var b = new SettingsBrowser();
			Assert.Contains("Invalid ID.", b.Open(MigratorPage + "1234"));
			var other = new SettingsBrowser();
			b.Open(ProPage + other.AddSubscription(2));
			Assert.Contains("Login.aspx?action=timedout", b.LastUrl);
			b.Delete();
			other.Delete();
		}
	}
}
