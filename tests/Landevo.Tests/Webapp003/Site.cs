using System;
using landevo.db;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;

namespace Landevo.Tests.Webapp003
{
	[Xunit.CollectionDefinition(Site.Collection, DisableParallelization = true)]
	public class MainCollection { }

	// The site's start for the tests: web.config is not read here, so what Global's static
	// constructor takes from it (the "default" connection string, provider Microsoft.Data.Odbc) is
	// given to landevo.platform.Main directly.
	static class Site
	{
		// Main keeps the application whose records it maps (and its connection) in statics that
		// other parts' tests point elsewhere: the tests that use it run alone, after the others.
		public const string Collection = "Webapp003 landevo.platform.Main";

		// The user that the site's own jobs save as (Global.SystemUser).
		public static readonly Customer SystemUser = new Customer { Name = "System" };

		// Global's static constructor (on its first use) sets Main from web.config, which tests
		// lack: this runs after it.
		public static void Start()
		{
			Main.Application = "landevo.sforce.webapps";
			Main.DBConType = DBConType.Odbc;
			Main.DBQueryType = DBQueryType.MySQL;
			Main.DBConnectionString = Environment.GetEnvironmentVariable("DB_ODBC") ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=landevo;Uid=landevo;Pwd=landevo;Option=3;INITSTMT=SET SESSION sql_mode='MSSQL,ANSI_QUOTES'";
		}

		// A customer of a new organisation with one FTP Attachments Pro subscription.
		public static Subscription AddCustomer(out Customer customer, DateTime dtExpiresOn)
		{
			Start();
			customer = new Customer { Name = "Test user", OrgID = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12), OrgName = "Test org", Email = "user@org.example" };
			Assert(Business.Add(customer, SystemUser));
			Subscription subscription = new Subscription { Name = "FTP Attachments Pro", Customer = customer.ID, Code = (int)ProductType.ManageAttachments, ExpiresOn = dtExpiresOn, LicensedUsers = 5, ActiveUsers = 3, LastLicenseCheck = DateTime.Today };
			Assert(Business.Add(subscription, SystemUser));
			return subscription;
		}

		public static void Assert(eError error)
		{
			Xunit.Assert.True(error.Success, error.ErrorCode + " " + error.ErrorMessage);
		}
	}
}
