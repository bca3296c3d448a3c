/*
 * Reads the Master and ReadOnly connection settings once, then serves the platform's database
 * work: tracked connections, queries whose rows are mapped onto JsonObject or DatabaseObject
 * instances through field definitions, and batch writes on records of one type. Each public
 * Create, Update, Upsert, Delete, Undelete and Erase takes a savepoint on command.Connection,
 * calls its worker and rolls back to the savepoint on most failures. The workers other than Erase
 * run the standard object trigger before the configured one and recompute rollups. Per-record
 * failures come back as one MultipleErrors error aligned with the input, and Delete, Undelete and
 * Erase recurse into DeleteThisRecord children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Configuration;

using Landevo.Database;
using Landevo.Platform.Objects;
using Landevo.Platform.Resources;
using Landevo.Platform.Interfaces;
using System.Collections.Concurrent;
using HtmlAgilityPack;
using System.Web;
using Microsoft.SqlServer.Server;
using System.Data;

namespace Landevo.Platform
{
    /// <summary>
    /// Every field and method is static, so the configuration, the connection registry and the
    /// property cache are shared by the whole process.
    /// </summary>
    internal class Data
    {
        public static string Application = null;
        /// <summary>
        /// Static field initializers run before the static constructor. The resources assembly is
        /// loaded by name here, so if it cannot be loaded the type initializer fails and no member
        /// of Data can be used.
        /// </summary>
        public static ResourceManager ResourceManager = new ResourceManager("landevo.platform.resources.Platform", Assembly.Load("landevo.platform.resources"));
        /// <summary>
        /// Set only by the static constructor, from the Master entry's provider name. The
        /// connection factories pass it to each new Connection, and Create and Update test it for
        /// Odbc so they can clear positional parameters after each statement.
        /// </summary>
        public static DatabaseType DBConType { get; set; }
        public static DatabaseQueryType DBQueryType { get; set; }
        /// <summary>
        /// Both connection strings end with "Application Name=&lt;app setting&gt;." so a factory
        /// can append a source name. Example: app setting "Web" and source "Identity" give
        /// "...;Application Name=Web.Identity".
        /// </summary>
        public static string MasterConnectionString { get; set; }
        public static string ReadOnlyConnectionString { get; set; }
        /// <summary>
        /// Maps each connection opened by the factories to its source name. An entry is added only
        /// after Open succeeds and is removed in ReleaseConnection. Every access locks the
        /// dictionary itself, so concurrent callers can open and release connections.
        /// </summary>
        private static Dictionary<Connection, string> s_dictActiveConnections = new Dictionary<Connection, string>();
        /// <summary>
        /// Keyed by the full type name. GetPropertyDictionary fills it and nothing here removes
        /// entries, so it holds one entry for each distinct type it has seen.
        /// </summary>
        private static Dictionary<string, Dictionary<string, PropertyInfo>> dictPropertyCache = new Dictionary<string, Dictionary<string, PropertyInfo>>();
        /// <summary>
        /// A shared argument array of length zero, used when Reader2Object invokes a parameterless
        /// constructor.
        /// </summary>
        public static readonly object[] ParamsNone = new object[0];

        /// <summary>
        /// Column shape for every table-valued parameter built in this class: one NVarChar column
        /// named Id, 120 characters wide. Id lists, name lists and UpsertWithKey's key strings all
        /// use it with the "StringArray" table type.
        /// </summary>
        public static readonly SqlMetaData fieldId = new SqlMetaData("Id", SqlDbType.NVarChar, 120);

        /// <summary>
        /// Runs once, before Data is first used. The Master and ReadOnly entries must both exist in
        /// configuration. If one is missing, ConnectionStrings returns null, and the dereference
        /// below fails the type initializer.
        /// </summary>
        static Data()
        {
            ConnectionStringSettings csMaster = ConfigurationManager.ConnectionStrings["Master"];
            ConnectionStringSettings csReadOnly = ConfigurationManager.ConnectionStrings["ReadOnly"];
            // The trailing "." lets the factories append strSource directly to form the
            // application name.
            MasterConnectionString = csMaster.ConnectionString + ";Application Name=" + ConfigurationManager.AppSettings["Application"] + ".";
            ReadOnlyConnectionString = csReadOnly.ConnectionString + ";Application Name=" + ConfigurationManager.AppSettings["Application"] + ".";
            // The SQLOLEDB provider selects OLE DB and Microsoft.Data.Odbc selects ODBC (MariaDB in
            // sql_mode MSSQL, which runs the T-SQL forms). Every other provider name falls back to
            // SqlClient.
            switch (csMaster.ProviderName.ToUpperInvariant())
            {
                case "SQLOLEDB":
                    DBConType = DatabaseType.OleDB;
                    // DBQueryType is Sql in every branch. Only DBConType depends on the provider.
                    DBQueryType = DatabaseQueryType.Sql;
                    break;
                case "MICROSOFT.DATA.ODBC":
                    DBConType = DatabaseType.Odbc;
                    DBQueryType = DatabaseQueryType.Sql;
                    break;
                default:
                    DBConType = DatabaseType.Sql;
                    DBQueryType = DatabaseQueryType.Sql;
                    break;
            }
        }

        /// <summary>
        /// Reads License.dat from the data folder and takes the organization and the administrator
        /// from it. It links the administrator to the organization and publishes the organization
        /// in Identity.Organization before returning the administrator. A missing file, or an entry
        /// of another type, raises an exception to the caller.
        /// </summary>
        public static User LoadLicense()
        {
            // Outside a web request (HttpContext.Current is null) the folder comes from the
            // AppDataFolder setting, which must then be present; inside a request it is the site's
            // App_Data.
            string strDataPath = HttpContext.Current == null ? ConfigurationManager.AppSettings["AppDataFolder"] : HttpContext.Current.Server.MapPath("~/App_Data/");
            // Makes sure a separator comes before the file name. Example: "D:\Site\Data" becomes
            // "D:\Site\Data\", and the file is read from "D:\Site\Data\License.dat".
            if (!strDataPath.EndsWith("\\"))
            {
				strDataPath = strDataPath + '\\';
            }
            string licenseFile = strDataPath + "License.dat";
            string licenseData = System.IO.File.ReadAllText(licenseFile);
            // The "organization" and "administrator" entries are cast directly, so they must
            // deserialize as Organization and User.
            JsonObject jsonLicense = JsonObject.Deserialize(licenseData, "JsonObject");
            Organization orgOwner = (Organization)jsonLicense["organization"];
            User userAdmin = (User)jsonLicense["administrator"];
            // The license administrator always gets this fixed Id. InitializeDB gives the same Id
            // to the system user it builds when the database already exists.
            userAdmin.Id = "aaaaaaaaaaaaaaaaaa";
            userAdmin.Organization = orgOwner;
            // After loading, SharingModel always has a value; a missing one becomes None.
            if (!orgOwner.SharingModel.HasValue)
            {
                orgOwner.SharingModel = SharingModel.None;
            }
            // A side effect every caller shares: the license organization becomes the process-wide
            // Identity.Organization.
            Identity.Organization = orgOwner;
            return userAdmin;
        }

        /// <summary>
        /// Prepares the database at start-up on a single master connection. It probes DBInfo for
        /// the 'Default' row. A failed probe is taken as a database without schema and runs the
        /// install path; a successful probe runs the upgrade path. In the install path, a failure
        /// before the first commit throws, and the using block disposes the connection with that
        /// transaction uncommitted.
        /// </summary>
        public static void InitializeDB()
        {
			User userAdmin = LoadLicense();

            using (Connection conDB = Data.GetMasterConnection("Identity", "InitializeDB"))
            {
                Command cmdDB = conDB.CreateCommand();
                // Schema generation and the reset email share this transaction. Either both are
                // committed, or an exception leaves neither committed.
                cmdDB.Transaction = conDB.BeginTransaction();
                                
                // Only the success of this query matters. A failure, for example because DBInfo
                // does not exist yet, leads to installation.
                Error error = Data.QueryRaw(cmdDB, userAdmin, "Select * From [DBInfo] Where Name = 'Default'", "DBInfo");
                if (!error.Success)
                {
                    Identity.InitUser(userAdmin);
                    // Identity.InitUser runs with the license administrator before the standard
                    // objects from the resources are generated.
                    error = DatabaseGenerator.InitializeDB(cmdDB, userAdmin, Landevo.Platform.Resources.Platform.StandardObjects);
                    if (!error.Success)
                    {
                        throw new Exception(error.ErrorMessage);
                    }


                    // The reset link is stored on the administrator record so the ResetPassword
                    // template can use it. The email is sent before Commit, so a sending failure
                    // throws and leaves the generated schema uncommitted.
                    userAdmin["ResetLink"] = Identity.GetResetLink(userAdmin);
                    error = EmailManager.SendEmail(cmdDB, userAdmin, userAdmin.Email, userAdmin.Email, null, null, "ResetPassword", userAdmin);
                    if (!error.Success)
                    {
                        throw new Exception(error.ErrorMessage);
                    }

                    // Commits the schema and the administrator before the long permission and
                    // settings steps. Each of those steps gets its own transaction and cannot undo
                    // this one.
                    cmdDB.Connection.Commit();

                    // SystemMode is set on the administrator only after the first commit, so it
                    // applies to the permission and settings steps.
                    userAdmin.SetValue("SystemMode", true);
                    cmdDB = conDB.CreateCommand();
                    cmdDB.Transaction = conDB.BeginTransaction();
                    // 7200 seconds, or two hours, for each of the two remaining steps.
                    cmdDB.CommandTimeout = 7200;
                    error = DatabaseGenerator.GenerateDefaultPermissionSet(cmdDB, userAdmin);
                    // If building the permission set fails, only its own transaction is rolled
                    // back. Installation goes on to the settings step and does not report the
                    // failure.
                    if (!error.Success)
                    {
                        cmdDB.Connection.Rollback();
                    }
                    else
                    {
                        cmdDB.Connection.Commit();
                    }

                    cmdDB = conDB.CreateCommand();
                    cmdDB.Transaction = conDB.BeginTransaction();
                    cmdDB.CommandTimeout = 7200;
                    error = SettingsManager.InstallDefaultSetting(cmdDB, userAdmin);
                    // If installing the settings fails, the step rolls back and the method returns
                    // normally. Unlike the earlier steps, it does not throw.
                    if (!error.Success)
                    {
                        cmdDB.Connection.Rollback();
                        return;
                    }
                    else
                    {
                        cmdDB.Connection.Commit();
                    }
                }
                else
                {
                    // The probe succeeded, so its Data is a DBInfo array, and the first row is
                    // taken.
                    Landevo.Platform.Objects.DBInfo dbInfo = ((Landevo.Platform.Objects.DBInfo[])error.Data)[0];
                    // Builds a system user with the fixed Id and the license organization, flagged
                    // SystemMode, to read the organization row.
                    Landevo.Platform.Objects.User userSystem = new Landevo.Platform.Objects.User { Id = "aaaaaaaaaaaaaaaaaa", Organization = Identity.Organization };
                    userSystem["SystemMode"] = true;
                    // Reloads the organization row by Id, doubling any apostrophe in the Id for
                    // the literal. The stored row then replaces the license copy in
                    // Identity.Organization. A missing row throws.
                    error = Data.QuerySingle(cmdDB, userSystem, "Select * From [Organization] Where Id = '" + Identity.Organization.Id.Replace("'", "''") + "'", "Organization", Landevo.Platform.Objects.DeletedOption.NonDeletedOnly);
                    if (error.Success)
                    {
                        Identity.Organization = (Landevo.Platform.Objects.Organization)error.Data;
                    }
                    else
                    {
                        throw new Exception(error.ErrorMessage);
                    }
                    // The upgrade runs as Identity.SystemUser, not as the local userSystem, and
                    // after the organization has been replaced above.
                    error = DatabaseGenerator.UpgradeDatabase(cmdDB, Identity.SystemUser, Landevo.Platform.Resources.Platform.StandardObjects);

                    if (!error.Success)
                    {
                        throw new Exception(error.ErrorMessage);
                    }

                    // One commit covers the probe, the organization read and the whole upgrade.
                    cmdDB.Connection.Commit();
                }
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the user, its organization or the organization Id
        /// is missing, so callers must test the result. Otherwise it opens a tracked master
        /// connection.
        /// </summary>
        public static Connection GetMasterConnection(User user, string strSource, string strMethod, bool bDebug = false)
        {
            if (user == null)
            {
                return null;
            }

            if (user.Organization == null)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(user.Organization.Id))
            {
                return null;
            }

            // With bDebug the new connection starts its log before it is returned.
            Connection conDB = Data.GetMasterConnection(strSource, strMethod);
            if (bDebug)
            {
                conDB.StartLog();
            }
            return conDB;
        }

        /// <summary>
        /// Uses the same three guards as the master variant and returns null on any of them.
        /// Otherwise it opens a tracked connection from the read-only string. There is no debug
        /// option.
        /// </summary>
        public static Connection GetReadOnlyConnection(User user, string strSource, string strMethod)
        {
            if (user == null)
            {
                return null;
            }

            if (user.Organization == null)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(user.Organization.Id))
            {
                return null;
            }

            Connection conDB = Data.GetReadOnlyConnection(strSource, strMethod);
            return conDB;
        }

        /// <summary>
        /// Opens a master connection for the user and returns a new command on it with no
        /// transaction. The connection stays in the registry until ReleaseConnection is given it.
        /// </summary>
        public static Command GetCommand(User user, string strSource, string strMethod, bool bDebug = false)
        {
            Connection conDB = Data.GetMasterConnection(user, strSource, strMethod, bDebug);
            Command cmdDB = conDB.CreateCommand();
            return cmdDB;
        }

        /// <summary>
        /// Begins a transaction on the new connection before creating the command. The write
        /// methods below take savepoints on command.Connection and roll back to them.
        /// </summary>
        public static Command GetCommandWithTransaction(User user, string strSource, string strMethod, bool bDebug = false)
        {
            Connection conDB = Data.GetMasterConnection(user, strSource, strMethod, bDebug);
            conDB.BeginTransaction();
            Command cmdDB = conDB.CreateCommand();
            return cmdDB;
        }

        /// <summary>
        /// Each call builds a new Connection. The source is appended to the application name, and
        /// "source.method" becomes the connection's label. Any failure while building, opening or
        /// registering it surfaces as TemporarilyDownException, carrying the resource message and
        /// the original exception's message.
        /// </summary>
        public static Connection GetMasterConnection(string strSource, string strMethod)
        {
            Connection conDB = null;
            DatabaseType conType = Data.DBConType;
            DatabaseQueryType queryType = Data.DBQueryType;

            try
            {
                conDB = new Landevo.Database.Connection(conType, queryType, Data.MasterConnectionString + strSource, LocatedAt.Server, strSource + "." + strMethod);
                conDB.Open();
                // Registration happens only after Open succeeds, so a connection that failed to
                // open is never tracked.
                lock (s_dictActiveConnections)
                    s_dictActiveConnections.Add(conDB, strSource);
            }
            catch (Exception ex)
            {
                throw new TemporarilyDownException(Landevo.Platform.Resources.Platform.DBConnectionFailure, ex.Message);
            }

            return conDB;
        }

        /// <summary>
        /// Mirrors the master factory but uses the read-only string. Connections from both
        /// factories share one registry.
        /// </summary>
        public static Connection GetReadOnlyConnection(string strSource, string strMethod)
        {
            Connection conDB = null;
            DatabaseType conType = Data.DBConType;
            DatabaseQueryType queryType = Data.DBQueryType;

            try
            {
                conDB = new Landevo.Database.Connection(conType, queryType, Data.ReadOnlyConnectionString + strSource, LocatedAt.Server, strSource + "." + strMethod);
                conDB.Open();
                lock (s_dictActiveConnections)
                    s_dictActiveConnections.Add(conDB, strSource);
            }
            catch (Exception ex)
            {
                throw new TemporarilyDownException(Landevo.Platform.Resources.Platform.DBConnectionFailure, ex.Message);
            }

            return conDB;
        }

        /// <summary>
        /// Null is ignored. Removing a connection that is not registered does nothing, and the
        /// connection is closed either way.
        /// </summary>
        public static void ReleaseConnection(Connection conDB)
        {
            if (conDB != null)
            {
                lock (s_dictActiveConnections)
                    s_dictActiveConnections.Remove(conDB);
                conDB.Close();
            }
        }

        /// <summary>
        /// Caches, per type, the public instance properties that have a getter, a setter and no
        /// index parameters. The lookup ignores case. The dictionary is locked while read or written.
        /// </summary>
        public static Dictionary<string, PropertyInfo> GetPropertyDictionary(object obj)
        {
            // The key is the runtime type's full name, so a subclass gets an entry separate from
            // its base class.
            string strKey = obj.GetType().FullName;
            lock (dictPropertyCache)
            {
                // The lookup and the later store take the lock separately. Two threads that both
                // miss build equal dictionaries, and the second store replaces the first.
                if (dictPropertyCache.ContainsKey(strKey))
                {
                    return dictPropertyCache[strKey];
                }
            }

            // The comparer ignores case: a lookup of "name" finds a property declared as Name.
            Dictionary<string, PropertyInfo> dictProperties = new Dictionary<string, System.Reflection.PropertyInfo>(StringComparer.InvariantCultureIgnoreCase);
            PropertyInfo[] properties = obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo property in properties)
            {
                // Requiring both accessors excludes read-only and write-only properties. Requiring
                // a getter with no parameters excludes indexers.
                if (property.GetMethod != null && property.SetMethod != null && property.GetMethod.GetParameters().Length == 0)
                {
                    dictProperties[property.Name] = property;
                }
            }

            lock (dictPropertyCache)
                dictPropertyCache[strKey] = dictProperties;
            return dictProperties;
        }

        /// <summary>
        /// Converts a value for a target type. Null, and values already of exactly that type, come
        /// back unchanged. Enums and seven primitive type names are parsed from ToString. Any other
        /// type returns the value unchanged, including Nullable&lt;T&gt;, whose Name is
        /// "Nullable`1".
        /// </summary>
        public static object GetValue(object objValue, Type type)
        {
            if (objValue == null)
            {
                return objValue;
            }
            if (objValue.GetType() == type)
            {
                return objValue;
            }
            if (type.IsEnum)
            {
                try
                {
                    // Enum.Parse here is case-sensitive and accepts names or numeric text.
                    // Example: "Monday" for DayOfWeek gives DayOfWeek.Monday, and "3" gives
                    // Wednesday.
                    return Enum.Parse(type, objValue.ToString());
                }
                catch (Exception)
                {
                    // Text that is not a member of the enum gives the boxed int 0, not a value of
                    // the enum type.
                    return 0;
                }
            }

            // Parsing uses the current culture, and text that does not parse throws to the caller.
            // Example: the double 5.0 becomes "5" and parses as the Int32 5, while 5.5 becomes
            // "5.5" and throws FormatException.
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
            }

            return objValue;
        }

        /// <summary>
        /// Creates an instance of the object
        /// </summary>
        /// <param name="strPrefixOrNameOrId">Id prefix or object name</param>
        public static Error CreateInstance(Command command, User user, string strPrefixOrNameOrId)
        {
            // Accepts an Id prefix, an object name or an Id, and resolves only non-deleted object
            // definitions. The result is a fresh, unsaved object from JsonObject.GetObject for the
            // definition's Name, carried as Data of a new successful Error. Nothing is read from
            // or written to the object's table.
            Error error = Metadata.GetObjectDef(command, user, strPrefixOrNameOrId, DeletedOption.NonDeletedOnly);
            if (!error.Success)
            {
                return error;
            }

            ObjectDef objectDef = (ObjectDef)error.Data;
            error = new Error();
            error.Data = JsonObject.GetObject(objectDef.Name);
            return error;
        }

        /// <summary>
        /// Builds a select from a comma-separated field list and the table. DeletedOnly or
        /// NonDeletedOnly adds an IsDeleted filter (All adds none), and a non-blank strField adds
        /// an equality test. Example: "Id, Name", NonDeletedOnly, field "Rank" and value 5 select
        /// Id and Name where IsDeleted = 0 and Rank equals 5 as formatted by GetStringValue.
        /// </summary>
        public static Error QueryRaw(Command command, User user, string strFields, string strObjectName, string strField, object value, DeletedOption deletedOption)
        {
            Generator generator = new Generator(DBQueryType);
            // Each piece is trimmed, so "Id, Name" adds the fields Id and Name.
            foreach (string strField2 in strFields.Split(','))
            {
                generator.AddField(strField2.Trim());
            }

            generator.AddTable(strObjectName);
            Criteria criteria = null;
            switch (deletedOption)
            {
                case DeletedOption.DeletedOnly:
                    criteria = new Criteria("IsDeleted", Operator.Equals, "1");
                    break;
                case DeletedOption.NonDeletedOnly:
                    criteria = new Criteria("IsDeleted", Operator.Equals, "0");
                    break;
            }
            

            if (!string.IsNullOrWhiteSpace(strField))
            {
                // A null value is passed to the criteria as the text "null". A non-null value is
                // formatted by the generator for its runtime type.
                string strValue = "null";
                if (value != null)
                {
                    strValue = generator.GetStringValue(value, value.GetType());
                }
                if (criteria == null)
                {
                    criteria = new Criteria(strField, Operator.Equals, strValue);
                }
                else
                {
                    criteria.AddCriteria(Operator.And, new Criteria(strField, Operator.Equals, strValue));
                }
            }

            if (criteria != null)
            {
                generator.AddWhereCriteria(criteria);
            }

            // This path skips QueryMapper2 and EnsureAllFieldDefsLoaded, both of which the mapped
            // Query uses.
            return Data.QueryRaw(command, user, generator.GenerateSelectQuery(), strObjectName);
        }

        /// <summary>
        /// Runs the SQL as given and maps the rows to objects of strObjectName through
        /// Reader2Object. Any exception becomes an Error whose Data is the failing SQL text.
        /// </summary>
        public static Error QueryRaw(Command command, User user, string strQuery, string strObjectName)
        {
            command.CommandText = strQuery;
            DataReader reader = null;
            Error error;

            try
            {
                using (reader = command.ExecuteReader())
                {
                    error = Data.Reader2Object(user, reader, strObjectName);
                    reader.Close();
                    // Setting the reader to null after closing it keeps the finally block from
                    // closing it again. The finally close runs only when an exception came first.
                    reader = null;

                    return error;
                }
            }
            catch (Exception ex)
            {
                error = new Error(ex);
                error.Data = command.CommandText;
                return error;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Untyped variant: each row becomes a plain JsonObject keyed by column name, and the rows
        /// come back as a JsonObject array. No field definitions are applied.
        /// </summary>
        public static Error QueryRaw(Command command, User user, string strQuery)
        {
            command.CommandText = strQuery;
            DataReader reader = null;
            Error error;

            try
            {
                using (reader = command.ExecuteReader())
                {
                    List<JsonObject> records = new List<JsonObject>();

                    while (reader.Read())
                    {
                        JsonObject jRecord = new JsonObject();
                        for (int i = 0; i < reader.FieldCount; ++i)
                        {
                            // Database nulls stay DBNull.Value here. Reader2Object, by contrast,
                            // turns them into null.
                            jRecord[reader.GetName(i)] = reader.GetValue(i);
                        }
                        records.Add(jRecord);
                    }

                    reader.Close();
                    reader = null;
                    error = Error.SuccessWithData(records.ToArray());
                    return error;
                }
            }
            catch (Exception ex)
            {
                error = new Error(ex);
                error.Data = command.CommandText;
                return error;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Expects exactly one row. Zero rows give DoesNotExist, two or more give
        /// MultipleRecordsFound, and a single row comes back as Data of a new Error. The query goes
        /// through the mapped Query without paging, so deletedOption is applied there.
        /// </summary>
        public static Error QuerySingle(Command cmdDb, User user, string strQuery, string strObjectName, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            Metadata.EnsureAllFieldDefsLoaded(cmdDb, user, false);
            Error error = Data.Query(cmdDb, user, strQuery, deletedOption);

            if (!error.Success)
            {
                return error;
            }

            if (error.Success)
            {
                DatabaseObject[] objects = (DatabaseObject[])error.Data;
                // A null Data is treated like an empty result.
                if (objects == null || objects.Length == 0)
                {
                    return Error.DoesNotExist;
                }
                else if (objects.Length == 1)
                {
                    return new Error(objects[0]);
                }
                else
                {
                    return new Error(ErrorCode.MultipleRecordsFound);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a keyword search over one object. It selects the display fields that exist, plus
        /// Id, and ORs one LIKE test per searchable field. The query then goes through the mapped
        /// Query with the given paging and deleted option. Unknown search fields are skipped
        /// silently; if no field can be searched, the result is NoSearchFields.
        /// </summary>
        public static Error Search(Command command, User user, string strObjectName, string strDisplayFields, string strSearchFields, string strKeyword, int iPageSize = -1, int iPage = -1, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            Error error = Metadata.GetObjectFields(command, user, strObjectName);
            if (!error.Success)
            {
                return error;
            }

            Dictionary<string, FieldDef> dictFields = (Dictionary<string, FieldDef>)error.Data;

            Generator genQuery = new Generator(Data.DBQueryType);
            genQuery.AddTable(strObjectName);

            HashSet<string> setFields = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            // Empty entries from doubled commas are dropped, but names are not trimmed, so "Name,
            // Email" looks up " Email".
            string[] arrDisplayFields = strDisplayFields.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
            foreach (string strField in arrDisplayFields)
            {
                // The set compares without case, so "name" after "Name" is skipped. A name is
                // marked as seen even when the object lacks that field.
                if (setFields.Contains(strField))
                {
                    continue;
                }

                if (dictFields.ContainsKey(strField))
                {
                    genQuery.AddField(strField);
                }

                setFields.Add(strField);
            }
            
            //Add the Id all the time
            if (!setFields.Contains("Id"))
            {
                genQuery.AddField("Id");
                setFields.Add("Id");
            }

            // The keyword becomes a quoted LIKE pattern with apostrophes doubled. Example: O'Brien
            // gives '%O''Brien%', and a null keyword gives '%%'.
            string strKeyword2 = "'%" + (strKeyword == null ? null : strKeyword.Replace("'", "''")) + "%'";
            Criteria criteriaSearch = new Criteria();

            string[] arrSearchFields = strSearchFields.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
            foreach (string strField in arrSearchFields)
            {
                if (!dictFields.ContainsKey(strField))
                {
                    continue;
                }

                FieldDef field = dictFields[strField];
                // Dates, numbers and check boxes are never searched. Reference fields search the
                // referenced record's Name through "Field.Name". Picklist, phone, email, url, text
                // box and name fields are matched directly, and every other type is skipped.
                switch (field.DisplayType)
                {
                    case FieldDisplayType.DateTime:
                    case FieldDisplayType.Date:
                    case FieldDisplayType.Int:
                    case FieldDisplayType.BigInt:
                    case FieldDisplayType.Numeric:
                    case FieldDisplayType.CheckBox:
                        continue;
                    case FieldDisplayType.ReferenceById:
                    case FieldDisplayType.ReferenceByName:
                        criteriaSearch.AddCriteria(Operator.Or, new Criteria(field.Name + ".Name", Operator.Like, strKeyword2));
                        break;
                    case FieldDisplayType.PickList:
                    case FieldDisplayType.Phone:
                    case FieldDisplayType.Email:
                    case FieldDisplayType.Url:
                    case FieldDisplayType.TextBox:
                    case FieldDisplayType.Name:
                        criteriaSearch.AddCriteria(Operator.Or, new Criteria(field.Name, Operator.Like, strKeyword2));
                        break;
                    default:
                        continue;
                }
            }

            // Reached when every listed search field was unknown or of a skipped type, or when the
            // list was empty.
            if (criteriaSearch.IsEmpty())
            {
                return new Error(ErrorCode.NoSearchFields);
            }

            genQuery.AddWhereCriteria(criteriaSearch);
            return Query(command, user, genQuery.GenerateSelectQuery(), iPageSize, iPage, deletedOption);
        }


        /// <summary>
        /// No paging: both page arguments are -1.
        /// </summary>
        public static Error Query(Command command, User user, string strQuery, DeletedOption deletedOption)
        {
            return Query(command, user, strQuery, -1, -1, deletedOption);
        }

        /// <summary>
        /// Prepares the query with QueryMapper2, which returns the SQL to run in Data and the count
        /// SQL and object name in the error's bag. Rows are mapped to typed objects. Any exception
        /// becomes an Error whose Data is the SQL that failed.
        /// </summary>
        public static Error Query(Command command, User userLoggedIn, string strQuery, int iPageSize = -1, int iPage = -1, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            Metadata.EnsureAllFieldDefsLoaded(command, userLoggedIn, false);
            QueryMapper2 qm = new QueryMapper2(command, userLoggedIn);
            Error error = qm.PrepareQuery(command, userLoggedIn, strQuery, deletedOption, iPageSize, iPage);

            if (!error.Success)
            {
                return error;
            }

            string strCountQuery = (string)error["CountQuery"];
            command.CommandText = (string)error.Data;
            string strObjectName = (string)error["ObjectName"];

            try
            {
                using (var reader = command.ExecuteReader())
                {
                    error = Data.Reader2Object(userLoggedIn, reader, strObjectName);
                }

                // Example: iPageSize 20 with iPage 3 runs the count query and stores its total in
                // TotalRecords. iPageSize 20 with iPage -1 stores only the length of the returned
                // array.
                if (error.Success && iPageSize > 0 && iPage > 0)
                {
                    try
                    {
                        // An int, as SQL Server's count gives it (MariaDB's is a bigint).
                        error["TotalRecords"] = Convert.ToInt32(command.ExecuteScalar(strCountQuery));
                    }
                    catch (Exception ex)
                    {
                        // A failing count returns an Error whose Data is the count SQL, and the
                        // rows already fetched are dropped.
                        error = new Error(ex);
                        error.Data = strCountQuery;
                        return error;
                    }
                }
                else
                {
                    error["TotalRecords"] = ((Array)error.Data).Length;
                }

                return error;
            }
            catch (Exception ex)
            {
                error = new Error(ex);
                error.Data = command.CommandText;
                return error;
            }
        }

        /// <summary>
        /// Prepares the query with QueryMapper2 but runs only its count SQL. The scalar is returned
        /// unconverted, as both Data and TotalRecords.
        /// </summary>
        public static Error QueryCount(Command command, User userLoggedIn, string strQuery, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            Metadata.EnsureAllFieldDefsLoaded(command, userLoggedIn, false);
            QueryMapper2 qm = new QueryMapper2(command, userLoggedIn);
            Error error = qm.PrepareQuery(command, userLoggedIn, strQuery, deletedOption);

            if (!error.Success)
            {
                return error;
            }

            string strCountQuery = (string)error["CountQuery"];
            string strObjectName = (string)error["ObjectName"];

            try
            {
                error.Data = error["TotalRecords"] = command.ExecuteScalar(strCountQuery);
            }
            catch (Exception ex)
            {
                error = new Error(ex);
                error.Data = command.CommandText;
                return error;
            }

            return error;
        }

        /// <summary>
        /// Stores a value under a possibly dotted field name, creating nested objects as needed.
        /// When the record is a DatabaseObject, its cached field definitions convert the value with
        /// GetSystemValue; otherwise the value is stored as given. Any exception is returned as an
        /// Error.
        /// </summary>
        public static Error Reader2Field(User user, JsonObject record, string strFieldName, Object objValue)
        {
            try
            {
                Dictionary<string, FieldDef> dictFields = null;
                if (typeof(DatabaseObject).IsAssignableFrom(record.GetType()))
                {
                    Error error = Metadata.GetCachedObjectFields(user, ((DatabaseObject)record).ObjType, DeletedOption.All);
                    if (error.Success)
                    {
                        dictFields = (Dictionary<string, FieldDef>)error.Data;
                    }
                }

                // Splits into at most two parts. "Owner.Account.Name" splits into "Owner" and
                // "Account.Name", and recursion handles the rest one level down. An empty name, or
                // one made only of dots, gives no parts and ends as InvalidName.
                string[] arrSplitKeys = strFieldName.Split(new char[] {'.'}, 2, StringSplitOptions.RemoveEmptyEntries);
                if (arrSplitKeys.Length == 1)
                {
                    // With a single part, a known field converts the value through its definition,
                    // and an unknown name stores it raw.
                    if (dictFields != null && dictFields.ContainsKey(strFieldName))
                    {
                        FieldDef field = dictFields[strFieldName];
                        record.SetValue(strFieldName, field.GetSystemValue(user, objValue));
                    }
                    else
                    {
                        record.SetValue(strFieldName, objValue);
                    }
                    return Error.Successful;
                }
                else if (arrSplitKeys.Length == 2)
                {
                    // With two parts, the first part names a child object on this record, and that
                    // child receives the rest of the name.
                    object objFetch = record.GetValue(arrSplitKeys[0]);
                    if (objFetch == null)
                    {
                        // A missing child is created. For a known ReferenceById field it is an
                        // instance of the referenced object. Any other known field gives
                        // InvalidFieldType, and an unknown name gets a plain JsonObject. The new
                        // child is stored on the record before recursing.
                        if (dictFields != null && dictFields.ContainsKey(arrSplitKeys[0]))
                        {
                            FieldDef field = dictFields[arrSplitKeys[0]];
                            if (field.DisplayType == FieldDisplayType.ReferenceById && field.DisplayType != null)
                            {
                                objFetch = JsonObject.GetObject(field.ReferenceObjectName.Name);
                            }
                            else
                            {
                                return new Error(ErrorCode.InvalidFieldType, new string[] { field.Name });
                            }
                        }
                        else
                        {
                            objFetch = new JsonObject();
                        }
                        record.SetValue(arrSplitKeys[0], objFetch);
                    }
                    else if (!typeof(JsonObject).IsAssignableFrom(objFetch.GetType()))
                    {
                        // An existing value that is not a JsonObject cannot hold a nested field.
                        return new Error(ErrorCode.InvalidFieldType, new string[] { arrSplitKeys[0] });
                    }
                    return Reader2Field(user, (JsonObject)objFetch, arrSplitKeys[1], objValue);
                }
                else
                {
                    return new Error(ErrorCode.InvalidName, new string[] { strFieldName });
                }
            }
            catch (Exception e)
            {
                return new Error(e);
            }
        }

        /// <summary>
        /// Maps every row of an open reader to objects of the type JsonObject.GetObject returns for
        /// strObjectName. Database nulls become null, and values whose column has a definition pass
        /// through GetSystemValue. It always returns success. Data is an array typed by the first
        /// record's runtime type, or, when there are no rows, a zero-length array of the object's
        /// DatabaseObject type.
        /// </summary>
        public static Error Reader2Object(User user, DataReader readerDB, string strObjectName)
        {
            ArrayList arrList = new ArrayList();
            FieldDef[] arrFieldDefs = new FieldDef[readerDB.FieldCount];
            string[] arrNames = new string[readerDB.FieldCount];

            JsonObject obj = JsonObject.GetObject(strObjectName);
            Dictionary<string, FieldDef> dictFieldDefs = null;

            // Only instances of a type other than plain JsonObject get field definitions. They are
            // cast to DatabaseObject to read ObjType, and deleted field definitions are included.
            if (obj.GetType() != typeof(JsonObject))
            {
                Error error = Metadata.GetCachedObjectFields(user, ((DatabaseObject)obj).ObjType, DeletedOption.All);
                if (error.Success)
                {
                    dictFieldDefs = (Dictionary<string, FieldDef>)error.Data;
                }
            }

            ConstructorInfo ci = null;
            object[] constArgs = null;

            // A generic DatabaseObject needs the object name in its constructor. A dedicated
            // subclass is built with its parameterless constructor.
            if (obj.GetType() == typeof(DatabaseObject))
            {
                ci = typeof(DatabaseObject).GetConstructor(new Type[] { typeof(string) });
                constArgs = new object[] {strObjectName};
            }
            else
            {
                ci = obj.GetType().GetConstructor(new Type[] { });
                constArgs = Data.ParamsNone;
            }

            // Column definitions are resolved once, before any row is read. Columns without a
            // definition keep a null slot, and their values are stored as read.
            for (int i = 0; i < readerDB.FieldCount; ++i)
            {
                string strFieldName = readerDB.GetName(i);
                if (dictFieldDefs != null && dictFieldDefs.ContainsKey(strFieldName))
                {
                    arrFieldDefs[i] = dictFieldDefs[strFieldName];
                }
                arrNames[i] = strFieldName;
            }

            while (readerDB.Read())
            {
                JsonObject record = (JsonObject)ci.Invoke(constArgs);

                for (int i = 0; i < readerDB.FieldCount; ++i)
                {
                    FieldDef fieldDef = arrFieldDefs[i];
                    Object objValue = readerDB.GetValue(i);
                    if (objValue == DBNull.Value)
                    {
                        objValue = null;
                    }
                    string strField = arrNames[i];

                    // SetValueWithUser receives the user along with each value.
                    record.SetValueWithUser(strField, fieldDef != null ? fieldDef.GetSystemValue(user, objValue) : objValue, user);
                }

                arrList.Add(record);
            }

            Error ret = new Error();
            // With no rows there is no record to take a type from, so the empty array's element
            // type comes from GetDBObject.
            if (arrList.Count == 0)
            {
                DatabaseObject portal = JsonObject.GetDBObject(strObjectName);
                ret.Data = Array.CreateInstance(portal.GetType(), 0);
            }
            else
            {
                ret.Data = arrList.ToArray(arrList[0].GetType());
            }


            return ret;
        }

        /// <summary>
        /// Stamps audit fields on a record and, when a generator is given, adds them to its field
        /// list. With bOverwriteAuditInfo, the user and the current time always replace stored
        /// values, and Create gets a fresh Id. Without it, only missing values are filled, and
        /// DateTimeOffset.MinValue counts as missing. Only Create adds the Created pair, IsDeleted
        /// and OwnerId to the generator.
        /// </summary>
        public static void AssignAuditInformation(Command cmdDB, User user, DatabaseObject obj, Generator genQuery, DatabaseAction action, bool bOverwriteAuditInfo)
        {
            string strType = obj.ObjType;
            switch (action)
            {
                case DatabaseAction.Create:

                    if (bOverwriteAuditInfo)
                    {
                        obj.CreatedBy = new User { Id = user.Id };
                        obj.CreatedOn = DateTimeOffset.Now;
                        // In overwrite mode, Create always takes a new Id from Metadata, replacing
                        // any Id the caller set.
                        obj.Id = Metadata.GetNextId(cmdDB, user, strType);
                        if (obj.OwnerId == null) 
                        { 
                            if (user.Organization != null && !string.IsNullOrWhiteSpace(user.Organization.OwnershipField))
                            { 
                                // The owner is read from the user field named by the
                                // organization's OwnershipField and cast to string. When the
                                // organization has no such field, the owner stays null.
                                obj.OwnerId = (string)user[user.Organization.OwnershipField];
                            } 
                        }
                    }
                    else
                    {
                        if (obj.CreatedBy == null)
                        {
                            obj.CreatedBy = new User { Id = user.Id };
                        }

                        // Example: a record with CreatedOn = DateTimeOffset.MinValue and Id "X"
                        // keeps Id "X" and gets the current time as CreatedOn.
                        if (!obj.CreatedOn.HasValue || (obj.CreatedOn.HasValue && obj.CreatedOn.Value == DateTimeOffset.MinValue))
                        {
                            obj.CreatedOn = DateTimeOffset.Now;
                        }

                        if (obj.Id == null)
                        {
                            obj.Id = Metadata.GetNextId(cmdDB, user, strType);
                        }

                        if (obj.OwnerId == null)
                        {
                            if (user.Organization != null && !string.IsNullOrWhiteSpace(user.Organization.OwnershipField))
                            {
                                obj.OwnerId = (string)user[user.Organization.OwnershipField];
                            }
                        }
                    }

                    // A created record is always written as not deleted.
                    obj.IsDeleted = false;
                    if (genQuery != null)
                    {
                        genQuery.AddField(obj.IsDeleted, "IsDeleted");
                        genQuery.AddField(obj.CreatedOn, "CreatedOn");
                        // CreatedBy is set in both branches above, so its Id can be read here.
                        genQuery.AddField(obj.CreatedBy.Id, "CreatedBy");
                        genQuery.AddField(obj.OwnerId, "OwnerId");
                    }

                    break;
            }

            // This part runs for every action, including Update.
            if (bOverwriteAuditInfo)
            {
                obj.ModifiedOn = DateTimeOffset.Now;
                obj.ModifiedBy = new User { Id = user.Id };
            }
            else
            {
                if (!obj.ModifiedOn.HasValue || obj.ModifiedOn.HasValue && obj.ModifiedOn.Value == DateTimeOffset.MinValue)
                {
                    obj.ModifiedOn = DateTimeOffset.Now;
                }

                if (obj.ModifiedBy == null)
                {
                    obj.ModifiedBy = new User { Id = user.Id };
                }
            }

            if (genQuery != null)
            {
                genQuery.AddField(obj.ModifiedOn, "ModifiedOn");
                genQuery.AddField(obj.ModifiedBy.Id, "ModifiedBy");
                // The Id goes into the generator's field list for every action. For Update, the
                // caller also adds an Id criteria.
                genQuery.AddField(obj.Id, "Id");
            }
        }

        /// <summary>
        /// Adds one generator field per field definition for a record being created or updated.
        /// System fields are read from the record's nested SystemFields object, and all other
        /// fields from the record itself. Values pass through GetDBValue, and missing values on
        /// Create take the field's default. After the loop, the nested SystemFields entry is
        /// removed from the record.
        /// </summary>
        public static void AddQueryFields(Command command, User user, Dictionary<string, FieldDef> dictFields, DatabaseObject record, DatabaseAction action, Generator queryGen, int iRecordIndex)
        {
            foreach (FieldDef field in dictFields.Values)
            {
                Object objValue = null;

                // IsSystemField is read with .Value, so every definition must carry a value there;
                // otherwise InvalidOperationException is thrown.
                if (field.IsSystemField.Value)
                {
                    if (record["SystemFields"] != null)
                    {
                        objValue = ((JsonObject)record["SystemFields"]).GetValue(field.Name);
                    }
                }
                else
                {
                    objValue = record.GetValue(field.Name);
                }

                if (objValue == null)
                {
                    // A null value is filled from the default only on Create. On Update, a null
                    // leaves the field out of the statement. A default that is found is also
                    // written back onto the record.
                    if (action == DatabaseAction.Create)
                    {
                        objValue = field.GetDefaultDBValue(user);
                    }

                    if (objValue != null)
                    {
                        record.SetValue(field.Name, objValue);
                    }
                }
                else
                {
                    // Only non-null values supplied by the caller go through GetDBValue. Defaults
                    // are used as GetDefaultDBValue returns them.
                    objValue = field.GetDBValue(user, objValue);
                }

                if (objValue != null)
                {
                    // System field values are copied to the record's top level; SystemFields
                    // itself is removed at the end.
                    if (field.IsSystemField.Value)
                    {
                        record.SetValue(field.Name, objValue);
                    }

                    // Without a command, every value is given to the generator. With a command,
                    // only byte arrays become parameters.
                    if (command == null)
                    {
                        queryGen.AddField(objValue, field.Name);
                    }
                    else
                    {
                        if (objValue is byte[])
                        {
                            // Parameter names carry the record index so several records on one
                            // command do not collide. Example: the field Photo on the third record
                            // (index 2) is bound as @Photo_2.
                            queryGen.AddField("@" + field.Name + "_" + iRecordIndex, field.Name, true);
                            command.AddParameter("@" + field.Name + "_" + iRecordIndex, objValue);
                        }
                        else
                        {
                            queryGen.AddField(objValue, field.Name);
                        }
                    }
                }
            }

            record.ClearValue("SystemFields");
        }

        /// <summary>
        /// Returns the access each given record has for a user, from the sharing rows of
        /// strObjectName whose UserOrGroupId is the user's Id or strGroupId. When a record has
        /// several rows, the first returned row decides. Records with no row get RecordAccess.A.
        /// </summary>
        public static Dictionary<string, RecordAccess> GetUserRecordAccess(Command command, User user, string strGroupId, string strObjectName, DatabaseObject[] recordsToGetAccess)
        {
            Dictionary<string, RecordAccess> dictAccess = new Dictionary<string, RecordAccess>();

            Generator genQuery = new Generator(Data.DBQueryType);
            genQuery.AddField("*");
            genQuery.AddTable(strObjectName);

            Criteria criteriaUser = new Criteria(new Criteria("UserOrGroupId", Operator.Equals, genQuery.GetStringValue(user.Id)), Operator.Or, new Criteria("UserOrGroupId", Operator.Equals, genQuery.GetStringValue(strGroupId)));
            genQuery.AddWhereCriteria(criteriaUser);

            Error error = Data.QueryRaw(command, user, genQuery.GenerateSelectQuery(), strObjectName);
            // The query result is cast straight to Sharing[], so strObjectName must name a table
            // that maps to Sharing, and the query must succeed.
            Sharing[] sharings = (Sharing[])error.Data;

            Hashtable hashRecords = new Hashtable();
            for (int i = 0; i < sharings.Length; ++i)
            {
                if (!hashRecords.ContainsKey(sharings[i].RecordId))
                {
                    hashRecords.Add(sharings[i].RecordId, sharings[i].Access);
                }
            }

            // Records are keyed by Id with Dictionary.Add, so the same Id twice in
            // recordsToGetAccess throws ArgumentException.
            for (int i = 0; i < recordsToGetAccess.Length; ++i)
            {
                if (hashRecords.ContainsKey(recordsToGetAccess[i].Id))
                {
                    dictAccess.Add(recordsToGetAccess[i].Id, (RecordAccess)hashRecords[recordsToGetAccess[i].Id]);
                }
                else
                {
                    dictAccess.Add(recordsToGetAccess[i].Id, RecordAccess.A);
                }
            }
            return dictAccess;
        }

        /// <summary>
        /// A plain Create is a user call with audit overwrite on. Permission is checked, and each
        /// record gets a fresh Id plus the current user and time.
        /// </summary>
        public static Error Create(Command command, User userLoggedIn, DatabaseObject recordToCreate)
        {
            return Create(command, userLoggedIn, recordToCreate, false, true);
        }

        public static Error Create(Command command, User userLoggedIn, DatabaseObject[] recordsToCreate)
        {
            return Create(command, userLoggedIn, recordsToCreate, false, true);
        }

        /// <summary>
        /// Create an object of the object type
        /// </summary>
        /// <param name="bIsSystemCall">To create the user himself, this will be true</param>
        public static Error Create(Command command, User userLoggedIn, DatabaseObject recordToCreate, bool bIsSystemCall, bool bOverwriteAuditInfo = false, bool bIsStandard = false)
        {
            // Single-record form of the batch path. On success, Data becomes the one created
            // record. On MultipleErrors, the record's own Error is returned instead of the
            // wrapper.
            Error error = Create(command, userLoggedIn, new DatabaseObject[] { recordToCreate }, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);

            if (error.Success)
            {
                return Error.SuccessWithData(((DatabaseObject[])error.Data)[0]);
            }
            else if (error.ErrorCode == ErrorCode.MultipleErrors)
            {
                return ((Error[])error.Data)[0];
            }
            
            return error;
        }

        /// <summary>
        /// Takes a savepoint before the batch and rolls back to it on any failure, so a failed
        /// batch leaves none of its inserts in the transaction.
        /// </summary>
        public static Error Create(Command command, User userLoggedIn, DatabaseObject[] recordsToCreate, bool bIsSystemCall, bool bOverwriteAuditInfo, bool bIsStandard = false)
        {
            string strTransactionId = command.Connection.SavePoint();
            Error error = Data.CreateInternal(command, userLoggedIn, recordsToCreate, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);
            if (!error.Success)
            {
                command.Connection.RollbackToSavePoint(strTransactionId);
            }
            return error;
        }

        /// <summary>
        /// Inserts a batch of records of one type. The order is: permission check (unless a system
        /// call), per-record clone and validation, audit information, standard then configured
        /// before-insert triggers, one insert per record, validation rules, rollups, standard then
        /// configured after-insert triggers, and event handlers unless a system call. On success,
        /// Data is the array of inserted clones.
        /// </summary>
        private static Error CreateInternal(Command command, User userLoggedIn, DatabaseObject[] recordsToCreate, bool bIsSystemCall, bool bOverwriteAuditInfo, bool bIsStandard = false)
        {
            if (recordsToCreate == null)
            {
                return new Error(ErrorCode.NullValueNotAllowed);
            }

            // The batch's type comes from the first record, so the array must hold at least one
            // record. The permission test uses that type.
            if (!bIsSystemCall)
            {
                Error error = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Create, recordsToCreate[0].ObjType);
                if (!error.Success)
                {
                    return error;
                }
            }

            bool bRolledBack = false;
            Error errorFinal = Error.Successful;
            try
            {
                // The work array's element type is the first record's runtime type.
                DatabaseObject[] insertItems = (DatabaseObject[])Array.CreateInstance(recordsToCreate[0].GetType(), recordsToCreate.Length);
                Error[] arrErrors = new Error[insertItems.Length];
                

                ObjectDef objectDef = null;
                Dictionary<string, FieldDef> dictFields = null;

                // If the object definition cannot be loaded, the loop below gives NoSuchObject to
                // every record of the batch's type.
                errorFinal = Metadata.GetObjectDef(command, userLoggedIn, recordsToCreate[0].ObjType, DeletedOption.NonDeletedOnly);
                if (!errorFinal.Success)
                {
                    arrErrors[0] = errorFinal;
                }
                else
                {
                    objectDef = (ObjectDef)errorFinal.Data;
                    errorFinal = Metadata.GetObjectFields(command, userLoggedIn, objectDef.Name, DeletedOption.NonDeletedOnly);
                    if (!errorFinal.Success)
                    {
                        arrErrors[0] = errorFinal;
                    }
                    dictFields = (Dictionary<string, FieldDef>)errorFinal.Data;
                }

                for(int i = 0; i < insertItems.Length; ++i)
                {
                    // Each record is cloned and forced to not deleted. Validation, the triggers
                    // and the insert all work on the clone.
                    insertItems[i] = (DatabaseObject)recordsToCreate[i].Clone(false);
                    DatabaseObject copyInst = insertItems[i];
                    copyInst.IsDeleted = false;

                    // Records of another type fail with BulkOperationOnSameTypeOnly and are not
                    // validated.
                    if (!String.Equals(copyInst.ObjType, insertItems[0].ObjType, StringComparison.InvariantCultureIgnoreCase))
                    {
                        arrErrors[i] = new Error(ErrorCode.BulkOperationOnSameTypeOnly);
                        continue;
                    }

                    if (objectDef != null && dictFields != null)
                    {
                        arrErrors[i] = copyInst.Validate(command, userLoggedIn, dictFields, DatabaseAction.Create, null, null, bIsSystemCall, bIsStandard);
                    }
                    else
                    {
                        arrErrors[i] = Error.NoSuchObject(copyInst.ObjType);
                    }
                }

                // Any failing record stops the whole batch before any SQL runs, and all per-record
                // errors are returned together.
                errorFinal = Error.CheckForMultipleErrors(arrErrors);
                if (!errorFinal.Success)
                {
                    return errorFinal;
                }

                StringBuilder insertQueries = new StringBuilder();
                string[] arrInsertQueries = new string[insertItems.Length];
                Generator[] queryGens = new Generator[insertItems.Length];

                for (int i = 0; i < insertItems.Length; ++i)
                {
                    DatabaseObject record = insertItems[i];
                    queryGens[i] = new Generator(command.Connection.QueryType);
                    queryGens[i].AddTable(record.ObjType);
                    // Audit information, including a new Id where needed, is assigned before the
                    // triggers so they can see it. Its fields go into each record's generator
                    // first.
                    AssignAuditInformation(command, userLoggedIn, record, queryGens[i], DatabaseAction.Create, bOverwriteAuditInfo);
                }

                //Call the standard object controller
                IStandardTrigger objectTrigger = IStandardTrigger.GetInstance(objectDef.Name, command, userLoggedIn);
                if (objectTrigger != null)
                {
                    // Triggers report per-record problems by setting each record's Error, which is
                    // collected right after.
                    objectTrigger.OnBeforeInsert(insertItems);
                }

                errorFinal = Error.CheckForMultipleErrors(insertItems.Select(r => r.Error).ToArray());
                if (!errorFinal.Success)
                {
                    return errorFinal;
                }

                //Call the regular object trigger
                ITrigger trigger = ITrigger.GetInstance(objectDef.Triggers, command, userLoggedIn);
                if (trigger != null)
                {
                    trigger.OnBeforeInsert(insertItems);
                }

                errorFinal = Error.CheckForMultipleErrors(insertItems.Select(r => r.Error).ToArray());
                if (!errorFinal.Success)
                {
                    return errorFinal;
                }

                for (int i = 0; i < insertItems.Length; ++i)
                {
                    DatabaseObject copyInst = insertItems[i];
                    // Field values are added only after both before-insert triggers, so values
                    // those triggers set on the records are written. Binary values become
                    // parameters named by record index.
                    Data.AddQueryFields(command, userLoggedIn, dictFields, copyInst, DatabaseAction.Create, queryGens[i], i);
                    arrInsertQueries[i] = queryGens[i].GenerateInsertQuery();
                    insertQueries.Append(arrInsertQueries[i]);
                    insertQueries.Append(";\n");
                }


                // Statements run one at a time. After the first SqlException, the remaining
                // records are skipped and marked RolledBack. Other exception types leave through
                // the outer catch.
                for (int i = 0; i < insertItems.Length; ++i)
                {
                    if (bRolledBack)
                    {
                        arrErrors[i] = Error.RolledBack;
                        continue;
                    }

                    try
                    {
                        command.CommandText = arrInsertQueries[i];
                        command.ExecuteNonQuery();
                        // ODBC binds by position: the statement's binary values go once it has run.
                        if (Data.DBConType == DatabaseType.Odbc)
                            command.ClearParameters();
                        arrErrors[i] = Error.SuccessWithData(insertItems[i]);
                        insertItems[i].IsCreated = true;
                    }
                    catch (SqlException ex)
                    {
                        arrErrors[i] = new Error(ex);
                        bRolledBack = true;
                        continue;
                    }
                }

                // Inserts that succeeded earlier are marked RolledBack too, since the caller's
                // savepoint rollback removes them.
                if (bRolledBack)
                {
                    for (int i = 0; i < insertItems.Length; ++i)
                    {
                        if (arrErrors[i].Success)
                        {
                            arrErrors[i] = Error.RolledBack;
                        }
                    }
                }

                errorFinal = Error.CheckForMultipleErrors(arrErrors);
                if (!errorFinal.Success)
                {
                    for (int i = 0; i < insertItems.Length; ++i)
                    {
                        if (arrErrors[i].Success)
                        {
                            arrErrors[i] = Error.RolledBack;
                        }
                    }
                }

                if (errorFinal.Success)
                {
                    //Now let us check for the custom validation rules
                    Error error = ValidationManager.EvaluateValidationRules(command, userLoggedIn, insertItems);
                    // If rule evaluation itself fails, its error is returned as is. Otherwise Data
                    // may hold per-record errors from the custom rules, which are checked next.
                    if (!error.Success)
                    {
                        return error;
                    }

                    if (error.Data != null)
                    {
                        errorFinal = Error.CheckForMultipleErrors(error.Data as Error[]);
                        if (!errorFinal.Success)
                        {
                            return errorFinal;
                        }
                    }
                    
                    //The standard roll up must always execute for any change.
                    error = Data.CalculateRollups(command, userLoggedIn, objectDef, insertItems);
                    // Rollups on parent records run after the rows exist. CalculateRollups writes
                    // parents through Update, which takes its own savepoint.
                    if (!error.Success)
                    {
                        return error;
                    }

                    if (objectTrigger != null)
                    {
                        objectTrigger.OnAfterInsert(insertItems);
                    }

                    errorFinal = Error.CheckForMultipleErrors(insertItems.Select(r => r.Error).ToArray());
                    if (!errorFinal.Success)
                    {
                        return errorFinal;
                    }

                    if (trigger != null)
                    {
                        trigger.OnAfterInsert(insertItems);
                        errorFinal = Error.CheckForMultipleErrors(insertItems.Select(r => r.Error).ToArray());
                        if (!errorFinal.Success)
                        {
                            return errorFinal;
                        }
                    }

                    // The workflows (event handlers) of the object run on the inserted records.
                    if (!bIsSystemCall)
                    {
                        // Event handlers run last, after every trigger, and only for calls that
                        // are not system calls.
                        error = EventHandlerManager.FireEventHandlerAction(command, userLoggedIn, DatabaseAction.Create, insertItems);
                        if (!error.Success)
                        {
                            return error;
                        }
                    }

                    //Create has the same source of final data and success as errorFinal so no need to set it.
                    errorFinal.Data = insertItems;
                }

                return errorFinal;
            }
            catch (System.Data.SqlClient.SqlException ex1)
            {
                bRolledBack = true;
                return new Error(ex1);
            }
            catch(Exception ex)
            {
                return new Error(ex);
            }
            finally
            {
                // Parameters are cleared on every exit, so this batch's binary parameters do not
                // carry into the next statement on the same command.
                command.ClearParameters();
            }
        }

        /// <summary>
        /// A plain Update is a user call without audit overwrite, so the Modified fields are filled
        /// only when the record lacks them.
        /// </summary>
        public static Error Update(Command command, User userLoggedIn, DatabaseObject recordToUpdate)
        {
            return Update(command, userLoggedIn, recordToUpdate, false, false, false);
        }

        public static Error Update(Command command, User userLoggedIn, DatabaseObject[] recordsToUpdate)
        {
            return Update(command, userLoggedIn, recordsToUpdate, false, false, false);
        }

        public static Error Update(Command command, User userLoggedIn, DatabaseObject recordToUpdate, bool bIsSystemCall, bool bOverwriteAuditInfo = false, bool bIsStandard = false)
        {
            // Works like Create's single form: success unwraps the one updated record, and
            // MultipleErrors unwraps the record's own error.
            Error error = Update(command, userLoggedIn, new DatabaseObject[] { recordToUpdate }, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);

            if (error.Success)
            {
                return Error.SuccessWithData(((DatabaseObject[])error.Data)[0]);
            }
            else if (error.ErrorCode == ErrorCode.MultipleErrors)
            {
                //The error happened out of MultiErrors.
                return ((Error[])error.Data)[0];

            }

            return error;
        }

        /// <summary>
        /// Same savepoint pattern as Create: any failure rolls the batch back.
        /// </summary>
        public static Error Update(Command command, User userLoggedIn, DatabaseObject[] recordsToUpdate, bool bIsSystemCall, bool bOverwriteAuditInfo = false, bool bIsStandard = false)
        {
            string strTransactionId = command.Connection.SavePoint();
            Error error = Data.UpdateInternal(command, userLoggedIn, recordsToUpdate, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);
            
            if(!error.Success)
            {
                command.Connection.RollbackToSavePoint(strTransactionId);
            }

            return error;
        }

        /// <summary>
        /// Updates a batch of existing records of one type. It loads the stored rows and rejects
        /// missing and deleted ones. Each incoming record is merged over a clone of its stored row
        /// and validated. Then come the before-update triggers, one update per record, validation
        /// rules, rollups, after-update triggers on clones, clearing of schedule logs, and event
        /// handlers unless a system call. On success, Data is the merged records.
        /// </summary>
        private static Error UpdateInternal(Command command, User userLoggedIn, DatabaseObject[] recordsToUpdate, bool bIsSystemCall, bool bOverwriteAuditInfo = false, bool bIsStandard = false)
        {
            if (recordsToUpdate == null)
            {
                return new Error(ErrorCode.NullValueNotAllowed);
            }

            Error[] arrErrors = new Error[recordsToUpdate.Length];

            if (!bIsSystemCall)
            {
				Error errorSecurity = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Update, recordsToUpdate[0].ObjType);
                if (!errorSecurity.Success)
                {
                    return errorSecurity;
                }
            }

            Error finalError;
            bool bRolledBack = false;

            try
            {
                string[] arrIds = new string[recordsToUpdate.Length];
                string strObjType = recordsToUpdate[0].ObjType;

                Error error = Metadata.GetObjectDef(command, userLoggedIn, strObjType, DeletedOption.NonDeletedOnly);
                if (!error.Success)
                {
                    return error;
                }
                ObjectDef objectDef = (ObjectDef)error.Data;

                // Field definitions include deleted ones here. Create, by contrast, loads only
                // non-deleted definitions.
                error = Metadata.GetObjectFields(command, userLoggedIn, strObjType, DeletedOption.All);
                if (!error.Success)
                {
                    return error;
                }
                Dictionary<string, FieldDef> dictFields = (Dictionary<string, FieldDef>)error.Data;

                for (int i = 0; i < recordsToUpdate.Length; ++i)
                {
                    arrIds[i] = recordsToUpdate[i].Id;
                    if (!String.Equals(recordsToUpdate[i].ObjType, strObjType, StringComparison.InvariantCultureIgnoreCase))
                    {
                        arrErrors[i] = new Error(ErrorCode.BulkOperationOnSameTypeOnly);
                    }
                }

                finalError = Error.CheckForMultipleErrors(arrErrors);
                if (!finalError.Success)
                {
                    return finalError;
                }

                // Retrieve finds the type from the first Id's first four characters and returns
                // the rows in input order.
                finalError = Retrieve(command, userLoggedIn, arrIds);
                if (!finalError.Success)
                {
                    return finalError;
                }

                // The stored rows are keyed by Id so each incoming record can be matched to its
                // original.
                Dictionary<string, DatabaseObject> oldItems = ((DatabaseObject[])finalError.Data).ToDictionary(r => r.Id);
                DatabaseObject[] updateItems = new DatabaseObject[recordsToUpdate.Length];
                DatabaseObject[] oldItemsArr = new DatabaseObject[recordsToUpdate.Length];
                Dictionary<string, int> dictUpdatedObj = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                

                for (int i = 0; i < updateItems.Length; ++i)
                {
                    if (oldItems.ContainsKey(recordsToUpdate[i].Id))
                    {
                        DatabaseObject original = oldItems[recordsToUpdate[i].Id];
                        oldItemsArr[i] = original;

                        // A record that is already soft-deleted cannot be updated; it fails with
                        // DeletedRecordCanNotBeUpdated.
                        if (original.IsDeleted.HasValue && original.IsDeleted.Value)
                        {
                            arrErrors[i] = new Error(ErrorCode.DeletedRecordCanNotBeUpdated);
                            continue;
                        }

                        // The merge starts from the stored row and copies the incoming record over
                        // it. Validation and the update therefore see the stored values for fields
                        // the caller did not give.
                        DatabaseObject copyInst = (DatabaseObject)original.Clone(false);
                        recordsToUpdate[i].CopyTo(copyInst);
                        updateItems[i] = copyInst;
                        // Validate receives both the merged copy and the caller's record.
                        arrErrors[i] = copyInst.Validate(command, userLoggedIn, dictFields, DatabaseAction.Update, copyInst, recordsToUpdate[i], bIsSystemCall, bIsStandard);
                    }
                    else
                    {
                        arrErrors[i] = new Error(ErrorCode.DoesNotExist);
                    }
                }

                finalError = Error.CheckForMultipleErrors(arrErrors);
                if (!finalError.Success)
                {
                    return finalError;
                }

                //Call the standard object controller
                IStandardTrigger objectTrigger = IStandardTrigger.GetInstance(objectDef.Name, command, userLoggedIn);
                if (objectTrigger != null)
                {
                    // Both kinds of trigger receive the merged records and, in the same order, the
                    // stored originals.
                    objectTrigger.OnBeforeUpdate(updateItems, oldItemsArr);
                }

                finalError = Error.CheckForMultipleErrors(updateItems.Select(r => r.Error).ToArray());
                if (!finalError.Success)
                {
                    return finalError;
                }

                //Call the regular object trigger
                ITrigger trigger = ITrigger.GetInstance(objectDef.Triggers, command, userLoggedIn);
                if (trigger != null)
                {
                    trigger.OnBeforeUpdate(updateItems, oldItemsArr);
                }

                finalError = Error.CheckForMultipleErrors(updateItems.Select(r => r.Error).ToArray());
                if (!finalError.Success)
                {
                    return finalError;
                }

                bRolledBack = false;

                // As in CreateInternal, the first SqlException skips the remaining records. Other
                // exceptions record an error for their record, and the loop goes on.
                for (int i = 0; i < recordsToUpdate.Length; ++i)
                {
                    if (bRolledBack)
                    {
                        arrErrors[i] = Error.RolledBack;
                        continue;
                    }

                    try
                    {
                        DatabaseObject copyInst = updateItems[i];
                        DatabaseObject newRecord = recordsToUpdate[i];

                        Generator queryGen = new Generator(command.Connection.QueryType);
                        queryGen.AddTable(newRecord.ObjType);

                        // Fields are added before audit information. AddQueryFields leaves null
                        // values out, so fields the merged record lacks keep their stored values.
                        AddQueryFields(command, userLoggedIn, dictFields, copyInst, DatabaseAction.Update, queryGen, i);
                        AssignAuditInformation(command, userLoggedIn, copyInst, queryGen, DatabaseAction.Update, bOverwriteAuditInfo);

                        // Each statement updates one row, selected by the record's Id.
                        queryGen.AddWhereCriteria(new Criteria("ID", Operator.Equals, queryGen.GetStringValue(newRecord.Id)));

                        string strUpdateQuery = queryGen.GenerateUpdateQuery();

                        command.CommandText = strUpdateQuery;

                        command.ExecuteNonQuery();
                        // ODBC binds by position: the statement's binary values go once it has run.
                        if (Data.DBConType == DatabaseType.Odbc)
                            command.ClearParameters();
                        copyInst.IsCreated = false;
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        arrErrors[i] = new Error(ex);
                        bRolledBack = true;
                        continue;
                    }
                    catch (Exception ex)
                    {
                        arrErrors[i] = new Error(ex);
                        continue;
                    }
                }

                // Any failure marks the successful records RolledBack and returns before rules,
                // rollups and triggers run. The caller's savepoint then undoes the statements
                // already executed.
                finalError = Error.CheckForMultipleErrors(arrErrors);

                if (!finalError.Success)
                {
                    for (int i = 0; i < updateItems.Length; ++i)
                    {
                        if (arrErrors[i].Success)
                        {
                            arrErrors[i] = Error.RolledBack;
                        }
                    }

                    return finalError;
                }

                Error valError = ValidationManager.EvaluateValidationRules(command, userLoggedIn, updateItems);

                if (!valError.Success)
                {
                    return valError;
                }

                if (valError.Data != null)
                {
                    finalError = Error.CheckForMultipleErrors(valError.Data as Error[]);
                    if (!finalError.Success)
                    {
                        return finalError;
                    }
                }

                //The standard roll up must always execute for any change.
                finalError = Data.CalculateRollups(command, userLoggedIn, objectDef, updateItems);
                if (!finalError.Success)
                {
                    return finalError;
                }

                DatabaseObject[] updateItemsCopy = null;

                if (objectTrigger != null)
                {
                    updateItemsCopy = new DatabaseObject[updateItems.Length];
                    for (int i = 0; i < updateItems.Length; ++i)
                    {
                        // The after-update triggers receive clones, so changes they make to those
                        // records are not returned in updateItems. Errors they set are read from
                        // the clones.
                        updateItemsCopy[i] = (DatabaseObject)updateItems[i].Clone(false);
                    }

                    objectTrigger.OnAfterUpdate(updateItemsCopy, oldItemsArr);
                }

                finalError = Error.CheckForMultipleErrors((updateItemsCopy ?? updateItems).Select(r => r.Error).ToArray());

                if (!finalError.Success)
                {
                    return finalError;
                }

                if (trigger != null)
                {
                    // The configured trigger gets fresh clones of updateItems, so it does not see
                    // changes the standard after-trigger made to its own clones.
                    updateItemsCopy = new DatabaseObject[updateItems.Length];
                    for (int i = 0; i < updateItems.Length; ++i)
                    {
                        updateItemsCopy[i] = (DatabaseObject)updateItems[i].Clone(false);
                    }

                    trigger.OnAfterUpdate(updateItemsCopy, oldItemsArr);
                }

                finalError = Error.CheckForMultipleErrors((updateItemsCopy ?? updateItems).Select(r => r.Error).ToArray());

                if (!finalError.Success)
                {
                    return finalError;
                }

                // Schedule logs for the records are removed before the event handlers fire.
                finalError = EventHandlerManager.DeleteScheduleLogByRecord(command, userLoggedIn, updateItems);

                if (!finalError.Success)
                {
                    return finalError;
                }

                // The workflows (event handlers) of the object run on the updated records.
                if (!bIsSystemCall)
                {
                    finalError = EventHandlerManager.FireEventHandlerAction(command, userLoggedIn, DatabaseAction.Update, updateItems);
                    if (!finalError.Success)
                    {
                        return finalError;
                    }
                }

                // Data is the merged records, including any changes the before-update triggers
                // made.
                return Error.SuccessWithData(updateItems);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
            finally
            {
                command.ClearParameters();
            }
        }

        /// <summary>
        /// Upsert defaults match Create: a user call with audit overwrite on.
        /// </summary>
        public static Error Upsert(Command cmdDB, User user, DatabaseObject obj)
        {
            return Upsert(cmdDB, user, obj, false, true);
        }

        public static Error Upsert(Command cmdDB, User user, DatabaseObject objUpsert, bool bIsSystemCall, bool bOverwriteAuditInfo, bool bIsStandard = false)
        {
            Error error = Upsert(cmdDB, user, new DatabaseObject[] { objUpsert }, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);
            if (error.Success)
            {
                return Error.SuccessWithData(((DatabaseObject[])error.Data)[0]);
            }
            else if (error.ErrorCode == ErrorCode.MultipleErrors)
            {
                return ((Error[])error.Data)[0];
            }
            return error;
        }

        public static Error Upsert(Command cmdDB, User user, DatabaseObject[] recordsToUpsert)
        {
            return Upsert(cmdDB, user, recordsToUpsert, false, true);
        }

        /// <summary>
        /// Only this public form takes a savepoint; UpsertInternal does not take one itself.
        /// </summary>
        public static Error Upsert(Command command, User userLoggedIn, DatabaseObject[] recordsToUpsert, bool bIsSystemCall, bool bOverwriteAuditInfo = false, bool bIsStandard = false)
        {
            string strTransactionId = command.Connection.SavePoint();
            Error error = Data.UpsertInternal(command, userLoggedIn, recordsToUpsert, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);

            if (!error.Success)
            {
                command.Connection.RollbackToSavePoint(strTransactionId);
            }
            return error;
        }

        /// <summary>
        /// Splits a batch into creates and updates by whether each record's Id passes IsValidId. It
        /// runs CreateInternal on the creates, then UpdateInternal on the updates, and maps results
        /// and errors back to their input positions. It takes no savepoint, so a caller must handle
        /// rollback.
        /// </summary>
        public static Error UpsertInternal(Command command, User userLoggedIn, DatabaseObject[] recordsToUpsert, bool bIsSystemCall, bool bOverwriteAuditInfo = false, bool bIsStandard = false)
        {
            if (recordsToUpsert == null)
            {
                return new Error(ErrorCode.NullValueNotAllowed);
            }

            try
            {
                //Seggregate the to be Updated Items and to be created items
                Dictionary<int, int> mapUpdate = new Dictionary<int, int>();
                Dictionary<int, int> mapInsert = new Dictionary<int, int>();

                List<DatabaseObject> upsertsToUpdate = new List<DatabaseObject>();
                List<DatabaseObject> upsertsToCreate = new List<DatabaseObject>();

                // The maps go from position in the sub-batch to position in the input. Example:
                // [new, Id1, new] gives mapInsert {0→0, 1→2} and mapUpdate {0→1}.
                for (int i = 0; i < recordsToUpsert.Length; ++i)
                {
                    DatabaseObject objUpsert = recordsToUpsert[i];

                    if (ValidationHelper.IsValidId(objUpsert.Id))
                    {
                        upsertsToUpdate.Add(objUpsert);
                        mapUpdate[upsertsToUpdate.Count - 1] = i;
                    }
                    else
                    {
                        upsertsToCreate.Add(objUpsert);
                        mapInsert[upsertsToCreate.Count - 1] = i;
                    }
                }

                Error[] arrErrors = new Error[recordsToUpsert.Length];
                DatabaseObject[] upserts = new DatabaseObject[recordsToUpsert.Length];
                Error error = null;

                if (upsertsToCreate != null && upsertsToCreate.Count > 0)
                {
                    // Creates run first. On a MultipleErrors failure, each create's error moves to
                    // its input slot, and every update slot is marked RolledBack even though no
                    // update has run yet.
                    error = CreateInternal(command, userLoggedIn, upsertsToCreate.ToArray(), bIsSystemCall, bOverwriteAuditInfo, bIsStandard);
                    if (!error.Success)
                    {
                        //Now let us correct the error indexes
                        if (error.ErrorCode == ErrorCode.MultipleErrors)
                        {
                            Error[] arrErrors2 = (Error[])error.Data;

                            foreach (int iErrorIndex in mapInsert.Keys)
                            {
                                arrErrors[mapInsert[iErrorIndex]] = arrErrors2[iErrorIndex];
                            }

                            foreach (int iErrorIndex in mapUpdate.Keys)
                            {
                                arrErrors[mapUpdate[iErrorIndex]] = Error.RolledBack;
                            }

                            error = new Error(ErrorCode.MultipleErrors);
                            error.Data = arrErrors;
                            return error;
                        }

                        return error;
                    }

                    // Created records land at their input positions. Update positions stay null
                    // until the update step.
                    foreach (int iErrorIndex in mapInsert.Keys)
                    {
                        upserts[mapInsert[iErrorIndex]] = ((DatabaseObject[])error.Data)[iErrorIndex];
                    }
                }

                if (upsertsToUpdate != null && upsertsToUpdate.Count > 0)
                {
                    // Updates run after the creates, on the same command. On failure, the create
                    // slots are marked RolledBack, because the outer savepoint rollback removes
                    // those inserts as well.
                    error = UpdateInternal(command, userLoggedIn, upsertsToUpdate.ToArray(), bIsSystemCall, bOverwriteAuditInfo, bIsStandard);

                    if (!error.Success)
                    {
                        //Now let us correct the error indexes
                        if (error.ErrorCode == ErrorCode.MultipleErrors)
                        {
                            Error[] arrErrors2 = (Error[])error.Data;

                            foreach (int iErrorIndex in mapUpdate.Keys)
                            {
                                arrErrors[mapUpdate[iErrorIndex]] = arrErrors2[iErrorIndex];
                            }

                            foreach (int iErrorIndex in mapInsert.Keys)
                            {
                                arrErrors[mapInsert[iErrorIndex]] = Error.RolledBack;
                            }

                            error = new Error(ErrorCode.MultipleErrors);
                            error.Data = arrErrors;
                            return error;

                        }
                        return error;
                    }


                    foreach (int iErrorIndex in mapUpdate.Keys)
                    {
                        upserts[mapUpdate[iErrorIndex]] = ((DatabaseObject[])error.Data)[iErrorIndex];
                    }
                }

                // Data holds the created and updated records in input order.
                error = Error.SuccessWithData(upserts);
                return error;
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Upserts matched on key fields instead of Id. It builds a SQL expression that joins the
        /// key values with '$' and builds the same string for each input record. The strings go to
        /// the database as a table-valued parameter, and the Id of every stored row whose key is
        /// among them is copied onto the matching input record. Matched records then update and the
        /// rest are created.
        /// </summary>
        public static Error UpsertWithKey(Command command, User userLoggedIn, DatabaseObject[] recordsToUpsert, string strKeyFields, bool bIsSystemCall = false, bool bOverwriteAuditInfo = false, bool bIsStandard = false)
        {
            string strObjType = recordsToUpsert[0].ObjType;
            Error error = Metadata.GetObjectDef(command, userLoggedIn, strObjType, DeletedOption.NonDeletedOnly);
            if (!error.Success)
            {
                return error;
            }
            error = Metadata.GetObjectFields(command, userLoggedIn, strObjType);
            if (!error.Success)
            {
                return error;
            }
            Dictionary<string, FieldDef> dictFields = (Dictionary<string, FieldDef>)error.Data;

            // Key names may be separated by commas or semicolons, and they are not trimmed.
            string[] arrKeyFields = strKeyFields.Split(new char[] { ',', ';' });
            int nKeys = arrKeyFields.Length;
            StringBuilder sbKeys = new StringBuilder();

            for (int i = 0; i < nKeys; ++i)
            {
                string strKeyField = arrKeyFields[i];
                if (!dictFields.ContainsKey(strKeyField))
                {
                    return new Error(ErrorCode.NoSuchField, new string[] { strKeyField });
                }
                FieldDef field = dictFields[strKeyField];
                // Only identifier, reference, date, integer, check box, picklist, email, url, text
                // box, name and combo box fields can be keys. Each must be at most 120 long, to
                // fit the nvarchar(120) cast. Any other type gives InvalidFieldType.
                switch (field.DisplayType)
                {
                    case FieldDisplayType.Id:
                    case FieldDisplayType.ReferenceById:
                    case FieldDisplayType.ReferenceByName:
                    case FieldDisplayType.Date:
                    case FieldDisplayType.Int:
                    case FieldDisplayType.BigInt:
                    case FieldDisplayType.CheckBox:
                    case FieldDisplayType.PickList:
                    case FieldDisplayType.Email:
                    case FieldDisplayType.Url:
                    case FieldDisplayType.TextBox:
                    case FieldDisplayType.Name:
						case FieldDisplayType.ComboBox:
                        if (field.Length > 120)
                        {
                            return new Error(ErrorCode.MaxLengthExceeded, new string[] { strKeyField, "120" });
                        }
                        break;
                    default:
                        return new Error(ErrorCode.InvalidFieldType, new string[] { strKeyField });
                }

                sbKeys.Append("COALESCE(CAST([");
                sbKeys.Append(strKeyField);
                // This builds a SQL expression that joins the key columns, as text and NULL as
                // empty, with '$'. Example: keys "A,B" give
                // "COALESCE(CAST([A] AS nvarchar(120)), '') + '$' +COALESCE(CAST([B] ...", and the
                // trailing '+' is removed below.
                sbKeys.Append("] AS nvarchar(120)), '') + '$' +");
            }

            sbKeys.Remove(sbKeys.Length - 1, 1);
            // MariaDB form: '+' adds numbers there, so the key is joined with CONCAT; a bit
            // column is joined as its number.
            if (DBConType == DatabaseType.Odbc)
            {
                // Example: keys A and B give CONCAT(COALESCE([A], ''), '$', COALESCE([B], ''),
                // '$'), which yields "x$y$" for the values x and y, just like the other form.
                sbKeys = new StringBuilder("CONCAT(" + string.Join(", '$', ", arrKeyFields.Select(f => "COALESCE([" + f + "]" + (dictFields[f].DBTypeEnum == FieldDatabaseType.bit ? " + 0" : "") + ", '')")) + ", '$')");
            }

            // Every input record is keyed by its match string. Two records with the same key
            // values leave only the later one in this dictionary, though both stay in
            // recordsToUpsert.
            Dictionary<string, DatabaseObject> itemsForInsert = new Dictionary<string, DatabaseObject>(StringComparer.InvariantCultureIgnoreCase);
            List<SqlDataRecord> strDataRecordKeys = new List<SqlDataRecord>();

            foreach (DatabaseObject kv in recordsToUpsert)
            {
                StringBuilder sbMatchValue = new StringBuilder();
                for (int i = 0; i < nKeys; ++i)
                {
                    // Each key value goes through GetDBValue first, so it is in its stored form.
                    object inValueField = dictFields[arrKeyFields[i]].GetDBValue(userLoggedIn, kv[arrKeyFields[i]]);
                    if (inValueField != null)
                    {
                        sbMatchValue.Append(inValueField.ToString());
                    }
                    // The key is built from the values as they are stored, with the same separator
                    // as the SQL side. Example: A = "x", B = "y" gives "x$y$". A null value adds
                    // only the '$'.
                    sbMatchValue.Append('$');
                }
                
                string strMatchValue = sbMatchValue.ToString();
                itemsForInsert[strMatchValue] = kv;

                SqlDataRecord srd = new SqlDataRecord(Data.fieldId);
                srd.SetString(0, strMatchValue);
                strDataRecordKeys.Add(srd);
            }
            
            // The keys travel as a StringArray table-valued parameter with one Id column, built on
            // fieldId.
            command.AddParameter("@keys", SqlDbType.Structured, "StringArray", strDataRecordKeys);

            // This generator is built without DBQueryType.
            Generator genQuery = new Generator();
            genQuery.AddTable(strObjType);
            genQuery.AddField("Id");
            genQuery.AddField(sbKeys.ToString(), "key", true);

            // The selected key column and the filter use the same expression, so the key read back
            // can be compared with the strings that were sent.
            Criteria criteriaUpsertDetect = new Criteria(sbKeys.ToString(), Operator.In, "(Select Id From @keys)");
            genQuery.AddWhereCriteria(criteriaUpsertDetect);
            command.CommandText = genQuery.GenerateSelectQuery();

            DataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    string strMatch = reader.GetString(1);
                    // The dictionary ignores case, so a stored key that differs only in case still
                    // matches.
                    if (itemsForInsert.ContainsKey(strMatch))
                    {
                        //We got a match so set the proper ID for that match
                        itemsForInsert[strMatch].Id = reader.GetString(0);
                    }
                }
            }
            finally
            {
                reader.Close();
            }

            // Matched records now carry stored Ids, so UpsertInternal sends them to update.
            // Unmatched records keep their own Id, or none.
            return UpsertInternal(command, userLoggedIn, recordsToUpsert, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);
        }

        /// <summary>
        /// A plain Delete is a user call with audit overwrite on.
        /// </summary>
        public static Error Delete(Command command, User userLoggedIn, DatabaseObject recordToDelete)
        {
            return Delete(command, userLoggedIn, recordToDelete, true, false);
        }

        public static Error Delete(Command command, User userLoggedIn, DatabaseObject[] recordsToDelete)
        {
            return Delete(command, userLoggedIn, recordsToDelete, true, false);
        }

        public static Error Delete(Command command, User userLoggedIn, DatabaseObject recordToDelete, bool bOverwriteAuditInfo, bool bIsSystemCall = false, bool bIsStandard = false)
        {
            Error error = Delete(command, userLoggedIn, new DatabaseObject[] { recordToDelete }, bOverwriteAuditInfo, bIsSystemCall, bIsStandard);

            // Only the MultipleErrors case is unwrapped. On success, the Error is returned as is,
            // and its Data is the array of every record deleted, cascaded children included.
            if (error.ErrorCode == ErrorCode.MultipleErrors)
            {
                //The error happened out of Multi Errors.
                return ((Error[])error.Data)[0];
            }

            return error;
        }

        public static Error Delete(Command command, User userLoggedIn, DatabaseObject[] recordsToDelete, bool bOverwriteAuditInfo, bool bIsSystemCall = false, bool bIsStandard = false)
        {
            string strTransactionId = command.Connection.SavePoint();
            Error error = Data.DeleteInternal(command, userLoggedIn, recordsToDelete, bOverwriteAuditInfo, bIsSystemCall, bIsStandard);

            // A failure whose code is Exception is returned without rolling back to the savepoint.
            // Any other failure rolls back.
            if (!error.Success && error.ErrorCode != ErrorCode.Exception)
            {
                command.Connection.RollbackToSavePoint(strTransactionId);
            }
            return error;
        }

        /// <summary>
        /// Soft-deletes a batch of one type, first deleting non-deleted children whose reference
        /// field says DeleteThisRecord. It checks that the records exist and are not yet deleted,
        /// and refuses when a DoNotAllow reference points at them. It then runs the before-delete
        /// triggers, sets IsDeleted = 1, recomputes rollups, runs the standard after-trigger,
        /// clears schedule logs and runs the configured after-trigger. recordsDeleted is shared
        /// with the recursive calls.
        /// </summary>
        private static Error DeleteInternal(Command command, User userLoggedIn, DatabaseObject[] recordsToDelete, bool bOverwriteAuditInfo, bool bIsSystemCall = false, bool bIsStandard = false, Dictionary<string, DatabaseObject> recordsDeleted = null, bool bDeleteForceFull = false)
        {
            if (recordsToDelete == null || recordsToDelete.Length == 0)
            {
                return new Error(ErrorCode.NullValueNotAllowed);
            }

            if (!bIsSystemCall)
            {
                Error errorSecurity = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Delete, recordsToDelete[0].ObjType);
                if (!errorSecurity.Success)
                {
                    return errorSecurity;
                }
            }

            // Deleting ObjectDef records turns on full mode, which skips the DoNotAllow check here
            // and in every recursive call below.
            if (recordsToDelete[0].ObjType.Equals("ObjectDef", StringComparison.InvariantCultureIgnoreCase))
            {
                bDeleteForceFull = true;
            }

            if (recordsDeleted == null)
            {
                recordsDeleted = new Dictionary<string, DatabaseObject>(StringComparer.InvariantCultureIgnoreCase);
            }

            Error[] arrErrors = new Error[recordsToDelete.Length];
            DatabaseObject[] deleteItems = new DatabaseObject[recordsToDelete.Length];
            try
            {
                Dictionary<string, int> setRecordIds = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                Dictionary<string, int> setRecordIdsPending = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                Dictionary<string, int> setRecordNameIds = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                List<Data.DataRecord> dataRecordIds = new List<Data.DataRecord>();

                string strObjType = recordsToDelete[0].ObjType;

                //Make sure all items passed are of the same type or not.
                Error errorTemp = Metadata.GetObjectDef(command, userLoggedIn, strObjType);
                if (!errorTemp.Success)
                {
                    return errorTemp;
                }
                ObjectDef objectDef = (ObjectDef)errorTemp.Data;

                for (int i = 0; i < recordsToDelete.Length; ++i)
                {
                    if (string.IsNullOrWhiteSpace(recordsToDelete[i].ObjType))
                    {
                        arrErrors[i] = new Error(ErrorCode.ObjectTypeNotSpecified);
                    }
                    else if (!ValidationHelper.IsValidId(recordsToDelete[i].Id))
                    {
                        arrErrors[i] = new Error(ErrorCode.InvalidId);
                    }
                    else
                    {
                        DatabaseObject copyInst = deleteItems[i] = new DatabaseObject(recordsToDelete[i].ObjType);
                        copyInst.Id = recordsToDelete[i].Id;

                        // An Id already in recordsDeleted was finished earlier in this call tree,
                        // so it is reported as CircularReferenceFound.
                        if (recordsDeleted.ContainsKey(copyInst.Id))
                        {
                            arrErrors[i] = new Error(ErrorCode.CircularReferenceFound);
                        }
                        // Ids are collected for the @recordIds table-valued parameter.
                        // setRecordIds maps each Id to its input position, and setRecordIdsPending
                        // starts out holding all of them.
                        dataRecordIds.Add(new DataRecord(Data.fieldId, copyInst.Id));
                        if (!String.Equals(copyInst.ObjType, strObjType, StringComparison.InvariantCultureIgnoreCase))
                        {
                            arrErrors[i] = new Error(ErrorCode.BulkOperationOnSameTypeOnly);
                        }

                        setRecordIds[copyInst.Id] = i;
                        setRecordIdsPending[copyInst.Id] = i;
                    }
                }

                Error error = Error.CheckForMultipleErrors(arrErrors);

                if (!error.Success)
                {
                    return error;
                }

                //Now read all the existing records so we can find out what we are deleting.
                command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);

                // One read brings Name and IsDeleted for every requested Id. Ids still in
                // setRecordIdsPending afterwards are missing from the table.
                command.CommandText = String.Format("Select Id, Name, IsDeleted From [{0}] Where Id in (Select Id From @recordIds)", strObjType);

                DataReader readerDB = command.ExecuteReader();
                List<Data.DataRecord> dataRecordNames = new List<Data.DataRecord>();
                while (readerDB.Read())
                {
                    string strName = readerDB.GetString(1);
                    string strId = readerDB.GetString(0);
                    bool bIsDeleted = readerDB.GetBoolean(2);
                    if (setRecordIds.ContainsKey(strId))
                    {
                        // Names of the found records feed @recordNames. Non-empty names map back
                        // to their input position so references by name can be traced.
                        dataRecordNames.Add(new DataRecord(Data.fieldId, strName));
                        int iRecordIndex = setRecordIds[strId];
                        setRecordIdsPending.Remove(strId);
                        deleteItems[iRecordIndex].Name = strName;
                        deleteItems[iRecordIndex].IsDeleted = bIsDeleted;

						if (!String.IsNullOrWhiteSpace(strName))
						{
							setRecordNameIds[strName] = iRecordIndex;
						}

                        if (bIsDeleted)
                        {
                            arrErrors[iRecordIndex] = new Error(ErrorCode.RecordAlreadyDeleted);
                        }
                    }
                }
                readerDB.Close();

                if (setRecordIdsPending.Count > 0)
                {
                    foreach (var iIndex in setRecordIdsPending.Values)
                    {
                        arrErrors[iIndex] = new Error(ErrorCode.DoesNotExist);
                    }
                }

                error = Error.CheckForMultipleErrors(arrErrors);

                if (!error.Success)
                {
                    return error;
                }

                // @recordNames is added next to @recordIds on the same command, for the reference
                // queries.
                command.AddParameter("@recordNames", SqlDbType.Structured, "StringArray", dataRecordNames);

                error = Metadata.GetAllFields(command, userLoggedIn);
                if (!error.Success)
                {
                    return error;
                }

                FieldDef[] allFields = (FieldDef[])error.Data;
                // Related fields are reference fields, on any object, whose referenced object is
                // the type being deleted.
                var relatedFields = allFields.Where(field =>
                                                        {
                                                            if (field.DisplayType == FieldDisplayType.ReferenceById || field.DisplayType == FieldDisplayType.ReferenceByName)
                                                            {
                                                                return field.ReferenceObjectName.Name.Equals(strObjType, StringComparison.InvariantCultureIgnoreCase);
                                                            }
                                                            return false;
                                                        }
                                                   );
                // Each DoNotAllow field becomes one SELECT of live referencing rows, tagged with
                // the referencing object, the reference value and a ReferenceType. ReferenceById
                // fields are compared with the names being deleted and tagged 1. Other reference
                // fields are compared with the Ids and tagged 0. The SELECTs are joined with
                // union.
                var relatedFieldQueriesException = relatedFields.Where(field =>
                                                                {
                                                                    return field.OnParentDeleteAction == FieldOnParentDeleteAction.DoNotAllow;
                                                                }
                                                            )
					.Select(field =>
					{
						if (field.DisplayType == FieldDisplayType.ReferenceById)
						{
							return String.Format("Select Id, Name, '{0}' as 'ObjType', [{1}] as 'Reference', 1 as 'ReferenceType' From [{0}] Where {1} in (Select Id From @recordNames) And IsDeleted = 0\n", field.ObjectName.Name, field.Name);
						}
						else
						{
							return String.Format("Select Id, Name, '{0}' as [ObjType], [{1}] as 'Reference', 0 as 'ReferenceType' From [{0}] Where {1} in (Select Id From @recordIds)  And IsDeleted = 0\n", field.ObjectName.Name, field.Name);
						}
					}
                );

                if (!bDeleteForceFull)
                {
                    command.CommandText = String.Join("union\n", relatedFieldQueriesException);

                    // When there is no DoNotAllow field, the text is empty and the check is
                    // skipped.
                    if (!String.IsNullOrWhiteSpace(command.CommandText))
                    {
                        readerDB = command.ExecuteReader();

                        while (readerDB.Read())
                        {
                            DatabaseObject updateInst = new DatabaseObject(readerDB.GetString(2));
                            updateInst.Id = readerDB.GetString(0);
                            updateInst.Name = readerDB.GetString(1);

                            string strReferenceId = readerDB.GetString(3);

                            Error errorInner = null;
                            // Tag 0 finds the input position through the Id, and tag 1 through the
                            // name. The first reference to a record replaces its error with
                            // CanNotDeleteAsReferenced and a fresh list; later references append
                            // to that list.
                            switch (readerDB.GetInt32(4))
                            {
                                case 0:
                                    errorInner = arrErrors[setRecordIds[strReferenceId]];
                                    if (errorInner == null || errorInner.ErrorCode != ErrorCode.CanNotDeleteAsReferenced)
                                    {
                                        arrErrors[setRecordIds[strReferenceId]] = errorInner = new Error(ErrorCode.CanNotDeleteAsReferenced);
                                        errorInner["References"] = new List<DatabaseObject>();
                                    }
                                    break;
                                case 1:
                                    errorInner = arrErrors[setRecordNameIds[strReferenceId]];
                                    if (errorInner == null || errorInner.ErrorCode != ErrorCode.CanNotDeleteAsReferenced)
                                    {
                                        arrErrors[setRecordNameIds[strReferenceId]] = errorInner = new Error(ErrorCode.CanNotDeleteAsReferenced);
                                        errorInner["References"] = new List<DatabaseObject>();
                                    }
                                    break;
                            }

                            ((List<DatabaseObject>)errorInner["References"]).Add(updateInst);
                        }

                        readerDB.Close();

                        error = Error.CheckForMultipleErrors(arrErrors);

                        if (!error.Success)
                        {
                            // The lists of referencing records are turned into arrays before the
                            // errors are returned.
                            foreach (var errorInner in arrErrors)
                            {
                                if (errorInner != null && errorInner.ErrorCode == ErrorCode.CanNotDeleteAsReferenced)
                                {
                                    errorInner["References"] = ((List<DatabaseObject>)errorInner["References"]).ToArray();
                                }
                            }
                            return error;
                        }
                    }
                }

                // Each DeleteThisRecord field becomes one SELECT of live child rows. As in the
                // check above, ReferenceById fields are compared with names and other reference
                // fields with Ids.
                var relatedFieldQueries = relatedFields.Where(field =>
                                                                {
                                                                    return field.OnParentDeleteAction == FieldOnParentDeleteAction.DeleteThisRecord;
                                                                }
                                                            )
					.Select(field =>
					{
						if (field.DisplayType == FieldDisplayType.ReferenceById)
						{
							return String.Format("Select Id, Name, '{0}' as 'ObjType' From [{0}] Where {1} in (Select Id From @recordNames) And IsDeleted = 0\n", field.ObjectName.Name, field.Name);
						}
						else
						{
							return String.Format("Select Id, Name, '{0}' as [ObjType] From [{0}] Where {1} in (Select Id From @recordIds)  And IsDeleted = 0\n", field.ObjectName.Name, field.Name);
						}
					}
                );

                foreach (string strSql in relatedFieldQueries)
                {
                    // Both parameters are added again on every pass, because the recursive call
                    // clears the command's parameters in its finally block.
                    command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);
                    command.AddParameter("@recordNames", SqlDbType.Structured, "StringArray", dataRecordNames);
                    command.CommandText = strSql;
                    readerDB = command.ExecuteReader();
                    List<DatabaseObject> relatedRecordsForDelete = new List<DatabaseObject>();
                    while (readerDB.Read())
                    {
                        relatedRecordsForDelete.Add(new DatabaseObject(readerDB.GetString(2)) { Id = readerDB.GetString(0), Name = readerDB.GetString(1) });
                    }
                    readerDB.Close();
                    if (relatedRecordsForDelete.Count > 0)
                    {
                        // Children are deleted first, recursively and with the same
                        // recordsDeleted, before this batch's triggers and update run. A child
                        // failure stops the parent.
                        error = Data.DeleteInternal(command, userLoggedIn, relatedRecordsForDelete.ToArray(), bOverwriteAuditInfo, bIsSystemCall, bIsStandard, recordsDeleted, bDeleteForceFull);
                        if (!error.Success)
                        {
                            return error;
                        }
                    }
                }

                IStandardTrigger objectTrigger = IStandardTrigger.GetInstance(objectDef.Name, command, userLoggedIn);
                if (objectTrigger != null)
                {
                    objectTrigger.OnBeforeDelete(deleteItems);
                }

                error = Error.CheckForMultipleErrors(deleteItems.Select(r => r.Error).ToArray());

                if (!error.Success)
                {
                    return error;
                }

                ITrigger trigger = ITrigger.GetInstance(objectDef.Triggers, command, userLoggedIn);
                if (trigger != null)
                {
                    trigger.OnBeforeDelete(deleteItems);
                }

                error = Error.CheckForMultipleErrors(deleteItems.Select(r => r.Error).ToArray());

                if (!error.Success)
                {
                    return error;
                }

                // @recordIds is added once more after the recursion and the triggers, just before
                // the soft delete.
                command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);
                // Soft delete: the rows stay in the table, and only IsDeleted is set.
                command.CommandText = string.Format("Update [{0}] Set [IsDeleted] = 1 Where Id in (Select Id From @recordIds)", strObjType);
                command.ExecuteNonQuery();

                error = Data.CalculateRollups(command, userLoggedIn, objectDef, deleteItems);
                if (!error.Success)
                {
                    return error;
                }

                if (objectTrigger != null)
                {
                    objectTrigger.OnAfterDelete(deleteItems);
                }

                error = Error.CheckForMultipleErrors(deleteItems.Select(r => r.Error).ToArray());

                if (!error.Success)
                {
                    return error;
                }

                error = EventHandlerManager.DeleteScheduleLogByRecord(command, userLoggedIn, deleteItems);

                if (!error.Success)
                {
                    return error;
                }

                if (trigger != null)
                {
                    trigger.OnAfterDelete(deleteItems);
                }

                error = Error.CheckForMultipleErrors(deleteItems.Select(r => r.Error).ToArray());

                if (!error.Success)
                {
                    return error;
                }


                // An Id repeated in the batch makes recordsDeleted.Add throw, and the catch below
                // returns that exception as an Error.
                foreach (DatabaseObject deleteItem in deleteItems)
                {
                    deleteItem.IsDeleted = true;
                    recordsDeleted.Add(deleteItem.Id, deleteItem);
                    deleteItem.IsCreated = false;
                }

                return Error.SuccessWithData(recordsDeleted.Values.ToArray());
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
            finally
            {
                command.ClearParameters();
            }
        }

        /// <summary>
        /// A plain Undelete is a user call.
        /// </summary>
        public static Error Undelete(Command command, User userLoggedIn, DatabaseObject recordToDelete)
        {
            return Undelete(command, userLoggedIn, recordToDelete, false, false);
        }

        public static Error Undelete(Command command, User userLoggedIn, DatabaseObject[] recordsToDelete)
        {
            return Undelete(command, userLoggedIn, recordsToDelete, false, false);
        }

        public static Error Undelete(Command command, User userLoggedIn, DatabaseObject recordToUndelete, bool bIsSystemCall = false, bool bIsStandard = false)
        {
            Error error = Undelete(command, userLoggedIn, new DatabaseObject[] { recordToUndelete }, bIsSystemCall, bIsStandard);

            if (error.ErrorCode == ErrorCode.MultipleErrors)
            {
                //The error happened out of Multi Errors.
                return ((Error[])error.Data)[0];
            }

            return error;
        }

        /// <summary>
        /// As with Delete, a failure coded Exception skips the rollback to the savepoint.
        /// </summary>
        public static Error Undelete(Command command, User userLoggedIn, DatabaseObject[] recordsToUndelete, bool bIsSystemCall = false, bool bIsStandard = false)
        {
            string strTransactionId = command.Connection.SavePoint();
            Error error = Data.UndeleteInternal(command, userLoggedIn, recordsToUndelete, bIsSystemCall, bIsStandard);

            if (!error.Success && error.ErrorCode != ErrorCode.Exception)
            {
                command.Connection.RollbackToSavePoint(strTransactionId);
            }
            return error;
        }

        /// <summary>
        /// Reverses a soft delete for a batch of one type. It checks that the records exist and are
        /// deleted, then restores deleted DeleteThisRecord children by recursion. It runs the
        /// before-undelete triggers, sets IsDeleted = 0, recomputes rollups and runs the
        /// after-undelete triggers. There is no DoNotAllow check. recordsUndeleted is shared with
        /// the recursive calls and returned as Data.
        /// </summary>
        private static Error UndeleteInternal(Command command, User userLoggedIn, DatabaseObject[] recordsToUndelete, bool bIsSystemCall = false, bool bIsStandard = false, Dictionary<string, DatabaseObject> recordsUndeleted = null)
        {
            if (recordsToUndelete == null)
            {
                return new Error(ErrorCode.NullValueNotAllowed);
            }

            if (!bIsSystemCall)
            {
                // Undelete is checked against the Delete permission.
                Error errorSecurity = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Delete, recordsToUndelete[0].ObjType);
                if (!errorSecurity.Success)
                {
                    return errorSecurity;
                }
            }

            if (recordsUndeleted == null)
            {
                recordsUndeleted = new Dictionary<string, DatabaseObject>(StringComparer.InvariantCultureIgnoreCase);
            }

            Error[] arrErrors = new Error[recordsToUndelete.Length];
            DatabaseObject[] undeleteItems = new DatabaseObject[recordsToUndelete.Length];
            try
            {
                Dictionary<string, int> setRecordIds = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                Dictionary<string, int> setRecordIdsPending = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                Dictionary<string, int> setRecordNameIds = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                List<Data.DataRecord> dataRecordIds = new List<Data.DataRecord>();
                
                string strObjType = recordsToUndelete[0].ObjType;

                //Make sure all items passed are of the same type or not.
                Error errorTemp = Metadata.GetObjectDef(command, userLoggedIn, strObjType);
                if (!errorTemp.Success)
                {
                    return errorTemp;
                }
                ObjectDef objectDef = (ObjectDef)errorTemp.Data;

                for (int i = 0; i < recordsToUndelete.Length; ++i)
                {
                    DatabaseObject copyInst = undeleteItems[i] = new DatabaseObject(recordsToUndelete[i].ObjType);
                    copyInst.Id = recordsToUndelete[i].Id;

                    if (string.IsNullOrWhiteSpace(recordsToUndelete[i].ObjType))
                    {
                        arrErrors[i] = new Error(ErrorCode.ObjectTypeNotSpecified);
                    }
                    else if (!ValidationHelper.IsValidId(recordsToUndelete[i].Id))
                    {
                        arrErrors[i] = new Error(ErrorCode.InvalidId);
                    }
                    else
                    {
                        if (recordsUndeleted.ContainsKey(copyInst.Id))
                        {
                            arrErrors[i] = new Error(ErrorCode.CircularReferenceFound);
                        }
                        dataRecordIds.Add(new DataRecord(Data.fieldId, copyInst.Id));
                        if (!String.Equals(copyInst.ObjType, strObjType, StringComparison.InvariantCultureIgnoreCase))
                        {
                            arrErrors[i] = new Error(ErrorCode.BulkOperationOnSameTypeOnly);
                        }

                        setRecordIds[copyInst.Id] = i;
                        setRecordIdsPending[copyInst.Id] = i;
                    }
                }

                Error error = Error.CheckForMultipleErrors(arrErrors);

                if (!error.Success)
                {
                    return error;
                }

                //Now read all the existing records so we can find out what we are restoring.
                command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);

                command.CommandText = String.Format("Select Id, Name, IsDeleted From [{0}] Where Id in (Select Id From @recordIds)", strObjType);

                DataReader readerDB = command.ExecuteReader();
                List<Data.DataRecord> dataRecordNames = new List<Data.DataRecord>();
                while (readerDB.Read())
                {
                    string strName = readerDB.GetString(1);
                    string strId = readerDB.GetString(0);
                    bool bIsDeleted = readerDB.GetBoolean(2);

                    // Rows are matched to input positions without ContainsKey. Every returned Id
                    // was sent in @recordIds, and the dictionary ignores case.
                    int iRecordIndex = setRecordIds[strId];
                    setRecordIdsPending.Remove(strId);

                    dataRecordNames.Add(new DataRecord(Data.fieldId, strName));
                    // A record that is not deleted fails with CanUndeleteOnlyDeletedRecords.
                    if (!bIsDeleted)
                    {
                        arrErrors[iRecordIndex] = new Error(ErrorCode.CanUndeleteOnlyDeletedRecords);
                    }
                    undeleteItems[iRecordIndex].Name = strName;

                    if (!String.IsNullOrWhiteSpace(strName))
                    {
                        setRecordNameIds[strName] = iRecordIndex;
                    }
                }
                readerDB.Close();

                if (setRecordIdsPending.Count > 0)
                {
                    foreach (var iIndex in setRecordIdsPending.Values)
                    {
                        arrErrors[iIndex] = new Error(ErrorCode.DoesNotExist);
                    }
                }

                error = Error.CheckForMultipleErrors(arrErrors);

                if (!error.Success)
                {
                    return error;
                }

                command.AddParameter("@recordNames", SqlDbType.Structured, "StringArray", dataRecordNames);

                error = Metadata.GetAllFields(command, userLoggedIn);
                if (!error.Success)
                {
                    return error;
                }

                FieldDef[] allFields = (FieldDef[])error.Data;
                var relatedFields = allFields.Where(field =>
                {
                    if (field.DisplayType == FieldDisplayType.ReferenceById || field.DisplayType == FieldDisplayType.ReferenceByName)
                    {
                        return field.ReferenceObjectName.Name.Equals(strObjType, StringComparison.InvariantCultureIgnoreCase);
                    }
                    return false;
                }
                                           );
				// The children to restore are those still marked deleted (IsDeleted = 1) under
				// DeleteThisRecord fields. They are matched as in DeleteInternal: ReferenceById
				// fields against names, other reference fields against Ids.
				var relatedFieldQueries = relatedFields.Where(field =>
																{
																	return field.OnParentDeleteAction == FieldOnParentDeleteAction.DeleteThisRecord;
																}
															)
					.Select(field =>
					{
						if (field.DisplayType == FieldDisplayType.ReferenceById)
						{
							return String.Format("Select Id, Name, '{0}' as 'ObjType' From [{0}] Where {1} in (Select Id From @recordNames) And IsDeleted = 1\n", field.ObjectName.Name, field.Name);
						}
						else
						{
							return String.Format("Select Id, Name, '{0}' as [ObjType] From [{0}] Where {1} in (Select Id From @recordIds)  And IsDeleted = 1\n", field.ObjectName.Name, field.Name);
						}
					}
				);

                foreach (string strSql in relatedFieldQueries)
                {
                    // Parameters are re-added on each pass, because the recursive call clears
                    // them.
                    command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);
                    command.AddParameter("@recordNames", SqlDbType.Structured, "StringArray", dataRecordNames);
                    command.CommandText = strSql;
                    readerDB = command.ExecuteReader();
                    List<DatabaseObject> relatedRecordsForUndelete = new List<DatabaseObject>();
                    while (readerDB.Read())
                    {
                        relatedRecordsForUndelete.Add(new DatabaseObject(readerDB.GetString(2)) { Id = readerDB.GetString(0), Name = readerDB.GetString(1) });
                    }
                    readerDB.Close();
                    if (relatedRecordsForUndelete.Count > 0)
                    {
                        error = Data.UndeleteInternal(command, userLoggedIn, relatedRecordsForUndelete.ToArray(), bIsSystemCall, bIsStandard, recordsUndeleted);
                        if (!error.Success)
                        {
                            return error;
                        }
                    }
                }

                IStandardTrigger objectTrigger = IStandardTrigger.GetInstance(objectDef.Name, command, userLoggedIn);
                if (objectTrigger != null)
                {
                    objectTrigger.OnBeforeUndelete(undeleteItems);
                }

                error = Error.CheckForMultipleErrors(undeleteItems.Select(r => r.Error).ToArray());

                if (!error.Success)
                {
                    return error;
                }

                ITrigger trigger = ITrigger.GetInstance(objectDef.Triggers, command, userLoggedIn);
                if (trigger != null)
                {
                    trigger.OnBeforeUndelete(undeleteItems);
                }

                error = Error.CheckForMultipleErrors(undeleteItems.Select(r => r.Error).ToArray());

                if (!error.Success)
                {
                    return error;
                }

                command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);
                // Restores the rows by clearing IsDeleted.
                command.CommandText = string.Format("Update [{0}] Set [IsDeleted] = 0 Where Id in (Select Id From @recordIds)", strObjType);
                command.ExecuteNonQuery();

                error = Data.CalculateRollups(command, userLoggedIn, objectDef, undeleteItems);
                if (!error.Success)
                {
                    return error;
                }

                if (objectTrigger != null)
                {
                    objectTrigger.OnAfterUndelete(undeleteItems);
                }

                error = Error.CheckForMultipleErrors(undeleteItems.Select(r => r.Error).ToArray());

                if (!error.Success)
                {
                    return error;
                }

                if (trigger != null)
                {
                    trigger.OnAfterUndelete(undeleteItems);
                }

                error = Error.CheckForMultipleErrors(undeleteItems.Select(r => r.Error).ToArray());

                if (!error.Success)
                {
                    return error;
                }

                foreach (DatabaseObject undeleteItem in undeleteItems)
                {
                    undeleteItem.IsCreated = false;
                    recordsUndeleted.Add(undeleteItem.Id, undeleteItem);
                }

                // Data holds every record restored in this call tree, children included.
                return Error.SuccessWithData(recordsUndeleted.Values.ToArray());
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
            finally
            {
                command.ClearParameters();
            }
        }

        /// <summary>
        /// A plain Erase is a user call.
        /// </summary>
        public static Error Erase(Command command, User userLoggedIn, DatabaseObject recordToErase)
        {
            return Erase(command, userLoggedIn, recordToErase, false, false);
        }

        public static Error Erase(Command command, User userLoggedIn, DatabaseObject[] recordsToErase)
        {
            return Erase(command, userLoggedIn, recordsToErase, false, false);
        }

        public static Error Erase(Command command, User userLoggedIn, DatabaseObject recordToErase, bool bIsSystemCall = false, bool bIsStandard = false)
        {
            Error error = Erase(command, userLoggedIn, new DatabaseObject[] { recordToErase }, bIsSystemCall, bIsStandard);

            if (error.ErrorCode == ErrorCode.MultipleErrors)
            {
                //The error happened out of Multi Errors.
                return ((Error[])error.Data)[0];
            }

            return error;
        }
        /// <summary>
        /// Same rollback rule as Delete and Undelete.
        /// </summary>
        public static Error Erase(Command command, User userLoggedIn, DatabaseObject[] recordsToErase, bool bIsSystemCall = false, bool bIsStandard = false)
        {
            string strTransactionId = command.Connection.SavePoint();
            Error error = Data.EraseInternal(command, userLoggedIn, recordsToErase, bIsSystemCall, bIsStandard);

            if (!error.Success && error.ErrorCode != ErrorCode.Exception)
            {
                command.Connection.RollbackToSavePoint(strTransactionId);
            }

            return error;
        }

        /// <summary>
        /// Permanently removes records of one type that are already soft-deleted. Their deleted
        /// children under DeleteThisRecord fields are erased first, by recursion. No triggers or
        /// rollups run. recordsErased is shared with the recursion and returned as Data.
        /// </summary>
        private static Error EraseInternal(Command command, User userLoggedIn, DatabaseObject[] recordsToErase, bool bIsSystemCall, bool bIsStandard, Dictionary<string, DatabaseObject> recordsErased = null)
        {
            if (recordsToErase == null)
            {
                return new Error(ErrorCode.NullValueNotAllowed);
            }

            if (!bIsSystemCall)
            {
                // Erase is checked against the Delete permission.
                Error errorSecurity = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Delete, recordsToErase[0].ObjType);
                if (!errorSecurity.Success)
                {
                    return errorSecurity;
                }
            }

            if (recordsErased == null)
            {
                recordsErased = new Dictionary<string, DatabaseObject>(StringComparer.InvariantCultureIgnoreCase);
            }

            Error[] arrErrors = new Error[recordsToErase.Length];
            DatabaseObject[] eraseItems = new DatabaseObject[recordsToErase.Length];
            try
            {
                Dictionary<string, int> setRecordIds = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                Dictionary<string, int> setRecordIdsPending = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                Dictionary<string, int> setRecordNameIds = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                List<DataRecord> dataRecordIds = new List<DataRecord>();
                
                string strObjType = recordsToErase[0].ObjType;

                //Make sure all items passed are of the same type or not.
                Error errorTemp = Metadata.GetObjectDef(command, userLoggedIn, strObjType);
                if (!errorTemp.Success)
                {
                    return errorTemp;
                }
                ObjectDef objectDef = (ObjectDef)errorTemp.Data;

                for (int i = 0; i < recordsToErase.Length; ++i)
                {
                    DatabaseObject copyInst = eraseItems[i] = new DatabaseObject(recordsToErase[i].ObjType);
                    copyInst.Id = recordsToErase[i].Id;

                    if (string.IsNullOrWhiteSpace(recordsToErase[i].ObjType))
                    {
                        arrErrors[i] = new Error(ErrorCode.ObjectTypeNotSpecified);
                    }
                    else if (!ValidationHelper.IsValidId(recordsToErase[i].Id))
                    {
                        arrErrors[i] = new Error(ErrorCode.InvalidId);
                    }
                    else
                    {
                        if (recordsErased.ContainsKey(copyInst.Id))
                        {
                            arrErrors[i] = new Error(ErrorCode.CircularReferenceFound);
                        }
                        dataRecordIds.Add(new DataRecord(Data.fieldId, copyInst.Id));
                        if (!String.Equals(copyInst.ObjType, strObjType, StringComparison.InvariantCultureIgnoreCase))
                        {
                            arrErrors[i] = new Error(ErrorCode.BulkOperationOnSameTypeOnly);
                        }

                        setRecordIds[copyInst.Id] = i;
                        setRecordIdsPending[copyInst.Id] = i;
                    }
                }

                Error error = Error.CheckForMultipleErrors(arrErrors);

                if (!error.Success)
                {
                    return error;
                }

                //Now read all the existing records so we can find out what we are erasing.
                command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);

                command.CommandText = String.Format("Select Id, Name, IsDeleted From [{0}] Where Id in (Select Id From @recordIds)", strObjType);

                DataReader readerDB = command.ExecuteReader();
                List<Data.DataRecord> dataRecordNames = new List<Data.DataRecord>();
                while (readerDB.Read())
                {
                    string strName = readerDB.GetString(1);
                    string strId = readerDB.GetString(0);
                    bool bIsDeleted = readerDB.GetBoolean(2);

                    int iRecordIndex = setRecordIds[strId];
                    setRecordIdsPending.Remove(strId);

                    dataRecordNames.Add(new DataRecord(Data.fieldId, strName));
                    // A record that is not soft-deleted cannot be erased; the error code used for
                    // it is CanUndeleteOnlyDeletedRecords.
                    if (!bIsDeleted)
                    {
                        arrErrors[iRecordIndex] = new Error(ErrorCode.CanUndeleteOnlyDeletedRecords);
                    }

                    eraseItems[iRecordIndex].Name = strName;

                    if (!String.IsNullOrWhiteSpace(strName))
                    {
                        setRecordNameIds[strName] = iRecordIndex;
                    }
                }
                readerDB.Close();

                if (setRecordIdsPending.Count > 0)
                {
                    foreach (var iIndex in setRecordIdsPending.Values)
                    {
                        arrErrors[iIndex] = new Error(ErrorCode.DoesNotExist);
                    }
                }

                error = Error.CheckForMultipleErrors(arrErrors);

                if (!error.Success)
                {
                    return error;
                }

                command.AddParameter("@recordNames", SqlDbType.Structured, "StringArray", dataRecordNames);

                error = Metadata.GetAllFields(command, userLoggedIn);
                if (!error.Success)
                {
                    return error;
                }

                FieldDef[] allFields = (FieldDef[])error.Data;
                var relatedFields = allFields.Where(field =>
                {
                    if (field.DisplayType == FieldDisplayType.ReferenceById || field.DisplayType == FieldDisplayType.ReferenceByName)
                    {
                        return field.ReferenceObjectName.Name.Equals(strObjType, StringComparison.InvariantCultureIgnoreCase);
                    }
                    return false;
                }
                                           );
				// Only children that are already deleted are erased along with the parent. Live
				// children are not selected.
				var relatedFieldQueries = relatedFields.Where(field =>
																{
																	return field.OnParentDeleteAction == FieldOnParentDeleteAction.DeleteThisRecord;
																}
															)
					.Select(field =>
					{
						if (field.DisplayType == FieldDisplayType.ReferenceById)
						{
							return String.Format("Select Id, Name, '{0}' as 'ObjType' From [{0}] Where {1} in (Select Id From @recordNames) And IsDeleted = 1\n", field.ObjectName.Name, field.Name);
						}
						else
						{
							return String.Format("Select Id, Name, '{0}' as [ObjType] From [{0}] Where {1} in (Select Id From @recordIds)  And IsDeleted = 1\n", field.ObjectName.Name, field.Name);
						}
					}
				);

                foreach (string strSql in relatedFieldQueries)
                {
                    // Parameters are re-added on each pass, because the recursive call clears
                    // them.
                    command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);
                    command.AddParameter("@recordNames", SqlDbType.Structured, "StringArray", dataRecordNames);
                    command.CommandText = strSql;
                    readerDB = command.ExecuteReader();
                    List<DatabaseObject> relatedRecordsForErase = new List<DatabaseObject>();
                    while (readerDB.Read())
                    {
                        relatedRecordsForErase.Add(new DatabaseObject(readerDB.GetString(2)) { Id = readerDB.GetString(0), Name = readerDB.GetString(1) });
                    }
                    readerDB.Close();
                    if (relatedRecordsForErase.Count > 0)
                    {
                        error = Data.EraseInternal(command, userLoggedIn, relatedRecordsForErase.ToArray(), bIsSystemCall, bIsStandard, recordsErased);
                        if (!error.Success)
                        {
                            return error;
                        }
                    }
                }

                command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);
                // The IsDeleted = 1 guard repeats the check in SQL, so only soft-deleted rows are
                // removed.
                command.CommandText = string.Format("Delete From [{0}]  Where [IsDeleted] = 1 And Id in (Select Id From @recordIds)", strObjType);
                command.ExecuteNonQuery();

                foreach(var eraseItem in eraseItems)
                {
                    eraseItem.IsCreated = false;
                    recordsErased.Add(eraseItem.Id, eraseItem);
                }

                return Error.SuccessWithData(recordsErased.Values.ToArray());
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
            finally
            {
                command.ClearParameters();
            }
        }

        /// <summary>
        /// Finds one record whose Id or Name equals the given text. Zero matches give DoesNotExist,
        /// and more than one gives MultipleRecordsFound.
        /// </summary>
        public static Error RetrieveByNameOrId(Command command, User user, string strObjectName, string strNameOrId, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            DatabaseObject dbo = null;
            Generator genQuery = new Generator(Data.DBQueryType);
            genQuery.AddField("*");
            genQuery.AddTable(strObjectName);

            Criteria criteriaId = new Criteria("Id", Operator.Equals, genQuery.GetStringValue(strNameOrId));
            Criteria criteriaName = new Criteria("Name", Operator.Equals, genQuery.GetStringValue(strNameOrId));
            Criteria criteriaUser = new Criteria(criteriaId, Operator.Or, criteriaName);
            genQuery.AddWhereCriteria(criteriaUser);

            Error error = Data.QueryRaw(command, user, genQuery.GenerateSelectQuery(), strObjectName);

            if (!error.Success)
            {
                return error;
            }

            DatabaseObject[] objects = (DatabaseObject[])error.Data;

            if (objects == null || objects.Length == 0)
            {
                return Error.DoesNotExist;
            }
            else if (objects.Length > 1)
            {
                return new Error(ErrorCode.MultipleRecordsFound);
            }

            dbo = (DatabaseObject)objects[0];
            return Error.SuccessWithData(dbo);
        }

        /// <summary>
        /// Works like RetrieveByNameOrId with a cache in front, keyed on the user, the object name
        /// and the text. A cache hit is returned directly. After a database hit, the record is
        /// cached under both its Id and its Name, so a later lookup by either finds it. This method
        /// never removes entries.
        /// </summary>
        public static Error RetrieveCachedByNameOrId(Command command, User user, string strObjectName, string strNameOrId)
        {
            string strCacheKey = Cache.CachedRecord(user, strObjectName, strNameOrId);

            DatabaseObject dbo = (DatabaseObject)Cache.Get(strCacheKey);
            if (dbo != null)
            {
                return Error.SuccessWithData(dbo);
            }

            Generator genQuery = new Generator(Data.DBQueryType);
            genQuery.AddField("*");
            genQuery.AddTable(strObjectName);

            Criteria criteriaId = new Criteria("Id", Operator.Equals, genQuery.GetStringValue(strNameOrId));
            Criteria criteriaName = new Criteria("Name", Operator.Equals, genQuery.GetStringValue(strNameOrId));
            Criteria criteriaUser = new Criteria(criteriaId, Operator.Or, criteriaName);
            genQuery.AddWhereCriteria(criteriaUser);

            Error error = Data.QueryRaw(command, user, genQuery.GenerateSelectQuery(), strObjectName);

            if (!error.Success)
            {
                return error;
            }

            DatabaseObject[] objects = (DatabaseObject[])error.Data;

            if (objects == null || objects.Length == 0)
            {
                return Error.DoesNotExist;
            }
            else if (objects.Length > 1)
            {
                return new Error(ErrorCode.MultipleRecordsFound);
            }

            dbo = (DatabaseObject)objects[0];
            Cache.Set(Cache.CachedRecord(user, strObjectName, dbo.Id), dbo);
            Cache.Set(Cache.CachedRecord(user, strObjectName, dbo.Name), dbo);
            return Error.SuccessWithData(dbo);
        }

        /// <summary>
        /// Checks the cache first. On a miss it tries RetrieveById for strObjectName; if that
        /// fails, it looks the text up by Name in the Page object, whatever strObjectName is. The
        /// result is cached under its Name only.
        /// </summary>
        public static Error RetrieveCachedByName(Command command, User user, string strObjectName, string strNameOrId)
        {
            string strCacheKey = Cache.CachedRecord(user, strObjectName, strNameOrId);

            DatabaseObject dbo = (DatabaseObject)Cache.Get(strCacheKey);
            if (dbo != null)
            {
                return Error.SuccessWithData(dbo);
            }

            Error error = Data.RetrieveById(command, user, strNameOrId, strObjectName, DeletedOption.NonDeletedOnly);
            if (error.Success)
            {
                dbo = (DatabaseObject)error.Data;
            }
            else
            {

                error = Data.RetrieveSingleByField(command, user, "Page", "Name", strNameOrId, DeletedOption.NonDeletedOnly);
                if (error.Success)
                {
                    dbo = (Page)error.Data;
                }
                else
                {
                    return error;
                }
            }
            Cache.Set(Cache.CachedRecord(user, strObjectName, dbo.Name), dbo);
            return Error.SuccessWithData(dbo);
        }

        /// <summary>
        /// Loads records of one type by Id in a single query and returns them in input order. The
        /// type comes from the first Id's first four characters, so every Id must share them and
        /// the list must not be empty. Ids with no row leave null slots. There is no catch, so
        /// exceptions reach the caller after the finally block clears parameters and closes the
        /// reader.
        /// </summary>
        public static Error Retrieve(Command command, User user, IEnumerable<string> arrId)
        {
            DataReader readerDB = null;
            try
            {
                Error error = Metadata.GetObjectDef(command, user, arrId.First().Substring(0, 4), DeletedOption.NonDeletedOnly);
                if (!error.Success)
                {
                    return error;
                }

                List<Data.DataRecord> dataRecords = new List<DataRecord>();
                int iRecord = 0;
                Dictionary<string, int> dictRecord = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                foreach (string strId in arrId)
                {
                    // Example: ids [a, b, a] give dictRecord {a→2, b→1}. The row for a fills slot
                    // 2 and leaves slot 0 null.
                    dictRecord[strId] = iRecord++;
                    Data.DataRecord dataRecord = new DataRecord(Data.fieldId, strId);
                    dataRecords.Add(dataRecord);
                }

                var objectDef = (ObjectDef)error.Data;
                command.AddParameter("@id", SqlDbType.Structured, "StringArray", dataRecords);
                command.CommandText = string.Format("Select * From [{0}] Where Id in (SELECT Id FROM @id)", objectDef.Name);
                readerDB = command.ExecuteReader();

                error = Data.Reader2Object(user, readerDB, objectDef.Name);
                DatabaseObject[] arrItems = (DatabaseObject[])error.Data;
                DatabaseObject[] arrReturn = new DatabaseObject[arrId.Count()];
                foreach (DatabaseObject item in arrItems)
                {
                    arrReturn[dictRecord[item.Id]] = item;
                }
                Error errorRet = Error.SuccessWithData(arrReturn);
                return errorRet;
            }
            finally
            {
                command.ClearParameters();
                if (readerDB != null)
                {
                    readerDB.Close();
                }
            }
        }

        /// <summary>
        /// Uses the same mapping, with a caller-chosen column list, condition column and object.
        /// Placement uses each row's Id, so the columns must include Id and every returned Id must
        /// be in arrId.
        /// </summary>
        public static Error Retrieve(Command command, User user, IEnumerable<string> arrId, string strFields, string strConditionName, string ObjectName)
        {
            DataReader readerDB = null;
            try
            {
                List<Data.DataRecord> dataRecords = new List<DataRecord>();
                int iRecord = 0;
                Dictionary<string, int> dictRecord = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                foreach (string strId in arrId)
                {
                    dictRecord[strId] = iRecord++;
                    Data.DataRecord dataRecord = new DataRecord(Data.fieldId, strId);
                    dataRecords.Add(dataRecord);
                }

                command.AddParameter("@id", SqlDbType.Structured, "StringArray", dataRecords);
                // Example: fields "Id, Name", condition "Id" and object "Account" give Select Id,
                // Name From [Account] Where Id in (SELECT Id FROM @id).
                command.CommandText = string.Format("Select {1} From [{0}] Where {2} in (SELECT Id FROM @id)", ObjectName, strFields, strConditionName);
                readerDB = command.ExecuteReader();

                Error error = Data.Reader2Object(user, readerDB, ObjectName);
                DatabaseObject[] arrItems = (DatabaseObject[])error.Data;
                DatabaseObject[] arrReturn = new DatabaseObject[arrId.Count()];
                foreach (DatabaseObject item in arrItems)
                {
                    arrReturn[dictRecord[item.Id]] = item;
                }
                Error errorRet = Error.SuccessWithData(arrReturn);
                return errorRet;
            }
            finally
            {
                command.ClearParameters();
                readerDB.Close();
            }
        }

        /// <summary>
        /// Loads rows whose condition column is among arrId. When mapOnField is given, it also
        /// selects that column and groups the rows by its value into MapData, so a caller can find
        /// the rows for each Id. Data is the row array in query order.
        /// </summary>
        public static Error RetrieveWithMap(Command command, User user, IEnumerable<string> arrId, string strFields, string strConditionName, string ObjectName, string mapOnField = "")
        {
            DataReader readerDB = null;
            try
            {
                List<Data.DataRecord> dataRecords = new List<DataRecord>();
                foreach (string strId in arrId)
                {
                    Data.DataRecord dataRecord = new DataRecord(Data.fieldId, strId);
                    dataRecords.Add(dataRecord);
                }

                command.AddParameter("@id", SqlDbType.Structured, "StringArray", dataRecords);
                command.CommandText = string.Format("Select {1}{3} From [{0}] Where {2} in (SELECT Id FROM @id)", new object[] { ObjectName, strFields, strConditionName, string.IsNullOrEmpty(mapOnField) ? string.Empty : ", " + mapOnField });
                readerDB = command.ExecuteReader();

                Error error = Data.Reader2Object(user, readerDB, ObjectName);
                DatabaseObject[] arrItems = (DatabaseObject[])error.Data;

                Dictionary<string, DatabaseObject[]> mapData = null;
                if (!string.IsNullOrEmpty(mapOnField))
                {
                    // We need mapping for the results
                    mapData = new Dictionary<string, DatabaseObject[]>(StringComparer.InvariantCultureIgnoreCase);

                    if (arrItems != null && arrItems.Length > 0)
                    {
                        // Group keys are cast to string. Example: ids [p1, p2] with two rows whose
                        // mapOnField is p1 give MapData {p1: two rows, p2: empty array}.
                        mapData = arrItems.GroupBy(o => o[mapOnField]).ToDictionary(group => (string)group.Key,
                                                                                            group =>
                                                                                                group.ToArray());
                        foreach (var strId in arrId)
                        {
                            if (!mapData.ContainsKey(strId))
                            {
                                mapData[strId] = new List<DatabaseObject>().ToArray();
                            }
                        }
                        error["MapData"] = mapData;
                    }
                    else
                    {
                        // With no rows, MapData is an empty dictionary with no entry for any Id.
                        error["MapData"] = mapData;
                    }
                }
                
                error.Data = arrItems;
                return error;
            }
            finally
            {
                command.ClearParameters();
                readerDB.Close();
            }
        }

        /// <summary>
        /// Retrieves data row identified by id
        /// </summary>
        /// <param name="strId">Identifier of the data row or entity object</param>
        public static Error RetrieveById(Command cmdDB, User user, string strId)
        {
            if (string.IsNullOrWhiteSpace(strId))
            {
                return new Error(ErrorCode.MissingRequiredFields, new string[] { "Id" });
            }

            // The object is resolved from the Id's first four characters, so a non-blank Id
            // shorter than four characters makes Substring throw.
            Error error = Metadata.GetObjectDef(cmdDB, user, strId.Substring(0, 4), DeletedOption.NonDeletedOnly);
            if (!error.Success)
            {
                return error;
            }
            var objectDef = (ObjectDef)error.Data;
            return RetrieveSingleByField(cmdDB, user, objectDef.Name, "Id", strId, DeletedOption.NonDeletedOnly);
        }

        /// <summary>
        /// Retrieves data row identified by field value
        /// </summary>
        public static Error RetrieveSingleByField(Command cmdDB, User user, string strObjectName, string strField, Object objValue)
        {
            // Resolves the object definition first, so strObjectName may be anything GetObjectDef
            // accepts. The query uses the definition's Name and passes NonDeletedOnly.
            Error error = Metadata.GetObjectDef(cmdDB, user, strObjectName, DeletedOption.NonDeletedOnly);
            if (!error.Success)
            {
                return error;
            }
            var objectDef = (ObjectDef)error.Data;
            return RetrieveSingleByField(cmdDB, user, objectDef.Name, strField, objValue, DeletedOption.NonDeletedOnly);
        }

        public static Error RetrieveByIdOrPrefix(Command command, User user, string strPrefixOrId, JsonObject defaults = null)
        {
            Error error;
            DatabaseObject instance = null;
            // The prefix test runs first. A prefix returns a new, unsaved instance with the
            // defaults copied on; a valid Id returns the stored record; anything else gives
            // NoIDSpecified.
            if (ValidationHelper.IsValidPrefix(strPrefixOrId))
            {
                error = Data.CreateInstance(command, user, strPrefixOrId);
                if (!error.Success)
                {
                    return error;
                }

                // instance is the object in error.Data, so the copied defaults are part of the
                // returned result.
                instance = (DatabaseObject)error.Data;
                if (defaults != null)
                {
                    defaults.CopyTo(instance);
                }
            }
            else if (ValidationHelper.IsValidId(strPrefixOrId))
            {
                error = Data.RetrieveById(command, user, strPrefixOrId);
                if (!error.Success)
                {
                    return error;
                }
            }
            else
            {
                return new Error(ErrorCode.NoIDSpecified);
            }

            return error;
        }

        /// <summary>
        /// Retrieves data row identified by id
        /// </summary>
        /// <param name="strId">Identifier of the data row or entity object</param>
        public static Error RetrieveById(Command cmdDB, User user, string strId, string strObjectName, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            // A blank Id gives InvalidId here, where the prefix-resolving overload gives
            // MissingRequiredFields.
            if (string.IsNullOrWhiteSpace(strId))
            {
                return new Error(ErrorCode.InvalidId);
            }

            return RetrieveSingleByField(cmdDB, user, strObjectName, "Id", strId, deletedOption);
        }


        /// <summary>
        /// Retrieves all data rows of the object
        /// </summary>
        public static Error RetrieveAll(Command cmdDB, User user, string strObjectName, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            // Reads every row of an object through the unmapped QueryRaw, filtered on IsDeleted by
            // the option. All reads deleted and live rows alike.
            if (string.IsNullOrWhiteSpace(strObjectName))
            {
                return Error.NoSuchObject(strObjectName);
            }
            Generator genQuery = new Generator(DBQueryType);
            genQuery.AddField("*");
            genQuery.AddTable(strObjectName);

            Criteria criteriaUser = null;
            switch (deletedOption)
            {
                case DeletedOption.DeletedOnly:
                    criteriaUser = new Criteria("IsDeleted", Operator.Equals, "1");
                    break;
                case DeletedOption.NonDeletedOnly:
                    criteriaUser = new Criteria("IsDeleted", Operator.Equals, "0");
                    break;
            }

            if (criteriaUser != null)
            {
                genQuery.AddWhereCriteria(criteriaUser);
            }
            return QueryRaw(cmdDB, user, genQuery.GenerateSelectQuery(), strObjectName);
        }


        /// <summary>
        /// Retrieves data rows identified by field value
        /// </summary>
        public static Error RetrieveRecordsByField(Command cmdDB, User user, string strFields, string strObjectName, string strFieldName, Object objValue, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
			// Returns null, not an Error, for a null value, so callers must check for null before
			// reading Success.
			if (objValue == null)
			{
				return null;
			}

			Generator genQuery = new Generator(DBQueryType);
            // Only an exact "*" selects every column. Otherwise the list is split on commas and
            // each name is trimmed.
            if (String.Compare(strFields, "*") == 0)
            {
                //for reading all fields use * 
                genQuery.AddField("*");
            }
            else
            {
                string[] arrFields = strFields.Split(new char[] { ',' });
				//add fields which are given by user
				foreach (var strField in arrFields)
				{
					genQuery.AddField(strField.Trim());
				}
            }
			genQuery.AddTable(strObjectName);
			// The value is formatted by the generator for its runtime type.
			Criteria criteriaUser = new Criteria(strFieldName, Operator.Equals, genQuery.GetStringValue(objValue, objValue.GetType()));

            switch (deletedOption)
            {
                case DeletedOption.DeletedOnly:
                    criteriaUser.AddCriteria(Operator.And, new Criteria("IsDeleted", Operator.Equals, "1"));
                    break;
                case DeletedOption.NonDeletedOnly:
                    criteriaUser.AddCriteria(Operator.And, new Criteria("IsDeleted", Operator.Equals, "0"));
                    break;
            }

			genQuery.AddWhereCriteria(criteriaUser);
			return Data.QueryRaw(cmdDB, user, genQuery.GenerateSelectQuery(), strObjectName);
        }

        /// <summary>
        /// Retrieves data row identified by field value
        /// </summary>
        public static Error RetrieveSingleByField(Command cmdDB, User user, string strObjectName, string strFieldName, Object objValue, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
			// A null value gives null rather than an Error.
			if (objValue == null)
			{
				return null;
			}

			Generator genQuery = new Generator(DBQueryType);
            genQuery.AddField("*");

            genQuery.AddTable(strObjectName);
            Criteria criteriaUser = new Criteria(strFieldName, Operator.Equals, genQuery.GetStringValue(objValue, objValue.GetType()));
            genQuery.AddWhereCriteria(criteriaUser);

			// The deleted filter is not added to the criteria. QuerySingle passes deletedOption on
			// to the mapped Query instead.
			return Data.QuerySingle(cmdDB, user, genQuery.GenerateSelectQuery(), strObjectName, deletedOption);
        }

        /// <summary>
        /// Calculates the rollup summary
        /// </summary>
        public static Error CalculateRollups(Command command, User userLoggedIn, ObjectDef objectDef, DatabaseObject[] records)
        {

            // After records of objectDef's type change, recomputes the rollup fields on other
            // objects that summarize this type. Rollups are grouped by the field on this type that
            // references their parent. For each group, one WITH query computes every rollup over
            // the live children of the affected parents, next to the parents' stored values.
            // Changed parents are written through Update, which runs this method again for the
            // parent's type.
            Error error = Metadata.GetAllFields(command, userLoggedIn);

            if (!error.Success)
            {
                return error;
            }

            FieldDef[] allFields = (FieldDef[])error.Data;
            // A rollup field names this type as its ReferenceObjectName, and its column is read
            // from the parent table. The lookup key is the name of the reference field on this
            // type that points to the parent.
            var childRollups = allFields.Where(field =>
                                    {
                                        if (field.DisplayType == FieldDisplayType.RollupNumeric || field.DisplayType == FieldDisplayType.RollupDate || field.DisplayType == FieldDisplayType.RollupDateTime)
                                        {
                                            return field.ReferenceObjectName != null && field.ReferenceObjectName.Name.Equals(objectDef.Name, StringComparison.InvariantCultureIgnoreCase);
                                        }
                                        return false;
                                    }
                  ).ToLookup(k => k.ReferenceField.Name);


            error = Metadata.GetObjectFields(command, userLoggedIn, objectDef.Name);

            if (!error.Success)
            {
                return error;
            }

            Dictionary<string, FieldDef> parentFields = (Dictionary<string, FieldDef>)error.Data;
            
            foreach(var fields in childRollups)
            {
                string strRecordFieldName = fields.Key;

                // A group whose reference field is not among this type's fields is skipped.
                if (!parentFields.ContainsKey(strRecordFieldName))
                {
                    continue;
                }

                // parentField is this type's reference field, so its ReferenceObjectName is the
                // parent object.
                FieldDef parentField = parentFields[strRecordFieldName];

                List<DataRecord> dataRecordIds = new List<DataRecord>();
                foreach(var record in records)
                {
                    if (!string.IsNullOrWhiteSpace(record.Id))
                    {
                        dataRecordIds.Add(new DataRecord(Data.fieldId, record.Id));
                    }
                }

                // Parents are matched on Name when the reference is by name, and on Id otherwise.
                string strRecordIdFieldName = (parentField.DisplayType == FieldDisplayType.ReferenceByName) ? "Name" : "Id";

                // @recordIds holds only the records that have an Id.
                command.AddParameter("@recordIds", SqlDbType.Structured, "StringArray", dataRecordIds);

                StringBuilder sbWith = new StringBuilder("WITH ");

                Generator genQuery2 = new Generator();
                // The outer select reads the parent table under the alias Record.
                genQuery2.AddTable(parentField.ReferenceObjectName.Name, "Record");
                genQuery2.AddField("[Record].Id");
                // i numbers the group's rollups from 1 and names the CTEs and the value columns.
                int i = 1;
                foreach (var field in fields)
                {
                    string strRollupFieldIdName = parentField.Name + ".Id";
                    Generator genRollupq = new Generator();
                    genRollupq.AddTable(objectDef.Name);
                    genRollupq.AddField(strRollupFieldIdName);
                    genRollupq.AddField(field.Formula, "RollupValue", true);
                    genRollupq.AddGroupByField(strRollupFieldIdName);
                    // The children aggregated are those whose reference value matches the
                    // reference value of a changed record, so siblings of a changed record are
                    // included. Example: changing one child of parent P aggregates over all of P's
                    // children.
                    Criteria criteriaRollup = new Criteria(strRecordFieldName, Operator.In,
                                                           String.Format(
                                                               "(Select [{0}] From [{1}] Where Id in (Select Id From @recordIds))",
                                                               strRecordFieldName, objectDef.Name));

                    if (!string.IsNullOrWhiteSpace(field.Criteria))
                    {
                        criteriaRollup.AddCriteria(Operator.And, new Criteria(field.Criteria));
                    }
                    genRollupq.AddWhereCriteria(criteriaRollup);

                    // The query is prepared as the system user with non-deleted rows only, so
                    // soft-deleted children drop out of the aggregate.
                    QueryMapper2 qm = new QueryMapper2(command, Identity.SystemUser);
                    error = qm.PrepareQuery(command, Identity.SystemUser, genRollupq.GenerateSelectQuery(), DeletedOption.NonDeletedOnly);

                    if (!error.Success)
                    {
                        return error;
                    }

                    // Each rollup becomes a CTE named Rollup_i, declared with the columns Id,
                    // RollupValue and Access, so the prepared query must produce three columns. A
                    // trailing comma follows each CTE.
                    sbWith.AppendFormat("\n[Rollup_{0}] (Id, RollupValue, Access) AS \n(\n{1}\n),", i, error.Data);

                    // Example: for rollup 2, the outer query selects the parent's stored value as
                    // Rollup_2_Old and the CTE's value as Rollup_2_New.
                    genQuery2.AddField("[Record]." + field.Name, "Rollup_" + i + "_Old", true);
                    genQuery2.AddField("[Rollup_" + i + "].RollupValue", "Rollup_" + i + "_New", true);

                    // The left join keeps parents that have no remaining children; their new value
                    // is null.
                    genQuery2.AddLeftJoin("Rollup_" + i,
                                          new Criteria("[Rollup_" + i + "].Id", Operator.Equals, "[Record].Id"));
                    ++i;

                }

                // Drops the trailing comma after the last CTE.
                sbWith.Remove(sbWith.Length - 1, 1);
                // The parents read are those named by the changed records' reference field.
                genQuery2.AddWhereCriteria(new Criteria("[Record]." + strRecordIdFieldName, Operator.In, String.Format("(Select distinct [{0}] From [{1}] Where Id in (Select Id From @recordIds))", parentField.Name, objectDef.Name)));

                sbWith.Append(genQuery2.GenerateSelectQuery());
                string strRollups = sbWith.ToString();

                // The query runs unmapped, and its rows are mapped onto this type's object.
                error = Data.QueryRaw(command, userLoggedIn, strRollups, objectDef.Name);

                if (!error.Success)
                {
                    return error;
                }

                DatabaseObject[] rollupResults = (DatabaseObject[])error.Data;
                if (rollupResults.Length > 0)
                {
                    List<DatabaseObject> updateItems = new List<DatabaseObject>();
                    for (int irecord = 0; irecord < rollupResults.Length; ++irecord)
                    {
                        // Each parent gets a new record that carries only its Id and the rollup
                        // values to change.
                        DatabaseObject updateRecord = new DatabaseObject(parentField.ReferenceObjectName.Name);
                        updateRecord.Id = rollupResults[irecord].Id;
                        i = 1;
                        bool bAdd = false;
                        foreach (var field in fields)
                        {
                            if (rollupResults[irecord]["Rollup_" + i + "_New"] != rollupResults[irecord]["Rollup_" + i + "_Old"])
                            {
                                object value = rollupResults[irecord]["Rollup_" + i + "_New"];
                                // A null aggregate means no children matched, and it is stored as
                                // the type's zero value. Example: after the last child is deleted,
                                // a numeric rollup becomes 0.0 and a date rollup becomes
                                // DateTime.MinValue.Date.
                                if (value == null)
                                {
                                    switch (field.DisplayType)
                                    {
                                        case FieldDisplayType.RollupDate:
                                            value = DateTime.MinValue.Date;
                                            break;
                                        case FieldDisplayType.RollupDateTime:
                                            value = DateTime.MinValue;
                                            break;
                                        case FieldDisplayType.RollupNumeric:
                                            value = 0.0m;
                                            break;
                                    }
                                }
                                updateRecord[field.Name] = value;
                                bAdd = true;
                            }
                            ++i;
                        }

                        if (bAdd)
                        {
                            updateItems.Add(updateRecord);
                        }
                    }

                    if (updateItems.Count > 0)
                    {
                        DatabaseObject[] arrUpdateItems = updateItems.ToArray();
                        // Parents are updated as a user call, so the user needs update permission
                        // on the parent object. That update then recalculates the parent's own
                        // rollups.
                        error = Data.Update(command, userLoggedIn, arrUpdateItems);

                        if (!error.Success)
                        {
                            return error;
                        }
                    }
                }
            }

            return Error.Successful;
        }

        /// <summary>
        /// A one-column row for the StringArray table-valued parameters, filled from the
        /// constructor's value. Every use in this class passes fieldId as the metadata.
        /// </summary>
        public class DataRecord : SqlDataRecord
        {
            public DataRecord(SqlMetaData metaData, object objData)
                : base(metaData)
            {
                // Ordinal 0 is the single column, and the value must suit its NVarChar type.
                this.SetValue(0, objData);
            }
        }
    }
}
