using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace landevo.db
{
    /// <summary>
    /// A database data adapter for any type of database
    /// </summary>
    public class DBDataAdapter
    {
        /// <summary>
        /// the type of the database adapter
        /// </summary>
        private DBConType m_eDBType;

        /// <summary>
        /// The db object of OleDb type
        /// </summary>
        private OleDbDataAdapter m_adapterOleDB;

        /// <summary>
        /// the db object af Odbc type
        /// </summary>
        private OdbcDataAdapter m_adapterOdbc;

        /// <summary>
        /// The db object of Sql type
        /// </summary>
        private SqlDataAdapter m_adapterSql;

        /// <summary>
        /// constructs a DBDataAdapter out of a DBCommand
        /// </summary>
        /// <param name="cmdDb">a DBCommand object</param>
        public DBDataAdapter(DBCommand cmdDb)
        {
            // The adapter type follows the command. The command's native object becomes the
            // adapter's select command, so its text, connection and transaction decide what Fill
            // reads.
            m_eDBType = cmdDb.DBConType;
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    // This only works if cmdDb actually holds a native command of its own
                    // DBConType. If it does not, a null select command is passed on.
                    m_adapterOleDB = new OleDbDataAdapter(cmdDb.OleDb);
                    break;
                case (DBConType.Odbc):
                    m_adapterOdbc = new OdbcDataAdapter(cmdDb.Odbc);
                    break;
                case (DBConType.Sql):
                    m_adapterSql = new SqlDataAdapter(cmdDb.Sql);
                    break;
            }
        }

        /// <summary>
        /// Adds or refreshes rows in the DataSet to match those in the data source starting at the specified record and retrieving up to the specified maximum number of records. 
        /// </summary>
        /// <param name="dataSet">The DataSet to fill.</param>
        /// <param name="startRecord">The zero-based record number to start with. </param>
        /// <param name="maxRecords">The maximum number of records to retrieve. </param>
        /// <param name="srcTable">The name of the source table to use for table mapping. </param>
        /// <returns>The number of rows successfully added to or refreshed in the DataSet. This does not include rows affected by statements that do not return rows.</returns>
        public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable)
        {
            // startRecord is zero-based. For example, startRecord 20 and maxRecords 10 add rows 21
            // to 30 of the result to the table mapped from srcTable.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_adapterOleDB.Fill(dataSet, startRecord, maxRecords, srcTable);
                case (DBConType.Odbc):
                    return m_adapterOdbc.Fill(dataSet, startRecord, maxRecords, srcTable);
                case (DBConType.Sql):
                    return m_adapterSql.Fill(dataSet, startRecord, maxRecords, srcTable);
            }
            // Reports 0 rows when no native adapter exists.
            return 0;
        }

        /// <summary>
        /// Adds a DataTable named "Table" to the specified DataSet and configures the schema to match that in the data source. 
        /// </summary>
        /// <param name="table">A DataTable to use for the fill schema.</param>
        /// <param name="type">One of the SchemaType values.</param>
        /// <returns>A DataTable that contains schema information returned from the data source.</returns>
        public DataTable FillSchema(DataTable table, SchemaType type)
        {
            // The result depends on type. SchemaType.Mapped applies the adapter's table mappings,
            // while Source uses the names as the database returns them.
            switch (m_eDBType)
            {
                case (DBConType.OleDB):
                    return m_adapterOleDB.FillSchema(table, type);
                case (DBConType.Odbc):
                    return m_adapterOdbc.FillSchema(table, type);
                case (DBConType.Sql):
                    return m_adapterSql.FillSchema(table, type);
            }
            // Reports null when no native adapter exists.
            return null;
        }
    }
}
