/*
 * Wraps one provider transaction (OLE DB, ODBC or SQL Server) together with the Connection it
 * belongs to, so commit, rollback and savepoint calls look the same for every provider. Each
 * operation first writes an equivalent SQL statement to the connection's log through AppendLog.
 * Only then does it switch on DatabaseType to act on the stored transaction, so the log shows an
 * attempt even when the provider call fails.
 */
using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace Landevo.Database
{
	[Serializable]
	public class Transaction
	{
		#region Members

		/// <summary>
		/// Used here only for logging. Every method calls AppendLog on it before anything else, so
		/// it must not be null.
		/// </summary>
		private Connection _connection = null;

		private DatabaseType _databaseType;
		public DatabaseType DatabaseType
		{
			get { return _databaseType; }
			private set { _databaseType = value; }
		}
		private OleDbTransaction _Ole;
		public OleDbTransaction Ole
		{
			get { return _Ole; }
			private set { _Ole = value; }
		}
		private OdbcTransaction _Odbc;
		public OdbcTransaction Odbc
		{
			get { return _Odbc; }
			private set { _Odbc = value; }
		}
		private SqlTransaction _Sql;
		public SqlTransaction Sql
		{
			get { return _Sql; }
			private set { _Sql = value; }
		}
		#endregion



		#region Constructors

		/// <summary>
		/// DatabaseType is fixed by whichever overload is called, and each method uses it to pick
		/// the one transaction that was stored.
		/// </summary>
		public Transaction(Connection connection, OleDbTransaction transaction)
		{
			this.Ole = transaction;
			this.DatabaseType = DatabaseType.OleDB;
			_connection = connection;
		}

		public Transaction(Connection connection, OdbcTransaction transaction)
		{
			this.Odbc = transaction;
			this.DatabaseType = DatabaseType.Odbc;
			_connection = connection;
		}
		public Transaction(Connection connection, SqlTransaction transaction)
		{
			this.Sql = transaction;
			this.DatabaseType = DatabaseType.Sql;
			_connection = connection;
		}

		#endregion



		#region Methods

		/// <summary>
		/// Undoes all work since the transaction began, including work done before any savepoint.
		/// </summary>
		public void Rollback()
		{
			_connection.AppendLog("ROLLBACK TRANSACTION;");

			switch (this.DatabaseType)
			{
				case DatabaseType.Odbc:
					this.Odbc.Rollback();
					break;
				case DatabaseType.OleDB:
					this.Ole.Rollback();
					break;
				case DatabaseType.Sql:
					this.Sql.Rollback();
					break;
				default:
					break;
			}
		}

		public void Save(string name)
		{

			_connection.AppendLog("SAVE TRANSACTION [{0}];\n", name);

			switch (this.DatabaseType)
			{
				case DatabaseType.Odbc:
					// Binding the command to the transaction's own connection and transaction
					// makes the SAVEPOINT run inside it; the name is wrapped in backticks as an
					// identifier.
					using (OdbcCommand cmd = new OdbcCommand("SAVEPOINT `" + name + "`", this.Odbc.Connection, this.Odbc)) cmd.ExecuteNonQuery();
					break;
				case DatabaseType.OleDB:
					// SqlTransaction and ODBC (MariaDB's SAVEPOINT) support named savepoints; OLE DB
					// callers get an exception here after the attempt has already been logged.
					throw new Exception("This method is not supported.");
				case DatabaseType.Sql:
					this.Sql.Save(name);
					break;
				default:
					break;
			}
		}

		public void Rollback(string name)
		{

			_connection.AppendLog("ROLLBACK TRANSACTION [{0}];\n", name);

			switch (this.DatabaseType)
			{
				case DatabaseType.Odbc:
					// Returns to the named savepoint without ending the transaction, so earlier
					// work stays pending until Commit or Rollback.
					using (OdbcCommand cmd = new OdbcCommand("ROLLBACK TO SAVEPOINT `" + name + "`", this.Odbc.Connection, this.Odbc)) cmd.ExecuteNonQuery();
					break;
				case DatabaseType.OleDB:
					throw new Exception("This method is not supported.");
				case DatabaseType.Sql:
					this.Sql.Rollback(name);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Commit and the parameterless Rollback end the transaction. After either one, the wrapped
		/// provider transaction can no longer be used for Save or Rollback(name).
		/// </summary>
		public void Commit()
		{

			_connection.AppendLog("COMMIT;\n");

			switch (this.DatabaseType)
			{
				case DatabaseType.Odbc:
					this.Odbc.Commit();
					break;
				case DatabaseType.OleDB:
					this.Ole.Commit();
					break;
				case DatabaseType.Sql:
					this.Sql.Commit();
					break;
				default:
					break;
			}
		}

		#endregion
	}
}
