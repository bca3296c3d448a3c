/*
 * Describes one index of a table and builds a query that looks for another row with the same key
 * values. Table creates one Index per index name and calls AddColumn for each key column.
 * ValidationQuery and ColumnNames are built on their first read and cached, so columns added after
 * that read are not reflected in them.
 */
using System;
using Landevo.Database;

namespace landevo.db
{
	/// <summary>
	/// Summary description for DBIndex.
	/// </summary>
	public class Index
	{
		private DBQueryType QueryType;
		string m_strIndexName;
		string m_strTableName;
		bool m_bIsUnique;
		bool m_bIsPrimaryKey;
		DBColumnCollection arrColumns =  new DBColumnCollection();
		string m_strValidationQuery = null;
		string[] m_arrColumnNames = null;

		public Index(DBQueryType queryType, string strTableName, string strName, bool bPrimaryKey, bool bUnique)
		{
			QueryType = queryType;
			m_strTableName = strTableName;
			m_strIndexName = strName;
			m_bIsUnique = bUnique;
			m_bIsPrimaryKey = bPrimaryKey;
		}

		/// <summary>
		/// Overwrites the column's PrimaryKey and Unique flags with this index's flags, so a column
		/// in several indexes keeps the flags of the last index it was added to.
		/// </summary>
		public void AddColumn(Column col)
		{
			arrColumns.Add(col);
			col.PrimaryKey = IsPrimaryKey;
			col.Unique = IsUnique;
		}

		public string ValidationQuery
		{
			get
			{
				if( m_strValidationQuery == null )
				{
					Generator gen =  new Generator((DatabaseQueryType) QueryType);
					gen.AddField("ID");
					gen.AddTable( TableName );
					int nReplacement = 1;
					// Selects ID where ID differs from placeholder {0} and each column equals its
					// own placeholder, numbered from {1} in column order. With columns A and B
					// this gives ID <> '{0}' And A = {1} And B = {2}. Each placeholder passes
					// through GetStringValue with that column's data type.
					Criteria crit =  new Criteria("ID", Operator.NotEqual, "'{0}'");
					foreach( Column field in Columns )
						crit.AddCriteria( Operator.And, new Criteria( field.ColumnName, Operator.Equals, gen.GetStringValue("{" + nReplacement++ + "}", field.DataType) ) );
					gen.AddWhereCriteria( crit );
					m_strValidationQuery = gen.GenerateSelectQuery();
				}
				return m_strValidationQuery;
			}
		}

		public bool IsUnique
		{
			get { return m_bIsUnique; }
		}

		public bool IsPrimaryKey
		{
			get { return m_bIsPrimaryKey; }
		}

		public Column[] Columns
		{
			get
			{
				// Each read copies the collection into a new array, so changing the returned array
				// leaves the index's columns as they were.
				Column[] arrRet =  new Column[arrColumns.Count];
				arrColumns.CopyTo(arrRet,0);
				return arrRet;
			}
		}

		public string[] ColumnNames
		{
			get
			{
				if(null == m_arrColumnNames)
				{
					m_arrColumnNames = new string[Columns.Length];
					int nCtr = 0;
					foreach(Column column in Columns)
						m_arrColumnNames[nCtr++] = column.ColumnName;
				}
				return m_arrColumnNames;
			}
		}

		public string IndexName
		{
			get { return m_strIndexName; }
		}

		public string TableName
		{
			get { return m_strTableName; }
		}
	}
}
