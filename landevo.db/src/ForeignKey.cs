/*
 * Holds the five strings that describe one foreign key: its name, plus the table and column on the
 * primary key side and on the foreign key side. Every field starts null. The fields are set all at
 * once by the five-argument constructor or one at a time through the properties, and Table keeps
 * the array its connection returns for a table.
 */
namespace landevo.db
{
	public class ForeignKey
	{
		string m_strName = null;
		string m_strPrimaryKeyTableName = null;
		string m_strForeignKeyTableName = null;
		string m_strPrimaryKeyColumnName = null;
		string m_strForeignKeyColumnName = null;

		public ForeignKey()
		{
		}

		/// <summary>
		/// Arguments come as primary table, primary column, foreign table, foreign column, so match
		/// values by name rather than by field order.
		/// </summary>
		public ForeignKey(
			string strName, 
			string strPKTableName,
			string strPKColumnName,
			string strFKTableName,
			string strFKColumnName)
		{
			m_strName = strName;
			m_strPrimaryKeyTableName = strPKTableName;
			m_strPrimaryKeyColumnName = strPKColumnName;
			m_strForeignKeyTableName = strFKTableName;
			m_strForeignKeyColumnName = strFKColumnName;
		}

		public string Name
		{
			get { return m_strName; }
			set { m_strName = value; }
		}

		public string PrimaryKeyTableName
		{
			get { return m_strPrimaryKeyTableName; }
			set { m_strPrimaryKeyTableName = value; }
		}

		public string ForeignKeyTableName
		{
			get { return m_strForeignKeyTableName; }
			set { m_strForeignKeyTableName = value; }
		}

		public string PrimaryKeyColumnName
		{
			get { return m_strPrimaryKeyColumnName; }
			set { m_strPrimaryKeyColumnName = value; }
		}

		public string ForeignKeyColumnName
		{
			get { return m_strForeignKeyColumnName; }
			set { m_strForeignKeyColumnName = value; }
		}
	}
}
