/*
 * Wraps one ADO.NET command, either OLE DB, ODBC or SqlClient as chosen by DatabaseType, behind a
 * single API. Each property and method switches on DatabaseType and forwards to the matching
 * provider command. Commands built from a Connection copy its LocatedAt and current Transaction,
 * and every Execute method writes the command text to that connection's log before running. On
 * ODBC, ExecuteNonQuery, ExecuteReader and ExecuteScalar go through OdbcRun, which rewrites named
 * parameters and JSON-held structured parameters into positional '?' markers for that one call and
 * then puts the text and parameters back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

namespace Landevo.Database
{
    /// <summary>
    /// Only the provider command that matches DatabaseType is created or assigned. The other two
    /// stay null, so every member switches on DatabaseType before it touches one.
    /// </summary>
    [Serializable]
    public class Command : IDisposable
    {
        /// <summary>
        /// Holds the wrapper set through the Transaction property. The provider command holds its
        /// own provider-specific transaction.
        /// </summary>
        private Transaction _transaction;
        // ODBC (MariaDB) has no table-valued parameters: a structured parameter is kept here as a
        // JSON array of its first column and bound where the statement names it (see OdbcRun).
        private readonly Dictionary<string, string> _odbcArrays = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Set only when DatabaseType is OleDB. Disposing the command sets it back to null.
        /// </summary>
        public OleDbCommand Ole { get; private set; }
        public OdbcCommand Odbc { get; private set; }
        public SqlCommand Sql { get; private set; }

        /// <summary>
        /// The Execute methods and Cancel log through this connection, so it must be set before any
        /// of them is called. Only the constructors that take a provider command set it.
        /// </summary>
        public Connection Connection { get; set; }

        public LocatedAt LocatedAt { get; private set; }
        public DatabaseType DatabaseType { get; private set; }

        /// <summary>
        /// An unknown DatabaseType reads as 0, and a value set for one is dropped.
        /// </summary>
        public int CommandTimeout
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.CommandTimeout;
                    case DatabaseType.Odbc:
                        return Odbc.CommandTimeout;
                    case DatabaseType.Sql:
                        return Sql.CommandTimeout;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        Ole.CommandTimeout = value;
                        break;
                    case DatabaseType.Odbc:
                        Odbc.CommandTimeout = value;
                        break;
                    case DatabaseType.Sql:
                        Sql.CommandTimeout = value;
                        break;
                }
            }
        }

        /// <summary>
        /// An unknown DatabaseType reads as Text, and a value set for one is dropped.
        /// </summary>
        public CommandType CommandType
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.CommandType;
                    case DatabaseType.Odbc:
                        return Odbc.CommandType;
                    case DatabaseType.Sql:
                        return Sql.CommandType;
                    default:
                        return CommandType.Text;
                }
            }
            set
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        Ole.CommandType = value;
                        break;
                    case DatabaseType.Odbc:
                        Odbc.CommandType = value;
                        break;
                    case DatabaseType.Sql:
                        Sql.CommandType = value;
                        break;
                }
            }
        }

        /// <summary>
        /// The Transaction is assigned through the property rather than the field, so the
        /// connection's current provider transaction is also bound to the provider command. A null
        /// Transaction clears it.
        /// </summary>
        public Command(OleDbCommand cmdDb, Connection connection)
        {
            Ole = cmdDb;
            DatabaseType = DatabaseType.OleDB;
            Connection = connection;
            LocatedAt = Connection.LocatedAt;
            Transaction = connection.Transaction;
        }
        public Command(SqlCommand cmdDb, Connection connection)
        {
            Sql = cmdDb;
            DatabaseType = DatabaseType.Sql;
            Connection = connection;
            LocatedAt = Connection.LocatedAt;
            Transaction = connection.Transaction;
        }
        public Command(OdbcCommand cmdDb, Connection connection)
        {
            Odbc = cmdDb;
            DatabaseType = DatabaseType.Odbc;
            Connection = connection;
            LocatedAt = Connection.LocatedAt;
            Transaction = connection.Transaction;
        }

        /// <summary>
        /// Builds a provider command with no connection, text or transaction. Connection is left
        /// null.
        /// </summary>
        public Command(DatabaseType databaseType, LocatedAt locatedAt)
        {
            switch (databaseType)
            {
                case DatabaseType.OleDB:
                    Ole = new OleDbCommand();
                    break;
                case DatabaseType.Odbc:
                    Odbc = new OdbcCommand();
                    break;
                case DatabaseType.Sql:
                    Sql = new SqlCommand();
                    break;
            }
            DatabaseType = databaseType;
            LocatedAt = locatedAt;
        }

        /// <summary>
        /// Leaves LocatedAt at its default and Connection null.
        /// </summary>
        public Command(DatabaseType databaseType, string commandText)
        {
            switch (databaseType)
            {
                case DatabaseType.OleDB:
                    Ole = new OleDbCommand(commandText);
                    break;
                case DatabaseType.Odbc:
                    Odbc = new OdbcCommand(commandText);
                    break;
                case DatabaseType.Sql:
                    Sql = new SqlCommand(commandText);
                    break;
            }
            DatabaseType = databaseType;
        }
        /// <summary>
        /// The provider command is bound to the connection's provider connection, but the
        /// Connection property itself stays null.
        /// </summary>
        public Command(DatabaseType databaseType, string commandText, Connection connection)
        {
            switch (databaseType)
            {
                case DatabaseType.OleDB:
                    Ole = new OleDbCommand(commandText, connection.Ole);
                    break;
                case DatabaseType.Odbc:
                    Odbc = new OdbcCommand(commandText, connection.Odbc);
                    break;
                case DatabaseType.Sql:
                    Sql = new SqlCommand(commandText, connection.Sql);
                    break;
            }
            DatabaseType = databaseType;
        }
        /// <summary>
        /// Only the provider-specific transaction is bound. The _transaction field stays null, so
        /// the Transaction getter returns null for a command built this way.
        /// </summary>
        public Command(DatabaseType databaseType, string commandText, Connection connection, Transaction transaction)
        {
            switch (databaseType)
            {
                case DatabaseType.OleDB:
                    Ole = new OleDbCommand(commandText, connection.Ole, transaction.Ole);
                    break;
                case DatabaseType.Odbc:
                    Odbc = new OdbcCommand(commandText, connection.Odbc, transaction.Odbc);
                    break;
                case DatabaseType.Sql:
                    Sql = new SqlCommand(commandText, connection.Sql, transaction.Sql);
                    break;
            }
            DatabaseType = databaseType;
        }

        public Transaction Transaction
        {
            get
            {
                return _transaction;
            }
            // Mirrors the wrapper onto the provider command. Null clears the provider command's
            // transaction, and any other value binds the wrapper's member for this DatabaseType.
            set
            {
                _transaction = value;
                if (_transaction == null)
                {
                    switch (DatabaseType)
                    {
                        case DatabaseType.Odbc:
                            Odbc.Transaction = null;
                            break;
                        case DatabaseType.OleDB:
                            Ole.Transaction = null;
                            break;
                        case DatabaseType.Sql:
                            Sql.Transaction = null;
                            break;
                    }
                }
                else
                {
                    switch (DatabaseType)
                    {
                        case DatabaseType.Odbc:
                            Odbc.Transaction = _transaction.Odbc;
                            break;
                        case DatabaseType.OleDB:
                            Ole.Transaction = _transaction.Ole;
                            break;
                        case DatabaseType.Sql:
                            Sql.Transaction = _transaction.Sql;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// An unknown DatabaseType reads as null, and a value set for one is dropped.
        /// </summary>
        public string CommandText
        {
            get
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        return Ole.CommandText;
                    case DatabaseType.Odbc:
                        return Odbc.CommandText;
                    case DatabaseType.Sql:
                        return Sql.CommandText;
                    default:
                        return null;
                }
            }
            set
            {
                switch (DatabaseType)
                {
                    case DatabaseType.OleDB:
                        Ole.CommandText = value;
                        break;
                    case DatabaseType.Odbc:
                        Odbc.CommandText = value;
                        break;
                    case DatabaseType.Sql:
                        Sql.CommandText = value;
                        break;
                }
            }
        }

        /// <summary>
        /// The text is logged before it runs, so a failing statement still appears in the log. The
        /// call returns the provider's affected-row count, or 0 for an unknown type.
        /// </summary>
        public int ExecuteNonQuery()
        {
            Connection.AppendLog(CommandText);
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    return Ole.ExecuteNonQuery();
                case DatabaseType.Odbc:
                    return OdbcRun(() => Odbc.ExecuteNonQuery());
                case DatabaseType.Sql:
                    return Sql.ExecuteNonQuery();
                default:
                    return 0;
            }

        }
        /// <summary>
        /// The provider reader is wrapped together with this command's LocatedAt. An unknown type
        /// returns null.
        /// </summary>
        public DataReader ExecuteReader()
        {
            Connection.AppendLog(CommandText);
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    return new DataReader(Ole.ExecuteReader(), LocatedAt);
                case DatabaseType.Odbc:
                    return new DataReader(OdbcRun(() => Odbc.ExecuteReader()), LocatedAt);
                case DatabaseType.Sql:
                    return new DataReader(Sql.ExecuteReader(), LocatedAt);
                default:
                    return null;
            }

        }

        /// <summary>
        /// A fixed line is logged instead of the command text.
        /// </summary>
        public void Cancel()
        {
            Connection.AppendLog("CANCEL COMMAND;");
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    Ole.Cancel();
                    break;
                case DatabaseType.Odbc:
                    Odbc.Cancel();
                    break;
                case DatabaseType.Sql:
                    Sql.Cancel();
                    break;
            }
        }

        /// <summary>
        /// On ODBC the JSON arrays are dropped as well; otherwise an array added earlier would
        /// still be bound by name in OdbcRun.
        /// </summary>
        public void ClearParameters()
        {
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    Ole.Parameters.Clear();
                    break;
                case DatabaseType.Odbc:
                    Odbc.Parameters.Clear();
                    _odbcArrays.Clear();
                    break;
                case DatabaseType.Sql:
                    Sql.Parameters.Clear();
                    break;
            }

        }
        /// <summary>
        /// Add a parameter with a value.
        /// </summary>
        /// <param name="strName">Name of the value.</param>
        /// <param name="fieldType">Database type.</param>
        /// <param name="strTypeName">Type name of the parameter.</param>
        /// <param name="objValue">Value parameter.</param>
        /// <returns>Added parameter.</returns>
        public DbParameter AddParameter(string strName, SqlDbType fieldType, string strTypeName, object objValue)
        {
            // Only SqlClient adds a parameter and returns it. On ODBC the values are stored as a
            // JSON array, and on OLE DB the call ends with null.
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    Ole.Parameters.Clear();
                    break;
                case DatabaseType.Odbc:
                    // Each value is a record (SqlDataRecord) whose first column is kept; a parameter
                    // with the same name is replaced, as with SqlClient.
                    var sbJson = new StringBuilder("[");
                    // A null value is treated as an empty sequence, so it is stored as "[]".
                    foreach (object objItem in (IEnumerable)objValue ?? new object[0])
                    {
                        object objItemValue = objItem is IDataRecord ? ((IDataRecord)objItem).GetValue(0) : objItem;
                        if (sbJson.Length > 1)
                            sbJson.Append(',');
                        sbJson.Append(objItemValue == null || objItemValue is DBNull ? "null" : "\"" + JsonEscape.Replace(objItemValue.ToString(), m => string.Format("\\u{0:x4}", (int)m.Value[0])) + "\"");
                    }
                    // The dictionary ignores case, so "@IDS" replaces an array stored as "@ids".
                    _odbcArrays[strName] = sbJson.Append(']').ToString();
                    break;
                case DatabaseType.Sql:
                    // Removing an existing parameter of the same name first makes a second call
                    // replace the value instead of adding a duplicate name.
                    if (Sql.Parameters.Contains(strName))
                        Sql.Parameters.Remove(Sql.Parameters[strName]);
                    SqlParameter sqlparams = new SqlParameter(strName, fieldType);
                    sqlparams.Value = objValue;
                    // For a structured value, TypeName names the server-side table type that
                    // SqlClient sends with it.
                    sqlparams.TypeName = strTypeName;
                    return Sql.Parameters.Add(sqlparams);
            }
            return null;
        }

        /// <summary>
        /// The parameter type is inferred from the value by AddWithValue. A parameter that already
        /// has this name is removed first, so the new value replaces it on every provider.
        /// </summary>
        public DbParameter AddParameter(string strName, object objValue)
        {
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    if (Ole.Parameters.Contains(strName))
                        Ole.Parameters.Remove(Ole.Parameters[strName]);
                    return Ole.Parameters.AddWithValue(strName, objValue);
                case DatabaseType.Odbc:
                    if (Odbc.Parameters.Contains(strName))
                        Odbc.Parameters.Remove(Odbc.Parameters[strName]);
                    return Odbc.Parameters.AddWithValue(strName, objValue);
                case DatabaseType.Sql:
                    if (Sql.Parameters.Contains(strName))
                        Sql.Parameters.Remove(Sql.Parameters[strName]);
                    return Sql.Parameters.AddWithValue(strName, objValue);
            }

            return null;
        }

        /// <summary>
        /// Matches the characters that cannot appear raw inside a JSON string: backslash, double
        /// quote, and U+0000 to U+001F.
        /// </summary>
        private static readonly Regex JsonEscape = new Regex(@"[\\""\x00-\x1f]");
        // A quoted literal (skipped), a '?' marker or a parameter name.
        private static readonly Regex OdbcToken = new Regex(@"'(?:[^']|'')*'|\?|@\w+");

        /// <summary>
        /// Runs an ODBC statement, which binds its parameters by position to '?' markers. Where the
        /// statement names a parameter (as SqlClient's "@Body_0"), that name becomes a marker bound
        /// to the parameter; a structured parameter that it names (as in "Select Id From @id") is
        /// read there from its JSON array with JSON_TABLE. The other markers take the parameters
        /// that no name claims, in order. The text and the parameters are restored after.
        /// </summary>
        private T OdbcRun<T>(Func<T> run)
        {
            string strText = Odbc.CommandText;
            // When there is no text, or nothing to bind, the statement runs unchanged.
            if (strText == null || (_odbcArrays.Count == 0 && Odbc.Parameters.Count == 0))
                return run();

            // This snapshot of the caller's parameters is used both to match names and to restore
            // the collection afterwards.
            var listGiven = new List<OdbcParameter>();
            foreach (OdbcParameter param in Odbc.Parameters)
                listGiven.Add(param);
            // One entry per '?' in the final text, in order. Null means the marker takes the next
            // unclaimed parameter, and any other entry is bound at that position.
            var listSlots = new List<OdbcParameter>();
            var setNamed = new HashSet<OdbcParameter>();
            var sbText = new StringBuilder();
            int iLast = 0;
            string strJson;
            // Tokens are read left to right. Because quoted literals are matched as whole tokens,
            // a '?' or '@x' inside a string literal is never treated as a marker.
            foreach (Match match in OdbcToken.Matches(strText))
            {
                OdbcParameter param = null;
                // An existing '?' stays in the text as it is. iLast is not moved because nothing
                // here is rewritten.
                if (match.Value == "?")
                {
                    listSlots.Add(null);
                    continue;
                }
                // A quoted literal is copied later with the text around it.
                if (match.Value[0] != '@')
                    continue;
                // Arrays are checked before parameters, so an array wins over a parameter with the
                // same name.
                if (_odbcArrays.TryGetValue(match.Value, out strJson))
                {
                    sbText.Append(strText, iLast, match.Index - iLast);
                    // For example, "Select Id From @id" becomes "Select Id From JSON_TABLE(?,
                    // '$[*]' COLUMNS ([Id] nvarchar(4000) PATH '$')) AS [id]", and the JSON string
                    // is bound to that marker as NText.
                    sbText.Append("JSON_TABLE(?, '$[*]' COLUMNS ([Id] nvarchar(4000) PATH '$')) AS [").Append(match.Value.Substring(1)).Append(']');
                    listSlots.Add(new OdbcParameter(match.Value, OdbcType.NText) { Value = strJson });
                }
                else if ((param = listGiven.Find(p => string.Equals(p.ParameterName, match.Value, StringComparison.OrdinalIgnoreCase))) != null)
                {
                    sbText.Append(strText, iLast, match.Index - iLast).Append('?');
                    setNamed.Add(param);
                    // A clone is made for each occurrence, so a name used twice binds two separate
                    // parameter objects. The originals stay in listGiven for the restore.
                    listSlots.Add((OdbcParameter)((ICloneable)param).Clone());
                }
                else
                    continue;
                // Moves past the rewritten token so that the next copy starts after it.
                iLast = match.Index + match.Length;
            }
            // No name was rewritten, so the text and parameters are used as given.
            if (setNamed.Count == 0 && listSlots.TrueForAll(slot => slot == null))
                return run();

            // Trace: with "A = @a And B = ?" and parameters [@a, p2], @a claims a clone for the
            // first marker, and p2 is queued for the second.
            var queuePositional = new Queue<OdbcParameter>(listGiven.FindAll(p => !setNamed.Contains(p)));
            Odbc.Parameters.Clear();
            // Markers are filled left to right. If null slots outnumber the queue, the extra
            // markers get no parameter, and any queue entries left over are not bound.
            foreach (OdbcParameter slot in listSlots)
            {
                if (slot != null)
                    Odbc.Parameters.Add(slot);
                else if (queuePositional.Count > 0)
                    Odbc.Parameters.Add(queuePositional.Dequeue());
            }
            // Appends the text after the last rewritten token.
            Odbc.CommandText = sbText.Append(strText, iLast, strText.Length - iLast).ToString();
            try
            {
                return run();
            }
            finally
            {
                // This runs even when the statement throws, so the command keeps its named text
                // and the caller's parameter objects for reuse.
                Odbc.CommandText = strText;
                Odbc.Parameters.Clear();
                foreach (OdbcParameter param in listGiven)
                    Odbc.Parameters.Add(param);
            }
        }

        /// <summary>
        /// The statement is logged and then run. An unknown type returns null.
        /// </summary>
        public object ExecuteScalar()
        {
            Connection.AppendLog(CommandText);
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    return Ole.ExecuteScalar();
                case DatabaseType.Odbc:
                    return OdbcRun(() => Odbc.ExecuteScalar());
                case DatabaseType.Sql:
                    return Sql.ExecuteScalar();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The query replaces CommandText and stays there after the call.
        /// </summary>
        public object ExecuteScalar(string query)
        {
            CommandText = query;
            Connection.AppendLog(CommandText);
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    return Ole.ExecuteScalar();
                case DatabaseType.Odbc:
                    return OdbcRun(() => Odbc.ExecuteScalar());
                case DatabaseType.Sql:
                    return Sql.ExecuteScalar();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The behavior is passed unchanged to the provider's ExecuteReader.
        /// </summary>
        public DataReader ExecuteReader(CommandBehavior behavior)
        {
            Connection.AppendLog(CommandText);
            switch (DatabaseType)
            {
                case DatabaseType.OleDB:
                    return new DataReader(Ole.ExecuteReader(behavior), LocatedAt);
                case DatabaseType.Odbc:
                    return new DataReader(OdbcRun(() => Odbc.ExecuteReader(behavior)), LocatedAt);
                case DatabaseType.Sql:
                    return new DataReader(Sql.ExecuteReader(behavior), LocatedAt);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Disposing a command also disposes the Connection it holds, so a using block around a
        /// command ends that connection too. The provider command is then disposed, and its
        /// property is set to null.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (Connection != null)
            {
                ((IDisposable)Connection).Dispose();
                Connection = null;
            }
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
                    Sql.Dispose();
                    Sql = null;
                    break;
            }
        }
    }
}
