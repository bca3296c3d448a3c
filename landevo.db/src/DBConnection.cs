/*
 * Hides three ADO.NET providers (OLE DB, ODBC and SQL Server) behind one class. The constructor
 * picks a provider from DBConType and creates only that provider's connection object. After that,
 * each member switches on the stored type and forwards to that object. A caller builds an
 * instance, opens it, and then creates commands or transactions or reads schema data: databases,
 * tables, foreign keys and key indexes. Table names are cached per instance after the first
 * successful GetTables call.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace landevo.db
{
	/// <summary>
	/// At most one of the three connection fields is set, chosen by the constructor, so the OleDb,
	/// Odbc and Sql accessors return null for the other two providers.
	/// </summary>
	public class DBConnection
	{
		//Stored information about the connection.
		#region connection information

		private OleDbConnection m_conOleDb;
		private OdbcConnection m_conOdbc;
		private SqlConnection m_conSql;
		/// <summary>
		/// Set only in the constructors and never changed afterwards; it selects the branch in
		/// every switch below, so using a different provider means creating a new instance.
		/// </summary>
		private DBConType m_eDBType;
		private DBQueryType m_eQueryType;
		private LocatedAt m_eLocatedAt;
		/// <summary>
		/// Assigned only by the five-argument constructor; instances built any other way return
		/// null from Source.
		/// </summary>
		private string m_strSource;

		public DBQueryType QueryType
		{
			set
			{
				m_eQueryType = value;
			}
			get
			{
				return m_eQueryType;
			}
		}

		public LocatedAt LocatedAt
		{
			set
			{
				m_eLocatedAt = value;
			}
			get
			{
				return m_eLocatedAt;
			}
		}
		#endregion

		#region constructors
		/// <summary>
		/// Creates an unconfigured connection; ConnectionString must be set before Open is called.
		/// </summary>
		public DBConnection( DBConType eDbType )
		{
			m_eDBType = eDbType;

			switch( eDbType )
			{
				case DBConType.OleDB:
					m_conOleDb = new OleDbConnection();
					break;
				case DBConType.Odbc:
					m_conOdbc = new OdbcConnection();
					break;
				case DBConType.Sql:
					m_conSql = new SqlConnection();
					break;
			}
		}

		/// <summary>
		/// The string goes straight to the provider; QueryType and LocatedAt keep their default
		/// enum values until set through the properties.
		/// </summary>
		public DBConnection( DBConType eDbType, string strConnectionString )
		{
			m_eDBType = eDbType;

			switch( eDbType )
			{
				case DBConType.OleDB:
					m_conOleDb = new OleDbConnection( strConnectionString );
					break;
				case DBConType.Odbc:
					m_conOdbc = new OdbcConnection( strConnectionString );
					break;
				case DBConType.Sql:
					m_conSql = new SqlConnection( strConnectionString );
					break;
			}
		}
		#endregion

		#region other useful common methods and variables
		/// <summary>
		/// Filled by the first successful GetTables call and then returned unchanged by every later
		/// call on this instance.
		/// </summary>
		private string[] s_arrTables = null;
		#endregion

		#region More constructors
		public DBConnection( DBConType eDbType, DBQueryType eQueryType, string conString, LocatedAt eLocatedAt, string strSource )
		{
			m_eDBType = eDbType;

			m_eLocatedAt = eLocatedAt;
			m_strSource = strSource;
			m_eQueryType = eQueryType;

			switch( eDbType )
			{
				case DBConType.OleDB:
					m_conOleDb = new OleDbConnection( conString );
					break;
				case DBConType.Odbc:
					m_conOdbc = new OdbcConnection( conString );
					break;
				case DBConType.Sql:
					m_conSql = new SqlConnection( conString );
					break;
			}
		}

		/// <summary>
		/// Builds the connection string from parts, using each provider's own key names and a fixed
		/// 60-second connect timeout. Only login and password are quoted; provider, address, port
		/// and database are inserted as given. For example, the login a;b becomes "a;b" for OLE DB
		/// and SQL Server, and {a;b} for ODBC.
		/// </summary>
		public DBConnection( DBConType eDbType, string strProvOrDriver, string strAddress, string strPort,
			string strLogin, string strPass, string strDatabase, DBQueryType eQueryType, LocatedAt eLocatedAt )
		{
			m_eDBType = eDbType;
			m_eQueryType = eQueryType;
			m_eLocatedAt = eLocatedAt;

			switch( eDbType )
			{
				case DBConType.OleDB:
					m_conOleDb = new OleDbConnection();
					// The database name is written under both the Data source key and the Database
					// key.
					m_conOleDb.ConnectionString = "Provider=" + strProvOrDriver + ";"
						+ "Location=" + strAddress + ";" + "Port=" + strPort + ";" + "User=" + QuoteConValue( strLogin ) + ";"
						+ "Password=" + QuoteConValue( strPass ) + ";" + "Data source=" + strDatabase + ";"
						+ "Database=" + strDatabase + ";" + "Connect Timeout=60;";
					break;
				case DBConType.Sql:
					m_conSql = new SqlConnection();
					// strProvOrDriver and strPort are not used for SQL Server; the port would have
					// to be part of strAddress.
					m_conSql.ConnectionString = "Data Source=" + strAddress + ";"
						+ "Database=" + strDatabase + ";" + "User id=" + QuoteConValue( strLogin ) + ";"
						+ "pwd=" + QuoteConValue( strPass ) + ";" + "Connect Timeout=60;";

					break;
				case DBConType.Odbc:
					m_conOdbc = new OdbcConnection();
					// The driver name is wrapped in braces, as the ODBC Driver keyword expects.
					m_conOdbc.ConnectionString = "Driver={" + strProvOrDriver + "};"
						+ "Server=" + strAddress + ";" + "Port=" + strPort + ";"
						+ "UID=" + QuoteOdbcValue( strLogin ) + ";" + "PWD=" + QuoteOdbcValue( strPass ) + ";"
						+ "Database=" + strDatabase + ";" + "Connect Timeout=60;";
					break;
			}
		}

		/// <summary>
		/// Returns the value unchanged when it is null, or when it contains no ';' or '=' and does
		/// not start with a double or single quote. Otherwise it wraps the value in double quotes
		/// and doubles any embedded double quote. For example, pa"s;x becomes "pa""s;x".
		/// </summary>
		private static string QuoteConValue( string s )
		{
			if( s == null || ( s.IndexOfAny( new char[] { ';', '=' } ) == -1 && !s.StartsWith( "\"" ) && !s.StartsWith( "'" ) ) )
				return s;
			return "\"" + s.Replace( "\"", "\"\"" ) + "\"";
		}

		/// <summary>
		/// The ODBC form uses braces and doubles each closing brace. For example, p}w=1 becomes
		/// {p}}w=1}. A value that starts with '{' is also wrapped, even without delimiters.
		/// </summary>
		private static string QuoteOdbcValue( string s )
		{
			if( s == null || ( s.IndexOfAny( new char[] { ';', '=' } ) == -1 && !s.StartsWith( "{" ) ) )
				return s;
			return "{" + s.Replace( "}", "}}" ) + "}";
		}

		#endregion

		#region properties

		/// <summary>
		/// Writes to or reads from whichever provider object was created; the empty string is
		/// returned only for a type outside the three handled.
		/// </summary>
		public string ConnectionString
		{
			set
			{
				switch( m_eDBType )
				{
					case DBConType.OleDB:
						m_conOleDb.ConnectionString = value;
						break;
					case DBConType.Odbc:
						m_conOdbc.ConnectionString = value;
						break;
					case DBConType.Sql:
						m_conSql.ConnectionString = value;
						break;
				}
			}
			get
			{
				switch( m_eDBType )
				{
					case DBConType.OleDB:
						return m_conOleDb.ConnectionString;
					case DBConType.Odbc:
						return m_conOdbc.ConnectionString;
					case DBConType.Sql:
						return m_conSql.ConnectionString;
					default:
						return "";

				}
			}
		}

		public string Source
		{
			get
			{
				return m_strSource;
			}
		}

		public string Database
		{
			get
			{
				switch( m_eDBType )
				{
					case DBConType.OleDB:
						return m_conOleDb.Database;
					case DBConType.Odbc:
						return m_conOdbc.Database;
					case DBConType.Sql:
						return m_conSql.Database;
					default:
						return "";
				}
			}
		}

		public string DataSource
		{
			get
			{
				switch( m_eDBType )
				{
					case DBConType.OleDB:
						return m_conOleDb.DataSource;
					case DBConType.Odbc:
						return m_conOdbc.DataSource;
					case DBConType.Sql:
						return m_conSql.DataSource;
					default:
						return "";

				}
			}
		}

		public string ServerVersion
		{
			get
			{
				switch( m_eDBType )
				{
					case DBConType.OleDB:
						return m_conOleDb.ServerVersion;
					case DBConType.Odbc:
						return m_conOdbc.ServerVersion;
					case DBConType.Sql:
						return m_conSql.ServerVersion;
					default:
						return "";
				}
			}
		}

		/// <summary>
		/// A connection type outside the three handled reports Broken instead of throwing.
		/// </summary>
		public System.Data.ConnectionState State
		{
			get
			{
				switch( m_eDBType )
				{
					case DBConType.OleDB:
						return m_conOleDb.State;
					case DBConType.Odbc:
						return m_conOdbc.State;
					case DBConType.Sql:
						return m_conSql.State;
					default:
						return System.Data.ConnectionState.Broken;
				}
			}
		}

		/// <summary>
		/// Wraps the provider's own transaction in DBTransaction; the provider requires the
		/// connection to be open first. The method returns null for an unhandled type.
		/// </summary>
		public DBTransaction BeginTransaction()
		{
			switch( m_eDBType )
			{
				case DBConType.OleDB:
					return new DBTransaction( m_conOleDb.BeginTransaction() );
				case DBConType.Odbc:
					return new DBTransaction( m_conOdbc.BeginTransaction() );
				case DBConType.Sql:
					return new DBTransaction( m_conSql.BeginTransaction() );
				default:
					return null;
			}
		}

		public int ConnectionTimeout
		{
			get
			{
				switch( m_eDBType )
				{
					case DBConType.OleDB:
						return m_conOleDb.ConnectionTimeout;
					case DBConType.Odbc:
						return m_conOdbc.ConnectionTimeout;
					case DBConType.Sql:
						return m_conSql.ConnectionTimeout;
					default:
						return 0;
				}
			}
		}

#endregion

		#region methods

		// From System.Data.OleDb.OleDbConnection
		public DBConnection Open()
		{
			// Returns this, so that construction, opening and command creation can be chained in
			// one expression.
			switch( m_eDBType )
			{
				case DBConType.OleDB:
					m_conOleDb.Open();
					break;
				case DBConType.Odbc:
					m_conOdbc.Open();
					break;
				case DBConType.Sql:
					m_conSql.Open();
					break;
			}
			return this;
		}

		// From System.Data.OleDb.OleDbConnection
		public void Close()
		{
			switch( m_eDBType )
			{
				case DBConType.OleDB:
					m_conOleDb.Close();
					break;
				case DBConType.Odbc:
					m_conOdbc.Close();
					break;
				case DBConType.Sql:
					m_conSql.Close();
					break;
			}
		}
		
		// From System.Data.OleDb.OleDbConnection
		public void ChangeDatabase( string database )
		{
			switch( m_eDBType )
			{
				case DBConType.OleDB:
					m_conOleDb.ChangeDatabase( database );
					break;
				case DBConType.Odbc:
					m_conOdbc.ChangeDatabase( database );
					break;
				case DBConType.Sql:
					m_conSql.ChangeDatabase( database );
					break;
			}
		}

		/// <summary>
		/// Only OLE DB and SQL Server read the "Databases" schema collection; ODBC returns null.
		/// The first column of each row is taken as the name, and the cast to string[] needs every
		/// such value to be a string.
		/// </summary>
		public string[] GetDatabases()
		{
			DataTable tab = null;

			switch( m_eDBType )
			{
				case DBConType.OleDB:
					tab = m_conOleDb.GetSchema( "Databases" );
					break;
				case DBConType.Sql:
					tab = m_conSql.GetSchema( "Databases" );
					break;
			}

			if( tab != null )
			{
				System.Collections.ArrayList ar = new System.Collections.ArrayList();
				foreach( DataRow row in tab.Rows )
					ar.Add( row[0] );

				return (string[])(ar.ToArray( typeof( string ) ));
			}
			else
				return null;
		}

		/// <summary>
		/// Each command gets a 120-second timeout and a reference back to this wrapper.
		/// </summary>
		public DBCommand CreateCommand()
		{
			switch( m_eDBType )
			{
				case DBConType.OleDB:
					System.Data.OleDb.OleDbCommand cmd = m_conOleDb.CreateCommand();
					cmd.CommandTimeout = 120;
					return new DBCommand( cmd, this );
				case DBConType.Odbc:
					System.Data.Odbc.OdbcCommand comd = m_conOdbc.CreateCommand();
					comd.CommandTimeout = 120;
					return new DBCommand( comd, this );
				case DBConType.Sql:
					System.Data.SqlClient.SqlCommand ocmd = m_conSql.CreateCommand();
					ocmd.CommandTimeout = 120;
					return new DBCommand( ocmd, this );
				default:
					return null;
			}
		}

		public OleDbConnection OleDb
		{
			get
			{
				return m_conOleDb;
			}
		}

		public OdbcConnection Odbc
		{
			get
			{
				return m_conOdbc;
			}
		}

		public SqlConnection Sql
		{
			get
			{
				return m_conSql;
			}
		}

		/// <summary>
		/// After the first successful call, the same array is returned each time, so a caller that
		/// modifies it changes what later callers see. Names are sorted with the default comparer
		/// before caching.
		/// </summary>
		public string[] GetTables()
		{
			if( s_arrTables != null )
				return s_arrTables;

			// The one-element array holds the NUL character, so Trim removes only NUL characters
			// from the ends of each table name.
			char[] pc = new char[1];

			System.Collections.ArrayList ar = new System.Collections.ArrayList();

			switch( m_eDBType )
			{
				case DBConType.OleDB:
					{
						DataTable tabs = m_conOleDb.GetOleDbSchemaTable(
								OleDbSchemaGuid.Tables,
								new Object[] { null, null, null, "TABLE" } );

						foreach( DataRow dataRow in tabs.Rows )
						{
							string strTableName = dataRow["TABLE_NAME"].ToString().Trim( pc );
							ar.Add( strTableName );
						}
					}
					break;
				case DBConType.Odbc:
					{
						System.Data.Odbc.OdbcCommand cmd = m_conOdbc.CreateCommand();
						// Uses the MySQL-style SHOW TABLES statement and reads the name from the
						// first column.
						cmd.CommandText = "show tables";

						System.Data.Odbc.OdbcDataReader odbcReader = cmd.ExecuteReader();
						while( odbcReader.Read() )
							ar.Add( odbcReader.GetString( 0 ) );

						odbcReader.Close();
					}
					break;
				case DBConType.Sql:
					{
						DBDataReader reader = null;

						try
						{
							DBCommand cmd = CreateCommand();
							// Queries the system tables of the current database, whose name has
							// ']' doubled inside the brackets. It selects user tables (type 'U')
							// other than dtproperties, and indid < 2 keeps one sysindexes row per
							// table. Only tables passing one of the two PERMISSIONS bit tests are
							// included.
							cmd.CommandText = String.Format( "SELECT o.name, user_name(o.uid) AS owner, o.crdate, g.groupname, i.rows, o.type "
								+ "FROM [{0}].dbo.sysobjects o INNER JOIN [{0}].dbo.sysindexes i ON o.id = i.id "
								+ "   INNER JOIN [{0}].dbo.sysfilegroups g ON i.groupid = g.groupid "
								+ "WHERE "
								+ "   o.type = 'U' AND o.name <> 'dtproperties' AND i.indid < 2 "
								+ "   AND (PERMISSIONS(o.id) & 1 = 1 OR PERMISSIONS(o.id) & 4096 = 4096) "
								+ "ORDER BY o.uid, o.name", Database.Replace( "]", "]]" ) );
							cmd.CommandTimeout = 120;

							reader = cmd.ExecuteReader();
							while( reader.Read() )
							{
								string strObjectName = reader.GetString( 0 );
								string strObjectOwner = reader.GetString( 1 );

								// Drops tables owned by sys or INFORMATION_SCHEMA; the comparison
								// is case-sensitive.
								if( string.Compare( strObjectOwner, "sys" ) != 0
									&& string.Compare( strObjectOwner, "INFORMATION_SCHEMA" ) != 0 )
									ar.Add( strObjectName );
							}
						}

						finally
						{
							if( reader != null )
								reader.Close();
						}
					}
					break;
			}

			ar.Sort();
			s_arrTables = (string[])(ar.ToArray( typeof( string ) ));

			return s_arrTables;
		}

		public ForeignKey[] GetForeignKeys( string strTable )
		{
			char[] pc = new char[1];
			System.Collections.ArrayList ar = new System.Collections.ArrayList();

			switch( m_eDBType )
			{
				case DBConType.OleDB:
					{

					}
					break;
				case DBConType.Odbc:
					{
					}
					break;
				case DBConType.Sql:
					{
						System.Data.SqlClient.SqlCommand cmd = m_conSql.CreateCommand();
						cmd.CommandText = "sp_fkeys";
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.Parameters.AddWithValue( "@pktable_name", (object)strTable ?? DBNull.Value );
						SqlDataReader reader = cmd.ExecuteReader();
						while( reader.Read() )
						{
							ForeignKey key = new ForeignKey();
							key.Name = reader.GetString( reader.GetOrdinal( "FK_NAME" ) );
							key.PrimaryKeyTableName = reader.GetString( reader.GetOrdinal( "PKTABLE_NAME" ) );
							key.PrimaryKeyColumnName = reader.GetString( reader.GetOrdinal( "PKCOLUMN_NAME" ) );
							key.ForeignKeyTableName = reader.GetString( reader.GetOrdinal( "FKTABLE_NAME" ) );
							key.ForeignKeyColumnName = reader.GetString( reader.GetOrdinal( "FKCOLUMN_NAME" ) );
							ar.Add( key );
						}
						reader.Close();
					}
					break;
			}

			return (ForeignKey[])ar.ToArray( typeof( ForeignKey ) );
		}

		/// <summary>
		/// Returns index descriptions for one table. The OLE DB branch reads the index schema for
		/// all tables and keeps rows whose trimmed TABLE_NAME matches strTableName exactly. It
		/// keeps them whatever their unique flag is, and passes no column list. The ODBC and SQL
		/// Server branches keep only primary and unique keys.
		/// </summary>
		public ColumnData[] GetTableIndexes( string strTableName )
		{
			char[] pc = new char[1];

			System.Collections.ArrayList ar = new System.Collections.ArrayList();

			switch( m_eDBType )
			{
				case DBConType.OleDB:
				{
					DataTable indexes = m_conOleDb.GetOleDbSchemaTable(
						OleDbSchemaGuid.Indexes,
						null );

					foreach( DataRow dataRow in indexes.Rows )
					{
						string strIndexTable = ( (string)dataRow["TABLE_NAME"] ).Trim( pc );

						if( strIndexTable == strTableName )
						{
							ColumnData index = new ColumnData( (string)dataRow["INDEX_NAME"],
								(bool)dataRow["UNIQUE"],
								(bool)dataRow["PRIMARY_KEY"],
								null );

							ar.Add( index );
						}
					}
				}
				break;
			
			case DBConType.Odbc:
				{
					System.Data.Odbc.OdbcCommand cmd = m_conOdbc.CreateCommand();
					// The table name is enclosed in backticks, with embedded backticks doubled; a
					// null name becomes an empty identifier.
					cmd.CommandText = "describe `" + ( strTableName ?? "" ).Replace( "`", "``" ) + "`";
					
					System.Data.Odbc.OdbcDataReader odbcReader = cmd.ExecuteReader();
					while( odbcReader.Read() )
					{
						string strInfo = odbcReader.GetString( odbcReader.GetOrdinal( "Key" ) );
						string strField = odbcReader.GetString( odbcReader.GetOrdinal( "Field" ) );

						// Only "PRI" and "UNI" rows are kept; any other Key value, or an empty
						// one, is skipped. Kept columns are always reported as unique, each as
						// its own index named after the column, which is its one key.
						bool isPri = strInfo == "PRI";
						bool isUnique = strInfo == "UNI";

						if( isPri || isUnique )
						{
							ColumnData index = new ColumnData( strField, true, isPri, new string[] { strField } );
							ar.Add( index );
						}
					}

					odbcReader.Close();
				}
				break;

				case DBConType.Sql:
				{
					System.Data.SqlClient.SqlCommand cmd = m_conSql.CreateCommand();
					cmd.CommandText = "sp_helpindex";
					cmd.CommandType = CommandType.StoredProcedure;
					// The name is bracket-quoted with ']' doubled, so a]b is sent as [a]]b]; a
					// null name becomes [].
					cmd.Parameters.AddWithValue( "@objname", "[" + ( strTableName ?? "" ).Replace( "]", "]]" ) + "]" );

					SqlDataReader reader = cmd.ExecuteReader();
					while( reader.Read() )
					{
						// The lowercased description is searched for "primary key" and "unique
						// key"; rows with neither are skipped. The rows that are kept are always
						// reported as unique.
						string strDescr = reader.GetString( reader.GetOrdinal( "index_description" ) ).ToLower();

						bool isPk = strDescr.IndexOf( "primary key" ) != -1;
						bool isUnique = strDescr.IndexOf( "unique key" ) != -1;

						string name = reader.GetString( reader.GetOrdinal( "index_name" ) );

						if( isPk || isUnique )
						{
							string strKeys = reader.GetString( reader.GetOrdinal( "index_keys" ) );
							// Splits the key list on commas without trimming, so "a, b" gives "a"
							// and " b".
							string[] keys = strKeys.Split( new char[] { ',' } );

							ColumnData index = new ColumnData( name, true, isPk, keys );
							ar.Add( index );
						}
					}
					reader.Close();
				}
				break;
		}

			return (ColumnData[])ar.ToArray( typeof( ColumnData ) );
		}
		#endregion

	}
}
