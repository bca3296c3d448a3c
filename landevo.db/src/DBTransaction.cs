using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace landevo.db
{
    /// <summary>
    /// A wrapper for any type of database transaction
    /// </summary>
	public class DBTransaction
	{
		/// <summary>
		/// Exactly one of the three native transactions is set, and it is the one that matches
		/// m_eDBType. The other two stay null for the life of the object.
		/// </summary>
		private DBConType					m_eDBType;
		private OleDbTransaction			m_trnOleDB;
		private OdbcTransaction				m_trnOdbc;
		private SqlTransaction				m_trnSql;

        /// <summary>
        /// Constructs a new DBTransaction object based on a transaction with OleDbCommand
        /// </summary>
        /// <param name="trn">the OleDbTransaction to base the DBTransaction on</param>
		public DBTransaction(OleDbTransaction trn)
		{
			// The native transaction is kept by reference. Commit and rollback are done on it
			// through the OleDB, Odbc or Sql property.
			m_trnOleDB				= trn;
			m_eDBType				= DBConType.OleDB;
		}
        /// <summary>
        /// Constructs a new DBTransaction object based on a transaction with OdbcCommand
        /// </summary>
        /// <param name="trn">the OdbcTransaction to base the DBTransaction on</param>
		public DBTransaction(OdbcTransaction trn)
		{
			m_trnOdbc				= trn;
			m_eDBType				= DBConType.Odbc;
		}
        /// <summary>
        /// Constructs a new DBTransaction object based on a transaction with SqlCommand
        /// </summary>
        /// <param name="trn">the SqlTransaction to base the DBTransaction on</param>
		public DBTransaction(SqlTransaction trn)
		{
			m_trnSql				= trn;
			m_eDBType				= DBConType.Sql;
		}
        /// <summary>
        /// gets the OleDbTransaction of this DBTransaction object
        /// </summary>
        public OleDbTransaction OleDB
        { get { return m_trnOleDB; } }
        /// <summary>
        /// gets the OdbcTransaction of this DBTransaction object
        /// </summary>
        public OdbcTransaction Odbc
        { get { return m_trnOdbc; } }
        /// <summary>
        /// gets the SqlTransaction of this DBTransaction object
        /// </summary>
        public SqlTransaction Sql
        { get { return m_trnSql; } }
        /// <summary>
        /// gets the type of the database transaction this DBTransaction object wraps
        /// </summary>
        public DBConType Type
        { get { return m_eDBType; } }
	}
}
