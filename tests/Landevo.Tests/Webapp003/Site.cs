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
		static bool s_bResources;

		public static readonly Customer SystemUser = new Customer { Name = "System" };

		// Global's static constructor (on its first use) sets Main from web.config, which tests
		// lack: this runs it first. The Resources classes load the App_GlobalResources assembly
		// (ASP.NET compiles it from web/App_GlobalResources; the site assembly embeds the same .resx).
		public static void Start()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Global).TypeHandle);
			if (!s_bResources)
				AppDomain.CurrentDomain.AssemblyResolve += (s, e) => new System.Reflection.AssemblyName(e.Name).Name == "App_GlobalResources" ? typeof(Global).Assembly : null;
			s_bResources = true;
			Main.Application = "landevo.sforce.webapps";
			Main.DBConType = DBConType.Odbc;
			Main.DBQueryType = DBQueryType.MySQL;
			Main.DBConnectionString = Environment.GetEnvironmentVariable("DB_ODBC") ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=landevo;Uid=landevo;Pwd=landevo;Option=3;INITSTMT=SET SESSION sql_mode='MSSQL,ANSI_QUOTES'";
		}

		// A customer of a new organisation with one FTP Attachments Pro subscription (its hosting paid
		// for a year, which the hosted site checks too).
		public static Subscription AddCustomer(out Customer customer, DateTime dtExpiresOn)
		{
			Start();
			customer = new Customer { Name = "Test user", OrgID = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12), OrgName = "Test org", Email = "user@org.example" };
			Assert(Business.Add(customer, SystemUser));
			Subscription subscription = new Subscription { Name = "FTP Attachments Pro", Customer = customer.ID, Code = (int)ProductType.ManageAttachments, ExpiresOn = dtExpiresOn, HostingExpiresOn = DateTime.Today.AddYears(1), LicensedUsers = 5, ActiveUsers = 3, LastLicenseCheck = DateTime.Today };
			Assert(Business.Add(subscription, SystemUser));
			return subscription;
		}

		public static void Assert(eError error)
		{
			Xunit.Assert.True(error.Success, error.ErrorCode + " " + error.ErrorMessage);
		}
	}
}
