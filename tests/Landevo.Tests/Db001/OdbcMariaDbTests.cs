/*
 * Integration tests that run DBConnection over ODBC against a MariaDB server. They cover schema
 * reading, inserts, selects and updates built by Generator, grouped and paged selects, Criteria
 * grouping and transactions. Open creates the shared Db001Item table if it is missing, and every
 * test writes rows under fresh 18-character IDs taken from a GUID. Because of this, rows left by
 * earlier runs never collide with the primary key or the unique Name column. Each test closes its
 * connection in a finally block.
 */
using System;
using landevo.db;
using Xunit;
using DatabaseQueryType = Landevo.Database.DatabaseQueryType;
using Generator = Landevo.Database.Generator;

namespace Landevo.Tests.Db001
{
	// 001 over ODBC against the MariaDB that scripts/services.sh starts, with the site's
	// connection string form (web.config, provider Microsoft.Data.Odbc).
	public class OdbcMariaDbTests
	{
		/// <summary>
		/// Opens a connection and makes sure the test table exists. Because of IF NOT EXISTS,
		/// calling this from every test is harmless and keeps any rows already stored.
		/// </summary>
		static DBConnection Open()
		{
			// The DB_ODBC environment variable overrides the default. The default's INITSTMT sets
			// the session sql_mode to MSSQL and ANSI_QUOTES, which the later SQL Server-form
			// queries run under.
			string cs = Environment.GetEnvironmentVariable("DB_ODBC") ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=landevo;Uid=landevo;Pwd=landevo;Option=3;INITSTMT=SET SESSION sql_mode='MSSQL,ANSI_QUOTES'";
			DBConnection con = new DBConnection(DBConType.Odbc, DBQueryType.MySQL, cs, LocatedAt.Client, "Db001").Open();
			DBCommand cmd = con.CreateCommand();
			cmd.CommandText = "CREATE TABLE IF NOT EXISTS Db001Item (ID varchar(18) NOT NULL PRIMARY KEY, Name nvarchar(80) NOT NULL UNIQUE, Qty int NULL)";
			cmd.ExecuteNonQuery();
			return con;
		}

		/// <summary>
		/// Returns the values of the first row only, or null when the query returns no rows. The
		/// reader is closed in the finally block even if Read throws.
		/// </summary>
		static object[] Row(DBConnection con, string sql)
		{
			DBCommand cmd = con.CreateCommand();
			cmd.CommandText = sql;
			DBDataReader reader = cmd.ExecuteReader();
			try { return reader.Read() ? reader.GetValues() : null; }
			finally { reader.Close(); }
		}

		[Fact]
		public void ReadsSchemaAndRunsGeneratedInsertAndSelect()
		{
			DBConnection con = Open();
			try
			{
				Assert.Contains("Db001Item", con.GetTables());
				Table table = Table.GetTableDefinition(con, "Db001Item");
				Assert.Equal(3, table.Columns.Count);
				// The column is declared as Qty but looked up as "qty", so the test expects column
				// lookup to ignore case and int columns to map to typeof(int).
				Assert.Equal(typeof(int), table.Columns["qty"].DataType);
				// Indexes are looked up here by the name of the column they cover, for both the
				// primary key and the unique index.
				Index pk = (Index)table.Indexes["ID"], uniq = (Index)table.Indexes["Name"];
				Assert.True(pk.IsPrimaryKey && table.Columns["ID"].PrimaryKey);
				Assert.True(uniq.IsUnique && !uniq.IsPrimaryKey);
				Assert.Equal(new[] { "Name" }, uniq.ColumnNames);

				// A GUID in "N" format is 32 hex characters, and cutting it to 18 fits the
				// varchar(18) key. The apostrophe in the name checks that generated inserts escape
				// quotes. The id suffix keeps the name unique across runs.
				string id = Guid.NewGuid().ToString("N").Substring(0, 18), name = "O'Brien " + id;
				// An enum cast goes by underlying value, so the generator's dialect depends on
				// DBQueryType and DatabaseQueryType having matching values for MySQL.
				Generator gen = new Generator((DatabaseQueryType)con.QueryType);
				gen.AddField(id, "ID");
				gen.AddField(name, "Name");
				gen.AddField(7, "Qty");
				gen.AddTable("Db001Item");
				DBCommand insert = con.CreateCommand();
				insert.CommandText = gen.GenerateInsertQuery();
				Assert.Equal(1, insert.ExecuteNonQuery());

				// Reset empties the generator so it can build the select, and the test relies on
				// the dialect being kept through it.
				gen.Reset();
				gen.AddField("Name");
				gen.AddField("Qty");
				gen.AddTable("Db001Item");
				gen.AddWhereCriteria(new Criteria("ID", Operator.Equals, gen.GetStringValue(id)));
				// Getting back the name with its apostrophe and Qty as an int 7 shows the insert
				// stored the values unchanged.
				Assert.Equal(new object[] { name, 7 }, Row(con, gen.GenerateSelectQuery()));

				// The queries that 004's TableHelper formats: 001's Criteria rendered by 005's Generator.
				Assert.Equal(id, Row(con, string.Format(table.DoesItExistQuery, id))[0]);
				// The validation query is expected to find another record with the same name,
				// excluding the record whose id is passed first. With the row's own id it finds
				// nothing, and with "other" it returns the stored row. The apostrophe is
				// backslash-escaped before the name is formatted in.
				Assert.Null(Row(con, string.Format(uniq.ValidationQuery, id, name.Replace("'", "\\'"))));
				Assert.Equal(id, Row(con, string.Format(uniq.ValidationQuery, "other", name.Replace("'", "\\'")))[0]);
			}
			finally { con.Close(); }
		}

		[Fact]
		public void MySqlInsertAndUpdateRunWithoutTheSqlServerMode()
		{
			// Open is called only to ensure the table exists. The second connection has no
			// INITSTMT, so the generated MySQL insert and update run under the server's default
			// sql_mode.
			Open().Close();
			DBConnection con = new DBConnection(DBConType.Odbc, DBQueryType.MySQL, "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=landevo;Uid=landevo;Pwd=landevo;Option=3", LocatedAt.Client, "Db001").Open();
			try
			{
				string id = Guid.NewGuid().ToString("N").Substring(0, 18);
				Generator gen = new Generator((DatabaseQueryType)con.QueryType);
				gen.AddField(id, "ID");
				// The id is reused as the Name because Name is NOT NULL and UNIQUE.
				gen.AddField(id, "Name");
				gen.AddTable("Db001Item");
				DBCommand insert = con.CreateCommand();
				insert.CommandText = gen.GenerateInsertQuery();
				Assert.Equal(1, insert.ExecuteNonQuery());

				gen.Reset();
				// After Reset, only Qty is set, and the where clause limits the update to this
				// row, so exactly one affected row is expected.
				gen.AddField(3, "Qty");
				gen.AddTable("Db001Item");
				gen.AddWhereCriteria(new Criteria("ID", Operator.Equals, gen.GetStringValue(id)));
				DBCommand update = con.CreateCommand();
				update.CommandText = gen.GenerateUpdateQuery();
				Assert.Equal(1, update.ExecuteNonQuery());
				// The value is read back with hand-written SQL, so this check does not depend on
				// the generator.
				Assert.Equal(3, Row(con, "SELECT Qty FROM Db001Item WHERE ID = '" + id + "'")[0]);
			}
			finally { con.Close(); }
		}

		[Fact]
		public void CombiningAnOrCriteriaWithAndKeepsItAsOneGroup()
		{
			DBConnection con = Open();
			try
			{
				string a = Guid.NewGuid().ToString("N").Substring(0, 18), b = Guid.NewGuid().ToString("N").Substring(0, 18);
				DBCommand insert = con.CreateCommand();
				// The two rows differ in Qty: a has 1 and b has 7.
				insert.CommandText = "INSERT INTO Db001Item (ID, Name, Qty) VALUES ('" + a + "', '" + a + "', 1), ('" + b + "', '" + b + "', 7)";
				insert.ExecuteNonQuery();
				// Criteria values are inserted as raw text, so the quotes around each ID are
				// supplied here.
				Criteria either = new Criteria(new Criteria("ID", Operator.Equals, "'" + a + "'"), Operator.Or, new Criteria("ID", Operator.Equals, "'" + b + "'"));
				Generator gen = new Generator((DatabaseQueryType)con.QueryType);
				gen.AddField("ID");
				gen.AddTable("Db001Item");
				// If the Or were not parenthesised, "ID = a Or ID = b And Qty = 7" would also
				// match row a, because And binds tighter. Getting only b back shows the Or stayed
				// grouped.
				gen.AddWhereCriteria(new Criteria(either, Operator.And, new Criteria("Qty", Operator.Equals, "7")));
				DBCommand select = con.CreateCommand();
				select.CommandText = gen.GenerateSelectQuery();
				DBDataReader reader = select.ExecuteReader();
				try
				{
					Assert.True(reader.Read());
					Assert.Equal(b, reader.GetValues()[0]);
					Assert.False(reader.Read());
				}
				finally { reader.Close(); }
			}
			finally { con.Close(); }
		}

		[Fact]
		public void GroupedSelectWithHavingAndPagedSelectWithoutOrderRun()
		{
			DBConnection con = Open();
			try
			{
				string id = Guid.NewGuid().ToString("N").Substring(0, 18);
				DBCommand insert = con.CreateCommand();
				insert.CommandText = "INSERT INTO Db001Item (ID, Name, Qty) VALUES ('" + id + "', '" + id + "', 5)";
				insert.ExecuteNonQuery();
				Generator gen = new Generator((DatabaseQueryType)con.QueryType);
				gen.AddField("Name");
				gen.AddTable("Db001Item");
				gen.AddWhereCriteria(new Criteria("ID", Operator.Equals, gen.GetStringValue(id)));
				gen.AddGroupByField("Name");
				// The where clause leaves a single row, so its group has Count(*) = 1 and the
				// having clause keeps it.
				gen.AddHavingCriteria(new Criteria("Count(*)", Operator.Equals, "1"));
				Assert.Equal(id, Row(con, gen.GenerateSelectQuery())[0]);

				// The SQL Server form, which the platform runs on MariaDB in sql_mode MSSQL.
				gen = new Generator(DatabaseQueryType.Sql);
				gen.AddField("Qty");
				gen.AddTable("Db001Item");
				gen.AddWhereCriteria(new Criteria("ID", Operator.Equals, gen.GetStringValue(id)));
				// Page 1 of size 10 is expected to become OFFSET 0 with FETCH NEXT 10. With no
				// order field given, the generator adds "Order By 1 asc", since SQL Server accepts
				// OFFSET/FETCH only after an ORDER BY.
				gen.AddPaging(10, 1);
				Assert.EndsWith("\nOrder By 1 asc\nOFFSET 0 ROWS FETCH  NEXT 10 ROWS ONLY", gen.GenerateSelectQuery());
				// Running this query depends on the session sql_mode that Open sets.
				Assert.Equal(5, Row(con, gen.GenerateSelectQuery())[0]);
			}
			finally { con.Close(); }
		}

		[Fact]
		public void TransactionRollsBackAndCommits()
		{
			DBConnection con = Open();
			try
			{
				// Rollback runs first and commit second, so the count check expects 0 and then 1.
				foreach (bool commit in new[] { false, true })
				{
					string id = Guid.NewGuid().ToString("N").Substring(0, 18);
					DBTransaction trn = con.BeginTransaction();
					// ODBC binds "?" placeholders by position, so the parameters must be added in
					// column order, and their names are not used for matching.
					DBCommand insert = new DBCommand(DBConType.Odbc, "INSERT INTO Db001Item (ID, Name) VALUES (?, ?)", con, trn);
					insert.Odbc.Parameters.AddWithValue("ID", id);
					insert.Odbc.Parameters.AddWithValue("Name", id);
					insert.ExecuteNonQuery();
					// The transaction is ended directly on the underlying ODBC transaction before
					// the count is run on the same connection.
					if (commit) trn.Odbc.Commit(); else trn.Odbc.Rollback();
					DBCommand count = con.CreateCommand();
					count.CommandText = "SELECT COUNT(*) FROM Db001Item WHERE ID = ?";
					count.Odbc.Parameters.AddWithValue("ID", id);
					Assert.Equal(commit ? 1 : 0, Convert.ToInt32(count.ExecuteScalar()));
				}
			}
			finally { con.Close(); }
		}
	}
}
