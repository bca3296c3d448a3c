/*
 * Generates C# source text for a serializable class from a database table definition. Each column
 * that is not already a public property of eObject gets a private field and a get/set property,
 * and each foreign key gets an array field and property. Lookups that find a base property are
 * cached in a static table shared by every call. TableCollection loads definitions for all tables
 * listed by a connection from Main, fetches and caches any table it has not seen, and always
 * releases the connection, even when a read throws.
 */
namespace landevo.platform
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Text;
	using landevo.db;

	public class ClassGenerator
	{
		static Hashtable	s_hashBaseProperties = new Hashtable();

		public static String Generate(Table table, String strBaseClass)
		{
			StringBuilder builder = new StringBuilder();

			builder.Append("[Serializable]\n");
			builder.Append("public class ");
			builder.Append(table.TableName);
			if(strBaseClass != null)
				builder.Append(" : "+strBaseClass);
			builder.Append("\n{\n");

			foreach(Column col in table.Columns)
			{
				// The check always runs against eObject, whatever strBaseClass is passed.
				if(!DoesExistInBase(col.ColumnName))
				{
					builder.Append("\tprivate ");
					builder.Append(col.DataType.FullName);
					builder.Append(" m_");
					// The field name is m_, then the type prefix, then the column name: an Int32
					// column Age gives m_iAge, and a Decimal column Price, which has no prefix,
					// gives m_Price.
					string strPrefix = GetPrefix(col.DataType);
					builder.Append(strPrefix);
					builder.Append(col.ColumnName);
					builder.Append(";\n");
					builder.Append("\tpublic ");
					builder.Append(col.DataType.FullName);
					builder.Append(" ");
					builder.Append(col.ColumnName);
					builder.Append("\n\t{\n\t\tget{ return m_");
					builder.Append(strPrefix);
					builder.Append(col.ColumnName);
					builder.Append(";}\n\t\tset{ m_");
					builder.Append(strPrefix);
					builder.Append(col.ColumnName);
					builder.Append(" = value;}\n\t}\n\n");
				}
			}

			Hashtable hashKeyNames = new Hashtable();
			foreach(ForeignKey key in table.ForeignKeys)
			{
				// The property takes the foreign table's own name, with a number appended when that
				// name is already used or equals the class name.
				String name = key.ForeignKeyTableName;
				String strBaseName = name;
				int iSuffix = 2;
				// Two keys to table Order inside class Order: the first gets Order2 because Order
				// is the class name, and the second gets Order3 because Order2 is taken.
				while(hashKeyNames.ContainsKey(name) || name == table.TableName)
					name = strBaseName + (iSuffix++);
				hashKeyNames[name] = true;

				// Only the property name gets the suffix; the element type stays the foreign
				// table's name.
				builder.Append("\tprivate ");
				builder.Append(key.ForeignKeyTableName);
				builder.Append("[] m_arr");
				builder.Append(name);
				builder.Append(";\n");
				builder.Append("\tpublic ");
				builder.Append(key.ForeignKeyTableName);
				builder.Append("[] ");
				builder.Append(name);
				builder.Append("\n\t{\n\t\tget{ return m_arr");
				builder.Append(name);
				builder.Append(";}\n\t\tset{ m_arr");
				builder.Append(name);
				builder.Append(" = value;}\n\t}\n\n");
			}
			
			builder.Append("}\n\n");

			return builder.ToString();
		}

		public static String GetPrefix(Type type)
		{
			string str = "";
			// Any type not listed here, such as Double, gets an empty prefix.
			switch(type.Name)
			{
				case "string":
				case "String":
					str = "str";
					break;
				case "DateTime":
					str = "dt";
					break;
				case "Int16":
				case "Int32":
				case "Int64":
					str = "i";
					break;
				case "Boolean":
					str = "b";
					break;
			}

			return str;
		}

		public static bool DoesExistInBase(String strName)
		{
			if(s_hashBaseProperties.ContainsKey(strName))
				return true;

			// Only hits are cached, so a name that is not a property runs the reflection lookup
			// again on every call.
			PropertyInfo info = typeof(landevo.platform.eObject).GetProperty(strName);
			if(info != null)
			{
				s_hashBaseProperties[strName] = info;
				return true;
			}
			else
			{
				return false;
			}
		}
	}

	class TableCollection
	{
		private static Hashtable s_hashTables;

		/// <summary>
		/// Runs once, before the first use of the class. If it throws, later uses raise
		/// TypeInitializationException.
		/// </summary>
		static TableCollection()
		{
			s_hashTables = new Hashtable();

			DBConnection con = Main.GetConnection("TableCollection");
			try
			{
				String[] strarrTables = con.GetTables();
				foreach(String strarr in strarrTables)
				{
					Table table = Table.GetTableDefinition(con,strarr);
					s_hashTables[strarr] = table;
				}
			}
			finally
			{
				Main.ReleaseConnection(con);
			}
		}

		public static Table GetTable(String strTable)
		{
			if(s_hashTables.ContainsKey(strTable))
				return (Table)s_hashTables[strTable];

			DBConnection con = Main.GetConnection("TableCollection.GetTable");
			Table table;
			try
			{
				table = Table.GetTableDefinition(con, strTable);
			}
			finally
			{
				Main.ReleaseConnection(con);
			}
			// A null definition is not cached, so each later request for that name queries the
			// database again.
			if(table != null)
			{
				s_hashTables[strTable] = table;
				return table;
			}
			else
				return null;
		}
	}

}
