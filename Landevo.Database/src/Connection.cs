/*
 * Wraps one ADO.NET connection, either OLE DB, ODBC or SqlClient as chosen by DatabaseType, and
 * forwards each member to it through a switch. It can build the connection string from parts,
 * opens and closes the provider connection, and keeps an optional text log that commands append
 * their statements to. BeginTransaction stores the new transaction in the public Transaction
 * field. CreateCommand reads that field, so commands created afterwards join the transaction.
 * Savepoints, commit and rollback go through the same field.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;

[assembly: CLSCompliant(true)]

namespace Landevo.Database
{
    /// <summary>
    /// Only the provider connection that matches DatabaseType is created. The other two stay null.
    /// </summary>
    [Serializable]
    public sealed class Connection : IDisposable
    {
        /// <summary>
        /// Null means logging is off. StartLog creates a fresh buffer, EndLog discards it, and
        /// AppendLog writes only while it exists.
        /// </summary>
        private StringBuilder sbLog;

        public System.Data.OleDb.OleDbConnection Ole { get; private set; }
        public System.Data.Odbc.OdbcConnection Odbc { get; private set; }
        public System.Data.SqlClient.SqlConnection Sql { get; private set; }

        public DatabaseType DatabaseType { get; private set; }

        public DatabaseQueryType QueryType { get; private set; }

        public LocatedAt LocatedAt { get; private set; }

        public string Source { get; private set; }
        /// <summary>
        /// BeginTransaction sets this field, and the Command constructors copy it when a command is
        /// created. A command created before BeginTransaction is therefore not bound to the
        /// transaction unless it is assigned later.
        /// </summary>
        public Transaction Transaction;

        /// <summary>
        /// Only SqlClient pools are cleared. ODBC and OLE DB connections are left as they are.
        /// </summary>
        public static void ClearPool(Connection connection)
        {
            switch (connection.DatabaseType)
            {
                case DatabaseType.Odbc:
                    break;
                case DatabaseType.OleDB:
                    break;
                case DatabaseType.Sql:
                    SqlConnection.ClearPool(connection.Sql);
                    break;
            }
        }

        /// <summary>
        /// Needs an open SqlClient connection. A missing database returns no row, so ExecuteScalar
        /// gives null, which compares unequal to a non-null name. The name comparison ignores case.
        /// </summary>
        public bool DatabaseExists(string strDBName)
        {
            switch (DatabaseType)
            {
                case DatabaseType.Odbc:
                    throw new Exception("Not yet implemented");
                case DatabaseType.OleDB:
                    throw new Exception("Not yet implemented");
                case DatabaseType.Sql:
                    SqlCommand cmdDb = Sql.CreateCommand();
                    cmdDb.CommandText = "SELECT name FROM master.dbo.sysdatabases WHERE name = @name";
                    cmdDb.Parameters.AddWithValue("@name", (object)strDBName ?? DBNull.Value);
                    string strResult = (string)cmdDb.ExecuteScalar();
                    return string.Compare(strResult, strDBName, true) == 0;
                default:
                    return false;
            }
        }



        /// <summary>
        /// Same as the static overload, applied to this connection.
        /// </summary>
        public void ClearPool()
        {
            switch (DatabaseType)
            {
                case DatabaseType.Odbc:
                    break;
                case DatabaseType.OleDB:
                    break;
                case DatabaseType.Sql:
                    SqlConnection.ClearPool(Sql);
                    break;
            }
        }

        /// <summary>
        /// Clears every SqlClient pool in the process, whatever type this connection has.
        /// </summary>
        public static void ClearAllPools()
        {
            SqlConnection.ClearAllPools();
        }

        /// <summary>
        /// Guards Close so the underlying connection is closed at most once per Open.
        /// </summary>
        private bool IsClosed = false;


        /// <summary>
        /// Creates the provider connection with no connection string. LocatedAt, Source and
        /// QueryType keep their defaults.
        /// </summary>
        public Connection(DatabaseType databaseType)
        {
            DatabaseType = databaseType;
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    Ole = new OleDbConnection();
                    break;
                case DatabaseType.Odbc:
                    Odbc = new OdbcConnection();
                    break;
                case DatabaseType.Sql:
                    Sql = new SqlConnection();
                    break;
            }
        }
        /// <summary>
        /// LocatedAt, Source and QueryType keep their defaults. Commands created from this
        /// connection inherit the default LocatedAt.
        /// </summary>
        public Connection(DatabaseType databaseType, string connectionString)
        {
            DatabaseType = databaseType;
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    Ole = new OleDbConnection(connectionString);
                    break;
                case DatabaseType.Odbc:
                    Odbc = new OdbcConnection(connectionString);
                    break;
                case DatabaseType.Sql:
                    Sql = new SqlConnection(connectionString);
                    break;
            }
        }
        /// <summary>
        /// Sets every descriptive property, and the provider connection takes the given string as
        /// it is.
        /// </summary>
        public Connection(DatabaseType databaseType, DatabaseQueryType queryType, string connectionString, LocatedAt locatedAt, string source)
        {
            DatabaseType = databaseType;
            LocatedAt = locatedAt;
            Source = source;
            QueryType = queryType;
            switch (databaseType)
            {
                case DatabaseType.OleDB:
                    Ole = new OleDbConnection(connectionString);
                    break;
                case DatabaseType.Odbc:
                    Odbc = new OdbcConnection(connectionString);
                    break;
                case DatabaseType.Sql:
                    Sql = new SqlConnection(connectionString);
                    break;
            }
        }
        /// <summary>
        /// Values other than user name and password are joined into the string as given, so such a
        /// value holding ';' or '=' changes the meaning of the string; port is not used for SQL Server.
        /// </summary>
        public Connection(DatabaseType databaseType, string provider, string address, string port, string userName, string password, string databaseName, DatabaseQueryType queryType, LocatedAt locatedAt)
        {
            // Every form ends with Connect Timeout=60. OLE DB uses databaseName for both Data
            // source and Database, and ODBC wraps the provider in braces as the driver name.
            DatabaseType = databaseType;
            QueryType = queryType;
            LocatedAt = locatedAt;
            switch (databaseType)
            {
                case DatabaseType.OleDB:
                    Ole = new OleDbConnection();
                    Ole.ConnectionString = "Provider=" + provider + ";Location=" + address + ";Port=" + port + ";" + KeyValue("User", userName, false) + ";" + KeyValue("Password", password, false) + ";Data source=" + databaseName + ";Database=" + databaseName + ";Connect Timeout=60;";
                    break;
                case DatabaseType.Sql:
                    Sql = new SqlConnection();
                    Sql.ConnectionString = @"Data Source=" + address + ";Database=" + databaseName + ";" + KeyValue("User id", userName, false) + ";" + KeyValue("pwd", password, false) + ";Connect Timeout=60;";
                    break;
                case DatabaseType.Odbc:
                    Odbc = new OdbcConnection();
                    Odbc.ConnectionString = @"Driver={" + provider + "};Server=" + address + ";Port="+ port+ ";" + KeyValue("UID", userName, true) + ";" + KeyValue("PWD", password, true) + ";Database=" + databaseName + ";Connect Timeout=60;";
                    break;
            }
        }

        /// <summary>
        /// AppendKeyValuePair quotes a value when it holds special characters. With ODBC rules a
        /// password such as a;b is written as PWD={a;b}, and without them it is written in quotes.
        /// </summary>
        private static string KeyValue(string keyword, string value, bool useOdbcRules)
        {
            StringBuilder sb = new StringBuilder();
            DbConnectionStringBuilder.AppendKeyValuePair(sb, keyword, value, useOdbcRules);
            return sb.ToString();
        }
        /// <summary>
        /// Starting a log discards any text collected before.
        /// </summary>
        public void StartLog()
        {
            sbLog = new StringBuilder();
        }
        /// <summary>
        /// Reads as an empty string while logging is off.
        /// </summary>
        public string Log
        {
            get
            {
                return sbLog == null ? string.Empty : sbLog.ToString();
            }
        }
        public void EndLog()
        {
            sbLog = null;
        }
        /// <summary>
        /// Each entry is followed by a newline.
        /// </summary>
        public void AppendLog(string strLog)
        {
            if (sbLog != null)
            {
                sbLog.Append(strLog);
                sbLog.Append('\n');
            }
        }
        /// <summary>
        /// The text is a composite format string, so a literal brace in it must be doubled or
        /// AppendFormat throws a FormatException.
        /// </summary>
        public void AppendLog(string strLog, params object[] parameters)
        {
            if (sbLog != null)
            {
                sbLog.AppendFormat(strLog, parameters);
                sbLog.Append('\n');
            }
        }
        /// <summary>
        /// An unknown DatabaseType reads as an empty string, and a value set for one is dropped.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.ConnectionString;
                    case DatabaseType.Odbc:
                        return Odbc.ConnectionString;
                    case DatabaseType.Sql:
                        return Sql.ConnectionString;
                    default:
                        return "";
                }
            }
            set
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        Ole.ConnectionString = value;
                        break;
                    case DatabaseType.Odbc:
                        Odbc.ConnectionString = value;
                        break;
                    case DatabaseType.Sql:
                        Sql.ConnectionString = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the provider's current database. An unknown type returns an empty string.
        /// </summary>
        public string Database
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.Database;
                    case DatabaseType.Odbc:
                        return Odbc.Database;
                    case DatabaseType.Sql:
                        return Sql.Database;
                    default:
                        return "";
                }
            }
        }


        /// <summary>
        /// Reads the provider's data source. An unknown type returns an empty string.
        /// </summary>
        public string DataSource
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.DataSource;
                    case DatabaseType.Odbc:
                        return Odbc.DataSource;
                    case DatabaseType.Sql:
                        return Sql.DataSource;
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Reads the provider's server version. An unknown type returns an empty string.
        /// </summary>
        public string ServerVersion
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.ServerVersion;
                    case DatabaseType.Odbc:
                        return Odbc.ServerVersion;
                    case DatabaseType.Sql:
                        return Sql.ServerVersion;
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// An unknown DatabaseType reads as Broken.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.State;
                    case DatabaseType.Odbc:
                        return Odbc.State;
                    case DatabaseType.Sql:
                        return Sql.State;
                    default:
                        return ConnectionState.Broken;
                }
            }
        }

        /// <summary>
        /// The begin is logged before the provider call. For an unknown type the field is not
        /// changed, and its current value is returned.
        /// </summary>
        public Transaction BeginTransaction()
        {
            AppendLog("BEGIN TRANSACTION;");
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    Transaction = new Transaction(this, Ole.BeginTransaction());
                    break;
                case DatabaseType.Odbc:
                    Transaction = new Transaction(this, Odbc.BeginTransaction());
                    break;
                case DatabaseType.Sql:
                    Transaction = new Transaction(this, Sql.BeginTransaction());
                    break;
            }

            return Transaction;
        }

        /// <summary>
        /// The savepoint name is a GUID in N format, 32 hex digits with no hyphens. With no
        /// transaction, null is returned.
        /// </summary>
        public string SavePoint()
        {
            string transactionId = null;
            if (Transaction != null)
            {
                transactionId = Guid.NewGuid().ToString("N");
                Transaction.Save(transactionId);
            }
            return transactionId;
        }

        /// <summary>
        /// Does nothing when there is no transaction or the name is blank, so the null from
        /// SavePoint can be passed back without any check.
        /// </summary>
        public void RollbackToSavePoint(string strTransactionId)
        {
            if (Transaction != null)
            {
                if (!string.IsNullOrWhiteSpace(strTransactionId))
                    Transaction.Rollback(strTransactionId);
            }
        }

        /// <summary>
        /// Throws when no transaction was begun. The Transaction field itself is not changed here.
        /// </summary>
        public void Commit()
        {
            if (Transaction != null)
            {
                Transaction.Commit();
            }
            else
                throw new Exception("Trying to call Transaction method on a connection which does not have a Transaction.");


        }
        /// <summary>
        /// Throws when no transaction was begun. The Transaction field itself is not changed here.
        /// </summary>
        public void Rollback()
        {
            if (Transaction != null)
                Transaction.Rollback();
            else
                throw new Exception("Trying to call Transaction method on a connection which does not have a Transaction.");
        }

        /// <summary>
        /// Read-only here, because the timeout comes from the connection string. An unknown type
        /// reads as 0.
        /// </summary>
        public int ConnectionTimeout
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.ConnectionTimeout;
                    case DatabaseType.Odbc:
                        return Odbc.ConnectionTimeout;
                    case DatabaseType.Sql:
                        return Sql.ConnectionTimeout;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Open a connection
        /// </summary>
        public Connection Open()
        {
            // The provider opens first. If that throws, IsClosed keeps its old value.
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    Ole.Open();
                    break;
                case DatabaseType.Odbc:
                    Odbc.Open();
                    break;
                case DatabaseType.Sql:
                    Sql.Open();
                    break;
            }
            // Resetting the flag under the same lock as Close lets the next Close act again.
            lock (this)
            {
                IsClosed = false;
            }
            return this;
        }

        /// <summary>
        /// Close a connection
        /// </summary>
        public void Close()
        {
            // The lock makes two threads calling Close at once close the connection only once;
            // IsClosed is reset by Open, so a later Open can be closed by this method again.
            lock (this)
            {
                // The flag starts false, so a Close before any Open still reaches the provider.
                if (!IsClosed)
                {
                    IsClosed = true;
                    switch (DatabaseType)
                    {
                        case DatabaseType.OleDB:
                            Ole.Close();
                            break;
                        case DatabaseType.Odbc:
                            Odbc.Close();
                            break;
                        case DatabaseType.Sql:
                            // SqlClient is closed only while it is Open, so a connection that is
                            // broken or still connecting is left as it is.
                            if (Sql.State == ConnectionState.Open)
                                Sql.Close();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the last name passed to ChangeDatabase. It starts null and is not filled from the
        /// connection string.
        /// </summary>
        public string CurrentDatabase { get; private set; }

        public void ChangeDatabase(string database)
        {
            // Case is ignored, so switching to "Sales" and then "sales" makes only one provider
            // call. The first call always goes through because the value starts null.
            if (CurrentDatabase == null || !CurrentDatabase.Equals(database, StringComparison.InvariantCultureIgnoreCase))
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        Ole.ChangeDatabase(database);
                        CurrentDatabase = database;
                        break;
                    case DatabaseType.Odbc:
                        Odbc.ChangeDatabase(database);
                        CurrentDatabase = database;
                        break;
                    // If the provider call throws, CurrentDatabase keeps its old value, because it
                    // is set only after the switch succeeds.
                    case DatabaseType.Sql:
                        Sql.ChangeDatabase(database);
                        CurrentDatabase = database;
                        break;
                }
            }
        }

        /// <summary>
        /// ODBC has no schema branch here, so it returns null. Otherwise the first column of each
        /// Databases schema row is collected into a string array.
        /// </summary>
        public string[] GetDatabases()
        {
            DataTable dt = null;
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    dt = Ole.GetSchema("Databases");
                    break;
                case DatabaseType.Sql:
                    dt = Sql.GetSchema("Databases");
                    break;
            }

            if (dt != null)
            {
                ArrayList list = new ArrayList();
                foreach (DataRow rowDatabase in dt.Rows)
                {
                    list.Add(rowDatabase[0]);
                }
                return (string[])list.ToArray(typeof(string));
            }
            return null;
        }

        /// <summary>
        /// Create a command
        /// </summary>
        public Command CreateCommand()
        {
            // Every provider command gets a 120-second timeout. The Command constructor then
            // copies LocatedAt and the current Transaction from this connection.
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    OleDbCommand cmd = Ole.CreateCommand();
                    cmd.CommandTimeout = 120;
                    return new Command(cmd, this);
                case DatabaseType.Odbc:
                    OdbcCommand cmdo = Odbc.CreateCommand();
                    cmdo.CommandTimeout = 120;
                    return new Command(cmdo, this);
                case DatabaseType.Sql:
                    SqlCommand cmds = Sql.CreateCommand();
                    cmds.CommandTimeout = 120;
                    return new Command(cmds, this);
                default:
                    return null;
            }

        }

        /// <summary>
        /// SqlClient is closed first if it is not already closed. On every provider the connection
        /// property is then set to null, so the wrapper cannot be used afterwards.
        /// </summary>
        void IDisposable.Dispose()
        {
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    Ole.Dispose();
                    Ole = null;
                    break;
                case DatabaseType.Odbc:
                    Odbc.Dispose();
                    Odbc = null;
                    break;
                case DatabaseType.Sql:
                    if (Sql.State != ConnectionState.Closed)
                        Sql.Close();
                    Sql.Dispose();
                    Sql = null;
                    break;
            }
        }
    }
}
