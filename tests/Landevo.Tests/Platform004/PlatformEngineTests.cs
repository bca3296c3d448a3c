/*
 * Tests parts of the Landevo.Platform engine by calling them directly: the metadata cache,
 * QueryMapper2's rewriting and permission check, attachment encryption, HMAC and MIME helpers,
 * matrix report HTML, update triggers and the schema script. NewUser builds a user with a new
 * organization id and loads the standard objects and their fields into Metadata for that user.
 * Grant stores a permissions map under the user's cache key. QueryMapper2 and Metadata then read
 * this shared static state. The trigger test alone opens a real database connection and rolls its
 * work back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landevo.Platform;
using Landevo.Platform.Objects;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Landevo.Tests.Platform004
{
	// The Landevo.Platform engine's schema cache, query rewriting and secret handling.
	public class PlatformEngineTests
	{
		// Data's static constructor reads the "Master"/"ReadOnly" connection strings (App.config); the standard
		// objects come from 006's StandardObjects, parsed and completed with the default fields
		// as DatabaseGenerator.InitializeDB does, then handed to the cache as the DB load would.
		static User NewUser(SharingModel sharing)
		{
			// Each call makes a new 18-character organization id from a GUID, while the user id
			// below stays fixed.
			var org = new Organization { Id = Guid.NewGuid().ToString("N").Substring(0, 18), SharingModel = sharing, OwnershipField = "Id" };
			var user = new User { Id = "aaaaaaaaaaaaaaaaab", Organization = org };
			var objects = new List<ObjectDef>();
			var fields = new List<FieldDef>();
			// A running counter that gives each object its own prefix through Metadata.GetPrefix.
			int prefix = 0;
			foreach (JObject o in JObject.Parse(Landevo.Platform.Resources.Platform.StandardObjects)["objects"])
			{
				var objectDef = (ObjectDef)JsonObject.Deserialize(o.ToString(), "ObjectDef");
				objectDef.Id = "obj" + prefix;
				objectDef.Prefix = Metadata.GetPrefix(prefix++);
				// Takes the fields the object declares itself, or an empty list when it declares
				// none.
				var own = ((FieldDef[])objectDef["fields"] ?? new FieldDef[0]).ToList();
				// Adds a clone of each default field the object does not declare by name. Each
				// object then gets its own instances, which the loop below changes per object.
				own.AddRange(DatabaseGenerator.DefaultFields.Values.Where(d => !own.Any(f => f.Name == d.Name)).Select(d => (FieldDef)d.Clone(false)));
				foreach (var f in own)
				{
					f.ObjectName = objectDef;
					f.InitializeDefaults(objectDef.Name);
					f.IsDeleted = false;
					// fields.Count holds the fields of earlier objects, and IndexOf plus 1 is the
					// 1-based position within this object. For example, if the first object has 30
					// fields, it gets numbers 1 to 30 and the next object starts at 31.
					f.Id = Metadata.GetStringId("fdef", (ulong)fields.Count + (ulong)own.IndexOf(f) + 1);
				}
				// The fields are moved out of the object definition and passed to Metadata.Load as
				// a separate array.
				objectDef.ClearValue("fields");
				objectDef.IsDeleted = false;
				objects.Add(objectDef);
				fields.AddRange(own);
			}
			Metadata.Load(user, objects.ToArray(), fields.ToArray());
			return user;
		}

		static void Grant(User user, bool bRead)
		{
			// The keys ignore case, so lookups such as "account" or "Account:name" still find
			// these entries.
			var perms = new Dictionary<PermissionFeatureType, Dictionary<string, Permission>>
			{
				{ PermissionFeatureType.Object, new Dictionary<string, Permission>(StringComparer.InvariantCultureIgnoreCase) },
				{ PermissionFeatureType.Field, new Dictionary<string, Permission>(StringComparer.InvariantCultureIgnoreCase) },
			};
			var account = new ObjectDef { Name = "Account" };
			perms[PermissionFeatureType.Object]["Account"] = new Permission { FeatureType = PermissionFeatureType.Object, ObjectName = account, Read = bRead };
			// Read is granted on these four fields whatever bRead is. Only the object-level Read
			// changes, so a denial can come only from the object check.
			foreach (var field in new[] { "Id", "Name", "IsDeleted", "OwnerId" })
				perms[PermissionFeatureType.Field]["Account:" + field] = new Permission { FeatureType = PermissionFeatureType.Field, ObjectName = account, Field = new FieldDef { Name = field }, Read = true };
			// The test below calls Grant a second time and depends on that call's map replacing
			// the first one in the cache.
			Cache.Set(Cache.UserPermissionsKey(user), perms);
		}

		[Fact]
		public void QueryMapper2AddsDeletedAndSharingFiltersAndChecksReadPermission()
		{
			User user = NewUser(SharingModel.OwnerOnly);
			Grant(user, true);
			// On success, PrepareQuery returns the rewritten SQL in Data. NonDeletedOnly asks it
			// to add the IsDeleted filter.
			Error result = new QueryMapper2(null, user).PrepareQuery(null, user, "Select Name From [Account] Where Name = 'Acme' Or Name in ('B', 'C')", DeletedOption.NonDeletedOnly);
			Assert.True(result.Success, result.ErrorMessage);
			string sql = (string)result.Data;
			// The user's Or stays grouped, so the deleted filter holds for every branch.
			Assert.Contains("Or ([Record].[Name] In ('B', 'C'))) And ([Record].IsDeleted = 0))", sql);
			// Under OwnerOnly sharing, the rewritten query is expected to limit records to owners
			// listed in Ownerships and to join through a Records set of Id and Access.
			Assert.Contains("Records ([Id], [Access])", sql);
			Assert.Contains("[OwnerId] in (Select Id From [Ownerships])", sql);
			Assert.Contains("[Records].Id", sql);

			Grant(user, false);
			result = new QueryMapper2(null, user).PrepareQuery(null, user, "Select Name From [Account]", DeletedOption.NonDeletedOnly);
			// Field reads are still granted here, so this failure comes from the object-level Read
			// being false.
			Assert.Equal(ErrorCode.PermissionDeniedOnObject, result.ErrorCode);
		}

		[Fact]
		public void MetadataFindsObjectsByNamePrefixOrRecordIdAndResolvesFieldPaths()
		{
			User user = NewUser(SharingModel.None);
			// The lowercase name resolves to the object named "Account", so object lookup ignores
			// case.
			var account = (ObjectDef)Metadata.GetObjectDef(null, user, "account").Data;
			Assert.Equal("Account", account.Name);
			// An id built from the object's prefix and a number is 18 characters long.
			// GetObjectDefByPrefix maps it back to the same cached instance.
			string id = Metadata.GetStringId(account.Prefix, 100001);
			Assert.Equal(18, id.Length);
			Assert.Same(account, Metadata.GetObjectDefByPrefix(null, user, id));
			Assert.Equal(ErrorCode.NoSuchObject, Metadata.GetObjectDef(null, user, "NoSuchThing").ErrorCode);

			var fields = (Dictionary<string, FieldDef>)Metadata.GetCachedObjectFields(user, "User", DeletedOption.All).Data;
			// This changes the FieldDef inside the cached dictionary. A fresh NonDeletedOnly call
			// leaves the field out, which shows the cache filters on the flag each time it is
			// read.
			fields["FirstName"].IsDeleted = true;
			Assert.False(((Dictionary<string, FieldDef>)Metadata.GetCachedObjectFields(user, "User", DeletedOption.NonDeletedOnly).Data).ContainsKey("FirstName"));

			// The path goes from User through Organization, is written in lowercase, and is
			// expected to resolve to "Organization.Name" as the ApiName.
			Error field = Metadata.GetField(user, fields, "organization.name");
			Assert.True(field.Success, field.ErrorMessage);
			Assert.Equal("Organization.Name", field["ApiName"]);
			Assert.Equal(ErrorCode.NoSuchField, Metadata.GetField(user, fields, "Organization.Nope").ErrorCode);
		}

		[Fact]
		public void AttachmentSecretsRoundTripAndRequestsAreSigned()
		{
			// Encrypt marks its output with "aes:" and hides the plaintext, and Decrypt gives back
			// the original string exactly.
			string stored = AttachmentsUtils.Encrypt("s3-secret/key+1");
			Assert.StartsWith("aes:", stored);
			Assert.DoesNotContain("s3-secret", stored);
			Assert.Equal("s3-secret/key+1", AttachmentsUtils.Decrypt(stored));
			Assert.StartsWith("md5:", Identity.EncryptMD5("pw"));
			Assert.NotEqual(Identity.EncryptMD5("pw"), Identity.EncryptMD5("pw2"));

			// RFC 4231 test case 2.
			byte[] mac = AttachmentsUtils.GetHMACBytes("hmacSHA256", "what do ya want for nothing?", System.Text.Encoding.UTF8.GetBytes("Jefe"));
			// BitConverter gives uppercase hex pairs joined by dashes, so the dashes are removed
			// and the text is lowercased before comparing with the expected digest.
			Assert.Equal("5bdcc146bf60754e6a042426089575c75a003f089d2739839dec58b964ec3843", BitConverter.ToString(mac).Replace("-", "").ToLowerInvariant());

			// The extension match ignores case, and unknown extensions fall back to
			// application/octet-stream.
			Assert.Equal("application/pdf", AttachmentsUtils.GetMimeType("Report.PDF"));
			Assert.Equal("application/octet-stream", AttachmentsUtils.GetMimeType("data.unknownext"));
		}

		// Two column levels: where the outer column value changes, its subtotal is the record
		// whose inner column value is empty.
		[Fact]
		public void MatrixReportSubtotalIsTheRecordOfTheOuterColumnValue()
		{
			// Region is the outer column level and City the inner one. Kind is the only row level
			// and Total the only summary.
			var columns = new[] { new MatrixReport.MatrixSummaryFormula("Region", "Region", null), new MatrixReport.MatrixSummaryFormula("City", "City", null) };
			var rows = new[] { new MatrixReport.MatrixSummaryFormula("Kind", "Kind", null) };
			// Every record has Kind "K", so all values land in a single report row.
			Func<string, string, string, JsonObject> record = (region, city, total) => { var o = new JsonObject(); o["Region"] = region; o["City"] = city; o["Kind"] = "K"; o["Total"] = total; return o; };
			var details = new[] { record("A", "a1", "1"), record("A", "a2", "2"), record("B", "b1", "4") };
			// The column groups come only from the detail records. The last argument also holds a
			// record with Region A and no City, whose Total of 3 acts as A's subtotal. Tracing it
			// through: a1 gives 1, a2 gives 2, A's subtotal gives 3 and b1 gives 4. The assert
			// checks the cells from a2 up to b1.
			string html = MatrixReport.showRows(columns, rows, new[] { new MatrixReport.MatrixSummaryFormula("Total", "Total", null) }, MatrixReport.GroupBy(details, columns), details.Concat(new[] { record("A", null, "3") }).ToArray());
			Assert.Contains("<td>2<br /></td><td>Subtotal3<br /></td><td>4<br /></td>", html);
		}

		// An org's trigger class, named by the object's Triggers, that refuses the records after
		// their update.
		public class RefuseAfterUpdate : Landevo.Platform.Interfaces.ITrigger
		{
			/// <summary>
			/// Sets an error on every new record but returns success, so the test checks that
			/// Update reports errors set on records and not just the trigger's return value.
			/// </summary>
			public override Error OnAfterUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
			{
				foreach (DatabaseObject record in recordsNew)
					record.Error = new Error(ErrorCode.Exception, "Refused after update");
				return Error.Successful;
			}
		}

		// On the platform's database (made by the served platform's start), in a transaction
		// that is rolled back.
		[Fact]
		public void UpdateFailsWhenAnAfterUpdateTriggerSetsAnError()
		{
			// Signs in to the served platform, whose start creates the platform database used
			// below.
			Platform004Web.PlatformSite.SignIn();
			User user = NewUser(SharingModel.None);
			var account = (ObjectDef)Metadata.GetObjectDef(null, user, "Account").Data;
			// The cached Account definition takes the Id from the database's ObjectDef row, so the
			// records written below refer to the real object.
			account.Id = (string)Platform004Web.PlatformSite.Scalar("Select Id From ObjectDef Where Name = 'Account'");
			// Triggers holds the full type name of the trigger class.
			account.Triggers = typeof(RefuseAfterUpdate).FullName;
			// Points the master connection at the platform database. The sql_mode here also adds
			// NO_BACKSLASH_ESCAPES.
			Data.MasterConnectionString = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=platform;Uid=landevo;Pwd=landevo;Option=67108867;INITSTMT=SET SESSION sql_mode='MSSQL,ANSI_QUOTES,NO_BACKSLASH_ESCAPES';Application Name=Tests.";
			// Create and Update both run on this command's transaction, so the rollback in the
			// finally block undoes them.
			var command = Data.GetCommandWithTransaction(user, "Tests", "Trigger");
			try
			{
				var record = new DatabaseObject("Account") { Name = "Trigger" };
				Error created = Data.Create(command, user, record, true);
				Assert.True(created.Success, created.ErrorMessage);
				// The update uses the id of the record just created, and it is expected to fail
				// with the error message the trigger set.
				Error updated = Data.Update(command, user, new DatabaseObject("Account") { Id = ((DatabaseObject)created.Data).Id, Name = "Trigger 2" }, true);
				Assert.Equal("Refused after update", updated.ErrorMessage);
			}
			finally
			{
				// The transaction is rolled back before the connection is released, so no test
				// record stays in the platform database.
				command.Connection.Rollback();
				Data.ReleaseConnection(command.Connection);
			}
		}

		[Fact]
		public void InitializeDBBuildsTheSchemaScriptFromStandardObjects()
		{
			User user = NewUser(SharingModel.None);
			user.Name = "admin";
			user.Email = "admin@example.com";
			user.Organization.Name = "Org";
			// No connection: the DBInfo probe fails (a new database) and the finished script is
			// left in CommandText when running it fails.
			var command = new Landevo.Database.Command(Landevo.Database.DatabaseType.Sql, "");
			// The command has an empty connection string, so running the script fails and
			// InitializeDB is expected to return an Exception error.
			Error result = DatabaseGenerator.InitializeDB(command, user, Landevo.Platform.Resources.Platform.StandardObjects);
			Assert.Equal(ErrorCode.Exception, result.ErrorCode);
			// The test expects the script built before that failure to remain in CommandText,
			// where it is checked for each table and the DBInfo insert.
			string script = command.CommandText;
			foreach (string table in new[] { "User", "Organization", "DBInfo", "ObjectDef", "FieldDef", "Attachment", "PermissionGroup" })
				Assert.Contains("Create Table [" + table + "]", script);
			Assert.Contains("Insert Into [DBInfo]", script);
		}
	}
}
