/*
 * Changes and removes object and field definitions through the objectdef, fielddef and data jobs.
 * Each step is checked three ways: the api lists with their deleted filter, information_schema for
 * the physical table and columns, and counts in the platform's own tables. The required order
 * shows throughout: a definition is deleted before it can be erased, Erase drops the column or
 * table, and Undelete or Erase on a live definition is refused. Later tests cover the layout list,
 * the security-answer reset, page preview, attachment settings and storage profiles. Some of these
 * go through PlatformServicesTests' Send and Body, aliased as Web.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using static Landevo.Tests.Platform004Web.PlatformSite;
using Web = Landevo.Tests.Platform004Web.PlatformServicesTests;

namespace Landevo.Tests.Platform004Web
{
	// Object and field definitions changed and gone (Metadata's Update, Delete, Undelete, Erase),
	// the layout list, the security answer, page preview, attachment settings and storage profiles,
	// over HTTP on the served /platform, on data the tests make.
	public class PlatformDefinitionsTests
	{
		static readonly string s_tag = Guid.NewGuid().ToString("N").Substring(0, 8);

		static JToken Ok(JToken result)
		{
			Assert.True((bool)result["Success"], result.ToString());
			return result["Data"];
		}

		static string Q(string sid) => Uri.EscapeDataString(sid);

		/// <summary>
		/// Key of one field definition: its Name plus an ObjectDef reference by name, which is what
		/// Delete, Undelete and Erase are given here.
		/// </summary>
		static object Field(string obj, string name) => new { ObjType = "FieldDef", Name = name, ObjectName = new { ObjType = "ObjectDef", Name = obj } };

		/// <summary>
		/// Returns the sorted custom field names, those ending in __c, of an object for deleted set
		/// to deleted or all. Standard fields are filtered out, so after Size__c is erased the all
		/// list is just Color__c.
		/// </summary>
		static string[] FieldNames(string sid, string obj, string deleted) =>
			Ok(Get("api/fielddef?sid=" + Q(sid) + "&object=" + obj + "&deleted=" + deleted)).Select(f => (string)f["Name"]).Where(n => n.EndsWith("__c")).OrderBy(n => n).ToArray();

		/// <summary>
		/// Counts information_schema.columns rows of a table in the platform schema, narrowed to
		/// one column unless column is null. A result of 0 means the table or column is physically
		/// gone.
		/// </summary>
		static long Columns(string table, string column) =>
			Convert.ToInt64(Scalar("Select count(*) From information_schema.columns Where table_schema = 'platform' And table_name = '" + table + "'" + (column == null ? "" : " And column_name = '" + column + "'")));

		// An object with two fields: a label and length change, delete, undelete and erase of a
		// field, then of the object, each seen through api/fielddef and api/objectdef with deleted.
		[Fact]
		public void ObjectAndFieldDefinitionsChangeAndGo()
		{
			// obj is both the definition's Name and the table name later checked in
			// information_schema.
			string sid = Sid(SignIn()), obj = "Def" + s_tag + "__c";
			Ok(Post("objectdef", "Create", sid, new { ObjType = "ObjectDef", Name = obj, Label = "Def" }));
			foreach (string name in new[] { "Color__c", "Size__c" })
				Ok(Post("fielddef", "Create", sid, new { ObjType = "FieldDef", Name = name, Label = name, DisplayAs = "TextBox", Length = 40, ObjectName = new { ObjType = "ObjectDef", Name = obj } }));

			// Keyed by field Name and object. The new Length of 80 must reach the column's
			// character_maximum_length, not only the definition.
			Ok(Post("fielddef", "Update", sid, new { ObjType = "FieldDef", Name = "Color__c", Label = "Colour", Length = 80, ObjectName = new { ObjType = "ObjectDef", Name = obj } }));
			Assert.Equal("Colour", (string)Ok(Get("api/fielddef?sid=" + Q(sid) + "&object=" + obj)).Single(f => (string)f["Name"] == "Color__c")["Label"]);
			Assert.Equal(80L, Convert.ToInt64(Scalar("Select character_maximum_length From information_schema.columns Where table_schema = 'platform' And table_name = '" + obj + "' And column_name = 'Color__c'")));

			// Delete is soft: Size__c moves to the deleted list while its definition stays.
			Ok(Post("fielddef", "Delete", sid, Field(obj, "Size__c")));
			Assert.Equal(new[] { "Size__c" }, FieldNames(sid, obj, "deleted"));
			// Erasing the live Color__c is refused with CanUndeleteOnlyDeletedRecords, so only a
			// deleted field can be erased.
			Assert.Equal("CanUndeleteOnlyDeletedRecords", (string)Post("fielddef", "Erase", sid, Field(obj, "Color__c"))["Code"]);
			Ok(Post("fielddef", "Undelete", sid, Field(obj, "Size__c")));
			Assert.Empty(FieldNames(sid, obj, "deleted"));
			Ok(Post("fielddef", "Delete", sid, Field(obj, "Size__c")));
			// Erase after Delete removes the definition from even the all list and drops its
			// column.
			Ok(Post("fielddef", "Erase", sid, Field(obj, "Size__c")));
			Assert.Equal(new[] { "Color__c" }, FieldNames(sid, obj, "all"));
			Assert.Equal(0L, Columns(obj, "Size__c"));

			var def = new { ObjType = "ObjectDef", Name = obj };
			Ok(Post("objectdef", "Update", sid, new { ObjType = "ObjectDef", Name = obj, Label = "Definition" }));
			Assert.Equal("Definition", (string)Ok(Get("api/objectdef?sid=" + Q(sid) + "&name=" + obj))["Label"]);
			// The update upserts the object's two default permissions by key, adding none.
			Assert.Equal(2L, Convert.ToInt64(Scalar("Select count(*) From Permission Where Name = '" + obj + "'")));
			// After Delete a lookup by name reports NoSuchObject, yet the deleted list still shows
			// the object.
			Ok(Post("objectdef", "Delete", sid, def));
			Assert.Equal("NoSuchObject", (string)Get("api/objectdef?sid=" + Q(sid) + "&name=" + obj)["Code"]);
			Assert.Contains(Ok(Get("api/objectdef?sid=" + Q(sid) + "&deleted=deleted")), o => (string)o["Name"] == obj);
			Ok(Post("objectdef", "Undelete", sid, def));
			Ok(Get("api/objectdef?sid=" + Q(sid) + "&name=" + obj));
			// Deleted again so that Erase is allowed. Erase removes the table and every FieldDef
			// row of the object, Color__c included.
			Ok(Post("objectdef", "Delete", sid, def));
			Ok(Post("objectdef", "Erase", sid, def));
			Assert.DoesNotContain(Ok(Get("api/objectdef?sid=" + Q(sid) + "&deleted=all")), o => (string)o["Name"] == obj);
			Assert.Equal(0L, Columns(obj, null));
			Assert.Equal(0L, Convert.ToInt64(Scalar("Select count(*) From FieldDef Where ObjectName = '" + obj + "'")));
		}

		// A definition named by its Id is that object's, also after a refused call has cleared the
		// cache (an ObjectDef record's Id starts with the prefix of ObjectDef itself).
		[Fact]
		public void ObjectDefinitionNamedByItsIdIsThatObject()
		{
			string sid = Sid(SignIn()), obj = "Id" + s_tag + "__c";
			Ok(Post("objectdef", "Create", sid, new { ObjType = "ObjectDef", Name = obj, Label = "By Id" }));
			// The key carries only the Id read back from the named lookup, so each later call
			// addresses the object by Id.
			var def = new { ObjType = "ObjectDef", Id = (string)Ok(Get("api/objectdef?sid=" + Q(sid) + "&name=" + obj))["Id"] };
			// Undelete of the live object is the refused call after which the same Id must still
			// resolve.
			Assert.Equal("CanUndeleteOnlyDeletedRecords", (string)Post("objectdef", "Undelete", sid, def)["Code"]);
			Ok(Post("objectdef", "Delete", sid, def));
			Assert.Contains(Ok(Get("api/objectdef?sid=" + Q(sid) + "&deleted=deleted")), o => (string)o["Name"] == obj);
			// ObjectDef's own definition must still resolve by name after calls made on a record
			// keyed by Id.
			Assert.Equal("ObjectDef", (string)Ok(Get("api/objectdef?sid=" + Q(sid) + "&name=ObjectDef"))["Name"]);
			Ok(Post("objectdef", "Erase", sid, def));
		}

		// api/data hands definitions to Metadata one by one and as a batch; a standard field is not changed.
		[Fact]
		public void DataApiChangesDefinitionsSingleAndInBatches()
		{
			string sid = Sid(SignIn()), obj = "Bat" + s_tag + "__c";
			Ok(Post("data", "Save", sid, new { ObjType = "ObjectDef", Name = obj, Label = "Batch" }));
			var fields = new[] { "A__c", "B__c" }.Select(n => new { ObjType = "FieldDef", Name = n, Label = n, DisplayAs = "TextBox", Length = 20, ObjectName = new { ObjType = "ObjectDef", Name = obj } }).ToArray();
			// Both fields are created in one AllOrNone batch, and Ok requires the batch to succeed
			// as a whole.
			Ok(Post("data", "Create", sid, fields, new { AllOrNone = true }));
			Ok(Post("data", "Update", sid, new { ObjType = "FieldDef", Name = "A__c", Label = "AA", ObjectName = new { ObjType = "ObjectDef", Name = obj } }));
			Assert.Equal(new[] { "A__c", "B__c" }, FieldNames(sid, obj, "all"));
			// Delete and Erase also go as batches of keys from Field; Erase comes after both
			// fields are deleted.
			Ok(Post("data", "Delete", sid, new[] { Field(obj, "A__c"), Field(obj, "B__c") }, new { AllOrNone = false }));
			Assert.Equal(new[] { "A__c", "B__c" }, FieldNames(sid, obj, "deleted"));
			Ok(Post("data", "Erase", sid, new[] { Field(obj, "A__c"), Field(obj, "B__c") }, new { AllOrNone = true }));
			Assert.Empty(FieldNames(sid, obj, "all"));
			// Save of the existing object by Name changes its Label.
			Ok(Post("data", "Save", sid, new { ObjType = "ObjectDef", Name = obj, Label = "Saved" }));
			Assert.Equal("Saved", (string)Ok(Get("api/objectdef?sid=" + Q(sid) + "&name=" + obj))["Label"]);
			Ok(Post("data", "Delete", sid, new { ObjType = "ObjectDef", Name = obj }));
			Ok(Post("data", "Erase", sid, new { ObjType = "ObjectDef", Name = obj }));
			Assert.Equal(0L, Columns(obj, null));
			// Phone1 is a standard field of Account, so changing its label is refused.
			Assert.Equal("StandardEntityCanNotBeChanged", (string)Post("fielddef", "Update", sid, new { ObjType = "FieldDef", Name = "Phone1", Label = "Phone", ObjectName = new { ObjType = "ObjectDef", Name = "Account" } })["Code"]);
		}

		[Fact]
		public void LayoutListsEveryLayout()
		{
			string sid = Sid(SignIn());
			string id = (string)Ok(Post("layout", "Save", sid, new { ObjType = "Layout", Name = "All " + s_tag, Object = "Account", Layout = "{\"sections\":[]}" }))["Id"];
			// With neither Id nor object given, api/layout lists every layout, the new one
			// included.
			Assert.Contains(Ok(Get("api/layout?sid=" + Q(sid))), l => (string)l["Id"] == id);
		}

		// The answer set with a password change is read back plain by ResetMyPassword, which mails a reset.
		[Fact]
		public void ResetMyPasswordTakesTheRightAnswerOnly()
		{
			string sidAdmin = Sid(SignIn()), user = "rm" + s_tag + "@platform.example";
			Ok(Post("identity", "Create", sidAdmin, new { ObjType = "User", FirstName = "Rm", LastName = s_tag, Username = user, Email = user, NewPassword = "Rm#" + s_tag, PermissionGroups = "Customer Portal" }));
			string sid = Sid(SignIn(user, "Rm#" + s_tag));
			// The password change also stores the security question and the answer Rex.
			Ok(Post("identity", "ChangePassword", sid, new { oldpassword = "Rm#" + s_tag, newpassword = "Rm2#" + s_tag, SecurityQuestion = "Pet?", SecurityAnswer = "Rex" }));
			// ResetMyPassword is called with no session; a wrong answer is refused with this
			// message.
			Assert.Equal("Security answer mismatch.", (string)Post("identity", "ResetMyPassword", null, new { username = user, securityanswer = "Fido" })["ErrorMessage"]);
			// The lowercase rex is accepted, so the answer comparison ignores case.
			Ok(Post("identity", "ResetMyPassword", null, new { username = user, securityanswer = "rex" }));
		}

		/// <summary>
		/// Appended to each class's source. TestGetModel and GetSampleModel both return GetModel's
		/// result, so whatever GetModel builds is what the save and the preview see.
		/// </summary>
		const string Members = "\n public override Error TestGetModel() { return GetModel(); }\n public override Error GetSampleModel() { return GetModel(); }";

		// The preview's context carries the page's class's sample model in Data.
		[Fact]
		public void PagePreviewRendersItsClassModel()
		{
			string sid = Sid(SignIn());
			// GetModel returns a JsonObject with a Greeting, and cls is the saved Class record's
			// Data with its Id and Name.
			JToken cls = Ok(Post("class", "Save", sid, new { ObjType = "Class", Name = "Prev" + s_tag, Type = "Controller", SourceCode = "public override Error GetModel() { var o = new JsonObject(); o[\"Greeting\"] = \"Hi " + s_tag + "\"; return Error.SuccessWithData(o); }" + Members }));
			// The Razor source casts Model.Data to JsonObject, which renders only if the preview's
			// Model carries the sample model's data.
			string id = (string)Ok(Post("page", "Save", sid, new { ObjType = "Page", Name = "prev" + s_tag, Class = new { ObjType = "Class", Id = (string)cls["Id"], Name = (string)cls["Name"] },
				SourceCode = "<p>@(((Landevo.Platform.Objects.JsonObject)Model.Data)[\"Greeting\"])</p>" }))["Id"];
			// preview=1 returns the rendered HTML as the Data string.
			Assert.Equal("<p>Hi " + s_tag + "</p>", (string)Ok(Get("api/page?sid=" + Q(sid) + "&preview=1&id=" + id)));
		}

		/// <summary>
		/// GETs an attachments action and re-serializes the JSON body. For a JSON string this gives
		/// the bare text, for example Comments without quotes.
		/// </summary>
		static string Attachments(string sid, string action) => JToken.Parse(Web.Body(Web.Send(HttpMethod.Get, "api/attachments/" + action, sid))).ToString();

		static JObject SaveAttachmentSettings(string sid, object settings) =>
			JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "api/settings/SaveAttachmentSettings", sid, new StringContent(JObject.FromObject(settings).ToString(), Encoding.UTF8, "application/json"))));

		/// <summary>
		/// Posts a three-byte version for the account under the given file name; the extension of
		/// file is what the settings' extension rule judges.
		/// </summary>
		static JObject AddVersion(string sid, string account, string file) =>
			JObject.Parse(Web.Body(Web.Send(HttpMethod.Post, "api/attachments/AddAttachmentVersion", sid, new StringContent(JObject.FromObject(new { Name = file, ParentField = "Account",
				Account = new { ObjType = "Account", Id = account }, StorageProfile = "Default", Comments = "c", Bytes = 3, Size = "3 B" }).ToString(), Encoding.UTF8, "application/json"))));

		// The default row lets the attachment jobs run; a save changes the row they read.
		[Fact]
		public void AttachmentSettingsDefaultsRunAndASaveTakesEffect()
		{
			string sid = Sid(SignIn());
			string account = (string)Ok(Post("data", "Create", sid, new { ObjType = "Account", Name = "Att " + s_tag }))["Id"];
			// The values the finally block saves back, so that later tests see them even when an
			// assertion fails.
			var defaults = new { ExcludeExtensions = true, Extensions = "", OnCreateFields = "Comments", ListFields = "Name,Size,Comments" };
			try
			{
				Assert.Equal("Comments", Attachments(sid, "GetCreateFieldDefs"));
				Assert.Equal("Name,Size,Comments", Attachments(sid, "GetDisplayFieldDefs"));
				Assert.True((bool)AddVersion(sid, account, "a" + s_tag + ".pdf")["Success"]);

				// With ExcludeExtensions false and Extensions txt, only .txt is allowed, so b.pdf
				// is refused and c.txt succeeds.
				Ok(SaveAttachmentSettings(sid, new { ExcludeExtensions = false, Extensions = "txt", OnCreateFields = "Comments,Size", ListFields = "Name" }));
				// Still one live settings row after the save, so Save changes that row rather than
				// adding one.
				Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) From AttachmentSettings Where IsDeleted = 0")));
				Assert.Equal("Comments,Size", Attachments(sid, "GetCreateFieldDefs"));
				Assert.Equal("OnlyExtensionsAllowed", (string)AddVersion(sid, account, "b" + s_tag + ".pdf")["Code"]);
				Assert.True((bool)AddVersion(sid, account, "c" + s_tag + ".txt")["Success"]);
			}
			finally
			{
				Ok(SaveAttachmentSettings(sid, defaults));
			}
		}

		// A profile that does not exist is made when asked for, and deleted by a DELETE request.
		[Fact]
		public void StorageProfileIsMadeWhenAskedForAndDeleted()
		{
			string sid = Sid(SignIn()), profile = "p" + s_tag;
			// Asking for a profile that does not exist creates it, with type amazons3.
			JObject made = JObject.Parse(Web.Body(Web.Send(HttpMethod.Get, "api/settings/GetStorageSettings?strProfile=" + profile, sid)));
			Assert.Equal("amazons3", (string)made["Type"]);
			Assert.Contains(profile, JArray.Parse(Web.Body(Web.Send(HttpMethod.Get, "api/settings/GetStorageSettingsNames", sid))).Select(n => (string)n));
			Ok(JObject.Parse(Web.Body(Web.Send(HttpMethod.Delete, "api/settings/DeleteStorageSettings?strProfile=" + profile, sid))));
			Assert.DoesNotContain(profile, JArray.Parse(Web.Body(Web.Send(HttpMethod.Get, "api/settings/GetStorageSettingsNames", sid))).Select(n => (string)n));
			// A second delete of the same profile answers 500 with NoSuchSetting in the body.
			HttpResponseMessage again = Web.Send(HttpMethod.Delete, "api/settings/DeleteStorageSettings?strProfile=" + profile, sid);
			Assert.Equal(HttpStatusCode.InternalServerError, again.StatusCode);
			Assert.Contains("NoSuchSetting", Web.Body(again));
		}
	}
}
