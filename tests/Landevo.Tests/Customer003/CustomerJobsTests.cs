/*
 * Drives the served site through SiteClient the way a browser would. Each test makes fresh
 * customers directly through Business and logs them in by posting the login form. It then posts
 * ASP.NET form fields, either names prefixed with P or __EVENTTARGET/__EVENTARGUMENT pairs scraped
 * by PostBack. The rendered HTML is checked through Label and regexes, and the stored records are
 * read back through Business. Setting reads appSettings from the site's web.config, so expected
 * links follow the configured addresses. Names and org IDs carry Guid fragments, so repeated runs
 * against the same store do not collide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;
using Xunit;

namespace Landevo.Tests.Customer003
{
	// A new customer's and an admin's first steps on the served site, from the screens as they render.
	public class CustomerJobsTests
	{
		/// <summary>
		/// Prefix of the server-side names of controls inside the PageContent placeholder; posted
		/// field keys must match these names exactly or the page ignores them.
		/// </summary>
		const string P = "ctl00$PageContent$";
		const string Password = "Customer#pass";

		/// <summary>
		/// Site.Start comes first so Business works on the site's store. The stored password is the
		/// SHA-256 hash of Password, while the tests log in with the plain text. bAdmin sets
		/// IsAdmin, which the admin tests rely on.
		/// </summary>
		static Customer NewCustomer(bool bAdmin = false)
		{
			Site.Start();
			// Substring(0, 10) of the 32-digit "N" Guid gives names like "c26" plus ten hex
			// digits, and 12 digits after "00D" make a 15-character OrgID.
			string strName = "c26" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@landevo.test";
			var customer = new Customer { Name = strName, UserName = strName, Email = strName, OrgName = "Org 26", OrgID = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12), IsAdmin = bAdmin, Password = landevo.utils.EncryptDecrypt.GenerateSHA256Hash(Password) };
			Site.Assert(Business.Add(customer, Site.SystemUser));
			return customer;
		}

		/// <summary>
		/// Gets the login page first so the post carries its hidden view state. The client keeps
		/// the session, so later requests on it run as this customer. A wrong password still
		/// returns the client, just not logged in.
		/// </summary>
		static SiteClient LogIn(Customer customer, string strPassword = Password)
		{
			var web = new SiteClient();
			web.Post("Login.aspx", web.Get("Login.aspx"), new Dictionary<string, string> { { P + "Login1$edUserName", customer.UserName }, { P + "Login1$edPassword", strPassword }, { P + "Login1$btnLogin", "Login" } });
			return web;
		}

		/// <summary>
		/// Returns the decoded text between the first element whose id ends with strID and the next
		/// tag; with no match Groups[1].Value is empty, so a missing label reads as "".
		/// </summary>
		static string Label(string html, string strID)
		{
			return WebUtility.HtmlDecode(Regex.Match(html, "id=\"[^\"]*" + strID + "\"[^>]*>([^<]*)<").Groups[1].Value);
		}

		// An appSetting of the site's web.config.
		static string Setting(string strKey)
		{
			// Reads the site's web.config from SiteClient.Root; an absent key yields "", so a
			// comparison against it fails instead of throwing.
			string config = File.ReadAllText(Path.Combine(SiteClient.Root, "landevo.sforce.webapp", "web", "web.config"));
			return Regex.Match(config, "key=\"" + strKey + "\" value=\"([^\"]*)\"").Groups[1].Value;
		}

		// The postback of a link that the page renders as javascript:__doPostBack('target','argument').
		static Dictionary<string, string> PostBack(string html, string strText)
		{
			// The page encodes the quotes as &#39;, hence the pattern, and [^&]* stops at the
			// first encoded quote. The anchor's text must equal strText, and the first such link
			// on the page wins, e.g. the first row's "Edit".
			Match m = Regex.Match(html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>" + strText + "<");
			Assert.True(m.Success, strText);
			return new Dictionary<string, string> { { "__EVENTTARGET", m.Groups[1].Value }, { "__EVENTARGUMENT", WebUtility.HtmlDecode(m.Groups[2].Value) } };
		}

		/// <summary>
		/// A sandbox sign-up must name its production org: an empty one is refused, and a given one
		/// is stored as ParentOrgID.
		/// </summary>
		[Fact]
		public void SandboxSignupNeedsItsProductionOrg()
		{
			Site.Start();
			string strOrgID = "00D" + Guid.NewGuid().ToString("N").Substring(0, 12), strUser = "sbx" + strOrgID + "@landevo.test";
			string url = "setup/Signup.aspx?IsSandbox=true&OrgID=" + strOrgID, dv = P + "Signup$detailViewCustomer$";
			var web = new SiteClient();
			string html = web.Get(url);
			// Fills ctl01 to ctl14 in order, the 13th with the org ID and the 14th with the parent
			// passed in, then posts with __EVENTTARGET at ctl15. Every call reuses the first GET's
			// html, so each post carries the same view state.
			Func<string, string> signup = parent =>
			{
				var fields = new Dictionary<string, string> { { "__EVENTTARGET", dv + "ctl15" } };
				string[] values = { strUser, strUser, "Org", "555", "", "", "Street", "", "City", "ST", "12345", "US", strOrgID, parent };
				for (int i = 0; i < values.Length; i++)
					fields[dv + "ctl" + (i + 1).ToString("00")] = values[i];
				return Label(web.Post(url, html, fields), "Signup_lbError");
			};
			Assert.Contains("Production OrgID", html);
			Assert.Equal("Please enter production OrgId.", signup(""));
			// The refused attempt left no customer behind.
			Assert.Null(Business.GetCustomerByUserName(strUser));
			signup("00D000000000026");
			Customer customer = Business.GetCustomerByUserName(strUser);
			Assert.True(customer.IsSandbox);
			Assert.Equal("00D000000000026", customer.ParentOrgID);
		}

		[Fact]
		public void SubscribesToTwoProductsAndSavesTheirSettings()
		{
			Customer customer = NewCustomer();
			SiteClient web = LogIn(customer);
			// the dashboard's link, on this site
			string link = WebUtility.HtmlDecode(Regex.Match(web.Get("Subscriptions.aspx"), "id=\"[^\"]*lnkSubscribe\" href=\"([^\"]*)\"").Groups[1].Value);
			// The link is built from LiveWebApplication, and it must also lie under ApplicationUrl
			// so that this site can follow it.
			Assert.Equal(Setting("LiveWebApplication") + "profile/Subscribe.aspx?CustomerID=" + customer.ID, link);
			Assert.StartsWith(Setting("ApplicationUrl"), link);
			// Only the path and query are kept, without the leading slash, matching the relative
			// paths SiteClient is given elsewhere.
			string html = web.Get(new Uri(link).PathAndQuery.Substring(1));
			// Each product, looked up by code, must be offered on the subscribe page, and
			// subscribing must redirect to its SettingPage, as seen through LastUrl.
			foreach (int iCode in new[] { 1, 2 })
			{
				Product product = Business.GetProductByCode(iCode);
				Assert.Contains("Subscribe.aspx?ProductID=" + product.ID, html);
				web.Get("profile/Subscribe.aspx?ProductID=" + product.ID + "&CustomerID=" + customer.ID);
				Assert.Contains(product.SettingPage, web.LastUrl);
			}
			// Looking up by customer and product code finds the two subscriptions just made; their
			// IDs address the settings pages.
			Subscription basic = Business.GetSubscription(customer.ID, 1), pro = Business.GetSubscription(customer.ID, 2);

			// Basic: the file name settings' Edit form, saved
			string url = "ftp/settings/FilenameSettings.aspx?ID=" + basic.ID;
			html = web.Get(url);
			// The Edit postback switches the details view into edit mode; only then does its
			// Update link exist to scrape.
			html = web.Post(url, html, PostBack(html, "Edit"));
			var fields = PostBack(html, "Update");
			fields[P + "detailsviewFileSettings$rdlExtensions"] = "Allow";
			fields[P + "detailsviewFileSettings$edExtensions"] = "pdf,txt";
			fields[P + "detailsviewFileSettings$rdlAllowDenyCharacters"] = "Deny";
			fields[P + "detailsviewFileSettings$edAllowedCharacters"] = "a,b";
			web.Post(url, html, fields);
			// Settings are read back typed as FTPAttachmentsSettings to prove the posted values
			// were stored.
			FileNameSettings names = ((FTPAttachmentsSettings)Business.GetSettingsByID(basic.ID, typeof(FTPAttachmentsSettings))).FileNameSettings;
			Assert.Equal("pdf,txt", names.Extensions);
			Assert.Equal("Allow", names.ExtensionAccess.ToString());

			// Pro: the servers page answers, and its profile-not-found action is saved
			url = "ftp/settings/FTPServers.aspx?ID=" + pro.ID;
			html = web.Get(url);
			Assert.Contains("rdListNotFoundAction", html);
			// The success text appears in lbSaveError, the same label that carries errors.
			Assert.Contains("Settings saved", Label(web.Post(url, html, new Dictionary<string, string> { { P + "rdListNotFoundAction", "Prompt" }, { P + "btnSave", "Save" } }), "lbSaveError"));
			Assert.Equal(ProfileNotFoundAction.Prompt, ((FTPAttachmentsSettings)Business.GetSettingsByID(pro.ID, typeof(FTPAttachmentsSettings))).ServerProfileNotFoundAction);
			Assert.Contains("chkAttachmentAdded", web.Get("ftp/settings/CaseCommentsSettings.aspx?ID=" + pro.ID));
		}

		[Fact]
		public void ResetsPasswordFromTheMailedLink()
		{
			Customer customer = NewCustomer();
			var web = new SiteClient();
			web.Post("ForgotPassword.aspx", web.Get("ForgotPassword.aspx"), new Dictionary<string, string> { { P + "edLogin", customer.UserName }, { P + "btnRetreive", "x" } });
			// Mail lands as files under run/mail. Last takes the final matching file in GetFiles
			// order and throws when none matches.
			string mail = Directory.GetFiles(Path.Combine(SiteClient.Root, "run", "mail")).Select(File.ReadAllText).Last(t => t.Contains("To: " + customer.Email) && t.Contains("ResetPassword.aspx?cid=" + customer.ID));
			string link = WebUtility.HtmlDecode(Regex.Match(mail, "href=\"([^\"]*ResetPassword.aspx[^\"]*)\"").Groups[1].Value);
			Assert.StartsWith(Setting("ApplicationUrl") + "Profile/ResetPassword.aspx", link);
			// The path is the link with the ApplicationUrl prefix cut off, so the same client
			// fetches it.
			string path = link.Substring(Setting("ApplicationUrl").Length), html = web.Get(path);
			// the button's script sets Istrue when both passwords match; the post carries what it sets
			Assert.Contains("onclick=\"checkPasswords();", html);
			// The check pins the script: Istrue becomes 'true' only when the password is non-empty
			// and equals the confirmation.
			Assert.Matches("getElementById\\('ctl00_PageContent_Istrue'\\).value = \\(p != '' && p == document.getElementById\\('ctl00_PageContent_edConfirmPassword'\\).value\\) \\? 'true'", html);
			var fields = new Dictionary<string, string> { { P + "edPassword", "New#2626" }, { P + "edConfirmPassword", "New#2626" }, { P + "btnchangepasswordNew", "Change password" } };
			// Without Istrue the server does not change the password, even though both fields
			// match.
			Assert.DoesNotContain("changed successfully", web.Post(path, html, fields));
			fields[P + "Istrue"] = "true";
			Assert.Contains("changed successfully", web.Post(path, html, fields));
			// The new password logs in and reaches the profile, which shows the customer's email.
			Assert.Contains(customer.Email, LogIn(customer, "New#2626").Get("Profile.aspx"));
		}

		[Fact]
		public void OrderHistoryCountsTheCustomersOrders()
		{
			Customer customer = NewCustomer(), other = NewCustomer();
			// Three orders for customer and one for other, each with a unique TransactionID, so
			// the counts below are exact.
			foreach (Customer c in new[] { customer, customer, customer, other })
				Site.Assert(Business.Add(new Order { Name = "Order", Customer = c.ID, Date = DateTime.Now, Code = 2, Product = "Pro", Months = 12, OrgName = "Org 26", Email = c.Email, TransactionID = "T26" + Guid.NewGuid().ToString("N"), CurrencyCode = "USD", Total = 20, ExpiresOn = DateTime.Today.AddYears(1), PrevExpiresOn = DateTime.Today, HostingExpiresOn = DateTime.Today, PrevHostingExpiresOn = DateTime.Today }, Site.SystemUser));
			// lbMsg counts only the logged-in customer's orders: 3 for one, 1 for the other.
			Assert.StartsWith("3 records found.", Label(LogIn(customer).Get("OrderHistory.aspx"), "lbMsg"));
			Assert.StartsWith("1 records found.", Label(LogIn(other).Get("OrderHistory.aspx"), "lbMsg"));
		}

		[Fact]
		public void AdminPicksCustomerAndUsesTheActionList()
		{
			Customer admin = NewCustomer(true), customer = NewCustomer();
			Site.Assert(Business.Subscribe(customer, Business.GetProductByCode(2)));
			SiteClient web = LogIn(admin);
			// the landing page opens with no customer selected, and lists them
			Assert.EndsWith("admin/CustomerManager.aspx", web.LastUrl);
			string url = "admin/CustomerManager.aspx", html = web.Get(url);
			Assert.Contains("gridViewCustomers", html);
			html = web.Post(url, html, new Dictionary<string, string> { { P + "edSearch", customer.UserName }, { P + "btnSearch", "Search" } });
			// the row's Send password keeps a new temporary password and mails it
			string strRow = Regex.Match(html, "name=\"([^\"]*)cmbAction\"").Groups[1].Value;
			html = web.Post(url, html, new Dictionary<string, string> { { strRow + "cmbAction", "SendPassword" }, { strRow + "btnAction", "Go" } });
			Assert.False(string.IsNullOrEmpty(Business.GetCustomerByID(customer.ID).TempPassword));
			// The Select postback loads the row into the details view; the Singleline regex limits
			// the ID check to that table.
			html = web.Post(url, html, PostBack(html, "Select"));
			Assert.Contains(customer.ID, Regex.Match(html, "<table[^>]*detailViewCustomers.*?</table>", RegexOptions.Singleline).Value);

			// the admin's actions on the customer's dashboard; the customer gets none
			url = "Subscriptions.aspx?CustomerID=" + customer.ID;
			html = web.Get(url);
			Assert.Contains("<option value=\"AdminPurchase\">Place Order</option>", html);
			// A customer's own dashboard renders no option elements at all.
			Assert.DoesNotContain("<option", LogIn(customer).Get("Subscriptions.aspx"));
			string row = Regex.Match(html, "name=\"([^\"]*)cmbAction\"").Groups[1].Value;
			web.Post(url, html, new Dictionary<string, string> { { row + "cmbAction", "AdminPurchase" }, { row + "btnAction", "Go" } });
			// Placing an order redirects to the purchase page of the customer's code-2
			// subscription.
			Assert.Contains("admin/Purchase.aspx?ID=" + Business.GetSubscription(customer.ID, 2).ID, web.LastUrl);
		}

		[Fact]
		public void AdminAddsProduct()
		{
			SiteClient web = LogIn(NewCustomer(true));
			string url = "admin/ProductManager.aspx", html = web.Get(url);
			html = web.Post(url, html, new Dictionary<string, string> { { P + "btnInsert1", "New product" } });
			// Collects every input name of the new-product details view in page order. The count
			// of 13 pins that layout, because the fields are then addressed by position.
			string[] names = Regex.Matches(html, "name=\"(ctl00\\$PageContent\\$detailViewProduct\\$[^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
			Assert.Equal(13, names.Length);
			string strName = "Product " + Guid.NewGuid().ToString("N").Substring(0, 8);
			// names[0] takes the name and names[1] the code, the two that SearchProduct matches
			// below; names[3] takes the price checked later; names[12] is ticked, and IsActive is
			// checked later.
			var fields = new Dictionary<string, string> { { P + "btnUpdate", "Save" }, { names[0], strName }, { names[1], "926" }, { names[2], "PerYear" }, { names[3], "12.50" }, { names[4], "USD" }, { names[12], "on" } };
			web.Post(url, html, fields);
			// Single throws unless exactly one product has this name and code.
			Product product = new Business().SearchProduct(strName, "926", true, -1, -1).Single();
			// The finally deletes the product even when an assertion fails.
			try
			{
				Assert.Equal(12.50m, product.Price);
				Assert.True(product.IsActive);
			}
			finally
			{
				Business.Delete(new landevo.platform.eObject[] { product }, Site.SystemUser);
			}
		}

		[Fact]
		public void LicensingAnswersUnderThisSite()
		{
			// Global.LicensingService's address: LiveWebApplication + "/Licensing.asmx"; the stand-in refuses every login
			SiteClient.EnsureStarted();
			var http = new System.Net.Http.HttpClient();
			string soap = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><IsConnected xmlns=\"http://tempuri.org/\" /></soap:Body></soap:Envelope>";
			// .Result blocks until the SOAP reply arrives; the body must report IsConnectedResult
			// true.
			var response = http.PostAsync(SiteClient.Url + "/Licensing.asmx?seed=x", new System.Net.Http.StringContent(soap, System.Text.Encoding.UTF8, "text/xml")).Result;
			Assert.Contains("<IsConnectedResult>true</IsConnectedResult>", response.Content.ReadAsStringAsync().Result);
		}
	}
}
