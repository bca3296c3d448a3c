using System;
using Newtonsoft.Json.Linq;
using Xunit;
using static Landevo.Tests.Platform004Web.PlatformSite;

namespace Landevo.Tests.Platform004Web
{
	// The platform's jobs over HTTP on the served /platform, on data the tests make (the jobs that
	// stop at T-SQL MariaDB rejects are listed in the README).
	public class PlatformJobsTests
	{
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
	}
}
