using System;
using System.IO;
using System.Linq;
using landevo.db;
using landevo.platform;
using Xunit;

namespace Landevo.Tests.Platform004Legacy
{
	// A record type of the kind the site keeps (Main.Application names its namespace and assembly).
	public class LegacyItem : eObject
	{
		public string Code { get; set; }
		public int Qty { get; set; }
	}

	// The old landevo.platform layer over 001's ODBC branch, against the MariaDB that
	// scripts/services.sh starts. Main's settings are static: other tests that set them join this collection.
	[Collection("landevo.platform.Main")]
	public class MainMariaDbTests
	{
		[Fact]
		public void ImportsCsvWithNewIdsQueriesBackAndRefusesDuplicates()
		{
			UseMariaDb();

			// The site's CSV import: a map file of property,column pairs and a data file with a header row.
			string code = Guid.NewGuid().ToString("N"), map = Path.GetTempFileName(), data = Path.GetTempFileName();
			File.WriteAllText(map, "Name,Item name\nCode,Code\nQty,Quantity\n");
			File.WriteAllText(data, "Quantity,Item name,Code\r\n3,\"first, \"\"quoted\"\"\"," + code + "\r\n4,second," + code + "\r\n");
			eError[] errors = Import.ImportCSVFile(typeof(LegacyItem), data, map, new eObject { Name = "tester" });
			File.Delete(map);
			File.Delete(data);

			Assert.True(errors[0].Success, errors[0].ErrorMessage);
			Assert.Equal(ErrorCode.DuplicateRecords, errors[1].ErrorCode);
			Assert.Equal(new[] { "Code" }, errors[1].Fields);

			string id = errors[0].Object.ID;
			Assert.Equal(20, id.Length);
			Assert.True(TableHelper.GetIDNumber(id) >= 1001);

			eObject[] found = Main.QuerySingleObject("select * from LegacyItem where ID = '" + id + "'", "LegacyItem");
			LegacyItem item = Assert.IsType<LegacyItem>(Assert.Single(found));
			Assert.Equal(new object[] { "first, \"quoted\"", code, 3, "tester" }, new object[] { item.Name, item.Code, item.Qty, item.CreatedBy });
			Assert.Equal(1, Main.QueryCount("select count(*) from LegacyItem where Code = '" + code + "'"));
		}

		// Requests that ask for new IDs of one table at the same time each get their own.
		[Fact]
		public void ConcurrentRequestsGetDistinctIds()
		{
			UseMariaDb();
			TableHelper.GetID("LegacyItem");
			var ids = new System.Collections.Concurrent.ConcurrentBag<string>();
			var threads = new System.Threading.Thread[8];
			for (int i = 0; i < threads.Length; i++)
			{
				threads[i] = new System.Threading.Thread(() => { for (int j = 0; j < 10; j++) ids.Add(TableHelper.GetID("LegacyItem")); });
				threads[i].Start();
			}
			foreach (var thread in threads)
				thread.Join();
			Assert.Equal(80, ids.Distinct().Count());
		}

		static void UseMariaDb()
		{
			string app = typeof(LegacyItem).Namespace;
			AppDomain.CurrentDomain.AssemblyResolve += (s, e) => e.Name.StartsWith(app + ",") || e.Name == app ? typeof(LegacyItem).Assembly : null;

			string cs = Environment.GetEnvironmentVariable("DB_ODBC") ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=landevo;Uid=landevo;Pwd=landevo;Option=3;INITSTMT=SET SESSION sql_mode='MSSQL,ANSI_QUOTES'";
			DBConnection con = new DBConnection(DBConType.Odbc, DBQueryType.MySQL, cs, LocatedAt.Client, "test").Open();
			try
			{
				DBCommand cmd = con.CreateCommand();
				cmd.CommandText = "CREATE TABLE IF NOT EXISTS IDS (ObjectName varchar(80) NOT NULL PRIMARY KEY, NextID bigint NOT NULL, PrefixIndex int NOT NULL, Prefix varchar(3) NOT NULL)";
				cmd.ExecuteNonQuery();
				cmd.CommandText = "CREATE TABLE IF NOT EXISTS LegacyItem (ID varchar(20) NOT NULL PRIMARY KEY, Name nvarchar(80) NULL, Code varchar(40) NOT NULL UNIQUE, Qty int NOT NULL, "
					+ "CreatedOn datetime NULL, CreatedBy nvarchar(80) NULL, ModifiedOn datetime NULL, ModifiedBy nvarchar(80) NULL)";
				cmd.ExecuteNonQuery();
			}
			finally { con.Close(); }

			Main.Application = app;
			Main.DBConType = DBConType.Odbc;
			Main.DBQueryType = DBQueryType.MySQL;
			Main.DBConnectionString = cs;
		}
	}
}
