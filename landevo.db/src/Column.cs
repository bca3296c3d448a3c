using System;
using System.Collections.Generic;
using System.Data;

namespace landevo.db
{
	/// <summary>
	/// One column of a Table, read from the column layout of a filled DataTable. Index.AddColumn
	/// sets PrimaryKey and Unique from the index that holds the column.
	/// </summary>
	public class Column
	{
		public Column(DataColumn col)
		{
			ColumnName = col.ColumnName;
			DataType = col.DataType;
			AllowDBNull = col.AllowDBNull;
			Unique = col.Unique;
		}

		public string ColumnName { get; set; }
		public Type DataType { get; set; }
		public string TableName { get; set; }
		public bool AllowDBNull { get; set; }
		public bool PrimaryKey { get; set; }
		public bool Unique { get; set; }
	}

	/// <summary>
	/// The columns of a Table or an Index, in order; the name lookup ignores case, as the
	/// databases do, and gives null for an unknown name.
	/// </summary>
	public class DBColumnCollection : List<Column>
	{
		public Column this[string strName]
		{
			get { return Find(col => string.Compare(col.ColumnName, strName, true) == 0); }
		}
	}
}
