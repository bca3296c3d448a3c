using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Text.RegularExpressions;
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
	// site and the Salesforce stand-in (stubs/salesforce, org 00D000000000001EAA).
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

		// ftp/SelfServicePortal.aspx as the portal posts the form of SelfServicePortalSetupHelper's snippet (the
		// portal user's session cookie IXROVIK__VIEWSTATE, OrgID, SelfServicePortal=true) for a case, for the stand-in
		// org's customer whose settings name the self-service Salesforce user (SalesforceSecuritySetup) and show all
		// case attachments (SelfServicePortalSettings): the portal user is found in the stand-in, the site hands
		// itself the session as SSPParams and lists the case's FTP attachments.
		[Fact]
		public void SelfServicePortalListsTheCasesAttachments()
		{
			using (var org = new Attach003.Org())
			{
				org.UseStandInCustomer();
				org.SaveProfile("attach003 ftp", landevo.net.storage.StorageType.FTP);
				FTPAttachmentsSettings settings = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettings(org.Subscription, typeof(FTPAttachmentsSettings));
				settings.SelfServiceProfile.SelfServiceUserLogin = "admin@landevo.test";
				settings.SelfServiceProfile.SelfServicePassword = "Admin#2024";
				settings.SelfServiceProfile.CanUserView = true;
				settings.SSPSetting.ViewCase = AttachmentList.All;
				Site.Assert(settings.SaveSettings(org.Subscription, Site.SystemUser));

				SFService service = SFService.GetServiceFromSession("https://test.my.salesforce.com/services/Soap/u/51.0/00D000000000001", org.SessionID, org.Customer.OrgID);
				string strName = "ssp-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
				string strCase = service.Service.create(new[] { new sObject { type = "Case", Any = new[] { SFBusiness.GetNewXmlElement("Subject", strName) } } })[0].id;
				Assert.True(service.Service.create(new[] { new sObject { type = "IXROVIK__FTPAttachment__c", Any = new[] { SFBusiness.GetNewXmlElement("Name", strName),
					SFBusiness.GetNewXmlElement("IXROVIK__Case__c", strCase), SFBusiness.GetNewXmlElement("IXROVIK__LastVersionID__c", "1") } } })[0].success);
				SaveResult user = service.Service.create(new[] { new sObject { type = "SelfServiceUser", Any = new[] { SFBusiness.GetNewXmlElement("Username", strName + "@portal.example"),
					SFBusiness.GetNewXmlElement("LastName", "Portal"), SFBusiness.GetNewXmlElement("Name", "Pat Portal") } } })[0];
				Assert.True(user.success);

				var client = new SiteClient();
				string html = client.Post("ftp/SelfServicePortal.aspx?FieldName=IXROVIK__Case__c&FieldValue=" + strCase, null, new Dictionary<string, string> {
					{ "IXROVIK__VIEWSTATE", "csssid_Client=" + user.id.Substring(0, 11) + org.Customer.OrgID.Substring(4) }, { "OrgID", org.Customer.OrgID }, { "SelfServicePortal", "true" } });
				Assert.Contains("&SSPParams=", client.LastUrl);
				Assert.Contains(">" + strName + "<", html);
			}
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

		// tools/AttachmentsMigrator for the stand-in org's customer (the tool takes only the org that its
		// Salesforce user logs in to) with a migrator subscription whose settings name that user: an
		// attachment of the stand-in chosen by its name is retrieved and migrated (page methods
		// StartMigration, GetMigrationProgress) to the saved FTP profile; it becomes an FTP attachment of
		// its record and its file lands on the FTP server.
		[Fact]
		public void AttachmentsMigratorMovesAnAttachmentToTheSavedProfile()
		{
			using (var org = new Attach003.Org())
			{
				Customer customer = org.Customer = Services003.Services.EnsureCustomer();
				org.UseStandInCustomer();
				org.SaveProfile("attach003 ftp", landevo.net.storage.StorageType.FTP);
				Subscription migrator = null;
				foreach (int iCode in new[] { Products.FTPAttachmentsServer, Products.FTPAttachmentsMigrator }) // the migrator needs the server product too
				{
					migrator = landevo.sforce.webapp.code.Business.GetSubscription(customer, iCode);
					if (migrator == null || migrator.ExpiresOn <= DateTime.Today.AddDays(31))
					{
						migrator = new Subscription { Name = "Attach003 " + iCode, Customer = customer.ID, Code = iCode, ExpiresOn = DateTime.Today.AddYears(1), HostingExpiresOn = DateTime.Today.AddYears(1), LicensedUsers = 50 };
						Site.Assert(landevo.sforce.webapp.code.Business.Add(migrator, Site.SystemUser));
					}
				}
				FTPAttachmentsSettings settings = new FTPAttachmentsSettings(new ServerProfile());
				settings.MigratorSettings.SalesforceUserProfile.Login = "admin@landevo.test";
				settings.MigratorSettings.SalesforceUserProfile.Password = "Admin#2024";
				Site.Assert(settings.SaveSettings(migrator, Site.SystemUser));

				SFService service = SFService.GetServiceFromSession("https://test.my.salesforce.com/services/Soap/u/51.0/00D000000000001", org.SessionID, customer.OrgID);
				string strName = "mig-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
				string strAccount = service.Service.create(new[] { new sObject { type = "Account", Any = new[] { SFBusiness.GetNewXmlElement("Name", "Tools003 " + strName) } } })[0].id;
				Assert.True(service.Service.create(new[] { new sObject { type = "Attachment", Any = new[] { SFBusiness.GetNewXmlElement("Name", strName),
					SFBusiness.GetNewXmlElement("Body", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("migrated"))), SFBusiness.GetNewXmlElement("BodyLength", "8"),
					SFBusiness.GetNewXmlElement("ParentId", strAccount) } } })[0].success);

				SiteClient client = org.LogIn();
				const string path = "tools/AttachmentsMigrator.aspx";
				string html = client.Get(path);
				const string page = "ctl00$PageContent$";
				html = client.Post(path, html, new Dictionary<string, string> { { "__EVENTTARGET", page + "cmbLinkedObjects" }, { page + "cmbLinkedObjects", "Account" } });
				html = client.Post(path, html, new Dictionary<string, string> { { page + "cmbLinkedObjects", "Account" }, { page + "cmbServerProfiles", "attach003 ftp" },
					{ page + "edLimit", "10" }, { page + "edComment", "migrated by tools003" }, { page + "criteriaParent$cmbFields1", "Name" }, { page + "criteriaParent$cmbOperator1", "equals" },
					{ page + "criteriaParent$edValue1", "Tools003 " + strName }, { page + "buttonRetreive", "Retrieve" } });
				Assert.Contains("1 records found", html);
				string strMigratorID = Regex.Match(html, "name=\"" + Regex.Escape(page) + "hdnMigratorID\"[^>]*value=\"([^\"]+)\"").Groups[1].Value;
				Assert.Contains("\"d\":", client.PostJson(path + "/StartMigration", "{\"strMigratorID\":\"" + strMigratorID + "\"}"));
				string strProgress = null;
				for (int i = 0; i < 100; i++)
				{
					strProgress = client.PostJson(path + "/GetMigrationProgress", "{\"strMigratorID\":\"" + strMigratorID + "\"}");
					if (strProgress.Contains("\"InProgress\":false") && strProgress.Contains("\"RecordsProcessed\":1"))
						break;
					Thread.Sleep(200);
				}
				Assert.Contains("\"OverallStatus\":\"Processing complete", strProgress);
				Assert.DoesNotContain("could not be processed", strProgress);
				QueryResult migrated = service.Service.query("Select Id, IXROVIK__Parent__c, IXROVIK__ServerProfile__c From IXROVIK__FTPAttachment__c Where Name = '" + strName + "'");
				Assert.Equal(1, migrated.size);
				Assert.Equal("attach003 ftp", SFBusiness.GetValue(migrated.records[0].Any, "IXROVIK__ServerProfile__c"));
				Assert.Equal(strAccount, SFBusiness.GetValue(migrated.records[0].Any, "IXROVIK__Parent__c"));
				Assert.Equal(0, service.Service.query("Select Id From Attachment Where Name = '" + strName + "'").size); // moved, not copied
				var list = (System.Net.FtpWebRequest)System.Net.WebRequest.Create("ftp://127.0.0.1:2121/attach003/");
				list.Method = System.Net.WebRequestMethods.Ftp.ListDirectory;
				list.Credentials = new System.Net.NetworkCredential("landevostore", "landevostore");
				using (var reader = new System.IO.StreamReader(list.GetResponse().GetResponseStream()))
					Assert.Contains(SFBusiness.GetID18(migrated.records[0].Id) + "~1~" + strName, reader.ReadToEnd());
			}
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

		// Two customers open FTPAutomatedMigratorTool one after the other: the page method Status of the first
		// lists the server profiles of the first's Pro subscription, not those of the one who opened it last.
		[Fact]
		public void MigratorToolAnswersEachCustomerWithItsOwnProfiles()
		{
			var clients = new List<SiteClient>();
			var names = new List<string>();
			for (int i = 0; i < 2; i++)
			{
				Customer customer;
				clients.Add(LogIn(out customer));
				names.Add("tools003 " + customer.OrgID);
				Subscription pro = new Subscription { Name = "Tools003 Pro", Customer = customer.ID, Code = (int)ProductType.ManageAttachments, ExpiresOn = DateTime.Today.AddYears(1), HostingExpiresOn = DateTime.Today.AddYears(1), LicensedUsers = 5 };
				Site.Assert(Business.Add(pro, Site.SystemUser));
				FTPAttachmentsSettings settings = new FTPAttachmentsSettings();
				Site.Assert(settings.AddFTPServer(new ServerProfile(names[i])));
				Site.Assert(settings.SaveSettings(pro, Site.SystemUser));
				clients[i].Get("tools/FTPAttachments/FTPAutomatedMigratorTool.aspx");
			}
			string json = clients[0].PostJson("tools/FTPAttachments/FTPAutomatedMigratorTool.aspx/GetServerProfileAndMigratorStatus", "{}");
			Assert.Contains(names[0], json);
			Assert.DoesNotContain(names[1], json);
		}
	}
}
