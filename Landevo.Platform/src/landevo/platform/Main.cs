/*
 * Static data layer driven by reflection: callers set Application and DBConnectionString, then
 * each operation opens its own connection through GetConnection and releases it in a finally
 * block. Add, Update and Delete take eObject instances whose class name is the table name, map
 * table columns to properties through the cached GetPropertyInfo, build SQL with Generator and
 * return one eError per input in input order. The query methods refuse statements starting with
 * DELETE, INSERT or UPDATE and build result objects from types in the assembly named by
 * Application. AssignAuditInformation reads LoggedInUser, which only the one-argument constructor
 * sets.
 */
namespace landevo.platform
{
	using System;
	using System.Text;
	using System.Collections;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using System.Resources;

	using landevo.db;
	using Generator = Landevo.Database.Generator;
	using DatabaseQueryType = Landevo.Database.DatabaseQueryType;

	public class Main
	{
		/// <summary>
		/// Serves as both namespace prefix and assembly name when types are resolved, e.g.
		/// Application "App" and object "Order" give "App.Order,App".
		/// </summary>
		public static string		Application = null;

		private	static	string		s_strDBConnectionString = null;
		public	static string		DBConnectionString	{
			get	{
				return s_strDBConnectionString;
			} set {
				s_strDBConnectionString = value;
				// A non-empty value immediately looks up the IDS table; null or empty is only
				// stored.
				if (s_strDBConnectionString != null && s_strDBConnectionString.Length > 0)
					TableCollection.GetTable("IDS");
			}
		}

		/// <summary>
		/// GetConnection reads these on every call, so changing them affects only connections
		/// opened afterwards.
		/// </summary>
		public	static	DBConType		DBConType = DBConType.Sql;
		public	static	DBQueryType		DBQueryType = DBQueryType.SQLServer;

		private eObject	m_objLoggedInUser;

		public eObject LoggedInUser	{
			get {
				return m_objLoggedInUser;
			}
		}

		/// <summary>
		/// Maps object name to a Hashtable of property name to PropertyInfo; only found properties
		/// are stored, so a miss is looked up again on each call.
		/// </summary>
		private static Hashtable		s_hashPropertyInfo = new Hashtable();
		/// <summary>
		/// Exception and eError messages are fetched from here by key; the resource assembly is
		/// loaded when the class is first initialized.
		/// </summary>
		public	static ResourceManager	ResourceManager	= new ResourceManager("landevo.platform.resources.Platform", Assembly.Load("landevo.platform.resources"));

		/// <summary>
		/// Audit fields left blank are filled from this user's Name when records are added or
		/// updated.
		/// </summary>
		public Main(eObject objLoggedInUser)
		{
			m_objLoggedInUser = objLoggedInUser;
		}

		/// <summary>
		/// Checks only that the static configuration is set; LoggedInUser stays null.
		/// </summary>
		public Main()
		{
			if (Application == null)
				throw new Exception(ResourceManager.GetString("MissingApplicationName"));
			if (DBConnectionString == null)
				throw new Exception(ResourceManager.GetString("MissingConnectionString"));

		}

		public static void GenerateApplicationAssembly()
		{
			// The open connection is handed to ObjectsGenerator and closed even if generation
			// throws.
			DBConnection conDB = GetConnection("Main.GenerateApplicationAssembly");
			try {
				ObjectsGenerator.Generate(conDB, Application);
			} finally {
				ReleaseConnection(conDB);
			}
		}

		/// <summary>
		/// Any failure while creating or opening the connection is rethrown as
		/// TemporarilyDownException carrying the original message; a returned connection is already
		/// open and must go back through ReleaseConnection.
		/// </summary>
		public static DBConnection GetConnection(string strSource)
		{
			DBConnection conDB = null;

			DBConType dbtype	= DBConType;
			DBQueryType dbqtype	= DBQueryType; 

			try {
				conDB = new DBConnection(dbtype, dbqtype, DBConnectionString, LocatedAt.Client, strSource);
				conDB.Open();
			} catch (Exception ex) {
				throw new TemporarilyDownException(ResourceManager.GetString("DBConnectionFailure"), ex.Message);
			}

			return conDB;
		}

		/// <summary>
		/// Accepts null so finally blocks can call it even when GetConnection threw before the
		/// variable was assigned.
		/// </summary>
		public static void ReleaseConnection(DBConnection conDB)
		{
			if (conDB != null)
				conDB.Close();
		}

		/// <summary>
		/// Returns the cached PropertyInfo when present, otherwise resolves the type and property
		/// and caches only a non-null property; an unknown type or property gives null.
		/// </summary>
		public static PropertyInfo GetPropertyInfo(string strObjectName, string strPropertyName)
		{
			Hashtable hashObjectProperties = null;
			// The per-object table is created on first request even if the type turns out not to
			// exist.
			if (s_hashPropertyInfo.ContainsKey(strObjectName))
				hashObjectProperties = (Hashtable)s_hashPropertyInfo[strObjectName];
			else	{
				hashObjectProperties = new Hashtable();
				s_hashPropertyInfo[strObjectName] = hashObjectProperties;
			}

			if (hashObjectProperties.ContainsKey(strPropertyName))
				return (PropertyInfo)hashObjectProperties[strPropertyName];
			else	{
				// Type.GetType returns null rather than throwing when the qualified name, e.g.
				// "App.Order,App", cannot be resolved.
				Type type = Type.GetType(string.Format("{0}.{1},{0}", Main.Application, strObjectName));
				if (type != null)	{
					PropertyInfo propertyInfo = type.GetProperty(strPropertyName);
					if (propertyInfo != null)	{
						hashObjectProperties[strPropertyName] = propertyInfo;
						return propertyInfo;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Converts objValue only when its runtime type differs from type; null or an already
		/// matching value comes back unchanged.
		/// </summary>
		public static object GetValue(object objValue, Type type)
		{
			if (objValue != null && objValue.GetType() != type)
            {
                if (type.IsEnum)
                {
                    try
                    {
                        return Enum.Parse(type, objValue.ToString());
                    }
                    catch (Exception)
                    {
                        // Text that does not parse for the enum yields a boxed int 0, not a value
                        // of the enum type.
                        return 0;
                    }
                }
                else
                {
                    // Matches on Type.Name alone, e.g. "42" with Int32 gives 42, while
                    // Nullable<int>, named "Nullable`1", falls to default and is returned
                    // unconverted; Parse exceptions propagate.
                    switch (type.Name)
                    {
                        case "Int16":
                            return Int16.Parse(objValue.ToString());
                        case "Int32":
                            return Int32.Parse(objValue.ToString());
                        case "Int64":
                            return Int64.Parse(objValue.ToString());
                        case "DateTime":
                            return DateTime.Parse(objValue.ToString());
                        case "Boolean":
                            return Boolean.Parse(objValue.ToString());
                        case "Decimal":
                            return Decimal.Parse(objValue.ToString());
                        case "Double":
                            return Double.Parse(objValue.ToString());
                        default:
                            return objValue;
                    }
                }
            }

            return objValue;
		}

		/// <summary>
		/// Fills blank audit fields with the current time and LoggedInUser.Name, the creation
		/// fields only when bAdd, then adds ModifiedOn, ModifiedBy, any set creation fields, Name
		/// and ID to genQuery.
		/// </summary>
		public void AssignAuditInformation(eObject obj, Generator genQuery, bool bAdd)
		{
			string strType = obj.GetType().Name;

			if (obj.ModifiedOn == DateTime.MinValue)
				obj.ModifiedOn = DateTime.Now;

			if (obj.ModifiedBy == null || obj.ModifiedBy.Length <= 0)
				obj.ModifiedBy = LoggedInUser.Name;

			if (bAdd)
			{
				if (obj.CreatedBy == null || obj.CreatedBy.Length <= 0)
					obj.CreatedBy = LoggedInUser.Name;
				
				if (obj.CreatedOn == DateTime.MinValue)
					obj.CreatedOn = DateTime.Now;
			}

			// A null ID always gets a new one from TableHelper.GetID; an empty ID gets one only
			// when adding.
			if (obj.ID == null || (obj.ID.Length <= 0 && bAdd))
				obj.ID = TableHelper.GetID(strType);
			
			genQuery.AddField(obj.ModifiedOn, "ModifiedOn");
			genQuery.AddField(obj.ModifiedBy, "ModifiedBy");
			
			// On update, creation fields are added only when the object carries them, so the query
			// does not set blank values for them.
			if (obj.CreatedOn != DateTime.MinValue)
				genQuery.AddField(obj.CreatedOn, "CreatedOn");
			if (obj.CreatedBy != null && obj.CreatedBy.Length > 0)
				genQuery.AddField(obj.CreatedBy, "CreatedBy");

			genQuery.AddField(obj.Name, "Name");

			genQuery.AddField(obj.ID, "ID");
		}

		/// <summary>
		/// Inserts each object separately over one shared connection; a failed entry is recorded in
		/// its eError and the loop goes on, but an exception from the database ends the call after
		/// the connection is released.
		/// </summary>
		public eError[] Add(eObject[] arrObjects)
		{
			eError[] arrErrors = new eError[arrObjects.Length];
			eObject obj	= null;

			DBConnection conDB = null;
			try	{
				conDB = GetConnection("Main.Add");

				for (int iIndex = 0; iIndex < arrObjects.Length; iIndex++)	{
					arrErrors[iIndex] = new eError();
					obj	= arrObjects[iIndex];
					arrErrors[iIndex].Object = obj;
					string strTableName = obj.GetType().Name;
					Table tbObject = TableCollection.GetTable(strTableName);
					if (tbObject == null)	{
						arrErrors[iIndex].ErrorCode = ErrorCode.NoSuchObject;
						arrErrors[iIndex].ErrorMessage = ResourceManager.GetString("NoSuchObject");
						continue;
					} 

					// Uniqueness is checked before any column is read; a non-success result
					// replaces this entry's eError as it is.
					eError ret = TableHelper.IsUniqueRecord(obj, conDB, tbObject);
					if (ret.ErrorCode != ErrorCode.Success)	{
						arrErrors[iIndex] = ret;
					} else {
						ret.ErrorCode = ErrorCode.Success;
						Generator genQuery = new Generator((DatabaseQueryType)conDB.QueryType);
						genQuery.AddTable(strTableName);
						foreach (Column column in tbObject.Columns)	{
							PropertyInfo propertyInfo = GetPropertyInfo(strTableName, column.ColumnName);
							if (propertyInfo != null)	{
								// Properties declared by eObject are not written here;
								// AssignAuditInformation adds that base's audit fields, Name and
								// ID.
								if (propertyInfo.DeclaringType != typeof(eObject))	{
									object objValue = propertyInfo.GetValue(obj, null);
									// DateTime.MinValue means no date and is written as NULL; a
									// null value in a non-nullable column records
									// NullValueNotAllowed with that column's name and stops
									// building this entry.
									if (objValue != null && objValue.GetType() == typeof(DateTime) && (DateTime)objValue == DateTime.MinValue)
										genQuery.AddField(null, column.ColumnName);
									else if (objValue != null)
										genQuery.AddField(objValue, column.ColumnName);
									else if (!column.AllowDBNull)	{
										arrErrors[iIndex].Fields = new string[] {column.ColumnName};
										arrErrors[iIndex].ErrorCode = ErrorCode.NullValueNotAllowed;
										arrErrors[iIndex].ErrorMessage = ResourceManager.GetString("NullValueNotAllowed");
										break;
									}
								}
							}
						}

						// Only entries without a column error are inserted, after their audit
						// fields and ID are filled.
						if (arrErrors[iIndex].ErrorCode == ErrorCode.Success)
						{
							AssignAuditInformation(obj, genQuery, true);

							string strQuery = genQuery.GenerateInsertQuery();
							DBCommand command = conDB.CreateCommand();
							command.CommandText = strQuery;
							command.ExecuteNonQuery();
						}
					}
				}
			} finally {
				ReleaseConnection(conDB);
			}

			return arrErrors;
		}

		/// <summary>
		/// Deletes each object after checking its ID, its table and that the row exists; child
		/// arrays are deleted first, and the parent row only when no child result failed.
		/// </summary>
		public eError[] Delete(eObject[] arrObjects)
		{
			eError[] arrErrors = new eError[arrObjects.Length];
			eObject obj	= null;

			DBConnection conDB = null;
			try	{
				conDB = GetConnection("Main.Delete");
				for (int iIndex = 0; iIndex < arrObjects.Length; iIndex++)	{
					arrErrors[iIndex] = new eError();
					obj	= arrObjects[iIndex];
					arrErrors[iIndex].Object = obj;
					string strTableName = obj.GetType().Name;
					Table tbObject = TableCollection.GetTable(strTableName);
					if (obj.ID == null || !(obj.ID.Length > 0))	{
						arrErrors[iIndex].ErrorCode = ErrorCode.NoIDSpecified;
						arrErrors[iIndex].ErrorMessage = ResourceManager.GetString("NoIDSpecified");
						continue;
					} 
					if (tbObject == null)	{
						arrErrors[iIndex].ErrorCode = ErrorCode.NoSuchObject;
						arrErrors[iIndex].ErrorMessage = ResourceManager.GetString("NoSuchObject");
						continue;
					} 

					if (!TableHelper.DoesItExist(obj, conDB, tbObject))	{
						arrErrors[iIndex].ErrorCode = ErrorCode.DoesNotExist;
						arrErrors[iIndex].ErrorMessage = ResourceManager.GetString("DoesNotExist");
						continue;
					}

					bool bCanDelete = true;

					// let us walk the properties of the object
					// and delete each array object that we find
					PropertyInfo[] arrPropertyInfo = obj.GetType().GetProperties();
					foreach (PropertyInfo propertyInfo in arrPropertyInfo)	{
						if (propertyInfo.PropertyType.IsArray)	{
							// Removes "[]" from the array's assembly-qualified name to get the
							// element type, e.g. App.Line[] becomes App.Line; only types whose
							// direct base is eObject are treated as children.
							Type type = Type.GetType(propertyInfo.PropertyType.AssemblyQualifiedName.Replace("[]", ""));
							if (type != null && type.BaseType.Equals(typeof(eObject)))	{
								object val = propertyInfo.GetValue(obj, null);
								if (val != null)	{
									// The recursive call opens its own connection, so children are
									// deleted over a separate connection from the parent.
									eError[] errors = Delete((eObject[])val);
									foreach (eError error in errors)	{
										if (error.ErrorCode != ErrorCode.Success)	{
											bCanDelete = false;
											// The first failing child result becomes this entry's
											// result; other array properties are still processed.
											arrErrors[iIndex] = error;
											break;
										}
									}
								}
							}
						}
					}

					if (bCanDelete)	{
						Generator genDelete = new Generator((DatabaseQueryType)conDB.QueryType);
						genDelete.AddTable(strTableName);
						// The row is matched by ID, formatted by Generator as a string value.
						genDelete.AddWhereCriteria(new Criteria("ID", Operator.Equals, genDelete.GetStringValue(obj.ID)));
						string strQuery = genDelete.GenerateDeleteQuery();
						DBCommand command = conDB.CreateCommand();
						command.CommandText = strQuery;
						command.ExecuteNonQuery();
						arrErrors[iIndex].ErrorCode = ErrorCode.Success;
					}
				}
			} finally {
				ReleaseConnection(conDB);
			}

			return arrErrors;
		}

		/// <summary>
		/// Returns column 0 of the first row through GetInt32, or -1 when the query returns no
		/// rows.
		/// </summary>
		public static int QueryCount(string strQuery)
		{
			DBConnection conDB = null;

			try	{
				conDB = GetConnection("Main.QuerySingleObject");
				// After trimming, only text beginning with DELETE, INSERT or UPDATE is refused, in
				// any case; the check runs after the connection is opened.
				string strUpper = strQuery.Trim().ToUpper();
				if (strUpper.StartsWith("DELETE") || strUpper.StartsWith("INSERT") || strUpper.StartsWith("UPDATE"))
					throw new Exception(ResourceManager.GetString("OnlySelectQueryAllowed"));

				DBCommand command = conDB.CreateCommand();
				command.CommandText = strQuery;

				DBDataReader reader	= command.ExecuteReader();

				if (reader.Read())	{
					int iCount = reader.GetInt32(0);
					return iCount;
				}

				if (reader != null)
					reader.Close();
			} finally	{
				ReleaseConnection(conDB);
			}


			return -1;
		}
		

		/// <summary>
		/// Returns the text of the column named Months in the first row, or an empty string when
		/// there are no rows.
		/// </summary>
		public static string QuerySum(string strQuery)
		{
			DBConnection conDB = null;

			try	{
				conDB = GetConnection("Main.QuerySingleObject");
				string strUpper = strQuery.Trim().ToUpper();
				if (strUpper.StartsWith("DELETE") || strUpper.StartsWith("INSERT") || strUpper.StartsWith("UPDATE"))
					throw new Exception(ResourceManager.GetString("OnlySelectQueryAllowed"));

				DBCommand command = conDB.CreateCommand();
				command.CommandText = strQuery;

				DBDataReader reader	= command.ExecuteReader();

				if (reader.Read())	{
					string iSum = reader["Months"].ToString();
					return iSum;
				}

				if (reader != null)
					reader.Close();
			} finally	{
				ReleaseConnection(conDB);
			}


			return "";
		}

		/// <summary>
		/// Builds one instance of Application's type strObjectName per row; rows that DB2Object
		/// reports as failed are dropped without an error.
		/// </summary>
		public static eObject[] QuerySingleObject(string strQuery, string strObjectName)
		{
			ArrayList listResult = new ArrayList();
			string strUpper = strQuery.Trim().ToUpper();
			if (strUpper.StartsWith("DELETE") || strUpper.StartsWith("INSERT") || strUpper.StartsWith("UPDATE"))
				throw new Exception(ResourceManager.GetString("OnlySelectQueryAllowed"));

			DBConnection conDB = null;

			try	{
				conDB = GetConnection("Main.QuerySingleObject");
				DBCommand command = conDB.CreateCommand();
				command.CommandText = strQuery;

				DBDataReader reader	= command.ExecuteReader();

				while (reader.Read())	{
					// Each row resolves the type again and calls its public parameterless
					// constructor.
					eObject result	= (eObject)Type.GetType(string.Format("{0}.{1},{0}", Main.Application, strObjectName)).GetConstructor(new Type[] {}).Invoke(new Object[] {});
					eError error 	= TableHelper.DB2Object(reader, new eObject[] {result});
					if (error.ErrorCode == ErrorCode.Success)
						listResult.Add(result);
				}
			} finally	{
				ReleaseConnection(conDB);
			}

			eObject[] objResult = (eObject[])listResult.ToArray(typeof(eObject));
			return objResult;
		}

		/// <summary>
		/// Describes one name pair: the type name, the name of its key property, the resolved type
		/// and that key property.
		/// </summary>
		private class MasterDetailParamSchema	{
			public	string		Name;
			public	string		IDName;
			public	Type		Type;
			public	PropertyInfo	ID;
			public MasterDetailParamSchema()	{}
		}

		/// <summary>
		/// arrParams holds pairs of type name and key property name; the first pair is the master,
		/// the rest are details. Rows are grouped by master key, and each detail's distinct
		/// instances are set on the master property named after the detail type.
		/// </summary>
		public static eObject[] QueryMasterDetails(string strQuery, params string[] arrParams)
		{
			ArrayList listResult = new ArrayList();

			DBConnection conDB = null;
			try	{

				conDB = GetConnection("Main.QueryMasterDetails");

				string strUpper = strQuery.Trim().ToUpper();
				if (strUpper.StartsWith("DELETE") || strUpper.StartsWith("INSERT") || strUpper.StartsWith("UPDATE"))
					throw new Exception(ResourceManager.GetString("OnlySelectQueryAllowed"));

				// An odd count means the last type name has no key name.
				if (arrParams.Length % 2 != 0)
					throw new Exception(ResourceManager.GetString("MissingParameters"));

				int iDetailCount = arrParams.Length/2;
				MasterDetailParamSchema[] arrParamSchema = new MasterDetailParamSchema[iDetailCount];
				StringBuilder sb		 = new StringBuilder();

				for (int i = 0; i < iDetailCount; i++)	{
					arrParamSchema[i]  = new MasterDetailParamSchema();
					arrParamSchema[i].Name = arrParams[(i*2)];
					arrParamSchema[i].IDName = arrParams[(i*2)+1];
					arrParamSchema[i].Type = Type.GetType(string.Format("{0}.{1},{0}", Main.Application, arrParamSchema[i].Name));
					arrParamSchema[i].ID = arrParamSchema[i].Type.GetProperty(arrParamSchema[i].IDName);
					// The column lists of all types are joined with commas and, when the query
					// starts with "select * from", replace its first asterisk, e.g. "select * from
					// A join B" becomes "select <A columns>,<B columns> from A join B".
					sb.Append(TableHelper.GetColumnNames(arrParamSchema[i].Name));
					if (i < iDetailCount - 1)
						sb.Append(',');
				}

				if (Regex.IsMatch(strQuery, @"^select\s\*\sfrom", RegexOptions.IgnoreCase))
				{
					Regex regexCols = new Regex(@"\*");
					strQuery		= regexCols.Replace(strQuery, sb.ToString(),1);
				}

				Hashtable hashObjectNames = new Hashtable();
				DBCommand command = conDB.CreateCommand();
				command.CommandText = strQuery;

				DBDataReader reader	= command.ExecuteReader();

				while (reader.Read())	{
					eObject[] arrObjects = new eObject[arrParamSchema.Length];
					int iIndex = 0;
					foreach (MasterDetailParamSchema mdps in arrParamSchema)
						arrObjects[iIndex++] = (eObject)mdps.Type.GetConstructor(new Type[] {}).Invoke(new Object[] {});

					eError err 	= TableHelper.DB2Object(reader, arrObjects);
					if (err.ErrorCode == ErrorCode.Success)	{
						// The master key decides grouping: the first row for a key keeps its
						// master instance and later rows add only details.
						object objKeyID = arrParamSchema[0].ID.GetValue(arrObjects[0], null);
						Hashtable hashObjects = null;
						if (hashObjectNames.ContainsKey(objKeyID))
							hashObjects = (Hashtable)hashObjectNames[objKeyID];
						else {
							hashObjects = new Hashtable();
							hashObjectNames[objKeyID] = hashObjects;
							hashObjects[arrParamSchema[0].Name] = arrObjects[0];
						}
						for (iIndex = 1; iIndex < iDetailCount; iIndex++)	{
							MasterDetailParamSchema mdps = arrParamSchema[iIndex];
							Hashtable detailHashObjects = null;
							if (hashObjects.ContainsKey(mdps.Name))
								detailHashObjects = (Hashtable)hashObjects[mdps.Name];
							else {
								detailHashObjects = new Hashtable();
								hashObjects[mdps.Name] = detailHashObjects;
							}

							object ID = arrParamSchema[iIndex].ID.GetValue(arrObjects[iIndex], null);
							// Details with a null key are skipped, and a key already seen keeps
							// its first instance, so repeated joined rows collapse.
							if (ID != null && !detailHashObjects.ContainsKey(ID))
								detailHashObjects[ID] = arrObjects[iIndex];
						}
					}
				}

				// Results follow Hashtable enumeration order, not row order.
				foreach (Hashtable hitObject in hashObjectNames.Values)	{
					eObject master = (eObject)hitObject[arrParamSchema[0].Name];
					listResult.Add(master);
					for (int rowCount = 1; rowCount < iDetailCount; rowCount++)	{
						MasterDetailParamSchema mdps = arrParamSchema[rowCount];
						ArrayList listObjects = new ArrayList();
						Hashtable detailHashObjects = (Hashtable)hitObject[mdps.Name];
						listObjects.AddRange(detailHashObjects.Values);
						// The master type needs a property named exactly like the detail type, or
						// RelationNotFound is thrown with both names.
						PropertyInfo DetailsPropertyInfo = arrParamSchema[0].Type.GetProperty(mdps.Name);
						if (DetailsPropertyInfo != null)
							DetailsPropertyInfo.SetValue(master, listObjects.ToArray(mdps.Type), null);
						else
							throw new Exception(String.Format(ResourceManager.GetString("RelationNotFound"), arrParamSchema[0].Name, mdps.Name));
					}
				}
			} finally	{
				ReleaseConnection(conDB);
			}

			eObject[] objResults = (eObject[])listResult.ToArray(typeof(eObject));
			return objResults;
		}

		/// <summary>
		/// Follows the Add flow, plus the ID check; ModifiedOn is set to now before columns are
		/// read, so the new time is written, and the UPDATE is limited to the row with the object's
		/// ID.
		/// </summary>
		public eError[] Update(eObject[] arrObjects)
		{
			eError[] arrErrors = new eError[arrObjects.Length];
			eObject obj	= null;

			DBConnection conDB = null;
			try	{
				conDB =  GetConnection("Main.Update");

				for (int iIndex = 0; iIndex < arrObjects.Length; iIndex++)	{
					arrErrors[iIndex] = new eError();
					obj	= arrObjects[iIndex];
					arrErrors[iIndex].Object = obj;
					string strTableName = obj.GetType().Name;
					Table tbObject = TableCollection.GetTable(strTableName);

					if (obj.ID == null || !(obj.ID.Length > 0))	{
						arrErrors[iIndex].ErrorCode = ErrorCode.NoIDSpecified;
						arrErrors[iIndex].ErrorMessage = ResourceManager.GetString("NoIDSpecified");
						continue;
					} 
					if (tbObject == null)	{
						arrErrors[iIndex].ErrorCode = ErrorCode.NoSuchObject;
						arrErrors[iIndex].ErrorMessage = ResourceManager.GetString("NoSuchObject");
						continue;
					} 

					eError ret = TableHelper.IsUniqueRecord(obj, conDB, tbObject);
					if (ret.ErrorCode != ErrorCode.Success)	{
						// The message is looked up with the code's name as resource key, replacing
						// the one from IsUniqueRecord; codes sharing a value may give either name.
						ret.ErrorMessage = ResourceManager.GetString(ret.ErrorCode.ToString());
						arrErrors[iIndex] = ret;
					} else {
						obj.ModifiedOn = DateTime.Now;
						Generator genUpdate = new Generator((DatabaseQueryType)conDB.QueryType);
						genUpdate.AddTable(strTableName);
						foreach (Column column in tbObject.Columns)	{
							PropertyInfo propertyInfo = GetPropertyInfo(strTableName, column.ColumnName);
							if (propertyInfo != null)	{
								if (propertyInfo.DeclaringType != typeof(eObject))	{
									object objValue = propertyInfo.GetValue(obj, null);
									if (objValue != null && objValue.GetType() == typeof(DateTime) && (DateTime)objValue == DateTime.MinValue)
										genUpdate.AddField(null, column.ColumnName);
									else if (objValue != null)
										genUpdate.AddField(objValue, column.ColumnName);
									else if (!column.AllowDBNull)	{
										arrErrors[iIndex].Fields = new string[] {column.ColumnName};
										arrErrors[iIndex].ErrorCode = ErrorCode.NullValueNotAllowed;
										arrErrors[iIndex].ErrorMessage = ResourceManager.GetString("NullValueNotAllowed");
										break;
									}
								}
							}
						}

						if (arrErrors[iIndex].ErrorCode == ErrorCode.Success)
						{
							// Passing false keeps empty IDs and creation fields unchanged during
							// updates.
							AssignAuditInformation(obj, genUpdate, false);

							genUpdate.AddWhereCriteria(new Criteria("ID", Operator.Equals, genUpdate.GetStringValue(obj.ID)));
							string strQuery = genUpdate.GenerateUpdateQuery();
							DBCommand command = conDB.CreateCommand();
							command.CommandText = strQuery;
							command.ExecuteNonQuery();
						}
					}
				}
			} finally	{
				ReleaseConnection(conDB);
			}

			return arrErrors;
		}
	}
}
