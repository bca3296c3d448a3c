/*
 * Drives the running platform site over HTTP and checks its login screens, session storage in
 * Redis, the Salesforce proxy and its cache, record screens, class compilation, page preview, CSV
 * header parsing and SAML sign-in. A test signs in through PlatformSite, takes the session id from
 * the answer and sends it back as a sid cookie, adding uid where a screen needs the user. Pages
 * and SSO providers are inserted straight into the platform database with Execute. Names and ids
 * are built from s_tag, so one run's rows stay apart from another's.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;
using StackExchange.Redis;
using Xunit;
using Site = Landevo.Tests.Platform004Web.PlatformSite;

namespace Landevo.Tests.Platform004Web
{
	// The platform's remaining jobs over HTTP on the served /platform (start, login, SAML, cache,
	// proxy, import), on data the tests make.
	public class PlatformServicesTests
	{
		/// <summary>
		/// The first eight hex digits of a fresh GUID, fixed for the process. For a tag of
		/// 1f3a9c0e, the page test's name is page1f3a9c0e.
		/// </summary>
		static readonly string s_tag = Guid.NewGuid().ToString("N").Substring(0, 8);
		/// <summary>
		/// Redirects are not followed, so a test can read the 302 with its Location and Set-Cookie
		/// headers itself. The handler keeps no cookies, so a request carries only the Cookie
		/// header the test adds. One client is shared by all tests.
		/// </summary>
		static readonly HttpClient s_http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false }) { Timeout = TimeSpan.FromMinutes(3) };

		/// <summary>
		/// Sends to Site.Url plus path. With no sid the request carries no cookie, and uid is added
		/// only beside a sid. The call blocks on .Result, so a failed connection surfaces as an
		/// AggregateException.
		/// </summary>
		internal static HttpResponseMessage Send(HttpMethod method, string path, string sid = null, HttpContent content = null, string uid = null)
		{
			Site003.SiteClient.EnsureStarted(); // a test that sends first starts the site
			var request = new HttpRequestMessage(method, Site.Url + path) { Content = content };
			if (sid != null)
				request.Headers.Add("Cookie", "sid=" + sid + (uid == null ? "" : "; uid=" + uid));
			return s_http.SendAsync(request).Result;
		}

		internal static string Body(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

		internal static FormUrlEncodedContent Form(params string[] pairs)
		{
			var list = new List<KeyValuePair<string, string>>();
			// Pairs alternate key and value, so Form("a", "1", "b", "2") gives a=1&b=2. An odd
			// count makes pairs[i + 1] run past the end and throw.
			for (int i = 0; i < pairs.Length; i += 2)
				list.Add(new KeyValuePair<string, string>(pairs[i], pairs[i + 1]));
			return new FormUrlEncodedContent(list);
		}

		/// <summary>
		/// Takes the first Set-Cookie that starts with sid=, cuts its value at the first ';' and
		/// URL-decodes it, so sid=ab%2Bc; path=/ gives ab+c. GetValues throws when there is no
		/// Set-Cookie header at all, so null comes back only when cookies were set but none of them
		/// is sid.
		/// </summary>
		static string SidCookie(HttpResponseMessage response)
		{
			foreach (string cookie in response.Headers.GetValues("Set-Cookie"))
				if (cookie.StartsWith("sid="))
					return WebUtility.UrlDecode(cookie.Substring(4).Split(';')[0]);
			return null;
		}

		[Fact]
		public void LoginScreenSignsInAndTheErrorScreenShowsAWrongPassword()
		{
			Site.SignIn();
			// The empty path is the site root, which shows the login form to a request without
			// cookies.
			Assert.Contains("name=\"password\"", Body(Send(HttpMethod.Get, "")));
			// The login form is posted with no cookie; success answers 302 Found with the new sid
			// cookie.
			HttpResponseMessage ok = Send(HttpMethod.Post, "Platform/Login", null, Form("username", Site.AdminUser, "password", Site.AdminPassword, "returnUrl", ""));
			Assert.Equal(HttpStatusCode.Found, ok.StatusCode);
			string sid = SidCookie(ok);
			// Location may be relative, so it is resolved against the site URL; this is why the
			// request is built here rather than through Send.
			var home = new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(Site.Url), ok.Headers.Location));
			home.Headers.Add("Cookie", "sid=" + sid + "; uid=aaaaaaaaaaaaaaaaaa");
			Assert.Contains("<h1 class=\"user\">Platform Administrator</h1>", Body(s_http.SendAsync(home).Result));
			Assert.True(Site.SessionValid("login" + s_tag, sid));
			// A wrong password does not redirect; the body is the error screen naming
			// InvalidCredentials.
			string refused = Body(Send(HttpMethod.Post, "Platform/Login", null, Form("username", Site.AdminUser, "password", "wrong", "returnUrl", "")));
			Assert.Contains("<h1 class=\"error-code\">InvalidCredentials</h1>", refused);
		}

		// SessionCache chooses Redis (web.config booksleeve://127.0.0.1:6379): a signed-in session
		// is kept there under its id, and the site reads it back from there.
		[Fact]
		public void SessionCacheKeepsTheSessionInRedis()
		{
			// Sid asserts that the sign-in succeeded before taking the session id from it.
			string sid = Site.Sid(Site.SignIn());
			using (var redis = ConnectionMultiplexer.Connect("127.0.0.1:6379"))
			{
				IDatabase db = redis.GetDatabase(0);
				// The session id is itself the key in Redis database 0, and its value is JSON
				// holding a "Session" property.
				Assert.Contains("\"Session\"", (string)db.StringGet(sid));
				Assert.True(Site.SessionValid("redis" + s_tag, sid));
				// Deleting the key removes the session from the store the site reads, so the same
				// sid must be refused afterwards.
				db.KeyDelete(sid);
			}
			Assert.False(Site.SessionValid("redis" + s_tag, sid));
		}

		// The ~CACHED/ prefix answers from the in-process application cache: a record made through
		// the proxy after the first cached query shows in a plain query only.
		[Fact]
		public void ProxyForwardsToSalesforceAndServesCachedCallsFromTheCache()
		{
			string sid = Site.Sid(Site.SignIn()), name = "Proxy " + s_tag;
			// The account name carries the run's tag, so the query matches nothing left by other
			// runs.
			string query = "query?q=" + Uri.EscapeDataString("SELECT Id, Name FROM Account WHERE Name = '" + name + "'");
			// This is the first ~CACHED call with this query string: nothing exists yet, so
			// totalSize is 0, and that answer is kept.
			Assert.Equal(0, (int)JObject.Parse(Body(Send(HttpMethod.Get, "proxy/SALESFORCE/~CACHED/" + query, sid)))["totalSize"]);
			// Creates the account through the proxy, which passes the JSON body on.
			JObject created = JObject.Parse(Body(Send(HttpMethod.Post, "proxy/SALESFORCE/sobjects/Account", sid, new StringContent("{\"Name\":\"" + name + "\"}", Encoding.UTF8, "application/json"))));
			Assert.True((bool)created["success"], created.ToString());
			// The plain query is forwarded and finds the new record by its id.
			Assert.Equal((string)created["id"], (string)JObject.Parse(Body(Send(HttpMethod.Get, "proxy/SALESFORCE/" + query, sid)))["records"][0]["Id"]);
			// The cached query still answers the stored totalSize of 0.
			Assert.Equal(0, (int)JObject.Parse(Body(Send(HttpMethod.Get, "proxy/SALESFORCE/~CACHED/" + query, sid)))["totalSize"]);
			// A cached call with another query string is one of its own.
			Assert.Equal(1, (int)JObject.Parse(Body(Send(HttpMethod.Get, "proxy/SALESFORCE/~CACHED/" + query.Replace("Id%2C%20Name", "Id"), sid)))["totalSize"]);
			// An unknown target is not forwarded; it answers a JSON error whose Code is
			// NoSuchObject.
			Assert.Equal("NoSuchObject", (string)JObject.Parse(Body(Send(HttpMethod.Get, "proxy/NOPE/x", sid)))["Code"]);
		}

		// Record screens that stop short of reading a record (those run the permission query):
		// Account's list view (prefix aaac), its create screen and a named record.
		[Fact]
		public void RecordScreensRenderTheListCreateAndNamedRecordViews()
		{
			JToken signIn = Site.SignIn();
			// uid is the signed-in user's id from LoggedInUser; these screens get it in the cookie
			// beside sid.
			string sid = Site.Sid(signIn), uid = (string)signIn["Data"]["LoggedInUser"]["Id"];
			Func<string, string> get = path =>
			{
				var request = new HttpRequestMessage(HttpMethod.Get, Site.Url + path);
				request.Headers.Add("Cookie", "sid=" + sid + "; uid=" + uid);
				return Body(s_http.SendAsync(request).Result);
			};
			Assert.Contains("<th>Name</th>", get("r/aaac/v"));
			Assert.Contains("data-action=\"Create\">Account</h1>", get("r/aaac/c"));
			// %20 is the escaped space between Acme and the tag.
			Assert.Contains("data-object=\"Account\">Acme " + s_tag + "</h1>", get("r/n/Account/Acme%20" + s_tag));
			// An unknown prefix shows the error screen naming NoSuchObject.
			Assert.Contains("<h1 class=\"error-code\">NoSuchObject</h1>", get("r/zzzz/v"));
		}

		// ClassManager compiles the org's classes into Org.<org id>.Business and runs a controller's
		// test model in its own AppDomain before the class is stored (the store runs the permission
		// query, so the model answers here with an error of its own).
		[Fact]
		public void ClassSaveCompilesAnOrgControllerAndRunsItsTestModel()
		{
			string sid = Site.Sid(Site.SignIn());
			// Appended to both sources; both overrides return GetModel's result.
			const string members = "\n public override Error TestGetModel() { return GetModel(); }\n public override Error GetSampleModel() { return GetModel(); }";
			// The missing semicolon after return null makes compilation fail. The expected Code is
			// spelled Complilation, exactly as the site returns it.
			JToken broken = Site.Post("class", "Save", sid, new { ObjType = "Class", Name = "Broken" + s_tag, Type = "Controller", SourceCode = "public override Error GetModel() { return null }" + members });
			Assert.Equal("Complilation", (string)broken["Code"]);
			Assert.Contains("Broken" + s_tag + " : Line 1 :", (string)broken["ErrorMessage"]);
			JToken answered = Site.Post("class", "Save", sid, new { ObjType = "Class", Name = "Hello" + s_tag, Type = "Controller", SourceCode = "public override Error GetModel() { return new Error(ErrorCode.Exception, \"Model of \" + Constants.OrgId); }" + members });
			// The Error that GetModel returns comes back as the save's answer, so its message
			// shows Constants.OrgId as the compiled class sees it.
			Assert.Equal("Model of aaabaaaaaaaaaaaaab", (string)answered["ErrorMessage"]);
			// Listing the classes still succeeds after both saves.
			Assert.True((bool)JObject.Parse(Body(Send(HttpMethod.Get, "api/class", sid)))["Success"]);
		}

		// api/page lists the org's pages and previews one through RazorEngine.
		[Fact]
		public void PageListsThePagesAndPreviewsOneThroughRazor()
		{
			string sid = Site.Sid(Site.SignIn()), name = "page" + s_tag;
			// The id is aaa0 plus the tag, padded with a to 18 characters, so a tag of 1f3a9c0e
			// gives aaa01f3a9c0eaaaaaa.
			Execute("Insert Into Page (Id, Name, SourceCode, CreatedBy, ModifiedBy, CreatedOn, ModifiedOn, IsDeleted, OwnerId) " +
				"Values (?, ?, ?, 'aaaaaaaaaaaaaaaaaa', 'aaaaaaaaaaaaaaaaaa', now(), now(), 0, 'aaaaaaaaaaaaaaaaaa')", ("aaa0" + s_tag).PadRight(18, 'a'), name, "<p>@(6 * 7)</p>");
			Assert.Contains("\"" + name + "\"", Body(Send(HttpMethod.Get, "api/page", sid)));
			// Preview runs the source through Razor: @(6 * 7) evaluates to 42, so Data is
			// <p>42</p>.
			Assert.Equal("<p>42</p>", (string)JObject.Parse(Body(Send(HttpMethod.Get, "api/page?preview=1&id=" + name, sid)))["Data"]);
		}

		[Fact]
		public void ImportParsesTheHeaderOfACsv()
		{
			string sid = Site.Sid(Site.SignIn());
			// The quoted field keeps its comma, so the header gives two names, not three; only the
			// first line is returned.
			JToken result = Site.Post("import", "ParseHeader", sid, new { CSVData = "Name,\"Phone, main\"\r\nAcme,555\r\n" });
			Assert.Equal(new[] { "Name", "Phone, main" }, result["Data"].ToObject<string[]>());
		}

		// The IdP's certificate, made here, is stored on an SSOProvider row; /assert accepts a
		// response whose assertion it signed and refuses the same response with its name changed.
		[Fact]
		public void SamlAssertAcceptsASignedResponseAndRefusesABrokenSignature()
		{
			Site.SignIn();
			string issuer = "https://idp" + s_tag + ".example/";
			// A new key pair and self-signed certificate are made for this run's IdP.
			X509Certificate2 cert = MakeCertificate("idp" + s_tag);
			using (RSA rsa = (RSA)cert.PrivateKey)
			{
				// The row stores the certificate as PEM: the base64 of its DER bytes, broken into
				// lines, between the BEGIN and END markers.
				string pem = "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(cert.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n";
				// The provider id is sso plus the tag, padded with 0 to 18 characters; the same
				// issuer string goes into the signed response.
				Execute("Insert Into SSOProvider (Id, Name, Issuer, Certificate, LoginUrl, IsActive, CreatedBy, ModifiedBy, CreatedOn, ModifiedOn, IsDeleted, OwnerId) " +
					"Values (?, ?, ?, ?, ?, 1, 'aaaaaaaaaaaaaaaaaa', 'aaaaaaaaaaaaaaaaaa', now(), now(), 0, 'aaaaaaaaaaaaaaaaaa')",
					("sso" + s_tag).PadRight(18, '0'), "IdP " + s_tag, issuer, pem, issuer + "login");

				XmlDocument doc = SignedResponse(issuer, Site.AdminUser, rsa);
				// SAMLResponse is the base64 of the signed XML, sent with no cookie; orgid chooses
				// the org.
				HttpResponseMessage accepted = Send(HttpMethod.Post, "assert?orgid=aaabaaaaaaaaaaaaab", null, Form("SAMLResponse", Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.OuterXml))));
				// Success is a 302 that sets a sid; on failure the body is shown as the assert
				// message.
				Assert.True(accepted.StatusCode == HttpStatusCode.Found, Body(accepted));
				Assert.True(Site.SessionValid("saml" + s_tag, SidCookie(accepted)));

				// Changing NameID after signing alters the assertion's digest, so the unchanged
				// signature no longer matches.
				doc.GetElementsByTagName("NameID", "urn:oasis:names:tc:SAML:2.0:assertion")[0].InnerText = "ann" + s_tag + "@org.example";
				string refused = Body(Send(HttpMethod.Post, "assert?orgid=aaabaaaaaaaaaaaaab", null, Form("SAMLResponse", Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.OuterXml)))));
				Assert.Contains("<h1 class=\"error-code\">InvalidCredentials</h1>", refused);
			}
		}

		// A self-signed certificate with its key (openssl: Mono 6.8 has no CertificateRequest).
		static X509Certificate2 MakeCertificate(string name)
		{
			// Each certificate gets its own temp folder named after it; openssl writes k.pem,
			// c.pem and c.pfx there.
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
			System.IO.Directory.CreateDirectory(dir);
			// The PKCS#12 file uses 3DES and SHA-1 with the password p, which the constructor
			// below supplies. If openssl fails, no c.pfx is written and that constructor throws.
			var psi = new System.Diagnostics.ProcessStartInfo("bash", "-c \"openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=" + name + " -keyout k.pem -out c.pem 2>/dev/null && openssl pkcs12 -export -inkey k.pem -in c.pem -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -passout pass:p -out c.pfx\"") { WorkingDirectory = dir, UseShellExecute = false };
			System.Diagnostics.Process.Start(psi).WaitForExit();
			// Exportable lets the private key be used as an RSA signing key by the SAML test.
			return new X509Certificate2(System.IO.Path.Combine(dir, "c.pfx"), "p", X509KeyStorageFlags.Exportable);
		}

		static XmlDocument SignedResponse(string issuer, string nameId, RSA key)
		{
			const string p = "urn:oasis:names:tc:SAML:2.0:protocol", a = "urn:oasis:names:tc:SAML:2.0:assertion";
			// PreserveWhitespace keeps the text exactly as signed, so the site canonicalizes the
			// same content.
			var doc = new XmlDocument { PreserveWhitespace = true };
			doc.LoadXml("<samlp:Response xmlns:samlp='" + p + "' ID='_r" + s_tag + "' Version='2.0'><saml:Assertion xmlns:saml='" + a + "' ID='_a" + s_tag + "' Version='2.0'>" +
				"<saml:Issuer>" + issuer + "</saml:Issuer><saml:Subject><saml:NameID>" + nameId + "</saml:NameID></saml:Subject></saml:Assertion></samlp:Response>");
			// The signature covers only the Assertion element, found by its namespace.
			var assertion = (XmlElement)doc.GetElementsByTagName("Assertion", a)[0];
			var signed = new SignedXml(doc) { SigningKey = key };
			// The reference points at the assertion's ID attribute, _a plus the tag.
			var reference = new Reference("#_a" + s_tag);
			// The enveloped transform leaves the Signature out of the digest, because it is
			// appended inside the element it signs. Exclusive canonicalization keeps the outer
			// Response's namespace declarations out of the digest.
			reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
			reference.AddTransform(new XmlDsigExcC14NTransform());
			signed.AddReference(reference);
			signed.ComputeSignature();
			// The Signature element is imported into doc and becomes the assertion's last child.
			assertion.AppendChild(doc.ImportNode(signed.GetXml(), true));
			return doc;
		}

		static void Execute(string sql, params object[] values)
		{
			// A new connection is opened for each statement.
			using (var con = new OdbcConnection("Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=platform;Uid=landevo;Pwd=landevo;Option=3"))
			using (var cmd = new OdbcCommand(sql, con))
			{
				con.Open();
				// ODBC parameters are positional: the values fill the ? marks in order, whatever
				// name they are given.
				foreach (object value in values)
					cmd.Parameters.AddWithValue("?", value);
				cmd.ExecuteNonQuery();
			}
		}
	}
}
