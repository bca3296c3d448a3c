/*
 * Database helpers for eObject records. The existence and unique-index checks fill SQL format
 * templates from the table definition with quote-doubled values. DB2Object copies a reader's
 * current row into one or more objects, GetColumnNames caches column lists per table, and GetID
 * hands out prefixed IDs from the IDS table. Connections passed in are left open for the caller,
 * while GetColumnNames and GetID get and release their own from Main.
 */
namespace landevo.platform
{
	using System;
	using System.Text;
	using System.Collections;
	using System.Reflection;

	using landevo.db;
	using landevo.utils;
	using Generator = Landevo.Database.Generator;
	using DatabaseQueryType = Landevo.Database.DatabaseQueryType;
	using SqlFunction = Landevo.Database.SqlFunction;
	using EnumSqlFunc = Landevo.Database.EnumSqlFunc;

	public class TableHelper
	{
		/// <summary>
		/// Doubles single quotes so a value can sit inside an SQL string literal built with
		/// string.Format, e.g. O'Brien becomes O''Brien; null stays null.
		/// </summary>
		private static string EscapeValue(string strValue)
		{
			if (strValue == null)
				return null;
			return strValue.Replace("'", "''");
		}

		public static bool DoesItExist(eObject obj, DBConnection conDB, Table tbObject)
		{
			bool	bReturn = false;
			Generator genQuery = new Generator((DatabaseQueryType)conDB.QueryType);

			DBCommand command = conDB.CreateCommand();
			command.CommandText = string.Format(tbObject.DoesItExistQuery, EscapeValue(obj.ID));

			DBDataReader reader	= command.ExecuteReader();

			if (reader.Read())	{
				// True only when a first row exists and its first column equals the ID, ignoring
				// case.
				if (String.Compare(reader.GetString(0), obj.ID, true) == 0)
					bReturn = true;
			}
			reader.Close();

			return bReturn;
		}

		/// <summary>
		/// Checks each unique index that is not the primary key and stops at the first one that
		/// fails. A null in a non-nullable column gives NullValueNotAllowed, and any row returned
		/// by the ValidationQuery gives DuplicateRecords for that index's columns.
		/// </summary>
		public static eError IsUniqueRecord(eObject obj, DBConnection conDB, Table tbObject)
		{
			eError error 		= new eError();
			error.ErrorCode = ErrorCode.Success;

			string strTableName	= tbObject.TableName;
			if (tbObject.Indexes.Count > 0)	{
				foreach (Index index in tbObject.Indexes.Values)	{
					if (index.IsUnique && !index.IsPrimaryKey)	{
						// Slot {0} is the object's ID and slots {1} onward follow the index
						// columns in order, so a two-column index needs three slots.
						string[] arrParams = new string[index.Columns.Length + 1];
						int iIndex = 1;
						arrParams[0] = EscapeValue(obj.ID);
						foreach (Column column in index.Columns)	{
							PropertyInfo propertyInfo = Main.GetPropertyInfo(strTableName, column.ColumnName);
							if (propertyInfo != null)	{
								object objValue = propertyInfo.GetValue(obj, null);
								// A column with no matching property leaves its slot null, but
								// iIndex still advances so later slots stay aligned.
								arrParams[iIndex] = objValue != null ? EscapeValue(objValue.ToString()) : null;
								if (!column.AllowDBNull && arrParams[iIndex] == null)	{
									error.Fields = new string[] {column.ColumnName};
									error.ErrorCode = ErrorCode.NullValueNotAllowed;
									error.ErrorMessage = Main.ResourceManager.GetString("NullValueNotAllowed");
									return error;
								}
							}
							iIndex++;
						}

						DBCommand command = conDB.CreateCommand();
						command.CommandText = string.Format(index.ValidationQuery, arrParams);
	
						DBDataReader reader	= command.ExecuteReader();

						if (reader.Read())	{
							StringBuilder sbColumnValues = new StringBuilder();
							do	{
								sbColumnValues.Append(reader.GetString(0)+"\n");
							} while (reader.Read());
							reader.Close();
							error.Fields = index.ColumnNames;
							error.ErrorCode = ErrorCode.DuplicateRecords;
							error.ErrorMessage = Main.ResourceManager.GetString("DuplicateRecords");
							return error;
						}
						reader.Close();
					}
				}
			}

			return error;
		}

		/// <summary>
		/// Objects are keyed by type name. A column named Type.Prop goes to that type's object, and
		/// an unqualified column goes to the first object. Columns starting with "__" are skipped.
		/// Unknown properties or types are ignored.
		/// </summary>
		public static eError DB2Object(DBDataReader readerDB, eObject[] arrObjects)
		{
			eError error 		= new eError();
			error.ErrorCode 	= ErrorCode.Success;

			Hashtable hashObjects = new Hashtable();

			foreach (eObject obj in arrObjects)
				hashObjects[obj.GetType().Name] = obj;

			string strDefTableName = arrObjects[0].GetType().Name;

			// iterate over columns
			for (int iIndex = 0; iIndex < readerDB.FieldCount; iIndex++)	{
				string strColumnName = readerDB.GetName(iIndex);

				if (strColumnName.ToLower().StartsWith("__"))
					continue;

				string[] arrDetail = strColumnName.Split('.');

				// With several objects an unqualified column stops the loop with an error, and
				// columns already copied keep their values.
				if (arrObjects.Length > 1)	{
					if (arrDetail.Length <= 1)	{
						error.ErrorCode = ErrorCode.UnqalifiedFieldsMultiTableQuery;
						error.ErrorMessage = Main.ResourceManager.GetString(error.ErrorCode.ToString());
						break;
					}
				}

				PropertyInfo objectPropertyInfo	= null;
				eObject result					= null;
				if (arrDetail.Length == 2)	{
					objectPropertyInfo	= Main.GetPropertyInfo(arrDetail[0], arrDetail[1]);
					result				= (eObject)hashObjects[arrDetail[0]];
				} else	{
					objectPropertyInfo	= Main.GetPropertyInfo(strDefTableName, arrDetail[0]);
					result				= (eObject)hashObjects[strDefTableName];
				}

				if (objectPropertyInfo != null)	{
					if (result != null)	{
						if (!readerDB.IsDBNull(iIndex))
							objectPropertyInfo.SetValue(result, readerDB.GetValue(iIndex), null);
						else if (!objectPropertyInfo.DeclaringType.IsValueType)
							objectPropertyInfo.SetValue(result, null, null); 
					}
				}
			}

			return error;
		}

		/// <summary>
		/// Static cache shared by all callers, filled on first request per table and never cleared.
		/// </summary>
		static Hashtable	s_hashColumnNames	= new Hashtable();

		public static string GetColumnNames(string strTable)
		{
			// On a miss the table definition is read over a fresh connection, which is released
			// even if the lookup throws.
			if (!s_hashColumnNames.ContainsKey(strTable))	{
				DBConnection conDB = Main.GetConnection("TableHelper.GetColumnNames");
				try	{
					Table table = Table.GetTableDefinition(conDB, strTable);
					s_hashColumnNames[strTable] = table.ColumnNames;
				} finally {
					Main.ReleaseConnection(conDB);
				}
			}

			return (string)s_hashColumnNames[strTable];
		}

		/// <summary>
		/// Returns a three-character prefix plus a counter formatted to width 17, the 20-character
		/// form that GetIDNumber takes apart.
		/// </summary>
		public static string GetID(string strTableName)
		{
			long iCurrent		= 1001;
			string strPrefix	= null;

			DBConnection conDB = Main.GetConnection("TableHelper.GetID");

			try {
				Generator genQuery = new Generator((DatabaseQueryType)conDB.QueryType);
				
				genQuery.AddField("NextID + 1", "NextID", true);
				
				genQuery.AddTable("IDS");
				genQuery.AddWhereCriteria(new Criteria("ObjectName", Operator.Equals, genQuery.GetStringValue(strTableName)));

				// NextID goes up before it is read, in one transaction: the row stays locked until
				// the commit, so no other request reads the same NextID.
				DBTransaction trn = conDB.BeginTransaction();
				DBCommand command = new DBCommand(Main.DBConType, genQuery.GenerateUpdateQuery(), conDB, trn);
				command.ExecuteNonQuery();
				genQuery.ResetFields();
				genQuery.AddField("NextID");
				genQuery.AddField("Prefix");
				command.CommandText = genQuery.GenerateSelectQuery();
	
				DBDataReader reader	= command.ExecuteReader();

				if (reader.Read())	{
					// The update already raised NextID, so one less is this call's number: a
					// stored 1005 becomes 1006, and 1005 is returned.
					iCurrent = reader.GetInt64(0) - 1;
					strPrefix = reader.GetString(1);
					reader.Close();
				} else	{
					reader.Close();
					genQuery.Reset();
					// No row for this table yet: the new prefix index is the largest existing
					// PrefixIndex plus one, or 1 if the table is empty or the maximum is null.
					genQuery.AddFunction(new SqlFunction(EnumSqlFunc.Max, new object[] {"PrefixIndex"}));
					genQuery.AddTable("IDS");
					command.CommandText = genQuery.GenerateSelectQuery();
					reader	= command.ExecuteReader();
					int iPrefixIndex = 1;
					if (reader.Read() && !reader.IsDBNull(0))
						iPrefixIndex = reader.GetInt32(0) + 1;
					reader.Close();

					// The prefix comes from the new index through EString.GetString with width 3.
					strPrefix = EString.GetString(iPrefixIndex, 3);
					genQuery.Reset();
					genQuery.AddField(strTableName, "ObjectName");
					// This call keeps the default 1001, so the stored next value is 1002.
					genQuery.AddField(1002, "NextID");
					genQuery.AddField(iPrefixIndex, "PrefixIndex");
					genQuery.AddField(strPrefix, "Prefix");
					genQuery.AddTable("IDS");
					command.CommandText = genQuery.GenerateInsertQuery();
					command.ExecuteNonQuery();
				}
				((System.Data.IDbTransaction)trn.Odbc ?? (System.Data.IDbTransaction)trn.Sql ?? trn.OleDB).Commit();
			} finally {
				Main.ReleaseConnection(conDB);
			}

			return strPrefix + EString.GetString(iCurrent, 17);
		}

		/// <summary>
		/// Drops the three-character prefix of a 20-character ID and parses the rest; null or any
		/// other length gives -1.
		/// </summary>
		public static long GetIDNumber(string strID)
		{
			if (strID != null && strID.Length == 20)
				return EString.GetInteger(strID.Substring(3));

			return -1;
		}
	}
}
