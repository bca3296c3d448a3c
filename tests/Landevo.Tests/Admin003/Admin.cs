/*
 * Helpers for the admin tests: each one adds a customer, subscription or order through Business as
 * Site.SystemUser and checks the result with Site.Assert. Customer names carry random GUID text so
 * tests sharing a database do not collide. LogIn signs a SiteClient in by posting the Login.aspx
 * form. PostFiles sends a multipart postback on the same HttpClient, and so with the same cookies,
 * as that signed-in client.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;

namespace Landevo.Tests.Admin003
{
	// Rows the admin tests make, and a browser signed in through Login.aspx as one of them.
	static class Admin
	{
		/// <summary>
		/// ASP.NET prefix for controls inside the master page's PageContent placeholder; a field
		/// name is P plus the control ID, e.g. P + "edSearch" gives "ctl00$PageContent$edSearch".
		/// </summary>
		public const string P = "ctl00$PageContent$";
		/// <summary>
		/// Plain password given to every customer NewCustomer makes; the row keeps only its SHA-256
		/// hash, while LogIn posts this plain text.
		/// </summary>
		public const string Password = "Adm#2024";

		// A text of the site's Resources.Errors or another class (App_GlobalResources, embedded in the site assembly).
		public static string Error(string strName, string strClass = "Errors")
		{
			// Opens a new ResourceManager on "Resources." + strClass in the assembly that holds
			// Global on each call, so tests compare against the site's own message text.
			return new System.Resources.ResourceManager("Resources." + strClass, typeof(Global).Assembly).GetString(strName);
		}

		/// <summary>
		/// bOrg false leaves OrgID null, for tests that need a customer with no organisation
		/// linked.
		/// </summary>
		public static Customer NewCustomer(bool bAdmin, bool bOrg = true)
		{
			Site.Start();
			// "admin" or "cust", then the first 10 hex characters of a new GUID, then
			// "@landevo.test"; the same text serves as Name, UserName and Email. OrgID is "00D"
			// plus 12 GUID characters, 15 in all.
			string strName = (bAdmin ? "admin" : "cust") + Guid.NewGuid().ToString("N").Substring(0, 10) + "@landevo.test";
			var customer = new Customer { Name = strName, UserName = strName, Email = strName, OrgID = bOrg ? "00D" + Guid.NewGuid().ToString("N").Substring(0, 12) : null, OrgName = "Org " + strName, IsAdmin = bAdmin, Password = landevo.utils.EncryptDecrypt.GenerateSHA256Hash(Password) };
			Site.Assert(Business.Add(customer, Site.SystemUser));
			return customer;
		}

		public static Subscription NewSubscription(Customer customer, DateTime dtExpiresOn)
		{
			// Expiry and hosting expiry are both set to dtExpiresOn; Code is
			// ProductType.ManageAttachments as an int.
			var subscription = new Subscription { Name = "FTP Attachments Pro", Customer = customer.ID, Code = (int)ProductType.ManageAttachments, ExpiresOn = dtExpiresOn, HostingExpiresOn = dtExpiresOn, LicensedUsers = 5, MaxServers = 1 };
			Site.Assert(Business.Add(subscription, Site.SystemUser));
			return subscription;
		}

		public static Order NewOrder(Customer customer, string strTransactionID)
		{
			// TransactionID comes from the caller so tests can search by it and reuse it to
			// provoke a duplicate.
			var order = new Order { Name = "Order", Customer = customer.ID, Date = DateTime.Now, Code = 2, Product = "FTP Attachments Pro", Months = 12, OrgName = customer.OrgName, Email = customer.Email, TransactionID = strTransactionID, CurrencyCode = "USD", Total = 120, ExpiresOn = DateTime.Today.AddYears(1), PrevExpiresOn = DateTime.Today, HostingExpiresOn = DateTime.Today.AddYears(1), PrevHostingExpiresOn = DateTime.Today };
			Site.Assert(Business.Add(order, Site.SystemUser));
			return order;
		}

		public static SiteClient LogIn(Customer customer, SiteClient web = null)
		{
			// A passed client keeps its cookies, so signing in again continues on that client.
			web = web ?? new SiteClient();
			string html = web.Get("Login.aspx");
			// The outcome of the login is not checked here.
			web.Post("Login.aspx", html, new Dictionary<string, string> { { P + "Login1$edUserName", customer.UserName }, { P + "Login1$edPassword", Password }, { P + "Login1$btnLogin", "Login" } });
			return web;
		}

		// A postback with files (multipart/form-data) through the client's own cookies.
		public static string PostFiles(SiteClient web, string path, string html, IDictionary<string, string> fields, IDictionary<string, string> files)
		{
			// SiteClient's private m_http field is read by reflection, so this post travels on the
			// signed-in client's HttpClient.
			var http = (HttpClient)typeof(SiteClient).GetField("m_http", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(web);
			var values = new Dictionary<string, string>();
			// Copies each double-quoted hidden input's name and HTML-decoded value; a hidden input
			// with no value attribute gets "" because a failed match's group value is empty.
			foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(html, "<input[^>]*type=\"hidden\"[^>]*>"))
				values[System.Text.RegularExpressions.Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value] = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
			// Caller fields go in after the hidden ones, so a field such as __EVENTTARGET
			// overrides the page's.
			foreach (var kv in fields)
				values[kv.Key] = kv.Value;
			var form = new MultipartFormDataContent();
			foreach (var kv in values)
				form.Add(new StringContent(kv.Value), kv.Key);
			// Each file part is named by its key, with the file name taken after the last '$' plus
			// ".csv", e.g. P + "fileUploadData" gives "fileUploadData.csv"; the content is the
			// string's UTF-8 bytes.
			foreach (var kv in files)
				form.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(kv.Value)), kv.Key, kv.Key.Substring(kv.Key.LastIndexOf('$') + 1) + ".csv");
			// Blocks on Result and returns the body text whatever the status code.
			return http.PostAsync(SiteClient.Url + path, form).Result.Content.ReadAsStringAsync().Result;
		}
	}
}
