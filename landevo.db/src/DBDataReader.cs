using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Text;

namespace landevo.db
{
    /// <summary>
    /// A read-only data stream created when database reader is needed to drop its internal cursor on the first record.
    /// </summary>
    public class DBDataReader : MarshalByRefObject, IEnumerable, IDataReader, IDisposable, IDataRecord
    {
        /// <summary>
        /// specifies if the database is located on the local machine or an external one
        /// </summary>
        private LocatedAt m_eLocatedAt;

        /// <summary>
        /// the type of the database
        /// </summary>
        private DBConType m_eDBType;

        /// <summary>
        /// the OleDb database reader
        /// </summary>
        private OleDbDataReader m_readerOleDB;

        /// <summary>
        /// the Odbc database reader
        /// </summary>
        private OdbcDataReader m_readerOdbc;

        /// <summary>
        /// the Sql database reader
        /// </summary>
        private SqlDataReader m_readerSql;

        /// <summary>
        /// represents method that exposes an enumerator so that we can use foreach
        /// </summary>
        /// <returns>An enumerator for this database reader</returns>
        public IEnumerator GetEnumerator()
        {
            // Members that return a typed value throw DBException for an unknown database type.
            // Counters and flags further down return a fixed default value instead.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetEnumerator();
                case (DBConType.Odbc):
                    return m_readerOdbc.GetEnumerator();
                case (DBConType.Sql):
                    return m_readerSql.GetEnumerator();
            }
            // m_eDBType is put into the message so the caller can see which type was rejected.
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// gets the boolean value of the specified column within the row represented by the reader
        /// </summary>
        /// <param name="iCol">The index of the column within the row to be retrieved.</param>
        /// <returns>The boolean value of the specified column</returns>
        public bool GetBoolean(int iCol)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetBoolean(iCol);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetBoolean(iCol);
                case (DBConType.Sql):
                    return m_readerSql.GetBoolean(iCol);
            }
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// gets the byte value of the specified column within the row represented by the reader
        /// </summary>
        /// <param name="iCol">The index of the column within the row to be retrieved.</param>
        /// <returns>The byte value of the specified column</returns>
        public byte  GetByte(int iCol)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetByte(iCol);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetByte(iCol);
                case (DBConType.Sql):
                    return m_readerSql.GetByte(iCol);
            }
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// gets the char value of the specified column within the row represented by the reader
        /// </summary>
        /// <param name="iCol">The index of the column within the row to be retrieved.</param>
        /// <returns>The char value of the specified column</returns>
        public char  GetChar(int iCol)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetChar(iCol);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetChar(iCol);
                case (DBConType.Sql):
                    return m_readerSql.GetChar(iCol);
            }
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// gets IDataReader for the specified column ordinal
        /// </summary>
        /// <param name="iCol">The index of the column within the row to be retrieved.</param>
        /// <returns>The IDataReader value of the specified column</returns>
        public IDataReader GetData(int iCol)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetData(iCol);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetData(iCol);
                case (DBConType.Sql):
                    return m_readerSql.GetData(iCol);
            }
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// gets name of the database type of the specified column ordinal
        /// </summary>
        /// <param name="iCol">The index of the column within the row to be retrieved.</param>
        /// <returns>The string representing the data type of the specified column</returns>
        public string GetDataTypeName(int iCol)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetDataTypeName(iCol);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetDataTypeName(iCol);
                case (DBConType.Sql):
                    return m_readerSql.GetDataTypeName(iCol);
            }
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// gets Guid for the specified column ordinal
        /// </summary>
        /// <param name="iCol">The index of the column within the row to be retrieved.</param>
        /// <returns>The Guid value of the specified column</returns>
        public Guid GetGuid(int iCol)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetGuid(iCol);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetGuid(iCol);
                case (DBConType.Sql):
                    return m_readerSql.GetGuid(iCol);
            }
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// reads a stream of bytes from the specified column offset into the buffer as an array
        /// </summary>
        /// <param name="iCol">The zero-based column ordinal.</param>
        /// <param name="lFieldOffset">The index within the field from which to begin the read operation. </param>
        /// <param name="arrBytesBuff">The buffer into which to copy the data. </param>
        /// <param name="iBuffOffsel">The index with the buffer to which the data will be copied. </param>
        /// <param name="iLen">The maximum length to copy into the buffer.</param>
        /// <returns></returns>
        public long GetBytes(int iCol, long lFieldOffset, byte[] arrBytesBuff, int iBuffOffsel, int iLen)
        {
            // When the buffer is null the provider reports the field's total length instead of
            // copying data.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetBytes(iCol, lFieldOffset, arrBytesBuff, iBuffOffsel, iLen);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetBytes(iCol, lFieldOffset, arrBytesBuff, iBuffOffsel, iLen);
                case (DBConType.Sql):
                    return m_readerSql.GetBytes(iCol, lFieldOffset, arrBytesBuff, iBuffOffsel, iLen);
            }
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// reads a stream of characters from the specified column offset into the buffer as an array
        /// </summary>
        /// <param name="iCol">The zero-based column ordinal.</param>
        /// <param name="lFieldOffset">The index within the field from which to begin the read operation. </param>
        /// <param name="arrBuff">The buffer into which to copy the data. </param>
        /// <param name="iBuffOffsel">The index with the buffer to which the data will be copied. </param>
        /// <param name="iLen">The maximum length to copy into the buffer. </param>
        /// <returns></returns>
        public long GetChars(int iCol, long lFieldOffset, char[] arrBuff, int iBuffOffsel, int iLen)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetChars(iCol, lFieldOffset, arrBuff, iBuffOffsel, iLen);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetChars(iCol, lFieldOffset, arrBuff, iBuffOffsel, iLen);
                case (DBConType.Sql):
                    return m_readerSql.GetChars(iCol, lFieldOffset, arrBuff, iBuffOffsel, iLen);
            }
            throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
        }

        /// <summary>
        /// gets the object of a specified column by its name
        /// </summary>
        /// <param name="strName">The name of the column to return.</param>
        /// <returns>The object of the specified column</returns>
        public object this[string strName]
        {
            get
            {
                // Column names are resolved by the native reader. Whether the match ignores case
                // depends on the provider.
                switch (m_eDBType)
                {
                    case (DBConType.OleDB):
                        return m_readerOleDB[strName];
                    case (DBConType.Odbc):
                        return m_readerOdbc[strName];
                    case (DBConType.Sql):
                        return m_readerSql[strName];
                }
                throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
            }
        }

        /// <summary>
        /// gets the object of a specified column by its index
        /// </summary>
        /// <param name="iCol">The index of the column.</param>
        /// <returns>The object of the specified column</returns>
        public object this[int iCol]
        {
            get
            {
                switch (m_eDBType)
                {
                    case (DBConType.OleDB):
                        return m_readerOleDB[iCol];
                    case (DBConType.Odbc):
                        return m_readerOdbc[iCol];
                    case (DBConType.Sql):
                        return m_readerSql[iCol];
                }
                throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
            }
        }

        /// <summary>
        /// Releases the resources of the database reader
        /// </summary>
        public void Dispose()
        {
            // Unlike Close, Dispose throws for an unknown type instead of doing nothing.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    m_readerOleDB.Dispose();
                    break;
                case (DBConType.Odbc):
                    m_readerOdbc.Dispose();
                    break;
                case (DBConType.Sql):
                    m_readerSql.Dispose();
                    break;
                default:
                    throw new DBException(DBError.DatabaseNotSupported, string.Format("The specified type of database [{0}] is not supported by the system.", m_eDBType));
            }
        }

        /// <summary>
        /// specifies if the database object is located on the local machine or an external one
        /// </summary>
        public LocatedAt LocatedAt
        {
            get
            {
                return m_eLocatedAt;
            }
        }

        /// <summary>
        /// Constructs a DBDataReader out of OleDbDataReader
        /// </summary>
        /// <param name="reader">The OleDbDataReader to base this DBDataReader on</param>
        /// <param name="eLocatedAt">specifies if the database object is located on the local machine or an external one</param>
        public DBDataReader(OleDbDataReader reader, LocatedAt eLocatedAt)
        {
            m_readerOleDB = reader;
            m_eDBType = DBConType.OleDB;
            m_eLocatedAt = eLocatedAt;
        }

        /// <summary>
        /// Constructs a DBDataReader out of OdbcDataReader
        /// </summary>
        /// <param name="reader">The OdbcDataReader to base this DBDataReader on</param>
        /// <param name="eLocatedAt">specifies if the database object is located on the local machine or an external one</param>
        public DBDataReader(OdbcDataReader reader, LocatedAt eLocatedAt)
        {
            m_readerOdbc = reader;
            m_eDBType = DBConType.Odbc;
            m_eLocatedAt = eLocatedAt;
        }

        /// <summary>
        /// Constructs a DBDataReader out of SqlDataReader
        /// </summary>
        /// <param name="reader">The SqlDataReader to base this DBDataReader on</param>
        /// <param name="eLocatedAt">specifies if the database object is located on the local machine or an external one</param>
        public DBDataReader(SqlDataReader reader, LocatedAt eLocatedAt)
        {
            m_readerSql = reader;
            m_eDBType = DBConType.Sql;
            m_eLocatedAt = eLocatedAt;
        }

        /// <summary>
        /// gets the actual OleDbDataReader out of this DBDataReader
        /// </summary>
        public OleDbDataReader OleDB
        {
            get
            { return m_readerOleDB; }
        }

        /// <summary>
        /// gets the actual OdbcDataReader out of this DBDataReader
        /// </summary>
        public OdbcDataReader Odbc
        {
            get
            { return m_readerOdbc; }
        }

        /// <summary>
        /// gets the actual SqlDataReader out of this DBDataReader
        /// </summary>
        public SqlDataReader Sql
        {
            get
            { return m_readerSql; }
        }

        /// <summary>
        /// Closes the data reader
        /// </summary>
        public void Close()
        {
            // Closing a reader ends its result set. The native command cannot run another reader
            // on the same connection until the reader is closed.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    m_readerOleDB.Close();
                    break;
                case (DBConType.Odbc):
                    m_readerOdbc.Close();
                    break;
                case (DBConType.Sql):
                    m_readerSql.Close();
                    break;
            }
        }

        /// <summary>
        /// gets a value that indicates whether this data reader is closed
        /// </summary>
        public bool IsClosed
        {
            get
            {
                switch (m_eDBType)
                {
                    case (DBConType.OleDB):
                        return m_readerOleDB.IsClosed;
                    case (DBConType.Odbc):
                        return m_readerOdbc.IsClosed;
                    case (DBConType.Sql):
                        return m_readerSql.IsClosed;
                }
                // An unknown type reports the reader as open.
                return false;
            }
        }

        /// <summary>
        /// gets the number of rows changed, inserted, or deleted by execution of the SQL statement.
        /// </summary>
        public int RecordsAffected
        {
            get
            {
                switch (m_eDBType)
                {
                    case (DBConType.OleDB):
                        return m_readerOleDB.RecordsAffected;
                    case (DBConType.Odbc):
                        return m_readerOdbc.RecordsAffected;
                    case (DBConType.Sql):
                        return m_readerSql.RecordsAffected;
                }
                // -1 follows the ADO.NET convention for "no rows changed", for example after a
                // SELECT.
                return -1;
            }
        }

        /// <summary>
        /// gets the number of columns in the current row of the data reader
        /// </summary>
        public int FieldCount
        {
            get
            {
                switch (m_eDBType)
                {
                    case (DBConType.OleDB):
                        return m_readerOleDB.FieldCount;
                    case (DBConType.Odbc):
                        return m_readerOdbc.FieldCount;
                    case (DBConType.Sql):
                        return m_readerSql.FieldCount;
                }
                return 0;
            }
        }

        /// <summary>
        /// gets a value indicating the data reader nesting level
        /// </summary>
        public int Depth
        {
            get
            {
                switch (m_eDBType)
                {
                    case (DBConType.OleDB):
                        return m_readerOleDB.Depth;
                    case (DBConType.Odbc):
                        return m_readerOdbc.Depth;
                    case (DBConType.Sql):
                        return m_readerSql.Depth;
                }
                // -1 marks that there is no reader to ask.
                return -1;
            }
        }

        /// <summary>
        /// gets indication if the specified column in the current row contains a non-existent or missing value
        /// </summary>
        /// <param name="iOrdinal">The index of the column to be checked.</param>
        /// <returns>true if the specified column value is equivalent to DBNull</returns>
        public bool IsDBNull(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.IsDBNull(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.IsDBNull(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.IsDBNull(iOrdinal);
            }
            // An unknown type treats every column as DBNull.
            return true;
        }

        /// <summary>
        /// Gets the value of the specified column as an object instance.
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return.</param>
        /// <returns>Object instance of the specified column.</returns>
        public object GetValue(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetValue(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetValue(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetValue(iOrdinal);
            }
            return true;
        }

        /// <summary>
        /// gets the value of the column as decimal
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return.</param>
        /// <returns>The value of the column as a decimal</returns>
        public decimal GetDecimal(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetDecimal(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetDecimal(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetDecimal(iOrdinal);
            }
            // decimal.MinusOne is the fallback value, so -1 read from a real column cannot be told
            // apart from it.
            return decimal.MinusOne;
        }

        /// <summary>
        /// gets the value of the column as float
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return.</param>
        /// <returns>The value of the column as a float</returns>
        public float GetFloat(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetFloat(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetFloat(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetFloat(iOrdinal);
            }
            // NaN is the fallback value for an unknown type.
            return float.NaN;
        }

        /// <summary>
        /// gets the value of the column as DateTime
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return.</param>
        /// <returns>The value of the column as a DateTime</returns>
        public DateTime GetDateTime(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetDateTime(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetDateTime(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetDateTime(iOrdinal);
            }
            // new DateTime() is the same value as DateTime.MinValue, the fallback GetDate uses.
            return new DateTime();
        }

        /// <summary>
        /// gets all the attribute columns in the current row
        /// </summary>
        /// <returns>An array of type object  into which the attribute columns are copied.</returns>
        public object[] GetValues()
        {
            // The array is sized by FieldCount, so an unknown type produces an empty array.
            object[] values = new object[this.FieldCount];
            this.GetValues(values);
            return values;
        }

        /// <summary>
        /// gets all the attribute columns in the current row
        /// </summary>
        /// <param name="values">An array of type object  into which the attribute columns are copied.</param>
        /// <returns>The number of instances of  in the array.</returns>
        public int GetValues(Object[] values)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetValues(values);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetValues(values);
                case (DBConType.Sql):
                    return m_readerSql.GetValues(values);
            }
            return 0;
        }

        /// <summary>
        /// gets the value of the column as Date
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return.</param>
        /// <returns>The value of the column as a Date</returns>
        public DateTime GetDate(int iOrdinal)
        {
            // Reads the full DateTime. The time of day is kept, not cut off.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetDateTime(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetDateTime(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetDateTime(iOrdinal);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// gets the name of the column
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return </param>
        /// <returns>The name of the column</returns>
        public string GetName(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetName(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetName(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetName(iOrdinal);
            }
            return null;
        }

        /// <summary>
        /// gets the column ordinal, given the name of the column
        /// </summary>
        /// <param name="name">The name of the column </param>
        /// <returns>The column ordinal</returns>
        public int GetOrdinal(string name)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetOrdinal(name);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetOrdinal(name);
                case (DBConType.Sql):
                    return m_readerSql.GetOrdinal(name);
            }
            return -1;
        }

        /// <summary>
        /// gets the value of the specified column as 32-bit signed integer
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return </param>
        /// <returns>The value of the specified column as a 32-bit signed integer</returns>
        public int GetInt32(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetInt32(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetInt32(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetInt32(iOrdinal);
            }
            return 0;
        }
        
        /// <summary>
        /// gets the value of the specified column as 16-bit signed integer
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return </param>
        /// <returns>The value of the specified column as a 16-bit signed integer</returns>
        public Int16 GetInt16(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetInt16(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetInt16(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetInt16(iOrdinal);
            }
            return 0;
        }

        /// <summary>
        /// gets the value of the specified column as 64-bit signed integer
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return </param>
        /// <returns>The value of the specified column as a 64-bit signed integer</returns>
        public Int64 GetInt64(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetInt64(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetInt64(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetInt64(iOrdinal);
            }
            return 0;
        }

        /// <summary>
        /// gets the value of the specified column as 64-bit signed integer
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return </param>
        /// <returns>The value of the specified column as a 64-bit signed integer</returns>
        public long GetLong(int iOrdinal)
        {
            // GetLong turns a DBNull column into -1 and an unknown type into 0. A real value of -1
            // or 0 therefore cannot be told apart from these cases.
            object o = null;
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    o = m_readerOleDB.GetValue(iOrdinal);
                    break;
                case (DBConType.Odbc):
                    o = m_readerOdbc.GetValue(iOrdinal);
                    break;
                case (DBConType.Sql):
                    o = m_readerSql.GetValue(iOrdinal);
                    break;
            }
            if (o != null)
            {
                if (o == DBNull.Value)
                    return -1;
                // 16-bit and 32-bit values are widened without loss. For example, an Int32 42
                // returns 42L.
                if (o.GetType() == typeof(Int16))
                    return (Int16)o;
                if (o.GetType() == typeof(Int32))
                    return (Int32)o;
                if (o.GetType() == typeof(Int64))
                    return (Int64)o;
                // Any other type, such as decimal or byte, is left to the provider's GetInt64,
                // which may convert the value or throw.
                return GetInt64(iOrdinal);
            }
            return 0;
        }

        /// <summary>
        /// gets the string value of the specified column
        /// </summary>
        /// <param name="iOrdinal">The index of the column to return </param>
        /// <returns>The string value of the specified column</returns>
        public string GetString(int iOrdinal)
        {
            object o = null;
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    o = m_readerOleDB.GetValue(iOrdinal);
                    break;
                case (DBConType.Odbc):
                    o = m_readerOdbc.GetValue(iOrdinal);
                    break;
                case (DBConType.Sql):
                    o = m_readerSql.GetValue(iOrdinal);
                    break;
            }
            // A string is returned as it is. A byte array is decoded, and any other column type
            // returns null.
            Type t = o.GetType();
            if (t == typeof(string))
                return (string)o;
            if (t == typeof(byte[]))
            {
                byte[] ob = (byte[])o;
                // The default UnicodeEncoding reads UTF-16 little-endian, two bytes per char. For
                // example, the bytes 0x41 0x00 give "A".
                UnicodeEncoding encoding = new UnicodeEncoding();
                return new string(encoding.GetChars(ob, 0, ob.Length));
            }
            return null;
        }

        /// <summary>
        /// gets the value of the specified column as double
        /// </summary>
        /// <param name="iOrdinal">The index of the column </param>
        /// <returns>The value of the specified column as a double</returns>
        public double GetDouble(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetDouble(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetDouble(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetDouble(iOrdinal);
            }
            return double.NaN;
        }

        /// <summary>
        /// gets the type of the specified column
        /// </summary>
        /// <param name="iOrdinal">The index of the column</param>
        /// <returns>The Type of the specified column</returns>
        public Type GetFieldType(int iOrdinal)
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetFieldType(iOrdinal);
                case (DBConType.Odbc):
                    return m_readerOdbc.GetFieldType(iOrdinal);
                case (DBConType.Sql):
                    return m_readerSql.GetFieldType(iOrdinal);
            }
            return null;
        }

        /// <summary>
        /// gets a table that describes the column metadata of the reader
        /// </summary>
        /// <returns>A table that describes the column metadata of the reader</returns>
        public DataTable GetSchemaTable()
        {
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.GetSchemaTable();
                case (DBConType.Odbc):
                    return m_readerOdbc.GetSchemaTable();
                case (DBConType.Sql):
                    return m_readerSql.GetSchemaTable();
            }
            return null;
        }

        /// <summary>
        /// Advances the reader to the next record
        /// </summary>
        /// <returns>true upon success, false otherwise</returns>
        public bool Read()
        {
            // Each call moves to the next row. Column getters are valid only after Read has
            // returned true.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.Read();
                case (DBConType.Odbc):
                    return m_readerOdbc.Read();
                case (DBConType.Sql):
                    return m_readerSql.Read();
            }
            return false;
        }

        /// <summary>
        /// Advances the reader to the next result when reading the results of a batch of statements
        /// </summary>
        /// <returns>true if there are more result sets, otherwise false</returns>
        public bool NextResult()
        {
            // Moves to the next result set of a batch and puts the reader before that set's first
            // row, so Read must be called again.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_readerOleDB.NextResult();
                case (DBConType.Odbc):
                    return m_readerOdbc.NextResult();
                case (DBConType.Sql):
                    return m_readerSql.NextResult();
            }
            return false;
        }
    }
}
