using System;
using Newtonsoft.Json.Linq;
using Xunit;
using static Landevo.Tests.Platform006.PlatformSite;

namespace Landevo.Tests.Platform006
{
	// The platform's jobs over HTTP on the served /platform, on data the tests make. The skipped
	// ones stop at T-SQL that MariaDB rejects (named in each reason; the README lists them).
	public class PlatformJobsTests
	{
		const string Blocked = "MariaDB rejects the DECLARE @LoggedInUserId ...; WITH ... of Security.GetEffectivePermissions, which every signed-in call's permission check runs";
		static readonly string s_tag = Guid.NewGuid().ToString("N").Substring(0, 8);

		[Fact]
		public void StartCreatesTheDatabaseAndOrgCreatesAnOrganizationWithItsAdminUser()
		{
			string sid = Sid(SignIn());
			Assert.Equal("Default", (string)Scalar("Select Name From DBInfo"));
			string user = "ann" + s_tag + "@org.example";
			JToken result = Post("org", "Create", sid, new
			{
				Org = new { Name = "Org " + s_tag, Domain = "org" + s_tag, Email = user },
				User = new { FirstName = "Ann", LastName = s_tag, Username = user, Email = user, NewPassword = "Ann#" + s_tag },
				SendEmail = false
			});
			Assert.True((bool)result["Success"], result.ToString());
			Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) From Organization Where Domain = 'org" + s_tag + "'")));
			Assert.Equal("Ann " + s_tag, (string)SignIn(user, "Ann#" + s_tag)["Data"]["LoggedInUser"]["Name"]);
		}

		// api/session checks a session id; the user id only keys its throttle (after a failed check,
		// that user's checks from this address fail for a minute), so the check after sign-out uses
		// a throwaway key.
		[Fact]
		public void IdentitySignsInAndOutRefusesAWrongPasswordAndSessionChecksTheId()
		{
			Assert.Equal("InvalidCredentials", (string)SignIn(AdminUser, "wrong")["Code"]);
			JToken signIn = SignIn();
			string sid = Sid(signIn), userId = (string)signIn["Data"]["LoggedInUser"]["Id"];
			Assert.True(SessionValid(userId, sid));
			Assert.True((bool)Post("identity", "SignOut", sid, null)["Success"]);
			Assert.False(SessionValid("out" + s_tag, sid));
		}

		[Fact]
		public void ObjectDefAndFieldDefReadBackAnObjectAndItsTable()
		{
			string sid = Sid(SignIn());
			JObject objectDef = Get("api/objectdef?name=Account&sid=" + Uri.EscapeDataString(sid));
			Assert.Equal("Account", (string)objectDef["Data"]["Name"]);
			JObject fields = Get("api/fielddef?object=Account&sid=" + Uri.EscapeDataString(sid));
			Assert.Contains(fields["Data"], f => (string)f["Name"] == "Name");
			Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) From information_schema.columns Where table_schema = database() And table_name = 'Account' And column_name = 'Name'")));
			Assert.Equal("NoSuchObject", (string)Get("api/objectdef?name=Nope" + s_tag + "&sid=" + Uri.EscapeDataString(sid))["Code"]);
		}

		[Fact(Skip = Blocked + " (RetrieveById before the password check); the change and reset then update the user through Data.Retrieve's StringArray table parameter \"in (Select Id From @id)\"")]
		public void IdentityChangesAndResetsAPassword()
		{
			string sid = Sid(SignIn());
			var q = new { SecurityQuestion = "Pet", SecurityAnswer = "Rex" };
			Assert.Equal("PasswordMismatch", (string)Post("identity", "ChangePassword", sid, new { q.SecurityQuestion, q.SecurityAnswer, oldpassword = "wrong", newpassword = "New#" + s_tag })["Code"]);
			Assert.True((bool)Post("identity", "ChangePassword", sid, new { q.SecurityQuestion, q.SecurityAnswer, oldpassword = AdminPassword, newpassword = "New#" + s_tag })["Success"]);
			Assert.True((bool)Post("identity", "ChangePassword", Sid(SignIn(AdminUser, "New#" + s_tag)), new { q.SecurityQuestion, q.SecurityAnswer, oldpassword = "New#" + s_tag, newpassword = AdminPassword })["Success"]);
			Assert.True((bool)Post("identity", "ResetMyPassword", null, new { UserName = AdminUser, username = AdminUser, securityanswer = "Rex" })["Success"]);
		}

		[Fact(Skip = "Data.Update of DBInfo after the CREATE TABLE loads the old row through Data.Retrieve's StringArray table parameter \"in (Select Id From @id)\", which MariaDB rejects (the table stays: MariaDB commits DDL at once)")]
		public void ObjectDefAndFieldDefCreateAnObjectWithItsFields()
		{
			string sid = Sid(SignIn()), name = "Widget" + s_tag;
			Assert.True((bool)Post("objectdef", "Create", sid, new { ObjType = "ObjectDef", Name = name, Label = name })["Success"]);
			Assert.True((bool)Post("fielddef", "Create", sid, new { ObjType = "FieldDef", Name = "Size", Label = "Size", DisplayAs = "TextBox", Length = 40, ObjectName = new { ObjType = "ObjectDef", Name = name } })["Success"]);
			Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) From information_schema.columns Where table_schema = database() And table_name = '" + name + "' And column_name = 'Size'")));
			Assert.Contains(Get("api/fielddef?object=" + name + "&sid=" + Uri.EscapeDataString(sid))["Data"], f => (string)f["Name"] == "Size");
		}

		[Fact(Skip = Blocked + "; delete, undelete and erase also bind StringArray table parameters (@recordIds)")]
		public void DataCreatesUpdatesQueriesSearchesDeletesUndeletesAndErasesRecords()
		{
			string sid = Sid(SignIn()), name = "Rec " + s_tag;
			JToken created = Post("data", "Create", sid, new { ObjType = "Account", Name = name })["Data"];
			Assert.True((bool)Post("data", "Update", sid, new { ObjType = "Account", Id = (string)created["Id"], Name = name + "u" })["Success"]);
			Assert.Single(Get("api/data?query=" + Uri.EscapeDataString("Select Id, Name From Account Where Name = '" + name + "u'") + "&sid=" + Uri.EscapeDataString(sid))["Data"]);
			Assert.NotEmpty(Get("api/data?search=Name&object=Account&keyword=" + s_tag + "&sid=" + Uri.EscapeDataString(sid))["Data"]);
			Assert.Equal("ParsingError", (string)Get("api/data?query=" + Uri.EscapeDataString("Select Nope From Account") + "&sid=" + Uri.EscapeDataString(sid))["Code"]);
			foreach (string action in new[] { "Delete", "Undelete", "Erase" })
				Assert.True((bool)Post("data", action, sid, new { ObjType = "Account", Id = (string)created["Id"] })["Success"], action);
		}

		[Fact(Skip = Blocked + "; the standard objects also hold no Layout object for api/layout")]
		public void PickListAndLayoutAreCreatedAndReadBack()
		{
			string sid = Sid(SignIn()), name = "Colors" + s_tag;
			Assert.True((bool)Post("picklist", "Create", sid, new { ObjType = "PickList", Name = name })["Success"]);
			Assert.Equal(name, (string)Get("api/picklist?name=" + name + "&sid=" + Uri.EscapeDataString(sid))["Data"]["Name"]);
			JToken layout = Post("layout", "Save", sid, new { ObjType = "Layout", Name = name, Object = "Account" });
			Assert.True((bool)layout["Success"], layout.ToString());
			Assert.Equal(name, (string)Get("api/layout?Id=" + (string)layout["Data"]["Id"] + "&sid=" + Uri.EscapeDataString(sid))["Data"]["Name"]);
		}
	}
}
