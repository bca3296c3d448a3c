using System;
using System.Collections.Specialized;
using System.IO;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;
using landevo.utils;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;
using Xunit;
using static Landevo.Tests.Admin003.Admin;

namespace Landevo.Tests.Admin003
{
	// admin/GenerateLicense.aspx with its GenerateLicense control: a customer's standalone licence file
	// (StandaloneLicense as XML, encrypted with Global's key) is uploaded and read, and a new one made
	// for build version 1.0.
	public class LicenceFileTests
	{
		const string C = P + "testId$";

		static string LicenceFile(params Customer[] arrCustomers)
		{
			var license = new StandaloneLicense();
			foreach (Customer customer in arrCustomers)
				license.AddCustomer(customer);
			return EncryptDecrypt.Encrypt(Serialize.ConvertToXML(license), Global.arrKey, Global.arrIV);
		}

		// The upload postback (the file under the control's FileUpload), then Generate for a build version.
		static HttpResponseMessage UploadAndGenerate(SiteClient web, string strPath, string strFile, out string strUploaded)
		{
			string html = web.Get(strPath);
			strUploaded = PostFiles(web, strPath, html, new Dictionary<string, string> { { C + "btnUploadFile", "Upload" } }, new Dictionary<string, string> { { C + "fileUpload", strFile } });
			var form = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(strUploaded, "<input[^>]*type=\"hidden\"[^>]*>"))
				form[Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value] = System.Net.WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
			form[C + "buildVersionNo"] = "1.0";
			form[C + "btnGenerateLicense"] = "GenerateLicense";
			var http = (HttpClient)typeof(SiteClient).GetField("m_http", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(web);
			return http.PostAsync(SiteClient.Url + strPath, new FormUrlEncodedContent(form)).Result;
		}

		[Fact]
		public void LicenceOfAKnownOrgIsReadAndMadeAgainAndAnUnknownOneIsRefused()
		{
			Customer admin = NewCustomer(true), customer = NewCustomer(false);
			Subscription subscription = NewSubscription(customer, DateTime.Today.AddYears(1));
			subscription.Data = "<FTPAttachmentsSettings />";
			Site.Assert(Business.Update(subscription, Site.SystemUser));
			SiteClient web = LogIn(admin);
			string strPath = "admin/GenerateLicense.aspx?CustomerID=" + customer.ID, strUploaded;

			HttpResponseMessage response = UploadAndGenerate(web, strPath, LicenceFile(Business.GetCustomerByID(customer.ID)), out strUploaded);
			Assert.Contains("value=\"Default\"", strUploaded);
			Assert.Contains("value=\"FTP\"", strUploaded);
			Assert.Equal("application/octet-stream", response.Content.Headers.ContentType.MediaType);
			// The file comes first; the page's own markup follows it in the same response.
			string strMade = Regex.Match(response.Content.ReadAsStringAsync().Result, "^[A-Za-z0-9+/=]+").Value;
			var license = (StandaloneLicense)Serialize.ConvertFromXML(EncryptDecrypt.Decrypt(strMade, Global.arrKey, Global.arrIV), typeof(StandaloneLicense));
			Customer licensed = license[customer.ID];
			Assert.Equal(customer.OrgID, licensed.OrgID);
			Assert.Equal(subscription.ID, Assert.Single(licensed.Subscription).ID);

			// The file that the page made is read again.
			response = UploadAndGenerate(web, strPath, strMade, out strUploaded);
			Assert.Contains("value=\"Default\"", strUploaded);
			Assert.Equal("application/octet-stream", response.Content.Headers.ContentType.MediaType);

			// A licence of another organisation.
			Customer other = NewCustomer(false);
			string html = web.Get(strPath);
			Assert.Contains(Error("InvalidOrgId2GenerateLicense", "ProgressStatus"), PostFiles(web, strPath, html, new Dictionary<string, string> { { C + "btnUploadFile", "Upload" } }, new Dictionary<string, string> { { C + "fileUpload", LicenceFile(other) } }));
			// The control keeps the upload under HostedBaseFolder (empty here: the host's working folder, the checkout).
			System.IO.File.Delete(System.IO.Path.Combine(SiteClient.Root, customer.ID + "_fileUpload.csv"));
		}
			// In-process: the standalone site's licence (Global.StandaloneLicense, App_Data/License.dat) is read and
		// written with the same key. The test host's appSettings are made to say Standalone for the while.
		[Fact]
		public void StandaloneLicenceFileIsReadAndWritten()
		{
			string strOldPath = Global.ApplicationPath, strPath = Path.Combine(Path.GetTempPath(), "admin003-" + Guid.NewGuid().ToString("N")) + "/";
			Directory.CreateDirectory(strPath + "App_Data");
			NameValueCollection settings = System.Web.Configuration.WebConfigurationManager.AppSettings;
			PropertyInfo readOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
			readOnly.SetValue(settings, false);
			try
			{
				settings["ApplicationType"] = "Standalone";
				Global.ApplicationPath = strPath;
				var customer = new Customer { Name = "Standalone", UserName = "standalone@landevo.test", Email = "standalone@landevo.test", OrgID = "00Dstandalone01" };
				customer.ID = "zzlicencestandalone";
				System.IO.File.WriteAllText(Global.ApplicationDataFile, LicenceFile(customer));
				Assert.Equal("00Dstandalone01", Global.StandaloneLicense.GetCustomerByUserName("standalone@landevo.test").OrgID);
				customer.Name = "Standalone renamed";
				Global.SaveCustomer(customer);
				var license = (StandaloneLicense)Serialize.ConvertFromXML(EncryptDecrypt.Decrypt(System.IO.File.ReadAllText(Global.ApplicationDataFile), Global.arrKey, Global.arrIV), typeof(StandaloneLicense));
				Assert.Equal("Standalone renamed", license[customer.ID].Name);
			}
			finally
			{
				settings.Remove("ApplicationType");
				readOnly.SetValue(settings, true);
				Global.ApplicationPath = strOldPath;
			}
		}
	}
}
