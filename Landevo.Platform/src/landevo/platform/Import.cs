/*
 * Reads a CSV file and imports its rows as objects of the given type. The CSV header row is
 * matched, ignoring case, against a map from property name to column name. One object is built per
 * data row through the type's parameterless constructor, and its mapped properties are filled
 * using Main's property lookup and value conversion. The whole batch then goes to Main.Add for the
 * given user, and the errors it reports are returned.
 */
namespace landevo.platform
{
	using System;
	using System.Collections;
	using System.Reflection;

	using landevo.db;
	using landevo.utils;

	public class Import
	{
		public static eError[] ImportCSVFile(Type type, string strDataFile, string strMapFile, eObject User)
		{
			MapFile mapFile = new MapFile(strMapFile);
			Hashtable hashMap = new Hashtable();
			// Each map line gives the property name first and the column header second; a repeated
			// property name keeps the last pair.
			foreach (string[] pairs in mapFile.Lines)
				hashMap[pairs[0]] = pairs[1];

			return ImportCSVFile(type, strDataFile, hashMap, User);
		}

		public static eError[] ImportCSVFile(Type type, string strFile, Hashtable hashMap, eObject User)
		{
			CsvFile csvFile = new CsvFile(strFile);
			Hashtable hashIndex = new Hashtable();
			string[] columns = csvFile.Lines[0];

			foreach (string strObjectProp in hashMap.Keys)
			{
				int index = 0;
				foreach (string column in columns)
				{
					// If a header occurs twice, the later index wins; properties whose column is
					// absent get no index and are never set.
					if (String.Compare(column, (string)hashMap[strObjectProp], true) == 0)
						hashIndex[strObjectProp] = index;
					index++;
				}
			}

			ArrayList objectArray = new ArrayList();
			// Row 0 is the header, so data starts at row 1.
			for (int iRow = 1; iRow < csvFile.Lines.Length; iRow++)
			{
				string[] row = csvFile.Lines[iRow];
				eObject user = (eObject)type.GetConstructor(new Type[0]).Invoke(new Object[0]);

				foreach (string propertyName in hashIndex.Keys)
				{
					PropertyInfo propertyInfo = Main.GetPropertyInfo(type.Name, propertyName);
					// An unknown property throws on the first row, before any object reaches
					// Main.Add, so nothing is imported.
					if (propertyInfo != null)
						propertyInfo.SetValue(user, Main.GetValue(row[(int)hashIndex[propertyName]], propertyInfo.PropertyType), null);
					else
						throw new Exception("No such field found in the specified object.");
				}
				objectArray.Add(user);
			}

			Main main = new Main(User);
			eError[] errors = main.Add((eObject[])objectArray.ToArray(typeof(eObject)));

			return errors;
		}
	}
}
