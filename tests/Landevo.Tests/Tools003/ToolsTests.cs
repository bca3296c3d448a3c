using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Threading;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.tools.FTPAttachments;
using landevo.sforce.webapps;
using Salesforce.StreamingAPI;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;
using Xunit;

namespace Landevo.Tests.Tools003
{
	// The tools that Salesforce opens (self-service portal, Salesforce login, the migrators) against the served
	// site and the Salesforce stand-in (stubs/salesforce, org 00D000000000001EAA). Jobs that read a subscription's
	// FTPAttachmentsSettings can't run here: its constructor encrypts a placeholder password with the all-zero
	// DES key (README, what does not run).
	[Collection(Site.Collection)]
	public class ToolsTests
	{
		const string OrgID = "00D000000000001EAA";

		// The migrator's Salesforce user, logged in as the code logs in (SFService.GetServiceByLogin) with what
		// web.config gives the site and the test host lacks.
		static SFService Login()
		{
			Site.Start();
			NameValueCollection appSettings = ConfigurationManager.AppSettings;
			typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(appSettings, false, null);
			appSettings["SforceAPIUrl"] = "https://test.my.salesforce.com/services/Soap/u/51.0";
			appSettings["ApplicationType"] = "Hosted";
			return SFService.GetServiceByLogin("admin@landevo.test", "Admin#2024");
		}

		[Fact]
		public void SelfServicePortalWithoutPortalSessionIsRefused()
		{
			Site.Start();
			string html = new SiteClient().Get("ftp/SelfServicePortal.aspx?OrgID=" + OrgID + "&FieldName=IXROVIK__Case__c&FieldValue=500000000000001AAA");
			Assert.Contains(">Init failed, unable to verify license country.<", html); // Resources.Features.InitFailure
		}

		// A customer of its own organisation with a migrator subscription (no settings saved), logged in to the site.
		static SiteClient LogIn(out Customer customer, bool bEvalUsedUp = false)
		{
			Subscription subscription = Site.AddCustomer(out customer, DateTime.Today.AddYears(1));
			subscription.Code = (int)SFServiceID.FTPAttachmentsMigrator;
			subscription.IsEval = bEvalUsedUp;
			subscription.UsedRecords = subscription.MaxRecords = bEvalUsedUp ? 50 : 0;
			Site.Assert(Business.Update(subscription, Site.SystemUser));
			customer.UserName = "tools" + customer.OrgID;
			customer.Password = landevo.utils.EncryptDecrypt.GenerateSHA256Hash("Tools#2024");
			Site.Assert(Business.Update(customer, Site.SystemUser));
			SiteClient client = new SiteClient();
			client.Post("Login.aspx", client.Get("Login.aspx"), new System.Collections.Generic.Dictionary<string, string> {
				{ "ctl00$PageContent$Login1$edUserName", customer.UserName }, { "ctl00$PageContent$Login1$edPassword", "Tools#2024" }, { "ctl00$PageContent$Login1$btnLogin", "Login" } });
			return client;
		}

		// tools/SalesforceLogin: the Salesforce login of its control is checked against the stand-in.
		[Fact]
		public void SalesforceLoginRefusesAWrongPassword()
		{
			Customer customer;
			SiteClient client = LogIn(out customer);
			const string path = "tools/SalesforceLogin.aspx?ReturnUrl=%2Fversion.txt&MessageID=Migrator";
			string html = client.Post(path, client.Get(path), new System.Collections.Generic.Dictionary<string, string> {
				{ "ctl00$PageContent$SalesforceLogin$edLogin", "admin@landevo.test" }, { "ctl00$PageContent$SalesforceLogin$edPassword", "wrong" },
				{ "ctl00$PageContent$SalesforceLogin$btnLogin1", "Login" } });
			Assert.Contains("INVALID_LOGIN: Invalid username, password", html);
		}

		// tools/AttachmentsMigrator keeps the evaluation cap: with the records of the trial used up, the tool is
		// not shown.
		[Fact]
		public void AttachmentsMigratorStopsAtTheEvaluationCap()
		{
			Customer customer;
			string html = LogIn(out customer, true).Get("tools/AttachmentsMigrator.aspx");
			Assert.Contains("50 Limit Cannot Exceeds 50 Records", html);
			Assert.DoesNotContain("buttonRetreive", html);
		}

		// The streaming migrator's client: handshake and subscription to MigratorQueuePushTopic on the CometD
		// stand-in with the migrator's Salesforce user, then the stop that unsubscribes and disconnects.
		[Fact]
		public void StreamingMigratorStartsAndStopsOverCometD()
		{
			SFService service = Login();
			FTPAttachmentsSettings settings = new FTPAttachmentsSettings(new ServerProfile());
			settings.MigratorSettings.SalesforceUserProfile.Login = "admin@landevo.test";
			settings.MigratorSettings.SalesforceUserProfile.Password = "Admin#2024";
			StreamingAPIMain streaming = new StreamingAPIMain(null, settings);
			Assert.Equal("FTP Advance Migrator Tool is Started.", streaming.StartSalesforceHandshaking().ErrorMessage);

			// A queue record pushed by Salesforce reaches the listener, which checks the tool's licence first:
			// the hosted site is refused (standalone only), so the record is left queued.
			FTPAutomatedMigratorTool.isValidForDisplayRec = true;
			sObject queued = new sObject { type = "IXROVIK__MigratorQueue__c", Any = new[] { SFBusiness.GetNewXmlElement("Name", "pushed.txt"),
				SFBusiness.GetNewXmlElement("IXROVIK__Status__c", "Queued") } };
			SaveResult saved = service.Service.create(new[] { queued })[0];
			Assert.True(saved.success);
			for (int i = 0; i < 100 && FTPAutomatedMigratorTool.isValidForDisplayRec; i++)
				Thread.Sleep(100);
			Assert.False(FTPAutomatedMigratorTool.isValidForDisplayRec);
			Assert.Equal("Queued", SFBusiness.GetValue(SFBusiness.Query(service, "Select IXROVIK__Status__c From IXROVIK__MigratorQueue__c Where Id = '" + saved.id + "'")[0].Any, "IXROVIK__Status__c"));
			Assert.Equal("FTP Advance Migrator Tool is Stopped.", streaming.StopSalesforceHandshaking().ErrorMessage);

			settings.MigratorSettings.SalesforceUserProfile = new SalesforceUserProfile();
			landevo.platform.eError missing = new StreamingAPIMain(null, settings).StartSalesforceHandshaking();
			Assert.False(missing.Success);
			Assert.StartsWith("Please save your salesforce credential", missing.ErrorMessage);
		}

		// FTPAutomatedMigratorTool's page method Start, as its page calls it: without the migrator's Salesforce
		// user saved, the tool refuses to start.
		[Fact]
		public void MigratorToolRefusesToStartWithoutSavedCredentials()
		{
			Customer customer;
			SiteClient client = LogIn(out customer);
			Assert.Contains("PageMethods.StartAdvanceMigrator", client.Get("tools/FTPAttachments/FTPAutomatedMigratorTool.aspx"));
			string json = client.PostJson("tools/FTPAttachments/FTPAutomatedMigratorTool.aspx/StartAdvanceMigrator", "{\"thrdCount\":\"1\",\"serverProf\":\"Default\"}");
			Assert.Contains("To start FTP Attachments Migrator Tool, Please save your salesforce credential", json);
		}
	}
}
