/*
 * Wraps one provider-specific data adapter (OLE DB, ODBC or SQL Server) behind a single type. The
 * command it is built from decides which provider's adapter is created. Fill and FillSchema switch
 * on the stored DatabaseType and forward to that one adapter. For a type matching none of the
 * three cases, they return 0 or null without calling anything.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace Landevo.Database
{
	public class DataAdapter
	{
		#region Members
		private DatabaseType _databaseType;
		public DatabaseType DatabaseType
		{
			get { return _databaseType; }
			private set { _databaseType = value; }
		}
		private OleDbDataAdapter _Ole;
		public OleDbDataAdapter Ole
		{
			get { return _Ole; }
			private set { _Ole = value; }
		}
		private OdbcDataAdapter _Odbc;
		public OdbcDataAdapter Odbc
		{
			get { return _Odbc; }
			private set { _Odbc = value; }
		}
		private SqlDataAdapter _Sql;
		public SqlDataAdapter Sql
		{
			get { return _Sql; }
			private set { _Sql = value; }
		}
		#endregion


		#region Constructors

		/// <summary>
		/// Only the adapter matching the command's type is created, from that command's own
		/// provider object, so the other two properties stay null.
		/// </summary>
		public DataAdapter(Command cmdDb)
		{
			this.DatabaseType = cmdDb.DatabaseType;

			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					this.Ole = new OleDbDataAdapter(cmdDb.Ole);
					break;
				case DatabaseType.Odbc:
					this.Odbc = new OdbcDataAdapter(cmdDb.Odbc);
					break;
				case DatabaseType.Sql:
					this.Sql = new SqlDataAdapter(cmdDb.Sql);
					break;
				default:
					break;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Calls the provider's paged Fill. For example, startRecord 10 and maxRecords 5 put the
		/// rows at positions 10 through 14 into the table named sourceTable, and 5 is returned.
		/// </summary>
		public int Fill(System.Data.DataSet dataSet, int startRecord, int maxRecords, string sourceTable)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.Fill(dataSet, startRecord, maxRecords, sourceTable);
				case DatabaseType.Odbc:
					return this.Odbc.Fill(dataSet, startRecord, maxRecords, sourceTable);
				case DatabaseType.Sql:
					return this.Sql.Fill(dataSet, startRecord, maxRecords, sourceTable);
				default:
					return 0;
			}
		}

		/// <summary>
		/// Adds the result's column structure to table without loading rows; type chooses whether
		/// mappings are applied.
		/// </summary>
		public DataTable FillSchema(DataTable table, System.Data.SchemaType type)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.FillSchema(table, type);
				case DatabaseType.Odbc:
					return this.Odbc.FillSchema(table, type);
				case DatabaseType.Sql:
					return this.Sql.FillSchema(table, type);
				default:
					return null;
			}
		}



		#endregion
	}
}
