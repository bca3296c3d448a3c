/*
 * Loads a table's columns, indexes and foreign keys from a live connection, and derives query text
 * from that metadata. GetTableDefinition sets the query type before calling UpdateTableDefinition.
 * UpdateTableDefinition reads column metadata from a one-row select and builds an aliased column
 * list that skips row-id columns. It then groups the connection's index entries by name into Index
 * objects, looking up their key columns in the collection just filled, so columns must be loaded
 * before indexes.
 */
using System;
using Landevo.Database;
using System.Collections;
using System.Data;
using System.Text;

namespace landevo.db
{
	/// <summary>
	/// Summary description for DBTable.
	/// </summary>
	public class Table
	{
		DBColumnCollection m_arrColumns =  new DBColumnCollection();
		ForeignKey[] m_arrForeignKeys =  new ForeignKey[0];

		private string m_strTbName;
		private string m_strColumnNames;
		private Hashtable m_hashIndexes;
		private DBQueryType m_queryType;

		public DBQueryType QueryType
		{
			get { return m_queryType; }
		}

		char[] arrEndTrim =  new char[1];

		// Query that answers the question "does 'this' table exist?"
		string m_strDoesItExistQuery = null;

			/// <summary>
			/// Indexes stays null until UpdateTableDefinition runs, and the query type keeps its
			/// default unless GetTableDefinition sets it.
			/// </summary>
			public Table(string strTbName)
			{
				m_strTbName = strTbName;
			}

		public string TableName
		{
			get { return m_strTbName; }
		}

		public DBColumnCollection Columns
		{
			get { return m_arrColumns; }
		}

		public Hashtable Indexes
		{
			get { return m_hashIndexes; }
		}

		/// <summary>
		/// Null until UpdateTableDefinition has run; after that it holds text such as orders.ID AS
		/// 'orders.ID', with one alias per column that is not a row id.
		/// </summary>
		public string ColumnNames
		{
			get { return m_strColumnNames; }
		}
		public ForeignKey[] ForeignKeys
		{
			get { return m_arrForeignKeys; }
		}
		
		public static Table GetTableDefinition(DBConnection conDB, string strTableName)
		{
			Table table =  new Table(strTableName);
			table.m_queryType = conDB.QueryType;
			table.UpdateTableDefinition(conDB);
			return table;
		}

		public string DoesItExistQuery
		{
			get
			{
				// Built on the first read and cached; {0} stays in the text as the placeholder for
				// the ID value.
				if( m_strDoesItExistQuery == null )
				{
					Generator gen =  new Generator((DatabaseQueryType) QueryType);
					gen.AddField("ID");
					gen.AddTable(TableName);
					gen.AddWhereCriteria( new Criteria("ID", Operator.Equals, "'{0}'" ) );
					m_strDoesItExistQuery = gen.GenerateSelectQuery();
				}
				return m_strDoesItExistQuery;
			}
		}

		public DBError UpdateTableDefinition(DBConnection conDb)
		{
			DataSet ds;
			try
			{
				ds =  new DataSet();
				ds.Tables.Add(m_strTbName);
				DBCommand cmd = conDb.CreateCommand();
				StringBuilder colnames =  new StringBuilder();

				//
				// This is a seemingly innocuous query.  We must make
				// note that the query does not contain WHERE 1=0.
				// Some database (Jet in particular) will not give us column
				// meta-data unless they find some rows that match the conditions.
				// In any event, unless we GetSchemaTable, this query is fairly innocuous.
				// However, we will not use this DataSet for anything but iterating
				// over the meta-data.
				//
				Generator gen =  new Generator((DatabaseQueryType) conDb.QueryType);
				gen.AddField("*", true);
				gen.AddTable(m_strTbName);
				// Fetches at most one row, which is enough to read column metadata without pulling
				// the whole table.
				gen.AddLimitCount(1);
				cmd.CommandText = gen.GenerateSelectQuery();

				DBDataAdapter dsadp =  new DBDataAdapter(cmd);
				// Fills from record 0 with a maximum of 1 record into a DataTable named after the
				// table, and the loop below reads its columns.
				dsadp.Fill(ds, 0, 1, m_strTbName);
				DataTable schemaTable = ds.Tables[m_strTbName];
				int colcnt = schemaTable.Columns.Count;
				ArrayList arr_row_ids =  new ArrayList();
				ArrayList arr_datatypes =  new ArrayList();
				for (int i = 0; i < colcnt; i++)
				{
					DataColumn finfo = schemaTable.Columns[i];
					Column field =  new Column(finfo);
					bool bColumnIsRowId = false;
					// The row-id column names depend on where the connection is located: row_id on
					// the server, server_row_id or client_row_id anywhere else, compared without
					// case.
					switch (conDb.LocatedAt)
					{
						case LocatedAt.Server:
							bColumnIsRowId = string.Compare(finfo.ColumnName, "row_id", true) == 0;
							break;

						default:
							bColumnIsRowId = string.Compare(finfo.ColumnName, "server_row_id", true) == 0 
								|| string.Compare(finfo.ColumnName, "client_row_id", true) == 0;
							break;
					}

					// Row-id columns are left out of ColumnNames but are still added to Columns
					// below, so index lookups by name can find them.
					if (!bColumnIsRowId)
					{
						colnames.Append(m_strTbName);
						colnames.Append(".");
						colnames.Append(finfo.ColumnName);
						colnames.Append(" AS '");
						colnames.Append(m_strTbName);
						colnames.Append(".");
						colnames.Append(finfo.ColumnName);
						colnames.Append("',");

						arr_row_ids.Add(finfo.ColumnName);
						arr_datatypes.Add(finfo.DataType.ToString());
					}
					field.TableName = m_strTbName;
					m_arrColumns.Add(field);
				}

				// Removes the comma after the last alias.
				colnames.Length -= 1;
				m_strColumnNames = colnames.ToString();

				m_hashIndexes =  new Hashtable();
				Index idx;
				ColumnData[] arrKeys = conDb.GetTableIndexes(m_strTbName);
				foreach (ColumnData entry in arrKeys)
				{
					string strIndexName = entry.m_strIndexName;
					// The connection may return several entries for one index name; only the first
					// entry supplies the flags and key columns, and later entries with that name
					// are skipped.
					if (m_hashIndexes.Contains(strIndexName))
						idx = (Index) m_hashIndexes[strIndexName];
					else
					{
						bool bUnique = entry.m_bUnique;
						bool bPrimary = entry.m_bPrimary;
						idx =  new Index(conDb.QueryType, TableName,strIndexName, bPrimary, bUnique);
						foreach (string name in entry.m_arrKeys)
							idx.AddColumn(Columns[name.Trim()]);
						m_hashIndexes.Add(strIndexName, idx);
					}
				}

				m_arrForeignKeys = conDb.GetForeignKeys(m_strTbName);
			}
			finally
			{
			}

			return DBError.DatabaseNotSupported;
		}
	}
}
