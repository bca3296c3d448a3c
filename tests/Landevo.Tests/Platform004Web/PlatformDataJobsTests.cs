/*
 * Drives the platform's record, identity, metadata, picklist, layout and settings jobs over HTTP.
 * Each result is read back through api/data queries, the mail folder or the raw HTTP response.
 * Every test signs in for a session id and tags each name, user and password with s_tag, so that
 * queries find only this run's rows. Success is asserted through Ok, and refusals through a
 * specific Code or ErrorMessage. RecordLifecycle holds the create-to-erase sequence that the
 * Account test and the defined-object test share. NewPortalUser makes the non-admin users that the
 * identity and permission tests sign in as.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using static Landevo.Tests.Platform004Web.PlatformSite;

namespace Landevo.Tests.Platform004Web
{
	// The platform's data jobs on MariaDB (permission query, StringArray parameters, ISNULL and the
	// upsert key in their MariaDB forms) over HTTP on the served /platform, on data the tests make.
	public class PlatformDataJobsTests
	{
		/// <summary>
		/// Eight hex characters of a fresh GUID, set once per class load, for example ab12cd34.
		/// Appended to every name, so that repeated runs on one database don't match each other's
		/// records.
		/// </summary>
		static readonly string s_tag = Guid.NewGuid().ToString("N").Substring(0, 8);

		static string Q(string sid) => Uri.EscapeDataString(sid);

		/// <summary>
		/// Fails with the whole response as the message when Success is false, so a failure shows
		/// its Code and ErrorMessage. Otherwise it returns only Data for the next step.
		/// </summary>
		static JToken Ok(JToken result)
		{
			Assert.True((bool)result["Success"], result.ToString());
			return result["Data"];
		}

		// A user of the default "Customer Portal" permission group, made by the administrator.
		static string NewPortalUser(string sidAdmin, string name, string password)
		{
			string user = name + s_tag + "@platform.example";
			// The administrator's session creates the user with its password and the Customer
			// Portal group. The returned Data is discarded because only the username is needed to
			// sign in.
			Ok(Post("identity", "Create", sidAdmin, new { ObjType = "User", FirstName = name, LastName = s_tag, Username = user, Email = user, NewPassword = password, PermissionGroups = "Customer Portal" }));
			return user;
		}

		[Fact]
		public void DefaultPermissionSetGivesThePortalGroupAndRefusesItsUserAnAccount()
		{
			string sid = Sid(SignIn());
			// Assert.Single fails both when the default group is missing and when it is
			// duplicated.
			Assert.Single(Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Id, Name From PermissionGroup Where Name = 'Customer Portal'"))));
			string user = NewPortalUser(sid, "pat", "Pat#" + s_tag);
			string sidUser = Sid(SignIn(user, "Pat#" + s_tag));
			// The refusal comes on the portal user's own session, which is what the permission
			// check is applied to.
			Assert.Equal("PermissionDeniedOnObject", (string)Post("data", "Create", sidUser, new { ObjType = "Account", Name = "Pat " + s_tag })["Code"]);
		}

		/// <summary>
		/// Runs the password paths in order. A wrong old password is refused and changes nothing,
		/// the right one changes it, and an administrator's reset mails a link whose sid alone lets
		/// SetPassword set a third password.
		/// </summary>
		[Fact]
		public void IdentityChangesAPasswordAndMailsAReset()
		{
			string sid = Sid(SignIn());
			string user = NewPortalUser(sid, "cy", "Cy#" + s_tag);
			JToken signIn = SignIn(user, "Cy#" + s_tag);
			// The user's Id is kept because ResetUserPassword takes the user by id.
			string sidUser = Sid(signIn), userId = (string)signIn["Data"]["LoggedInUser"]["Id"];
			var change = new { oldpassword = "wrong", newpassword = "Cy2#" + s_tag, SecurityQuestion = "Pet?", SecurityAnswer = "Rex" };
			Assert.Equal("PasswordMismatch", (string)Post("identity", "ChangePassword", sidUser, change)["Code"]);
			// Only oldpassword differs from the refused call; the new password, question and
			// answer come from the same object.
			Ok(Post("identity", "ChangePassword", sidUser, new { oldpassword = "Cy#" + s_tag, change.newpassword, change.SecurityQuestion, change.SecurityAnswer }));
			Sid(SignIn(user, "Cy2#" + s_tag));

			// The reset mail's link sets a new password.
			DateTime dtSent = DateTime.Now.AddSeconds(-2);
			// Only files written at or after dtSent count, so older mails in the shared folder are
			// skipped. The two seconds of slack keep a mail written in the same second from being
			// missed.
			Ok(Post("identity", "ResetUserPassword", sid, new { userid = userId }));
			// Single fails when no matching mail, or more than one, to this user with the reset
			// subject was written since dtSent.
			string mail = Admin003.AdminPagesTests.MailFolder().Where(f => File.GetLastWriteTime(f) >= dtSent).Select(File.ReadAllText).Single(m => m.Contains("To: " + user) && m.Contains("Subject: Reset Password"));
			// Captures the sid value after SetPassword? up to the next & or quote. For example
			// ...SetPassword?sid=ab%2Bc&x=1 yields ab%2Bc, which is still escaped.
			string link = System.Text.RegularExpressions.Regex.Match(mail, "SetPassword\\?sid=([^&\"]+)").Groups[1].Value;
			// The session argument is null, so the unescaped link sid in the body is what
			// authorizes setting the password for this username.
			Ok(Post("identity", "SetPassword", null, new { sid = Uri.UnescapeDataString(link), username = user, newpassword = "Cy3#" + s_tag, SecurityQuestion = "Pet?", SecurityAnswer = "Rex" }));
			Sid(SignIn(user, "Cy3#" + s_tag));
		}

		// Create, Update, Save, Delete, Undelete and Erase of one record, checked through Query.
		static void RecordLifecycle(string sid, string objType, object fields, string field, string value)
		{
			// Turning the anonymous fields object into a JObject lets ObjType be added beside
			// whatever fields the caller gave.
			var record = JObject.FromObject(fields);
			record["ObjType"] = objType;
			string id = (string)Ok(Post("data", "Create", sid, record))["Id"];
			// read queries the record by Id. It returns one row while the record is live and none
			// once it is deleted.
			Func<JToken> read = () => Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Id, " + field + " From " + objType + " Where Id = '" + id + "'")));
			// Update and Save each write a distinct suffix, so the read shows which call wrote
			// last: value blue reads back as blue u, then blue s.
			Ok(Post("data", "Update", sid, new JObject { ["ObjType"] = objType, ["Id"] = id, [field] = value + " u" }));
			Assert.Equal(value + " u", (string)read()[0][field]);
			Ok(Post("data", "Save", sid, new JObject { ["ObjType"] = objType, ["Id"] = id, [field] = value + " s" }));
			Assert.Equal(value + " s", (string)read()[0][field]);
			var key = new { ObjType = objType, Id = id };
			Ok(Post("data", "Delete", sid, key));
			// A deleted record drops out of query results, and Undelete brings the same Id back.
			Assert.Empty(read());
			Ok(Post("data", "Undelete", sid, key));
			Assert.Single(read());
			// The record is deleted again before Erase.
			Ok(Post("data", "Delete", sid, key));
			Ok(Post("data", "Erase", sid, key));
			// After Erase the record can't be fetched even by id, which the lookup reports as Does
			// not exist. rather than as empty data.
			Assert.Equal("Does not exist.", (string)Get("api/data?sid=" + Q(sid) + "&id=" + id)["ErrorMessage"]);
		}

		[Fact]
		public void DataRunsTheRecordJobsOnAStandardObjectAndQueriesAndSearches()
		{
			string sid = Sid(SignIn());
			RecordLifecycle(sid, "Account", new { Name = "Acme " + s_tag }, "Name", "Acme " + s_tag);
			// Save with no Id creates a new record.
			Ok(Post("data", "Save", sid, new { ObjType = "Account", Name = "Find " + s_tag }));
			Assert.Single(Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Id, Name From Account Where Name = 'Find " + s_tag + "'"))));
			// Searches the Name field of Account for the keyword; the first hit must be the record
			// just saved.
			Assert.Equal("Find " + s_tag, (string)Ok(Get("api/data?sid=" + Q(sid) + "&search=Name&object=Account&keyword=" + Uri.EscapeDataString("Find " + s_tag)))[0]["Name"]);
			Assert.Equal("ParsingError", (string)Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Id, Nope From Account"))["Code"]);
		}

		// Grouped by a reference field, the query gives the referenced record's name and the count.
		[Fact]
		public void DataGroupsAQueryByAReferenceField()
		{
			string sid = Sid(SignIn()), phone = "G" + s_tag;
			foreach (string name in new[] { "Group A ", "Group B " })
				Ok(Post("data", "Create", sid, new { ObjType = "Account", Name = name + s_tag, Phone1 = phone }));
			// Both accounts share one run-specific phone and were created by the administrator, so
			// grouping by CreatedBy gives one row. Its CreatedBy is expanded to the user's Name,
			// and the count alias c is 2.
			JToken group = Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select CreatedBy, count(Id) c From Account Where Phone1 = '" + phone + "' Group By CreatedBy"))).Single();
			Assert.Equal("Platform Administrator", (string)group["CreatedBy"]["Name"]);
			Assert.Equal(2, (int)group["c"]);
		}

		// A batch keeps its good records unless AllOrNone is set.
		[Fact]
		public void DataBatchKeepsTheGoodRecordsUnlessAllOrNone()
		{
			string sid = Sid(SignIn());
			foreach (bool allOrNone in new[] { false, true })
			{
				// The flag is part of the name, for example Batch False ab12cd34, so the two
				// passes query separate rows.
				string name = "Batch " + allOrNone + " " + s_tag;
				// The second record carries Nope, which is not a database field. The AllOrNone
				// option is passed apart from the records.
				JToken result = Post("data", "Create", sid, new object[] { new { ObjType = "Account", Name = name }, new { ObjType = "Account", Name = name + " bad", Nope = 1 } }, new { AllOrNone = allOrNone });
				// Per-record codes come back in input order in both modes, so the good record
				// reports Success even when AllOrNone then keeps nothing.
				Assert.Equal(new[] { "Success", "NonDatabaseFieldProvided" }, result["Data"].Select(e => (string)e["Code"]));
				string query = "Select Id From Account Where Name = '" + name + "'";
				Assert.Equal(allOrNone ? 0 : 1, Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString(query))).Count());
			}
		}

		[Fact]
		public void ObjectDefAndFieldDefMakeAnObjectWhoseRecordsRunThroughData()
		{
			string sid = Sid(SignIn());
			string obj = "Gadget" + s_tag;
			Ok(Post("objectdef", "Create", sid, new { ObjType = "ObjectDef", Name = obj, Label = "Gadget" }));
			var objectName = new { ObjType = "ObjectDef", Name = obj };
			// A FieldDef names its object by an ObjectDef reference that carries the Name.
			Ok(Post("fielddef", "Create", sid, new { ObjType = "FieldDef", ObjectName = objectName, Name = "Color", Label = "Color", DisplayAs = "TextBox", Length = 40 }));
			Assert.Equal("NoSuchObject", (string)Post("fielddef", "Create", sid, new { ObjType = "FieldDef", ObjectName = new { ObjType = "ObjectDef", Name = "Nope" + s_tag }, Name = "Size", Label = "Size", DisplayAs = "TextBox", Length = 40 })["Code"]);
			Assert.Contains(Ok(Get("api/fielddef?object=" + obj + "&sid=" + Q(sid))), f => (string)f["Name"] == "Color");
			// An active validation rule is evaluated on each new or changed record (ValidationManager's
			// @id query); the object's rules are cached once its first record is written.
			Ok(Post("data", "Create", sid, new { ObjType = "Validation", Name = "NoGreen" + s_tag, ObjectName = obj, IsActive = true, Condition = "CASE WHEN Color = 'green' THEN 0 ELSE 1 END", ErrorMessage = "No green" }));
			// The lifecycle writes red, blue u and blue s, never green, so the rule's condition
			// gives 1 on each write and nothing is refused.
			RecordLifecycle(sid, obj, new { Name = "G1", Color = "red" }, "Color", "blue");
			// Green makes the condition 0, and the create returns the rule's ErrorMessage.
			Assert.Equal("No green", (string)Post("data", "Create", sid, new { ObjType = obj, Name = "G2", Color = "green" })["ErrorMessage"]);
		}

		// A record failing a rule between two that it passes is refused, whatever the rules' order,
		// alone or second in a batch (the error is the second record's).
		[Fact]
		public void ValidationRefusesARecordThatFailsOneRuleOfSeveral()
		{
			string sid = Sid(SignIn()), obj = "Widget" + s_tag;
			Ok(Post("objectdef", "Create", sid, new { ObjType = "ObjectDef", Name = obj, Label = "Widget" }));
			Ok(Post("fielddef", "Create", sid, new { ObjType = "FieldDef", ObjectName = new { ObjType = "ObjectDef", Name = obj }, Name = "Color", Label = "Color", DisplayAs = "TextBox", Length = 40 }));
			foreach (string color in new[] { "red", "green", "blue" })
				Ok(Post("data", "Create", sid, new { ObjType = "Validation", Name = "No" + color + s_tag, ObjectName = obj, IsActive = true, Condition = "CASE WHEN Color = '" + color + "' THEN 0 ELSE 1 END", ErrorMessage = "No " + color }));
			Assert.Equal("No green", (string)Post("data", "Create", sid, new { ObjType = obj, Name = "W1", Color = "green" })["ErrorMessage"]);
			// W2 passes every rule and W3 fails the green one. The batch still reports W2 as
			// Success, but AllOrNone stores neither record.
			JToken batch = Post("data", "Create", sid, new object[] { new { ObjType = obj, Name = "W2", Color = "white" }, new { ObjType = obj, Name = "W3", Color = "green" } }, new { AllOrNone = true });
			Assert.Equal("Success", (string)batch["Data"][0]["Code"]);
			Assert.Equal("No green", (string)batch["Data"][1]["ErrorMessage"]);
			Ok(Post("data", "Create", sid, new { ObjType = obj, Name = "W4", Color = "white" }));
			// Only W4 is stored, because W1 was refused and the batch kept nothing.
			Assert.Equal(new[] { "W4" }, Ok(Get("api/data?sid=" + Q(sid) + "&query=" + Uri.EscapeDataString("Select Name From " + obj))).Select(r => (string)r["Name"]));
		}

		[Fact]
		public void PicklistAndLayoutAreSavedAndReadBack()
		{
			string sid = Sid(SignIn());
			// PickListValues is one semicolon-separated string; the read-back only checks that
			// green is in it.
			Ok(Post("picklist", "Save", sid, new { ObjType = "PickList", Name = "Colors" + s_tag, Label = "Colors", PickListValues = "red;green" }));
			Assert.Contains("green", (string)Ok(Get("api/picklist?sid=" + Q(sid) + "&name=Colors" + s_tag))["PickListValues"]);
			Assert.Equal("NullValueNotAllowed", (string)Get("api/picklist?sid=" + Q(sid))["Code"]);

			string layoutId = (string)Ok(Post("layout", "Save", sid, new { ObjType = "Layout", Name = "Layout " + s_tag, Object = "Account", Layout = "{\"sections\":[]}" }))["Id"];
			// The item is attached to the layout by an Id reference, and the layout read returns
			// it under Items.
			Ok(Post("data", "Create", sid, new { ObjType = "LayoutItem", Name = "Item " + s_tag, Label = "First", Layout = new { ObjType = "Layout", Id = layoutId } }));
			JToken layout = Ok(Get("api/layout?sid=" + Q(sid) + "&Id=" + layoutId));
			// Object was saved as a plain name but is read back as a reference with a Name.
			Assert.Equal("Account", (string)layout["Object"]["Name"]);
			Assert.Equal("First", (string)layout["Items"].Single()["Label"]);
			Assert.Contains(layoutId, Ok(Get("api/layout?sid=" + Q(sid) + "&object=Account")).ToString());
			Assert.Equal("NoSuchObject", (string)Post("layout", "Save", sid, new { ObjType = "Layout", Name = "Nope " + s_tag, Object = "Nope" + s_tag, Layout = "{}" })["Code"]);
		}

		/// <summary>
		/// Reads the attachment and default storage settings. It then posts a ListFields naming an
		/// unknown field, which the server answers with status 500 and a message naming that field.
		/// </summary>
		[Fact]
		public void SettingsReadTheOrgDefaultsAndRefuseAnUnknownListField()
		{
			string sid = Sid(SignIn());
			Assert.Equal("AttachmentSettings", (string)Get("api/settings/GetAttachmentSettings?sid=" + Q(sid))["ObjType"]);
			Assert.Equal("amazons3", (string)Get("api/settings/GetStorageSettings?strProfile=default&sid=" + Q(sid))["Type"]);
			using (var http = new HttpClient())
			{
				var content = new StringContent("{\"ListFields\":\"Name, Nope" + s_tag + "\"}", Encoding.UTF8, "application/json");
				// Posts the raw JSON with the sid in the query string; .Result blocks until the
				// response arrives.
				HttpResponseMessage response = http.PostAsync(Url + "api/settings/SaveAttachmentSettings?sid=" + Q(sid), content).Result;
				Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
				Assert.Contains("Nope" + s_tag + "] provided in 'Fields : Related List'", response.Content.ReadAsStringAsync().Result);
			}
		}
	}
}
