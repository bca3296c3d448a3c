/*
 * Exercises the platform's screens over HTTP in two steps. First it fetches a screen's markup and
 * checks for fragments of it. Then it makes the same JSON calls that the screen's scripts would
 * make, and checks the results, including the lists the screens load. Most tests sign in through
 * SignIn and Sid and pass that session to Screen and Script. The tests that run signed out pass
 * null instead. Names of created records end with s_tag, so filtering on that suffix picks out
 * only this run's rows from data that is shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;
using static Landevo.Tests.Platform004Web.PlatformSite;
using Web = Landevo.Tests.Platform004Web.PlatformServicesTests;

namespace Landevo.Tests.Platform004Web
{
	// The platform's screens over HTTP on the served /platform: the markup they render, then the
	// requests that their scripts send (JSON to api/*, with the sign-in's cookies), on data the
	// tests make.
	public class PlatformScreensTests
	{
		/// <summary>
		/// Eight hex characters from a fresh GUID, fixed for the lifetime of the type. Every record
		/// name built with it can be told apart from records left by earlier runs.
		/// </summary>
		static readonly string s_tag = Guid.NewGuid().ToString("N").Substring(0, 8);
		const string Admin = "aaaaaaaaaaaaaaaaaa";

		/// <summary>
		/// A GET of a path relative to the served site, with the given session and the Admin
		/// constant; returns the response body as text.
		/// </summary>
		static string Screen(string sid, string path) => Web.Body(Web.Send(HttpMethod.Get, path, sid, null, Admin));

		// A screen script's POST: the body names no session, the cookie carries it.
		static JObject Script(string sid, string api, object body) =>
			JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, api, sid, new StringContent(JObject.FromObject(body).ToString(), Encoding.UTF8, "application/json"), sid == null ? null : Admin)));

		// The rows that the list's script loads.
		static JToken Rows(string sid) => JObject.Parse(Screen(sid, "Controls/ListView?objectName=Account&fields=" + Uri.EscapeDataString("Id,IsDeleted,Name")))["Data"];

		/// <summary>
		/// Asserts Success with the whole response as the failure message, so a refusal shows the
		/// server's Code and ErrorMessage. Returns the result so a caller can read ["Data"] in the
		/// same expression.
		/// </summary>
		static JObject Ok(JObject result)
		{
			Assert.True((bool)result["Success"], result.ToString());
			return result;
		}

		/// <summary>
		/// Returns the first capture group of the first match, HTML-decoded because the markup
		/// encodes attribute values. When nothing matches, Groups[1].Value is empty rather than
		/// null.
		/// </summary>
		static string Value(string html, string pattern) => WebUtility.HtmlDecode(Regex.Match(html, pattern).Groups[1].Value);

		[Fact]
		public void RecordScreensListCreateEditAndDeleteThroughApiData()
		{
			string sid = Sid(SignIn());
			// The list screen holds no rows itself; it only points its script at
			// Controls/ListView, which Rows calls directly.
			string list = Screen(sid, "r/aaac/v");
			Assert.Contains("Controls/ListView?objectName=", list);
			Assert.Contains("<th>Actions</th><th>Name</th>", list);
			string create = Screen(sid, "r/aaac/c");
			Assert.Contains("<input id=\"f_Name\" name=\"Name\" data-type=\"Name\"", create);
			Assert.Contains("post(\"Create\", body)", create);
			string a = (string)Ok(Script(sid, "api/data", new { Action = "Create", Data = new { ObjType = "Account", Name = "Screen A " + s_tag, Phone1 = "1" } }))["Data"]["Id"];
			string b = (string)Ok(Script(sid, "api/data", new { Action = "Create", Data = new { ObjType = "Account", Name = "Screen B " + s_tag, Phone1 = "2" } }))["Data"]["Id"];
			// Sorting the names makes the check independent of the list's order, and the suffix
			// filter leaves out every other account.
			Assert.Equal(new[] { "Screen A " + s_tag, "Screen B " + s_tag }, Rows(sid).Where(r => ((string)r["Name"] ?? "").EndsWith(s_tag)).Select(r => (string)r["Name"]).OrderBy(n => n));

			string edit = Screen(sid, "r/" + a + "/e");
			// Captures the value attribute of the f_Name input, so the edit screen must render the
			// stored name.
			Assert.Equal("Screen A " + s_tag, Value(edit, "id=\"f_Name\"[^>]* value=\"([^\"]*)\""));
			Assert.Contains("post(\"Update\", body)", edit);
			Ok(Script(sid, "api/data", new { Action = "Update", Data = new { ObjType = "Account", Id = a, Name = "Screen A2 " + s_tag, Phone1 = "1" } }));
			Assert.Contains(Rows(sid), r => (string)r["Id"] == a && (string)r["Name"] == "Screen A2 " + s_tag);

			Assert.Contains("onclick=\"deleteRecord()\">Delete</button>", Screen(sid, "r/" + b + "/d"));
			Ok(Script(sid, "api/data", new { Action = "Delete", Data = new { ObjType = "Account", Id = b } }));
			// Delete keeps the row in the list with IsDeleted set, which is why Single still finds
			// it; only Erase below removes it.
			Assert.True((bool)Rows(sid).Single(r => (string)r["Id"] == b)["IsDeleted"]);
			Ok(Script(sid, "api/data", new { Action = "Erase", Data = new { ObjType = "Account", Id = b } }));
			Assert.DoesNotContain(Rows(sid), r => (string)r["Id"] == b);
		}

		// The create screen of an object of its own shows its required field; the save the screen
		// sends without it is refused with the field named (the screen shows Code: ErrorMessage).
		[Fact]
		public void CreateScreenSaveIsRefusedWhenARequiredFieldIsEmpty()
		{
			string sid = Sid(SignIn()), obj = "Widget" + s_tag;
			Assert.True((bool)Post("objectdef", "Create", sid, new { ObjType = "ObjectDef", Name = obj, Label = "Widget" })["Success"]);
			Assert.True((bool)Post("fielddef", "Create", sid, new { ObjType = "FieldDef", ObjectName = new { ObjType = "ObjectDef", Name = obj }, Name = "Serial", Label = "Serial", DisplayAs = "TextBox", Length = 40, IsRequired = true })["Success"]);
			// The create screen's path uses the prefix the server assigned to the new object, so
			// it is read back from the objectdef API.
			string prefix = (string)Get("api/objectdef?name=" + obj + "&sid=" + Uri.EscapeDataString(sid))["Data"]["Prefix"];
			Assert.Contains("name=\"Serial\" data-type=\"TextBox\"", Screen(sid, "r/" + prefix + "/c"));
			// Serial is sent as an explicit null. Ok is not used here because a failure is
			// expected.
			JObject refused = Script(sid, "api/data", new { Action = "Create", Data = new { ObjType = obj, Name = "W1", Serial = (string)null } });
			Assert.Equal("MissingRequiredFields", (string)refused["Code"]);
			Assert.Contains(".Serial", (string)refused["ErrorMessage"]);
		}

		// A new user's mailed link opens SETPASSWORD, whose post sets the password and question;
		// RESETPASSWORD then shows that question, refuses a wrong answer and mails a reset for the
		// right one (which needs User.SecurityAnswer stored in a form that can be compared: AES).
		[Fact]
		public void PasswordScreensSetByTheMailedLinkAndAskTheQuestion()
		{
			string sid = Sid(SignIn()), user = "link" + s_tag + "@example.com";
			// Mail files written before this moment are ignored, so a message from an earlier run
			// for a similar address cannot match.
			DateTime dtSent = DateTime.Now.AddSeconds(-2);
			Assert.True((bool)Post("identity", "Create", sid, new { ObjType = "User", FirstName = "Lin", LastName = s_tag, Username = user, Email = user })["Success"]);
			string mail = null;
			// Polls up to 30 times, about a second apart. The sleep sits in the iterator, so it is
			// skipped once a message is found.
			for (int i = 0; i < 30 && mail == null; i++, System.Threading.Thread.Sleep(mail == null ? 1000 : 0))
				mail = Admin003.AdminPagesTests.MailFolder().Where(f => File.GetLastWriteTime(f) >= dtSent).Select(File.ReadAllText).FirstOrDefault(m => m.Contains("To: " + user));
			// The capture starts after /platform/, so the link can be passed to Screen as a
			// site-relative path.
			string link = Regex.Match(mail, "/platform/(SetPassword\\?sid=[^\\s\"<]+)").Groups[1].Value;
			string page = Screen(null, link);
			Assert.Equal(user, Value(page, "data-username=\"([^\"]*)\""));
			// The post carries no session cookie. The sid in the body comes from the page's
			// data-sid attribute.
			Ok(Script(null, "api/identity", new { Action = "SetPassword", Data = new { sid = Value(page, "data-sid=\"([^\"]*)\""), username = user, NewPassword = "Lin#" + s_tag, SecurityQuestion = "Pet?", SecurityAnswer = "Rex" } }));
			// Signing in with the new password checks that SetPassword stored it.
			Sid(SignIn(user, "Lin#" + s_tag));

			Assert.Contains("identity(\"ResetMyPassword\"", Screen(null, "resetpassword"));
			Assert.Equal("Pet?", (string)Script(null, "api/identity", new { Action = "SecurityQuestion", Data = new { UserName = user } })["Data"]["SecurityQuestion"]);
			Assert.Equal("PasswordMismatch", (string)Script(null, "api/identity", new { Action = "ResetMyPassword", Data = new { UserName = user, SecurityAnswer = "Cat" } })["Code"]);
			Ok(Script(null, "api/identity", new { Action = "ResetMyPassword", Data = new { UserName = user, SecurityAnswer = "Rex" } }));
		}

		[Fact]
		public void SsoRedirectsToTheSavedProviderWithARequestForTheDomainsOrganization()
		{
			string sid = Sid(SignIn()), login = "http://127.0.0.1/idp" + s_tag + "/login";
			string id = (string)Script(sid, "api/data", new { Action = "Create", Data = new { ObjType = "SSOProvider", Name = "IdP " + s_tag, Issuer = "https://idp" + s_tag + ".example/", LoginUrl = login } })["Data"]["Id"];
			var request = new HttpRequestMessage(HttpMethod.Get, Url + "sso?id=" + id);
			request.Headers.Host = "owner"; // App_Data/License.dat: the owner organization's Domain
			// Redirects are not followed, so the 302 and its Location can be inspected instead of
			// requesting the provider's login URL.
			HttpResponseMessage sso = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }).SendAsync(request).Result;
			Assert.Equal(HttpStatusCode.Found, sso.StatusCode);
			string location = sso.Headers.Location.ToString();
			Assert.StartsWith(login + "?SAMLRequest=", location);
			// The login URL has no '=', so the first '=' starts the SAMLRequest value. That value
			// is unescaped, decoded from base64, and read as plain UTF-8 XML.
			string saml = Encoding.UTF8.GetString(Convert.FromBase64String(Uri.UnescapeDataString(location.Substring(location.IndexOf('=') + 1))));
			Assert.Contains("/assert?orgid=aaabaaaaaaaaaaaaab", saml);
			Assert.Contains("https://idp" + s_tag + ".example/</saml:Issuer>", saml);
		}

		// Signed out, a screen sends to the login screen, whose post returns to that screen.
		[Fact]
		public void SignInReturnsToTheScreenOpenedSignedOut()
		{
			HttpResponseMessage signedOut = Web.Send(HttpMethod.Get, "r/aaac/v");
			// Without a session the screen redirects to the site root, with the screen's path
			// URL-encoded as returnUrl.
			Assert.EndsWith("/?returnUrl=r%2faaac%2fv", signedOut.Headers.Location.ToString());
			string login = Web.Body(Web.Send(HttpMethod.Get, "?returnUrl=r%2faaac%2fv"));
			// The returnUrl posted is the one read from the login form's hidden input, not the
			// literal path, so the form must carry it through.
			HttpResponseMessage ok = Web.Send(HttpMethod.Post, "Platform/Login", null, Web.Form("returnUrl", Value(login, "name=\"returnUrl\" value=\"([^\"]*)\""), "username", AdminUser, "password", AdminPassword));
			// For example, if Url's path is /platform/, the expected Location is
			// /platform/r/aaac/v.
			Assert.Equal(new Uri(Url).AbsolutePath + "r/aaac/v", ok.Headers.Location.ToString());
		}

		[Fact]
		public void MyActionsRenderThePlatformsViews()
		{
			string sid = Sid(SignIn());
			Assert.Contains("data-object=\"Account\"", Screen(sid, "My/ListView?prefix=aaac"));
			Assert.Contains("data-action=\"Create\">Account</h1>", Screen(sid, "My/CreateRecord?prefix=aaac"));
			Assert.Contains("data-action=\"View\">Account</h1>", Screen(sid, "My/ViewRecord?id=aaacaaaaaaaaaaaaab"));
			Assert.Contains("data-object=\"Account\">Acme</h1>", Screen(sid, "My/NamedRecord?objectname=Account&recordname=Acme"));
			// The home page heads itself with the signed-in user's display name.
			Assert.Contains("<h1 class=\"user\">Platform Administrator</h1>", Screen(sid, "My/Page?page=home"));
		}
	}
}
