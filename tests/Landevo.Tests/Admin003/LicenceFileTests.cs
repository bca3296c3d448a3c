using System;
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
	}
}
