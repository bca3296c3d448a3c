using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace landevo.db
{
    /// <summary>
    /// Wrapper object to unify all types of database commands produced by differnt types of databases
    /// </summary>
    public class DBCommand
    {
        /// <summary>
        /// specifies if the database is located on the local machine or an external one
        /// </summary>
        private LocatedAt			m_eLocatedAt;

        /// <summary>
        /// the database object's type
        /// </summary>
        private DBConType			m_eDBType;

        /// <summary>
        /// the OleDB database contained in this object
        /// </summary>
        private OleDbCommand		m_cmdOleDB;

        /// <summary>
        /// the Odbc database contained in this object
        /// </summary>
        private OdbcCommand			m_cmdOdbc;

        /// <summary>
        /// the Sql database contained in this object
        /// </summary>
        private SqlCommand			m_cmdSql;

        /// <summary>
        /// the DBConnection object to which this commands are binded to
        /// </summary>
        private DBConnection		m_conDb;

        /// <summary>
        /// gets if this command's database object is located on the local machine or an external one
        /// </summary>
        public LocatedAt LocatedAt
        {
            get
            {
                return m_eLocatedAt;
            }
        }

        /// <summary>
        /// gets the type of the actual database object contained in this DBCommand object
        /// </summary>
        public DBConType DBConType
        {
            get
            {
                return m_eDBType;
            }
        }

        /// <summary>
        /// gets or sets the DBConnection
        /// </summary>
        public DBConnection Connection
        {
            get
            {
                return m_conDb;
            }
            set
            {
                m_conDb = value;
            }
        }

        /// <summary>
        /// gets or sets the CommandTimeout
        /// </summary>
        public int CommandTimeout
        {
            get 
            { 
                // Only the native command that matches m_eDBType is ever created, so each switch
                // reads from that one. A type outside the three known ones reports a timeout of 0.
                switch(m_eDBType)
                {
                    case(DBConType.OleDB):
                        return m_cmdOleDB.CommandTimeout;
                    case(DBConType.Odbc):
                        return m_cmdOdbc.CommandTimeout;
                    case(DBConType.Sql):
                        return m_cmdSql.CommandTimeout;
                    default:
                        return 0;
                }
            }
            set
            {
                // For a type outside the three known ones there is no native command, so the new
                // value is dropped without error.
                switch(m_eDBType)
                {
                    case(DBConType.OleDB):
                        m_cmdOleDB.CommandTimeout	= value;
                        break;
                    case(DBConType.Odbc):
                        m_cmdOdbc.CommandTimeout	= value;
                        break;
                    case(DBConType.Sql):
                        m_cmdSql.CommandTimeout		= value;
                        break;
                }
            }
        }

        /// <summary>
        /// gets or sets the CommandType
        /// </summary>
        public CommandType CommandType
        {
            get 
            {
                // Reports CommandType.Text when there is no native command to ask.
                switch(m_eDBType)
                {
                    case(DBConType.OleDB):
                        return m_cmdOleDB.CommandType;
                    case(DBConType.Odbc):
                        return m_cmdOdbc.CommandType;
                    case(DBConType.Sql):
                        return m_cmdSql.CommandType;
                    default:
                        return CommandType.Text;
                }
            }
            set
            {
                switch(m_eDBType)
                {
                    case(DBConType.OleDB):
                        m_cmdOleDB.CommandType	= value;
                        break;
                    case(DBConType.Odbc):
                        m_cmdOdbc.CommandType	= value;
                        break;
                    case(DBConType.Sql):
                        m_cmdSql.CommandType	= value;
                        break;
                }
            }
        }

        /// <summary>
        /// creates a new DBCommand object from an already created OleDbCommand
        /// </summary>
        /// <param name="cmdDb">an OleDbCommand object</param>
        /// <param name="conDb">the DBConnection to which the command is bounded to</param>
        public DBCommand(OleDbCommand cmdDb, DBConnection conDb)
        {
            // conDb must not be null, because its LocatedAt is read right away.
            m_cmdOleDB		= cmdDb;
            m_eDBType		= DBConType.OleDB;
            m_conDb			= conDb;
            // LocatedAt is copied once here. Setting Connection later does not change it, and
            // every reader this command creates carries the copied value.
            m_eLocatedAt	= m_conDb.LocatedAt;
        }

        /// <summary>
        /// creates a new DBCommand object from an already created SqlCommand
        /// </summary>
        /// <param name="cmdDb">an SqlCommand object</param>
        /// <param name="conDb">the DBConnection to which the command is bounded to</param>
        public DBCommand(SqlCommand cmdDb, DBConnection conDb)
        {
            m_cmdSql		= cmdDb;
            m_eDBType		= DBConType.Sql;
            m_conDb			= conDb;
            m_eLocatedAt	= m_conDb.LocatedAt;
        }

        /// <summary>
        /// creates a new DBCommand object from an already created OdbcCommand
        /// </summary>
        /// <param name="cmdDb">an OdbcCommand object</param>
        /// <param name="conDb">the DBConnection to which the command is bounded to</param>
        public DBCommand(OdbcCommand cmdDb, DBConnection conDb)
        {
            m_cmdOdbc		= cmdDb;
            m_eDBType		= DBConType.Odbc;
            m_conDb			= conDb;
            m_eLocatedAt	= m_conDb.LocatedAt;
        }

        /// <summary>
        /// creates a new DBCommand object
        /// </summary>
        /// <param name="eDBType">the type of the database this command works against</param>
        /// <param name="eLocatedAt">if to be locatedto a server or locally</param>
        public DBCommand(DBConType eDBType, LocatedAt eLocatedAt)
        {
            // An unknown eDBType leaves all three native commands null. Every member then falls
            // through to its default value instead of throwing.
            switch(eDBType)
            {
                case(DBConType.OleDB):
                    m_cmdOleDB = new OleDbCommand();
                    break;
                case(DBConType.Odbc):
                    m_cmdOdbc = new OdbcCommand();
                    break;
                case(DBConType.Sql):
                    m_cmdSql = new SqlCommand();
                    break;
            }
            // This overload sets no connection. Connection stays null until it is assigned.
            m_eDBType				= eDBType;
            m_eLocatedAt			= eLocatedAt;
        }

        /// <summary>
        /// creates a new DBCommand object against a specific database type
        /// </summary>
        /// <param name="eDBType">the type of the database this command works against</param>
        /// <param name="cmdText">the SQL text of a database command</param>
        public DBCommand(DBConType eDBType, string cmdText)
        {
            // Only the command text is set here. Connection stays null and LocatedAt keeps its
            // default value, and no member shown can change LocatedAt afterwards.
            switch(eDBType)
            {
                case(DBConType.OleDB):
                    m_cmdOleDB	= new OleDbCommand(cmdText);
                    break;
                case(DBConType.Odbc):
                    m_cmdOdbc	= new OdbcCommand(cmdText);
                    break;
                case(DBConType.Sql):
                    m_cmdSql	= new SqlCommand(cmdText);
                    break;
            }
            m_eDBType		= eDBType;
        }

        /// <summary>
        /// creates a new DBCommand object against a specific database type and connection
        /// </summary>
        /// <param name="eDBType">the type of the database this command works against</param>
        /// <param name="cmdText">the SQL text of a database command</param>
        /// <param name="conDb">the DBConnection to which the command is bounded to</param>
        public DBCommand(DBConType eDBType, string cmdText, DBConnection conDb)
        {
            // conDb must not be null and must expose a native connection of the same type as
            // eDBType, because only that property is read. Connection and LocatedAt are not filled
            // from conDb.
            switch(eDBType)
            {
                case(DBConType.OleDB):
                    m_cmdOleDB	= new OleDbCommand(cmdText, conDb.OleDb);
                    break;
                case(DBConType.Odbc):
                    m_cmdOdbc	= new OdbcCommand(cmdText, conDb.Odbc);
                    break;
                case(DBConType.Sql):
                    m_cmdSql	= new SqlCommand(cmdText, conDb.Sql);
                    break;
            }
            m_eDBType		= eDBType;
        }

        /// <summary>
        /// creates a new DBCommand object against a specific database type and connection and transaction
        /// </summary>
        /// <param name="eDBType">the type of the database this command works against</param>
        /// <param name="cmdText">the SQL text of a database command</param>
        /// <param name="conDb">the DBConnection to which the command is bounded to</param>
        /// <param name="trn">the DBTransaction to which the command is bounded to</param>
        public DBCommand(DBConType eDBType, string cmdText, DBConnection conDb, DBTransaction trn)
        {
            // trn must wrap a transaction of the same type as eDBType, and on the same native
            // connection, because only the matching property of trn is passed on.
            switch(eDBType)
            {
                case(DBConType.OleDB):
                    m_cmdOleDB	= new OleDbCommand(cmdText, conDb.OleDb, trn.OleDB);
                    break;
                case(DBConType.Odbc):
                    m_cmdOdbc	= new OdbcCommand(cmdText, conDb.Odbc, trn.Odbc);
                    break;
                case(DBConType.Sql):
                    m_cmdSql	= new SqlCommand(cmdText, conDb.Sql, trn.Sql);
                    break;
            }
            m_eDBType		= eDBType;
        }

        /// <summary>
        /// gets or sets the sql text of the command
        /// </summary>
        public string CommandText
        {
            get 
            {
                // Reports null when there is no native command.
                switch(m_eDBType)
                {
                    case(DBConType.OleDB):
                        return m_cmdOleDB.CommandText;
                    case(DBConType.Odbc):
                        return m_cmdOdbc.CommandText;
                    case(DBConType.Sql):
                        return m_cmdSql.CommandText;
                    default:
                        return null;
                }
            }
            set
            {
                switch(m_eDBType)
                {
                    case(DBConType.OleDB):
                        m_cmdOleDB.CommandText = value;
                        break;
                    case(DBConType.Odbc):
                        m_cmdOdbc.CommandText = value;
                        break;
                    case(DBConType.Sql):
                        m_cmdSql.CommandText = value;
                        break;
                }
            }
        }

        /// <summary>
        /// gets the actual OleDbCommand contained in this DBCommand object
        /// </summary>
        public OleDbCommand OleDb
        {
            get
            { return m_cmdOleDB; }
        }

        /// <summary>
        /// gets the actual OdbcCommand contained in this DBCommand object
        /// </summary>
        public OdbcCommand Odbc
        {
            get
            { return m_cmdOdbc; }
        }

        /// <summary>
        /// gets the actual SqlCommand contained in this DBCommand object
        /// </summary>
        public SqlCommand Sql
        {
            get
            { return m_cmdSql; }
        }

        /// <summary>
        /// executes a database command
        /// </summary>
        /// <returns>the number of rows affected</returns>
        public int ExecuteNonQuery()
        {
            // Only SqlException is rewrapped. OleDb and Odbc errors reach the caller unchanged.
            try
            {
            switch(m_eDBType)
            {
                case(DBConType.OleDB):
                    return m_cmdOleDB.ExecuteNonQuery();
                case(DBConType.Odbc):
                    return m_cmdOdbc.ExecuteNonQuery();
                case(DBConType.Sql):
                    return m_cmdSql.ExecuteNonQuery();
            }
            }
            catch(SqlException sqlException)
            {
                // The new message is the provider message, a newline, then the SQL text, so a
                // failing statement can be identified. The original exception is kept as the inner
                // exception.
                throw new Exception(sqlException.Message + "\n" + CommandText, sqlException);
            }
            // Reached only when m_eDBType is none of the three known types.
            return 0;
        }

        /// <summary>
        /// executes command and creates a DBDataReader 
        /// </summary>
        /// <returns>A DBDataReader against the executed SQL command</returns>
        public DBDataReader ExecuteReader()
        {
            // The reader is created with this command's LocatedAt, not the connection's current
            // value.
            switch(m_eDBType)
            {
                case(DBConType.OleDB):
                    return new DBDataReader(m_cmdOleDB.ExecuteReader(), m_eLocatedAt);
                case(DBConType.Odbc):
                    return new DBDataReader(m_cmdOdbc.ExecuteReader(), m_eLocatedAt);
                case(DBConType.Sql):
                    return new DBDataReader(m_cmdSql.ExecuteReader(), m_eLocatedAt);
            }
            return null;
        }

        /// <summary>
        /// Attempts to cancel the execution of the command
        /// </summary>
        public void Cancel()
        {
            // With no native command there is nothing to cancel, so the call does nothing.
            switch(m_eDBType)
            {
                case(DBConType.OleDB):
                    m_cmdOleDB.Cancel();
                    break;
                case(DBConType.Odbc):
                    m_cmdOdbc.Cancel();
                    break;
                case(DBConType.Sql):
                    m_cmdSql.Cancel();
                    break;
            }
        }

        /// <summary>
        /// Executes the query, and returns the first column of the first row in the result set returned by the query. Extra columns or rows are ignored.
        /// </summary>
        /// <returns>the first column of the first row in the result set</returns>
        public object ExecuteScalar()
        {
            // Reports null both when there is no native command and when the query itself returns
            // no rows.
            switch(m_eDBType)
            {
                case(DBConType.OleDB):
                    return m_cmdOleDB.ExecuteScalar();
                case(DBConType.Odbc):
                    return m_cmdOdbc.ExecuteScalar();
                case(DBConType.Sql):
                    return m_cmdSql.ExecuteScalar();
            }
            return null;
        }

        /// <summary>
        /// executes query and creates a DBDataReader with a specified behaviour
        /// </summary>
        /// <param name="cmdBehaviour">the behaviour of the query and of the data reader</param>
        /// <returns>A DBDataReader against the executed SQL command</returns>
        public DBDataReader ExecuteReader(CommandBehavior cmdBehaviour)
        {
            // cmdBehaviour is handed to the provider unchanged. For example, CloseConnection
            // closes the native connection when the reader is closed.
            switch(m_eDBType)
            {
                case(DBConType.OleDB):
                    return new DBDataReader(m_cmdOleDB.ExecuteReader(cmdBehaviour), m_eLocatedAt);
                case(DBConType.Odbc):
                    return new DBDataReader(m_cmdOdbc.ExecuteReader(cmdBehaviour), m_eLocatedAt);
                case(DBConType.Sql):
                    return new DBDataReader(m_cmdSql.ExecuteReader(cmdBehaviour), m_eLocatedAt);
            }
            return null;
        }
    }
}
