/*
 * Presents a reader from any of three ADO.NET providers (OLE DB, ODBC or SQL Server) through the
 * standard IDataReader and IDataRecord interfaces. Each constructor stores one provider reader and
 * fixes DatabaseType, so at most one of the Ole, Odbc and Sql properties is set. Every member then
 * switches on that type to forward the call to the stored reader. When the type matches none of
 * the three cases, members return a fixed fallback such as false, 0, -1, null, NaN, Guid.Empty or
 * DateTime.MinValue rather than throwing. GetLong and GetString add their own conversions on top
 * of the raw column value, and Dispose closes and releases the wrapped reader.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;

namespace Landevo.Database
{
	public sealed class DataReader
		: MarshalByRefObject, IDataReader, IDataRecord, IEnumerable
	{
		#region Members
		private LocatedAt _locatedAt;
		public LocatedAt LocatedAt
		{
			get { return _locatedAt; }
			private set { _locatedAt = value; }
		}
		/// <summary>
		/// Set once by the constructor; every member below relies on it to pick the one non-null
		/// provider reader.
		/// </summary>
		private DatabaseType _databaseType;
		public DatabaseType DatabaseType
		{
			get { return _databaseType; }
			private set { _databaseType = value; }
		}
		private OleDbDataReader _Ole;
		public OleDbDataReader Ole
		{
			get { return _Ole; }
			private set { _Ole = value; }
		}
		private OdbcDataReader _Odbc;
		public OdbcDataReader Odbc
		{
			get { return _Odbc; }
			private set { _Odbc = value; }
		}
		private SqlDataReader _Sql;
		public SqlDataReader Sql
		{
			get { return _Sql; }
			private set { _Sql = value; }
		}
		#endregion
		#region Indexers


		/// <summary>
		/// Returns the provider reader's own enumerator, so iterating with foreach advances that
		/// same reader and consumes rows that Read would otherwise return.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IEnumerable)this.Ole).GetEnumerator();
				case DatabaseType.Odbc:
					return ((IEnumerable)this.Odbc).GetEnumerator();
				case DatabaseType.Sql:
					return ((IEnumerable)this.Sql).GetEnumerator();
				default:
					return null;
			}
		}

		/// <summary>
		/// The getters from here through GetChars call through IDataRecord, which each provider
		/// reader implements. For an unknown type they give a neutral value such as false, 0 or
		/// '\0'.
		/// </summary>
		public bool GetBoolean(int iCol)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IDataRecord)this.Ole).GetBoolean(iCol);
				case DatabaseType.Odbc:
					return ((IDataRecord)this.Odbc).GetBoolean(iCol);
				case DatabaseType.Sql:
					return ((IDataRecord)this.Sql).GetBoolean(iCol);
				default:
					return false;
			}
		}
		public byte GetByte(int iCol)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IDataRecord)this.Ole).GetByte(iCol);
				case DatabaseType.Odbc:
					return ((IDataRecord)this.Odbc).GetByte(iCol);
				case DatabaseType.Sql:
					return ((IDataRecord)this.Sql).GetByte(iCol);
				default:
					return 0;
			}
		}
		public char GetChar(int iCol)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IDataRecord)this.Ole).GetChar(iCol);
				case DatabaseType.Odbc:
					return ((IDataRecord)this.Odbc).GetChar(iCol);
				case DatabaseType.Sql:
					return ((IDataRecord)this.Sql).GetChar(iCol);
				default:
					return '\0';
			}
		}
		/// <summary>
		/// Returns the provider's nested reader unwrapped, so the caller receives a
		/// provider-specific IDataReader rather than this class.
		/// </summary>
		public IDataReader GetData(int iCol)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IDataRecord)this.Ole).GetData(iCol);
				case DatabaseType.Odbc:
					return ((IDataRecord)this.Odbc).GetData(iCol);
				case DatabaseType.Sql:
					return ((IDataRecord)this.Sql).GetData(iCol);
				default:
					return null;
			}
		}
		public string GetDataTypeName(int iCol)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IDataRecord)this.Ole).GetDataTypeName(iCol);
				case DatabaseType.Odbc:
					return ((IDataRecord)this.Odbc).GetDataTypeName(iCol);
				case DatabaseType.Sql:
					return ((IDataRecord)this.Sql).GetDataTypeName(iCol);
				default:
					return null;
			}
		}
		public Guid GetGuid(int iCol)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IDataRecord)this.Ole).GetGuid(iCol);
				case DatabaseType.Odbc:
					return ((IDataRecord)this.Odbc).GetGuid(iCol);
				case DatabaseType.Sql:
					return ((IDataRecord)this.Sql).GetGuid(iCol);
				default:
					return Guid.Empty;
			}
		}

		/// <summary>
		/// Copies up to iLen bytes of the column, starting at lFieldOffset within the field, into
		/// arrBytesBuff from index iBuffOffsel, and returns how many were copied. For example,
		/// offsets 0 and 0 with length 4096 read the first chunk of a large binary value. The
		/// fallback of -1 differs from any real count, including zero.
		/// </summary>
		public long GetBytes(int iCol, long lFieldOffset, byte[] arrBytesBuff, int iBuffOffsel, int iLen)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IDataRecord)this.Ole).GetBytes(iCol, lFieldOffset, arrBytesBuff, iBuffOffsel, iLen);
				case DatabaseType.Odbc:
					return ((IDataRecord)this.Odbc).GetBytes(iCol, lFieldOffset, arrBytesBuff, iBuffOffsel, iLen);
				case DatabaseType.Sql:
					return ((IDataRecord)this.Sql).GetBytes(iCol, lFieldOffset, arrBytesBuff, iBuffOffsel, iLen);
				default:
					return -1;
			}
		}

		/// <summary>
		/// The same chunked copy as GetBytes, but into a char buffer, with -1 likewise returned for
		/// an unknown type.
		/// </summary>
		public long GetChars(int iCol, long lFieldOffset, char[] arrBuff, int iBuffOffsel, int iLen)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return ((IDataRecord)this.Ole).GetChars(iCol, lFieldOffset, arrBuff, iBuffOffsel, iLen);
				case DatabaseType.Odbc:
					return ((IDataRecord)this.Odbc).GetChars(iCol, lFieldOffset, arrBuff, iBuffOffsel, iLen);
				case DatabaseType.Sql:
					return ((IDataRecord)this.Sql).GetChars(iCol, lFieldOffset, arrBuff, iBuffOffsel, iLen);
				default:
					return -1;
			}
		}

		/// <summary>
		/// The provider does the name lookup. The fallback null is distinct from DBNull.Value,
		/// which the provider returns for a SQL NULL.
		/// </summary>
		public object this[string name]
		{
			get
			{
				switch (this.DatabaseType)
				{
					case DatabaseType.OleDB:
						return ((IDataRecord)this.Ole)[name];
					case DatabaseType.Odbc:
						return ((IDataRecord)this.Odbc)[name];
					case DatabaseType.Sql:
						return ((IDataRecord)this.Sql)[name];
					default:
						return null;
				}
			}
		}
		public object this[int iCol]
		{
			get
			{
				switch (this.DatabaseType)
				{
					case DatabaseType.OleDB:
						return ((IDataRecord)this.Ole)[iCol];
					case DatabaseType.Odbc:
						return ((IDataRecord)this.Odbc)[iCol];
					case DatabaseType.Sql:
						return ((IDataRecord)this.Sql)[iCol];
					default:
						return null;
				}
			}
		}
		#endregion
		#region Methods

		/// <summary>
		/// Closes before disposing the provider reader, then clears the reference so a second call
		/// finds null and does nothing. Members that use the reference without a null check, such
		/// as Read, IsClosed or the getters, must not be called afterwards.
		/// </summary>
		public void Dispose()
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					if (this.Ole != null)
					{
						this.Ole.Close();
						this.Ole.Dispose();
						this.Ole = null;
					}
					break;
				case DatabaseType.Odbc:
					if (this.Odbc != null)
					{
						this.Odbc.Close();
						this.Odbc.Dispose();
						this.Odbc = null;
					}
					break;
				case DatabaseType.Sql:
					if (this.Sql != null)
					{
						this.Sql.Close();
						this.Sql.Dispose();
						this.Sql = null;
					}
					break;
				default:
					break;
			}
		}

		#endregion



		/// <summary>
		/// Each constructor stores the provider reader as given, without reading from it, and sets
		/// the DatabaseType that every other member switches on.
		/// </summary>
		public DataReader(OleDbDataReader reader, LocatedAt eLocatedAt)
		{
			this.Ole = reader;
			this.DatabaseType = DatabaseType.OleDB;
			this.LocatedAt = eLocatedAt;
		}

		public DataReader(OdbcDataReader reader, LocatedAt eLocatedAt)
		{
			this.Odbc = reader;
			this.DatabaseType = DatabaseType.Odbc;
			this.LocatedAt = eLocatedAt;
		}
		public DataReader(SqlDataReader reader, LocatedAt eLocatedAt)
		{
			this.Sql = reader;
			this.DatabaseType = DatabaseType.Sql;
			this.LocatedAt = eLocatedAt;
		}

		/// <summary>
		/// Unlike Dispose, this keeps the reference, so IsClosed and RecordsAffected can still be
		/// read after closing.
		/// </summary>
		public void Close()
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					if (this.Ole != null) this.Ole.Close();
					break;
				case DatabaseType.Odbc:
					if (this.Odbc != null) this.Odbc.Close();
					break;
				case DatabaseType.Sql:
					if (this.Sql != null) this.Sql.Close();
					break;
				default:
					break;
			}
		}

		public bool IsClosed
		{
			get
			{
				switch (this.DatabaseType)
				{
					case DatabaseType.OleDB:
						return this.Ole.IsClosed;
					case DatabaseType.Odbc:
						return this.Odbc.IsClosed;
					case DatabaseType.Sql:
						return this.Sql.IsClosed;
					default:
						return false;
				}
			}
		}
		/// <summary>
		/// -1 is also what providers report for a SELECT, so a caller cannot tell the fallback from
		/// a query that changed no rows.
		/// </summary>
		public int RecordsAffected
		{
			get
			{
				switch (this.DatabaseType)
				{
					case DatabaseType.OleDB:
						return this.Ole.RecordsAffected;
					case DatabaseType.Odbc:
						return this.Odbc.RecordsAffected;
					case DatabaseType.Sql:
						return this.Sql.RecordsAffected;
					default:
						return -1;
				}
			}
		}
		/// <summary>
		/// The column count of the current result set; GetValues() uses it to size its array.
		/// </summary>
		public int FieldCount
		{
			get
			{
				switch (this.DatabaseType)
				{
					case DatabaseType.OleDB:
						return this.Ole.FieldCount;
					case DatabaseType.Odbc:
						return this.Odbc.FieldCount;
					case DatabaseType.Sql:
						return this.Sql.FieldCount;
					default:
						return 0;
				}
			}
		}
		/// <summary>
		/// Nesting depth of the current row; the fallback -1 is below any depth a provider reports.
		/// </summary>
		public int Depth
		{
			get
			{
				switch (this.DatabaseType)
				{
					case DatabaseType.OleDB:
						return this.Ole.Depth;
					case DatabaseType.Odbc:
						return this.Odbc.Depth;
					case DatabaseType.Sql:
						return this.Sql.Depth;
					default:
						return -1;
				}
			}
		}

		/// <summary>
		/// Reports true for an unknown type, so callers that check IsDBNull before a typed getter
		/// skip the value.
		/// </summary>
		public bool IsDBNull(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.IsDBNull(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.IsDBNull(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.IsDBNull(iOrdinal);
				default:
					return true;
			}
		}

		public object GetValue(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetValue(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetValue(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetValue(iOrdinal);
				default:
					return true;
			}
		}

		public decimal GetDecimal(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetDecimal(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetDecimal(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetDecimal(iOrdinal);
				default:
					return -1m;
			}
		}
		/// <summary>
		/// NaN as the fallback cannot equal any real column value, unlike the -1m that GetDecimal
		/// gives.
		/// </summary>
		public float GetFloat(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetFloat(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetFloat(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetFloat(iOrdinal);
				default:
					return Single.NaN;
			}
		}
		public DateTime GetDateTime(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetDateTime(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetDateTime(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetDateTime(iOrdinal);
				default:
					return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Sizes the array from FieldCount so it holds one slot per column. It must follow a
		/// successful Read. With an unknown type, FieldCount is 0 and an empty array comes back.
		/// </summary>
		public Object[] GetValues()
		{
			Object[] values = new Object[this.FieldCount];
			this.GetValues(values);
			return values;
		}

		/// <summary>
		/// The provider copies up to the smaller of the array length and the column count and
		/// returns that number. For example, an array of 3 for a 5-column row receives the first 3
		/// values.
		/// </summary>
		public int GetValues(Object[] values)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetValues(values);
				case DatabaseType.Odbc:
					return this.Odbc.GetValues(values);
				case DatabaseType.Sql:
					return this.Sql.GetValues(values);
				default:
					return 0;
			}
		}

		/// <summary>
		/// Behaves exactly like GetDateTime; both forward to the provider's GetDateTime.
		/// </summary>
		public DateTime GetDate(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetDateTime(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetDateTime(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetDateTime(iOrdinal);
				default:
					return DateTime.MinValue;
			}
		}

		public string GetName(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetName(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetName(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetName(iOrdinal);
				default:
					return null;
			}
		}

		/// <summary>
		/// The fallback -1 can never be a valid column ordinal.
		/// </summary>
		public int GetOrdinal(string name)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetOrdinal(name);
				case DatabaseType.Odbc:
					return this.Odbc.GetOrdinal(name);
				case DatabaseType.Sql:
					return this.Sql.GetOrdinal(name);
				default:
					return -1;
			}
		}

		/// <summary>
		/// GetInt32, GetInt16 and GetInt64 use the provider's typed getters directly, so unlike
		/// GetLong they do not widen or check for DBNull themselves.
		/// </summary>
		public int GetInt32(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetInt32(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetInt32(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetInt32(iOrdinal);
				default:
					return 0;
			}
		}
		public short GetInt16(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetInt16(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetInt16(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetInt16(iOrdinal);
				default:
					return 0;
			}
		}
		public long GetInt64(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetInt64(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetInt64(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetInt64(iOrdinal);
				default:
					return 0;
			}
		}
		/// <summary>
		/// Reads the raw value and widens short and int itself, so smallint and int columns can be
		/// read as long. For example, a smallint 7 comes back as 7L, a SQL NULL as -1, and an
		/// unknown DatabaseType leaves objValue null and gives 0.
		/// </summary>
		public long GetLong(int iOrdinal)
		{
			Object objValue = null;

			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					objValue = this.Ole.GetValue(iOrdinal);
					break;
				case DatabaseType.Odbc:
					objValue = this.Odbc.GetValue(iOrdinal);
					break;
				case DatabaseType.Sql:
					objValue = this.Sql.GetValue(iOrdinal);
					break;
			}

			// if there is a value, process it
			if (objValue != null)
			{
				// if its a DBNull, just return negative one
				if (objValue == DBNull.Value)
				{
					return -1;
				}
				// if its a short
				else if (objValue.GetType() == typeof(short))
				{
					return (short)objValue;
				}
				// if its an int
				else if (objValue.GetType() == typeof(int))
				{
					return (int)objValue;
				}
				// if its a long, we are good
				else if (objValue.GetType() == typeof(long))
				{
					return (long)objValue;
				}
				else
				{
					// Reached for any other runtime type, such as byte or decimal; the provider's
					// GetInt64 decides whether that value can be read as a 64-bit integer.
					return GetInt64(iOrdinal);
				}
			}
			// no value, return 0
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// Works from the raw value rather than the provider's GetString, so binary columns can be
		/// read as text as well. For example, the bytes 41 00 42 00 decode to "AB", because
		/// UnicodeEncoding defaults to little-endian UTF-16.
		/// </summary>
		public String GetString(int iOrdinal)
		{
			Object objValue = null;

			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					objValue = this.Ole.GetValue(iOrdinal);
					break;
				case DatabaseType.Odbc:
					objValue = this.Odbc.GetValue(iOrdinal);
					break;
				case DatabaseType.Sql:
					objValue = this.Sql.GetValue(iOrdinal);
					break;
			}

			// A SQL NULL arrives as DBNull.Value, whose type is neither string nor byte array, so
			// it falls to the final branch and yields null.
			Type type = objValue.GetType();

			// a string is returned as is, a byte array is decoded as Unicode,
			// anything else gives null
			if (type == typeof(String))
				return (String)objValue;
			else if (type == typeof(Byte[]))
			{
				Byte[] arrByte = (Byte[])objValue;
				UnicodeEncoding encoding = new UnicodeEncoding();
				return new string(encoding.GetChars(arrByte, 0, arrByte.Length));
			}
			else
				return null;
		}
		/// <summary>
		/// As with GetFloat, the NaN fallback cannot be mistaken for a stored number.
		/// </summary>
		public double GetDouble(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetDouble(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetDouble(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetDouble(iOrdinal);
				default:
					return Double.NaN;
			}
		}

		public Type GetFieldType(int iOrdinal)
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetFieldType(iOrdinal);
				case DatabaseType.Odbc:
					return this.Odbc.GetFieldType(iOrdinal);
				case DatabaseType.Sql:
					return this.Sql.GetFieldType(iOrdinal);
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns one row per column of the current result, describing its name, type and size as
		/// the provider reports them.
		/// </summary>
		public DataTable GetSchemaTable()
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.GetSchemaTable();
				case DatabaseType.Odbc:
					return this.Odbc.GetSchemaTable();
				case DatabaseType.Sql:
					return this.Sql.GetSchemaTable();
				default:
					return null;
			}
		}

		/// <summary>
		/// A reader starts before the first row, so this must return true before any getter is
		/// used. A false result means the current result set is exhausted.
		/// </summary>
		public bool Read()
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.Read();
				case DatabaseType.Odbc:
					return this.Odbc.Read();
				case DatabaseType.Sql:
					return this.Sql.Read();
				default:

					return false;
			}
		}

		/// <summary>
		/// Moves to the next result set of a batch; Read must then be called again before its first
		/// row can be read.
		/// </summary>
		public bool NextResult()
		{
			switch (this.DatabaseType)
			{
				case DatabaseType.OleDB:
					return this.Ole.NextResult();
				case DatabaseType.Odbc:
					return this.Odbc.NextResult();
				case DatabaseType.Sql:
					return this.Sql.NextResult();
				default:
					return false;
			}
		}

	}
}
