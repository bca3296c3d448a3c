/*
 * Exercises the platform's record screens, list and table views, reports and exports, class and
 * page compilation, file versions, storage signing, the outbound mail worker, workflows and CSV
 * import on the served site. Most checks compare fragments of the returned HTML, JSON or bytes
 * with values the test has just written. Screens go through PlatformServicesTests' Send with the
 * Admin value as its last argument, API calls through PlatformSite's Post and Get, and database
 * state is read directly through Scalar. The background work of outbound mail, timed event-handler
 * jobs and import is checked by polling a status column once a second, for a bounded number of
 * tries, before asserting. Per-test phone numbers built from s_tag select only the test's own
 * Account rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;
using static Landevo.Tests.Platform004Web.PlatformSite;
using Web = Landevo.Tests.Platform004Web.PlatformServicesTests;

namespace Landevo.Tests.Platform004Web
{
	// The platform's screens, reports, pages, classes, files, storage signatures and outbound mail
	// on MariaDB, over HTTP on the served /platform, on data the tests make.
	public class PlatformReportsAndWorkflowTests
	{
		static readonly string s_tag = Guid.NewGuid().ToString("N").Substring(0, 8);
		/// <summary>
		/// Admin is passed as the last argument of Send on every screen and report request. OrgId
		/// is the value the pages and the signing endpoint are expected to embed, as in Hello from
		/// followed by OrgId.
		/// </summary>
		const string Admin = "aaaaaaaaaaaaaaaaaa", OrgId = "aaabaaaaaaaaaaaaab";

		static JToken Ok(JToken result)
		{
			Assert.True((bool)result["Success"], result.ToString());
			return result["Data"];
		}

		/// <summary>
		/// GETs a site path with no body, passing the Admin value, and returns the body text, which
		/// is HTML or JSON depending on the path.
		/// </summary>
		static string Screen(string sid, string path) => Web.Body(Web.Send(HttpMethod.Get, path, sid, null, Admin));

		/// <summary>
		/// Creates an Account with the given Name and Phone1 and returns its Id; the phone is how
		/// later queries find the test's rows.
		/// </summary>
		static string NewAccount(string sid, string name, string phone) => (string)Ok(Post("data", "Create", sid, new { ObjType = "Account", Name = name, Phone1 = phone }))["Id"];

		[Fact]
		public void RecordScreensViewEditAndDeleteARecord()
		{
			// Walks the record through the view, edit and delete routes: r/id, r/id/e and r/id/d.
			string sid = Sid(SignIn()), name = "Screen " + s_tag, id = NewAccount(sid, name, "100");
			Assert.Contains("data-action=\"View\">Account</h1>", Screen(sid, "r/" + id));
			Assert.Contains("<tr><th>Name</th><td>" + name + "</td></tr>", Screen(sid, "r/" + id));
			Assert.Contains("data-action=\"Update\">Account</h1>", Screen(sid, "r/" + id + "/e"));
			Ok(Post("data", "Save", sid, new { ObjType = "Account", Id = id, Name = name, Phone1 = "200" }));
			// The view is rendered from the stored record, so after the Save it shows Phone1 as
			// 200 instead of 100.
			Assert.Contains("<tr><th>Phone1</th><td>200</td></tr>", Screen(sid, "r/" + id));
			Assert.Contains("data-action=\"Delete\">Account</h1>", Screen(sid, "r/" + id + "/d"));
			Ok(Post("data", "Delete", sid, new { ObjType = "Account", Id = id }));
			// For the deleted record only the start of the error heading is checked, not which
			// code it names.
			Assert.Contains("<h1 class=\"error-code\">", Screen(sid, "r/" + id));
			// An Id no test created renders the DoesNotExist error page.
			Assert.Contains("<h1 class=\"error-code\">DoesNotExist</h1>", Screen(sid, "r/aaaczzzzzzzzzzzzzz"));
		}

		// The view-only screen, on both the platform's route and the My controller's action.
		[Fact]
		public void ViewOnlyScreensShowTheRecord()
		{
			string sid = Sid(SignIn()), name = "Only " + s_tag, id = NewAccount(sid, name, "300");
			// The platform route and the My controller's action must render the same ViewOnly
			// heading and Name row.
			foreach (string path in new[] { "v/" + id, "My/ViewOnly?id=" + id })
			{
				string html = Screen(sid, path);
				Assert.Contains("data-action=\"ViewOnly\">Account</h1>", html);
				Assert.Contains("<tr><th>Name</th><td>" + name + "</td></tr>", html);
			}
		}

		[Fact]
		public void ListAndTableViewsQueryTheRecordsAndRefuseCriteriaTheParserLacks()
		{
			string sid = Sid(SignIn()), phone = "L" + s_tag;
			NewAccount(sid, "List " + s_tag, phone);
			// pageSize=10&page=1 asks for the first page. Only the account just made has this
			// phone, so TotalRecords is 1.
			JObject list = JObject.Parse(Screen(sid, "Controls/ListView?fields=Name,Phone1&objectName=Account&pageSize=10&page=1&criteria=" + Uri.EscapeDataString("Phone1 = '" + phone + "'")));
			Assert.Equal("List " + s_tag, (string)Ok(list)[0]["Name"]);
			Assert.Equal(1, (int)list["TotalRecords"]);
			// The keyword ist plus s_tag (the + is an encoded space) is a fragment of the name
			// List plus s_tag. TableView applies it together with the criteria and returns that
			// one record.
			JObject table = JObject.Parse(Screen(sid, "Controls/TableView?fields=Name,Phone1&objectName=Account&searchkeyword=ist+" + s_tag + "&criteria=" + Uri.EscapeDataString("Phone1 = '" + phone + "'")));
			Assert.Single(Ok(table));
			// An is not null test is refused when combined with a search keyword. The next check
			// refuses a sub-select given without one.
			Assert.Equal("ParsingError", (string)JObject.Parse(Screen(sid, "Controls/TableView?fields=Name&objectName=Account&searchkeyword=x&criteria=" + Uri.EscapeDataString("Phone1 is not null")))["Code"]);
			Assert.Equal("ParsingError", (string)JObject.Parse(Screen(sid, "Controls/TableView?fields=Name&objectName=Account&criteria=" + Uri.EscapeDataString("Phone1 = (Select Phone1 From [Account] Where Name = 'List " + s_tag + "')")))["Code"]);
		}

		[Fact]
		public void ReportRunsPrintsAndExportsToCsvAndXls()
		{
			string sid = Sid(SignIn()), phone = "R" + s_tag;
			NewAccount(sid, "Report " + s_tag, phone);
			// FilterLogic 1 refers to the first filter. Its Operator template = '{0}' takes Value
			// in place of {0}, giving for example Phone1 = 'Rab12cd34'.
			string criteria = "{\"FilterLogic\":\"1\",\"Filters\":[{\"Field\":\"Phone1\",\"Operator\":{\"Value\":\"= '{0}'\"},\"Value\":\"" + phone + "\"}]}";
			string id = (string)Ok(Post("data", "Create", sid, new { ObjType = "Report", Name = "Rep" + s_tag, Type = "Simple", ObjectName = new { ObjType = "ObjectDef", Name = "Account" }, DisplayFields = "Name,Phone1", Criteria = criteria }))["Id"];
			// ReportView takes the report as form fields rather than a saved Id and returns the
			// rendered HTML table as Data.
			string html = (string)Ok(JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "Controls/ReportView", sid, Web.Form("Type", "Simple", "ObjectName.Name", "Account", "DisplayFields", "Name,Phone1", "Criteria", criteria), Admin))));
			Assert.Contains(">Report " + s_tag + "</td>", html);
			Assert.Contains("<h1>Rep" + s_tag + "</h1>", Screen(sid, "Controls/PrintView?Id=" + id));
			HttpResponseMessage csv = Web.Send(HttpMethod.Get, "Controls/Export?format=csv&exportallpages=true&Id=" + id, sid, null, Admin);
			// The CSV body is decoded as UTF-16 and its leading byte-order mark is stripped before
			// splitting on CRLF. Each value is double-quoted.
			string[] lines = Encoding.Unicode.GetString(csv.Content.ReadAsByteArrayAsync().Result).TrimStart('\uFEFF').Split(new[] { "\r\n" }, StringSplitOptions.None);
			// Only the header and the first data row are compared, since the phone filter leaves
			// one record.
			Assert.Equal(new[] { "\"Name\",\"Phone1\"", "\"Report " + s_tag + "\",\"" + phone + "\"" }, lines.Take(2));
			// The XLS export is also UTF-16 text and holds the name in an HTML table cell.
			Assert.Contains(">Report " + s_tag + "</td>", Encoding.Unicode.GetString(Web.Send(HttpMethod.Get, "Controls/Export?format=xls&exportallpages=true&Id=" + id, sid, null, Admin).Content.ReadAsByteArrayAsync().Result));
			Assert.False((bool)JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "Controls/ReportView", sid, Web.Form("Type", "Simple", "ObjectName.Name", "Nope" + s_tag, "DisplayFields", "Name"), Admin)))["Success"]);
			Assert.Equal("ParsingError", (string)JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "Controls/ReportView", sid, Web.Form("Type", "Simple", "ObjectName.Name", "Account", "DisplayFields", "Name,Nope" + s_tag), Admin)))["Code"]);
			// A report that names an unknown field can still be saved; the ParsingError comes only
			// when it is exported.
			string bad = (string)Ok(Post("data", "Create", sid, new { ObjType = "Report", Name = "Bad" + s_tag, Type = "Simple", ObjectName = new { ObjType = "ObjectDef", Name = "Account" }, DisplayFields = "Name,Nope" + s_tag }))["Id"];
			Assert.Equal("ParsingError", (string)JObject.Parse(Web.Body(Web.Send(HttpMethod.Get, "Controls/Export?format=xls&exportallpages=true&Id=" + bad, sid, null, Admin)))["Code"]);
		}

		// Two filters (the first one's value holds the second one's number) and a date range.
		[Fact]
		public void ReportRunsWithTwoFiltersAndADateRange()
		{
			string sid = Sid(SignIn()), phone = "D2" + s_tag;
			NewAccount(sid, "Dated " + s_tag, phone);
			// FilterLogic 1 AND 2 joins both filters, and the Name filter's template gives Name
			// LIKE 'Dated%'.
			string criteria = "{\"FilterLogic\":\"1 AND 2\",\"Filters\":[{\"Field\":\"Phone1\",\"Operator\":{\"Value\":\"= '{0}'\"},\"Value\":\"" + phone + "\"}," +
				"{\"Field\":\"Name\",\"Operator\":{\"Value\":\"LIKE '{0}%'\"},\"Value\":\"Dated\"}]}";
			// From and To are given as already quoted SQL literals, and CreatedOn of a record made
			// just now falls between them.
			string range = "{\"Field\":\"CreatedOn\",\"From\":\"'2000-01-01'\",\"To\":\"'2100-01-01'\"}";
			JObject report = JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "Controls/ReportView", sid, Web.Form("Type", "Simple", "ObjectName.Name", "Account", "DisplayFields", "Name,Phone1", "Criteria", criteria, "Range", range), Admin)));
			Assert.Contains(">Dated " + s_tag + "</td>", (string)Ok(report));
		}

		// A filter value with an apostrophe.
		[Fact]
		public void ReportFiltersOnAValueWithAnApostrophe()
		{
			// The apostrophe sits inside the quotes of the = '{0}' template, yet the report must
			// still match the record, as its phone cell in the output shows.
			string sid = Sid(SignIn()), name = "O'Brien " + s_tag;
			NewAccount(sid, name, "Q" + s_tag);
			string criteria = "{\"FilterLogic\":\"1\",\"Filters\":[{\"Field\":\"Name\",\"Operator\":{\"Value\":\"= '{0}'\"},\"Value\":\"" + name + "\"}]}";
			JObject report = JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "Controls/ReportView", sid, Web.Form("Type", "Simple", "ObjectName.Name", "Account", "DisplayFields", "Name,Phone1", "Criteria", criteria), Admin)));
			Assert.Contains(">Q" + s_tag + "</td>", (string)Ok(report));
		}

		[Fact]
		public void MatrixReportGroupsRowsByColumns()
		{
			string sid = Sid(SignIn()), phone = "M" + s_tag;
			NewAccount(sid, "Matrix A " + s_tag, phone);
			NewAccount(sid, "Matrix B " + s_tag, phone);
			string criteria = "{\"FilterLogic\":\"1\",\"Filters\":[{\"Field\":\"Phone1\",\"Operator\":{\"Value\":\"= '{0}'\"},\"Value\":\"" + phone + "\"}]}";
			// Columns group by Phone1 and Rows by Name. Both accounts share the phone, so one
			// column heading holds it and each name appears in the body.
			string html = (string)Ok(JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "Controls/ReportView", sid, Web.Form("Type", "Matrix", "ObjectName.Name", "Account", "DisplayFields", "Name", "Criteria", criteria,
				"Columns", "[{\"Field\":\"Phone1\",\"FieldLabel\":\"Phone\"}]", "Rows", "[{\"Field\":\"Name\",\"FieldLabel\":\"Name\"}]"), Admin))));
			// The column heading is matched exactly as rendered, colspan attribute included.
			Assert.Contains("<td colspan=\"0\">" + phone + "</td>", html);
			Assert.Contains("Matrix A " + s_tag, html);
			Assert.Contains("Matrix B " + s_tag, html);
		}

		const string Members = "\n public override Error TestGetModel() { return GetModel(); }\n public override Error GetSampleModel() { return GetModel(); }";

		// ClassManager compiles the class and runs its test model; only then is it stored.
		[Fact]
		public void ClassSaveStoresTheClassOnlyWhenItsTestModelAnswers()
		{
			string sid = Sid(SignIn());
			// A GetModel that succeeds lets the save store exactly one Class row.
			Ok(Post("class", "Save", sid, new { ObjType = "Class", Name = "Store" + s_tag, Type = "Controller", SourceCode = "public override Error GetModel() { return Error.SuccessWithData(new JsonObject()); }" + Members }));
			Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) From Class Where Name = 'Store" + s_tag + "'")));
			// A GetModel that returns an Exception error fails the save with that error's message,
			// and no row is stored.
			Assert.Equal("Failed " + s_tag, (string)Post("class", "Save", sid, new { ObjType = "Class", Name = "Fail" + s_tag, Type = "Controller", SourceCode = "public override Error GetModel() { return new Error(ErrorCode.Exception, \"Failed " + s_tag + "\"); }" + Members })["ErrorMessage"]);
			Assert.Equal(0L, Convert.ToInt64(Scalar("Select count(*) From Class Where Name = 'Fail" + s_tag + "'")));
		}

		// The page is compiled against the class's sample model when saved and rendered with the
		// class's running model.
		[Fact]
		public void PageSaveStoresAPageThatRendersItsClassModel()
		{
			string sid = Sid(SignIn());
			// Greeting includes Constants.OrgId as the running class sees it, which the rendered
			// page must show as OrgId.
			JToken cls = Ok(Post("class", "Save", sid, new { ObjType = "Class", Name = "Greet" + s_tag, Type = "Controller", SourceCode = "public override Error GetModel() { var o = new JsonObject(); o[\"Greeting\"] = \"Hello from \" + Constants.OrgId; return Error.SuccessWithData(o); }" + Members }));
			var classRef = new { ObjType = "Class", Id = (string)cls["Id"], Name = (string)cls["Name"] };
			Ok(Post("page", "Save", sid, new { ObjType = "Page", Name = "greet" + s_tag, Class = classRef, SourceCode = "<p>@Model[\"Greeting\"]</p>" }));
			// page/ plus the page name serves the rendered page itself as the response body.
			Assert.Equal("<p>Hello from " + OrgId + "</p>", Screen(sid, "page/greet" + s_tag));
			// Model.Nope can't compile against the sample model, so the save is refused with that
			// code.
			Assert.Equal("Complilation", (string)Post("page", "Save", sid, new { ObjType = "Page", Name = "broken" + s_tag, Class = classRef, SourceCode = "<p>@Model.Nope</p>" })["Code"]);
		}

		/// <summary>
		/// Posts raw bytes to api/file with the session in a sid cookie and an action: Save header.
		/// Extra headers come as name and value pairs, so headers must have an even count; Name,
		/// f.bin, Storage, LocalDatabase adds two headers.
		/// </summary>
		static JToken Upload(string sid, byte[] body, params string[] headers)
		{
			var content = new ByteArrayContent(body);
			content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
			var request = new HttpRequestMessage(HttpMethod.Post, Url + "api/file") { Content = content };
			request.Headers.Add("Cookie", "sid=" + sid);
			request.Headers.Add("action", "Save");
			for (int i = 0; i < headers.Length; i += 2)
				request.Headers.Add(headers[i], headers[i + 1]);
			return JObject.Parse(Web.Body(new HttpClient().SendAsync(request).Result));
		}

		[Fact]
		public void FileUploadsANewVersionAndDownloadsEachByteForByte()
		{
			string sid = Sid(SignIn());
			var random = new Random();
			// Two random payloads of different sizes, so each downloaded version can be told apart
			// byte for byte.
			byte[] first = new byte[3000], second = new byte[2000];
			random.NextBytes(first);
			random.NextBytes(second);
			// The first upload returns the File record. The second upload names that record's Id
			// with NewVersion true, which makes version 2.
			string id = (string)Ok(Upload(sid, first, "Name", "f" + s_tag + ".bin", "Storage", "LocalDatabase"))["File"]["Id"];
			Assert.Equal(2, (int)Ok(Upload(sid, second, "Name", "f" + s_tag + ".bin", "Storage", "LocalDatabase", "Id", id, "NewVersion", "true"))["Version"]);
			// download fetches the file by Id with an optional Version query, and with no version
			// it gives the latest, here the second payload.
			Func<string, byte[]> download = query => Web.Send(HttpMethod.Get, "api/file?Id=" + id + query, sid).Content.ReadAsByteArrayAsync().Result;
			Assert.Equal(first, download("&Version=1"));
			Assert.Equal(second, download("&Version=2"));
			Assert.Equal(second, download(""));
			// The same upload without a Storage header fails.
			Assert.False((bool)Upload(sid, first, "Name", "f" + s_tag + ".bin")["Success"]);
			// A file whose extension is not in the MIME table is stored as application/octet-stream.
			Assert.Equal("application/octet-stream", (string)Ok(Upload(sid, first, "Name", "u" + s_tag + ".unknownext", "Storage", "LocalDatabase"))["File"]["MimeType"]);
		}

		/// <summary>
		/// Asks GetSignature to sign the request described by the serialized object, passed as the
		/// strRequest query value. The reply holds the URL, method, headers and body to run, or
		/// Success false with a Message.
		/// </summary>
		static JObject Signature(string sid, object request) => JObject.Parse(Web.Body(Web.Send(HttpMethod.Get, "api/attachments/GetSignature?strRequest=" + Uri.EscapeDataString(JObject.FromObject(request).ToString()), sid)));

		// Runs a signed request as given (HttpWebRequest keeps the signed Content-Type as written).
		static HttpStatusCode Run(JObject signature, string contentType = null, string body = null)
		{
			// The request is built only from the signature's URL, method and headers, so what is
			// sent is what was signed.
			var request = (HttpWebRequest)WebRequest.Create((string)signature["HttpUrl"]);
			request.Method = (string)signature["HttpMethod"];
			foreach (JToken header in signature["HttpHeaders"])
				request.Headers.Add((string)header["Name"], (string)header["Value"]);
			// A body is written only when given, and its Content-Type is set before the request
			// stream is opened.
			if (body != null)
			{
				request.ContentType = contentType;
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				using (Stream stream = request.GetRequestStream())
					stream.Write(bytes, 0, bytes.Length);
			}
			// Error statuses surface as WebException, whose Response still carries the status, so
			// 404 or 403 comes back as a value. A failure with no response, such as a refused
			// connection, still throws.
			try
			{
				using (var response = (HttpWebResponse)request.GetResponse())
					return response.StatusCode;
			}
			catch (WebException e) when (e.Response != null)
			{
				return ((HttpWebResponse)e.Response).StatusCode;
			}
		}

		static void SaveStorage(string sid, object settings)
		{
			var content = new StringContent(JObject.FromObject(settings).ToString(), Encoding.UTF8, "application/json");
			Assert.True((bool)JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "api/settings/SaveStorageSettings", sid, content)))["Success"]);
		}

		// Storage settings are saved and read back; GetSignature signs for the local s3rver (its
		// signed delete is run), for Azurite (the test upload first sets CORS there, then its
		// signed upload is run; an attachment's delete is signed for it) and for an
		// AttachmentsExpert service (HMAC-SHA512).
		[Fact]
		public void SettingsAndGetSignatureSignForS3AzureAndAttachmentsExpert()
		{
			string sid = Sid(SignIn()), s3 = "s3" + s_tag, azure = "az" + s_tag, expert = "ae" + s_tag;
			// Three profiles, one for each signing scheme checked below.
			SaveStorage(sid, new { Name = s3, Type = "AmazonS3", BaseFolder = "landevo", Username = "S3RVER", Password = "S3RVER", Class = "STANDARD" });
			SaveStorage(sid, new { Name = azure, Type = "AzureBlob", BaseFolder = "landevo", Username = "devstoreaccount1", Server = "http://{!account-name}.blob.localhost:10000/",
				Password = "Eby8djF68fZOymErkQaUDKoiSdiMVHT9EHtVF86pTJU9HHzoVc5UWYiRs5R4dw/L4HSREFDoq/CQRLkqfkJDOg==" }); // Azurite's published development key
			SaveStorage(sid, new { Name = expert, Type = "LocalDisk", BaseFolder = "files", ServiceUrl = "https://files.example/" });
			Assert.Contains(s3, JArray.Parse(Web.Body(Web.Send(HttpMethod.Get, "api/settings/GetStorageSettingsNames", sid))).Select(n => (string)n));
			JObject stored = JObject.Parse(Web.Body(Web.Send(HttpMethod.Get, "api/settings/GetStorageSettings?strProfile=" + s3, sid)));
			Assert.Equal("landevo", (string)stored["BaseFolder"]);
			// The profile is read back without its Password.
			Assert.Null((string)stored["Password"]);

			// An unsigned PUT places test.txt in the landevo bucket, so the signed delete can be
			// seen to remove it: 204 on the delete, then 404 on a plain GET.
			Assert.Equal(HttpStatusCode.OK, new HttpClient().PutAsync("http://127.0.0.1:4568/landevo/test.txt", new StringContent("to delete")).Result.StatusCode);
			JObject delete = Signature(sid, new { Action = "deletetest", ProfileName = s3, StorageType = "AmazonS3", BaseFolder = "landevo", AccessKey = "S3RVER", SecretKey = "S3RVER", File = "test.txt" });
			Assert.Equal(HttpStatusCode.NoContent, Run(delete));
			Assert.Equal(HttpStatusCode.NotFound, new HttpClient().GetAsync("http://127.0.0.1:4568/landevo/test.txt").Result.StatusCode);

			// The test upload first sets CORS on the account, and only then signs. A failing step
			// would show as Success false with its Message.
			JObject upload = Signature(sid, new { Action = "testupload", ProfileName = azure, StorageType = "AzureBlob", File = "test" + s_tag + ".txt" });
			Assert.True((bool)upload["Success"], upload.ToString());
			// Sends the signed PUT with the body the signature returned and this exact
			// Content-Type. Created means the signature was accepted.
			Assert.Equal(HttpStatusCode.Created, Run(upload, "text/plain;charset=UTF-8", (string)upload["HttpBody"]));
			// The CORS rule that the test upload set lets a browser on the platform's own origin upload.
			var preflight = new HttpRequestMessage(HttpMethod.Options, ((string)upload["HttpUrl"]).Split('?')[0]);
			preflight.Headers.Add("Origin", new Uri(PlatformSite.Url).GetLeftPart(UriPartial.Authority));
			preflight.Headers.Add("Access-Control-Request-Method", "PUT");
			Assert.Equal(HttpStatusCode.OK, new HttpClient().SendAsync(preflight).Result.StatusCode);
			// Deleting an attachment on the profile signs the delete for the configured server (Azurite
			// checks no SAS older than 2015-04-05, so the link is not run).
			SaveStorage(sid, new { Name = "azureblob", Type = "AzureBlob", BaseFolder = "landevo", Username = "devstoreaccount1", Server = "http://{!account-name}.blob.localhost:10000/",
				Password = "Eby8djF68fZOymErkQaUDKoiSdiMVHT9EHtVF86pTJU9HHzoVc5UWYiRs5R4dw/L4HSREFDoq/CQRLkqfkJDOg==" });
			// The attachment and its version 1 exist only as records; no blob is written for them.
			string attachment = (string)Ok(Post("data", "Create", sid, new { ObjType = "Attachment", Name = "test" + s_tag + ".txt", File = "test" + s_tag + ".txt", StorageProfile = "Azureblob", Status = "Completed" }))["Id"];
			Ok(Post("data", "Create", sid, new { ObjType = "AttachmentVersion", Name = "test" + s_tag + ".txt", Attachment = new { ObjType = "Attachment", Id = attachment }, File = "test" + s_tag + ".txt", Version = 1, Status = "Completed" }));
			// strOptions is itself a JSON string inside the JSON body, and DeleteFromStorage true
			// asks for the storage delete to be signed.
			JObject deleted = JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "api/attachments/DeleteAttachment", sid, new StringContent(new JObject { ["strOptions"] = new JObject { ["Id"] = attachment, ["DeleteFromStorage"] = true }.ToString() }.ToString(), Encoding.UTF8, "application/json"))));
			// The one signature returned must target the host built from the Server template, with
			// {!account-name} replaced by devstoreaccount1.
			Assert.StartsWith("http://devstoreaccount1.blob.localhost:10000/landevo/test" + s_tag + ".txt?", (string)Ok(deleted)["Signatures"].Single()["HttpUrl"]);
			// A CORS step that Azurite refuses (a wrong key), or that finds no server, fails the test upload with that error.
			SaveStorage(sid, new { Name = azure + "k", Type = "AzureBlob", BaseFolder = "landevo", Username = "devstoreaccount1", Server = "http://{!account-name}.blob.localhost:10000/", Password = Convert.ToBase64String(new byte[64]) });
			SaveStorage(sid, new { Name = azure + "p", Type = "AzureBlob", BaseFolder = "landevo", Username = "devstoreaccount1", Server = "http://{!account-name}.blob.localhost:1/", Password = Convert.ToBase64String(new byte[64]) });
			// Each profile is paired with a fragment of its expected Message: the HTTP status for
			// the refused key and the socket error for the missing server.
			foreach (var refusal in new[] { Tuple.Create(azure + "k", "(403)"), Tuple.Create(azure + "p", "Connection refused") })
			{
				JObject refused = Signature(sid, new { Action = "testupload", ProfileName = refusal.Item1, StorageType = "AzureBlob", File = "test.txt" });
				Assert.False((bool)refused["Success"]);
				Assert.Contains(refusal.Item2, (string)refused["Message"]);
			}

			// A LocalDisk profile with a ServiceUrl is signed by the HMAC scheme. The URL is
			// ServiceUrl plus api/v1, the OrgId and the profile name, with the file and test=true
			// in the query.
			JObject signed = Signature(sid, new { Action = "testupload", ProfileName = expert, StorageType = "LocalDisk", File = "test.txt" });
			Assert.Equal("https://files.example/api/v1/" + OrgId + "/" + expert + "/?file=test.txt&test=true", (string)signed["HttpUrl"]);
			// Request is the text that was signed, beginning with the method, a newline and the
			// path with its query.
			Assert.StartsWith("PUT\n/api/v1/" + OrgId + "/" + expert + "/?file=test.txt&test=true", (string)signed["Request"]);
			// Sign has three characters before its Base64 part; the decoded signature is 64 bytes,
			// the size of an HMAC-SHA512 digest.
			Assert.Equal(64, Convert.FromBase64String(((string)signed["Sign"]).Substring(3)).Length);

			// A profile name that was never saved can't be signed.
			Assert.False((bool)Signature(sid, new { Action = "testupload", ProfileName = "none" + s_tag, StorageType = "AmazonS3", File = "test.txt" })["Success"]);
		}

		// The outbound-message worker claims due messages (a MariaDB form of the batch claim),
		// sends each to the SMTP sink and marks it Sent; a message it can't send is marked Failed.
		[Fact]
		public void MessageManagerSendsQueuedMailToTheSinkAndFailsABadAddress()
		{
			string sid = Sid(SignIn()), to = "out" + s_tag + "@platform.example";
			DateTime dtQueued = DateTime.Now.AddSeconds(-2);
			string sent = (string)Ok(Post("data", "Create", sid, new { ObjType = "OutboundMessage", Name = "Out " + s_tag, Type = "Email", Status = "Pending", To = to, Subject = "Queued " + s_tag, PlainTextBody = "plain", HtmlBody = "<p>html</p>" }))["Id"];
			string bad = (string)Ok(Post("data", "Create", sid, new { ObjType = "OutboundMessage", Name = "Bad " + s_tag, Type = "Email", Status = "Pending", To = "not an address", Subject = "Bad " + s_tag, PlainTextBody = "plain", HtmlBody = "<p>html</p>" }))["Id"];
			// A plain text message whose recipient list ends with a separator is sent too.
			string plain = (string)Ok(Post("data", "Create", sid, new { ObjType = "OutboundMessage", Name = "Plain " + s_tag, Type = "Email", Status = "Pending", To = to + ";", Subject = "Plain " + s_tag, PlainTextBody = "plain" }))["Id"];
			// Reads a message's status straight from the table.
			Func<string, string> status = id => (string)Scalar("Select Status From OutboundMessage Where Id = '" + id + "'");
			// Polls once a second, for up to 90 tries, until all three messages reach their
			// expected status. The asserts that follow then name whichever did not.
			for (int i = 0; i < 90 && (status(sent) != "Sent" || status(bad) != "Failed" || status(plain) != "Sent"); i++)
				Thread.Sleep(1000);
			Assert.Equal("Sent", (string)Scalar("Select Status From OutboundMessage Where Id = '" + sent + "'"));
			// The sink's folder must hold a file written since dtQueued that carries the queued
			// subject.
			Assert.Contains(Admin003.AdminPagesTests.MailFolder(), f => File.GetLastWriteTime(f) >= dtQueued && File.ReadAllText(f).Contains("Subject: Queued " + s_tag));
			Assert.Equal("Failed", (string)Scalar("Select Status From OutboundMessage Where Id = '" + bad + "'"));
			// Its next attempt is the configured interval (SendAttemptIntervalInSecond, 60) away.
			Assert.Equal(1L, Convert.ToInt64(Scalar("Select NextSendAttemptOn > now() + interval 30 second From OutboundMessage Where Id = '" + bad + "'")));
			Assert.Equal("Sent", status(plain));
		}

		static string Q(string sid) => Uri.EscapeDataString(sid);

		// An event handler on Account whose condition matches the records of one phone number,
		// with one scheduler (Immediate, or an expression giving the time).
		static string NewWorkflow(string sid, string action, string phone, string scheduleOn)
		{
			// The condition is SQL giving 1 for a matching Phone1, so only records with this phone
			// fire the handler. The handler's Id keys the scheduler, whose Id is returned for
			// attaching actions.
			string handler = (string)Ok(Post("data", "Create", sid, new { ObjType = "EventHandler", Name = "wf" + phone, ObjectName = new { ObjType = "ObjectDef", Name = "Account" }, Action = action, IsActive = true, Condition = "CASE WHEN Phone1 = '" + phone + "' THEN 1 ELSE 0 END" }))["Id"];
			return (string)Ok(Post("data", "Create", sid, new { ObjType = "EventHandlerScheduler", Name = "at" + phone, EventHandler = new { ObjType = "EventHandler", Id = handler }, ScheduleOn = scheduleOn }))["Id"];
		}

		static void UpdatesField(string sid, string scheduler, string field, string value)
		{
			// Looks up the Id of Account's FieldDef for the field, which the update-field action
			// references with the field's Name.
			string fieldId = (string)Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Id, Name From FieldDef Where ObjectName = 'Account' And Name = '" + field + "'")))[0]["Id"];
			// The value is a SQL expression, which is why callers pass quoted strings such as
			// 'updated'.
			Ok(Post("data", "Create", sid, new { ObjType = "EventHandlerUpdateField", Name = "uf" + scheduler, EventHandlerScheduler = new { ObjType = "EventHandlerScheduler", Id = scheduler }, Field = new { ObjType = "FieldDef", Id = fieldId, Name = field }, Value = value }));
		}

		/// <summary>
		/// Reads one Account by Id with its Name and Phone2, the field the workflows write.
		/// </summary>
		static JToken Account(string sid, string id) => Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Id, Name, Phone2 From Account Where Id = '" + id + "'")))[0];

		// On insert, an Immediate rule updates a field, creates a record of another object and
		// queues an email from a template, which the outbound worker sends to the sink.
		[Fact]
		public void WorkflowOnInsertUpdatesAFieldCreatesARecordAndSendsAnEmail()
		{
			string sid = Sid(SignIn()), phone = "wi" + s_tag, to = "wf" + s_tag + "@platform.example";
			// Immediate runs the actions as part of the save, so the field update and the new
			// Folder can be checked right after the create.
			string scheduler = NewWorkflow(sid, "Create", phone, "Immediate");
			var schedulerRef = new { ObjType = "EventHandlerScheduler", Id = scheduler };
			UpdatesField(sid, scheduler, "Phone2", "'updated'");
			// The Folder's Name is a SQL expression over the matched record, giving for example
			// Folder of Wf ab12cd34.
			Ok(Post("data", "Create", sid, new { ObjType = "EventHandlerCreateRecord", Name = "cr" + s_tag, EventHandlerScheduler = schedulerRef, ObjectName = new { ObjType = "ObjectDef", Name = "Folder" }, Fields = "[{\"Field\":\"Name\",\"Value\":\"CONCAT('Folder of ', Name)\"}]" }));
			// {!Name} is replaced by the record's Name, so the queued Subject reads Welcome Wf
			// followed by the tag.
			string template = (string)Ok(Post("data", "Create", sid, new { ObjType = "EmailTemplate", Name = "tpl" + s_tag, Subject = "Welcome {!Name}", PlainTextBody = "Hello {!Name}", HTMLBody = "<p>Hello {!Name}</p>" }))["Id"];
			Ok(Post("data", "Create", sid, new { ObjType = "EventHandlerSendEmail", Name = "se" + s_tag, EventHandlerScheduler = schedulerRef, To = "[{\"EmailType\":\"Email\",\"Email\":\"" + to + "\"}]", Template = new { ObjType = "EmailTemplate", Id = template } }));
			DateTime dtCreated = DateTime.Now.AddSeconds(-2);
			// Made before the matching record and with another phone, so it shows that the update
			// touched only the matched record.
			string before = NewAccount(sid, "Before " + s_tag, "nb" + s_tag);

			string id = NewAccount(sid, "Wf " + s_tag, phone);
			Assert.Equal("updated", (string)Account(sid, id)["Phone2"]);
			Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) From Folder Where Name = 'Folder of Wf " + s_tag + "'")));
			// The message is queued at save time under the record's Id, and the worker sends it
			// later.
			Assert.Equal("Welcome Wf " + s_tag, (string)Scalar("Select Subject From OutboundMessage Where RecordId = '" + id + "'"));
			// Waits up to 90 seconds for the worker to mark the message Sent before looking for
			// the mail file.
			for (int i = 0; i < 90 && (string)Scalar("Select Status From OutboundMessage Where RecordId = '" + id + "'") != "Sent"; i++)
				Thread.Sleep(1000);
			Assert.Contains(Admin003.AdminPagesTests.MailFolder(), f => File.GetLastWriteTime(f) >= dtCreated && File.ReadAllText(f).Contains("To: " + to));
			Assert.Null((string)Account(sid, NewAccount(sid, "Other " + s_tag, "no" + s_tag))["Phone2"]);
			// The field update is of the matched record only.
			Assert.Null((string)Account(sid, before)["Phone2"]);
		}

		// A rule with a time (here the record's CreatedOn, already past) queues a job that the
		// event-handler worker claims (the MariaDB form of its batch claim) and runs.
		[Fact]
		public void TimedWorkflowOnUpdateRunsFromTheScheduler()
		{
			string sid = Sid(SignIn()), phone = "wt" + s_tag;
			// The job is timed at CreatedOn, which is already past, and the action is
			// EveryCreateOrUpdate, so changing Phone1 to the matching value queues a job.
			UpdatesField(sid, NewWorkflow(sid, "EveryCreateOrUpdate", phone, "CreatedOn"), "Phone2", "'timed'");
			string id = NewAccount(sid, "Timed " + s_tag, "x" + s_tag);
			Ok(Post("data", "Update", sid, new { ObjType = "Account", Id = id, Phone1 = phone }));
			Func<string> status = () => (string)Scalar("Select Status From EventHandlerActionJobs Where RecordId = '" + id + "'");
			// Right after the update the job is still Pending, before the worker claims it.
			Assert.Equal("Pending", status());
			// The job writes the field before it marks itself done: wait until it has left Processing too.
			for (int i = 0; i < 90 && ((string)Account(sid, id)["Phone2"] != "timed" || status() == "Processing"); i++)
				Thread.Sleep(1000);
			Assert.Equal("timed", (string)Account(sid, id)["Phone2"]);
			Assert.Equal("Success", status());
			// Records saved together, timed on a field of each, are each queued at their own time;
			// a rule whose time can't be read queues nothing and the save goes on.
			NewWorkflow(sid, "Create", "wd" + s_tag, "Phone2");
			// Nope is no field, so this rule's time can't be read.
			NewWorkflow(sid, "Create", "wn" + s_tag, "Nope");
			JToken batch = Ok(Post("data", "Create", sid, new object[] { new { ObjType = "Account", Name = "D1 " + s_tag, Phone1 = "wd" + s_tag, Phone2 = "2031-01-01" },
				new { ObjType = "Account", Name = "D2 " + s_tag, Phone1 = "wd" + s_tag, Phone2 = "2032-02-02" } }, new { AllOrNone = true }));
			foreach (JToken record in batch)
				Assert.Equal(DateTime.Parse((string)record["Phone2"]), (DateTime)Scalar("Select ScheduleOn From EventHandlerActionJobs Where RecordId = '" + (string)record["Id"] + "'"));
			// NewAccount's Ok fails the test if the rule with the unreadable time had refused the
			// save.
			NewAccount(sid, "Nope " + s_tag, "wn" + s_tag);
		}

		// A timed job whose record is erased before it runs fails, and is written back as Failed.
		[Fact]
		public void TimedWorkflowOfAnErasedRecordFails()
		{
			string sid = Sid(SignIn()), phone = "we" + s_tag;
			UpdatesField(sid, NewWorkflow(sid, "Create", phone, "CreatedOn"), "Phone2", "'erased'");
			var key = new { ObjType = "Account", Id = NewAccount(sid, "Erased " + s_tag, phone) };
			Ok(Post("data", "Delete", sid, key));
			Ok(Post("data", "Erase", sid, key));
			Func<string> status = () => (string)Scalar("Select Status From EventHandlerActionJobs Where RecordId = '" + key.Id + "'");
			// Waits while the job is Pending or Processing; any other status ends the wait.
			for (int i = 0; i < 90 && (status() == "Pending" || status() == "Processing"); i++)
				Thread.Sleep(1000);
			Assert.Equal("Failed", status());
		}

		// The mapping is an ImportLog record's Mappings (a JsonObject of CSV column to field); the
		// rows are imported in the background and the log completes with an output file.
		[Fact]
		public void ImportCreatesARecordForEachCsvRow()
		{
			string sid = Sid(SignIn());
			// $type names the JsonObject class for the Mappings string. Its keys are CSV headers
			// and its values are Account fields, so Company fills Name and Tel fills Phone1.
			string mappings = "{\"$type\":\"Landevo.Platform.Objects.JsonObject, Landevo.Platform\",\"Company\":\"Name\",\"Tel\":\"Phone1\"}";
			string mapping = (string)Ok(Post("data", "Create", sid, new { ObjType = "ImportLog", Name = "map" + s_tag, Object = "Account", Mappings = mappings }))["Id"];
			// Posts CSV text to api/import with the session cookie, the action, the object name
			// and the mapping Id in headers.
			Func<string, string, JToken> import = (mappingId, csv) =>
			{
				var request = new HttpRequestMessage(HttpMethod.Post, Url + "api/import") { Content = new StringContent(csv, Encoding.UTF8, "text/csv") };
				request.Headers.Add("Cookie", "sid=" + sid);
				request.Headers.Add("action", "Save");
				request.Headers.Add("objectName", "Account");
				request.Headers.Add("mappingId", mappingId);
				return JObject.Parse(Web.Body(new HttpClient().SendAsync(request).Result));
			};
			// Two rows under the Company,Tel header. The returned Id is the new ImportLog that
			// tracks the background run.
			string log = (string)Ok(import(mapping, "Company,Tel\r\nImport A " + s_tag + ",I" + s_tag + "\r\nImport B " + s_tag + ",I" + s_tag + "\r\n"))["Id"];
			// Polls up to 30 seconds while the log still reads In Progress.
			for (int i = 0; i < 30 && (string)Scalar("Select Status From ImportLog Where Id = '" + log + "'") == "In Progress"; i++)
				Thread.Sleep(1000);
			Assert.Equal("Completed", (string)Scalar("Select Status From ImportLog Where Id = '" + log + "'"));
			Assert.Equal(new[] { "Import A " + s_tag, "Import B " + s_tag }, Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Name From Account Where Phone1 = 'I" + s_tag + "'"))).Select(r => (string)r["Name"]).OrderBy(n => n));
			// Keeps the mapping Id's first four characters and pads with z's, giving an Id of no
			// ImportLog record, so the import is refused.
			Assert.False((bool)import(mapping.Substring(0, 4) + "zzzzzzzzzzzzzz", "Company\r\nX\r\n")["Success"]);
		}

		// Attachment records of a parent record, and the storage types of the saved profiles.
		[Fact]
		public void AttachmentsListsTheRecordsOfAParentAndTheStorageTypes()
		{
			string sid = Sid(SignIn()), account = NewAccount(sid, "Attach " + s_tag, "A" + s_tag);
			Ok(Post("data", "Create", sid, new { ObjType = "Attachment", Name = "doc" + s_tag + ".txt", Account = new { ObjType = "Account", Id = account }, File = "docs/doc" + s_tag + ".txt", StorageProfile = "Default", Size = "1 KB", Bytes = 1024, LatestVersion = 1, Status = "Completed" }));
			Func<object, HttpResponseMessage> list = options => Web.Send(HttpMethod.Get, "api/attachments/GetAttachments?strOptions=" + Uri.EscapeDataString(JObject.FromObject(options).ToString()), sid);
			// strOptions is a JSON string carrying $type, Fields, ParentField and ParentId. File
			// is read from the result although Fields names only Id and Name.
			JArray attachments = JArray.Parse(Web.Body(list(new JObject { ["$type"] = "Landevo.Platform.Objects.JsonObject, Landevo.Platform", ["Fields"] = "Id, Name", ["ParentField"] = "Account", ["ParentId"] = account })));
			Assert.Equal("docs/doc" + s_tag + ".txt", (string)attachments.Single()["File"]);
			// Without ParentId the listing answers 500.
			Assert.Equal(HttpStatusCode.InternalServerError, list(new JObject { ["$type"] = "Landevo.Platform.Objects.JsonObject, Landevo.Platform", ["ParentField"] = "Account" }).StatusCode);
			// GetStorageTypes returns a JSON string that itself holds a JSON object of profile
			// name to type, hence the two parses; the default profile's type is amazons3.
			Assert.Equal("amazons3", (string)JObject.Parse(JToken.Parse(Web.Body(Web.Send(HttpMethod.Get, "api/attachments/GetStorageTypes", sid))).ToObject<string>())["default"]);
		}

		// A formula field is read through QueryMapper2's conversion of the formula (CAST on MariaDB);
		// one without a formula is refused when queried.
		[Fact]
		public void FormulaFieldIsComputedInAQueryAndOneWithoutFormulaIsRefused()
		{
			string sid = Sid(SignIn()), field = "Answer" + s_tag;
			// The numeric formula 6 * 7 with Scale 0 makes the query return 42.
			Ok(Post("fielddef", "Create", sid, new { ObjType = "FieldDef", Name = field, Label = "Answer", ObjectName = new { ObjType = "ObjectDef", Name = "Account" }, DisplayAs = "FormulaNumeric", Formula = "6 * 7", Length = 18, Scale = 0 }));
			string id = NewAccount(sid, "Formula " + s_tag, "F" + s_tag);
			Assert.Equal(42m, (decimal)Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Name, " + field + " From Account Where Id = '" + id + "'")))[0][field]);
			// The same kind of field, created without a Formula.
			Ok(Post("fielddef", "Create", sid, new { ObjType = "FieldDef", Name = "No" + field, Label = "No", ObjectName = new { ObjType = "ObjectDef", Name = "Account" }, DisplayAs = "FormulaNumeric", Length = 18, Scale = 0 }));
			try
			{
				// Querying the field that has no formula is refused with MissingRequiredFields.
				Assert.Equal("MissingRequiredFields", (string)Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Name, No" + field + " From Account Where Id = '" + id + "'"))["Code"]);
			}
			finally
			{
				// Both fields go again, so that a query of all of Account's fields is not refused afterwards.
				foreach (string name in new[] { field, "No" + field })
					foreach (string action in new[] { "Delete", "Erase" })
						Ok(Post("fielddef", action, sid, new { ObjType = "FieldDef", Name = name, ObjectName = new { ObjType = "ObjectDef", Name = "Account" } }));
			}
		}
	}
}
