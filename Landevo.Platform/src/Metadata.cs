// Metadata: the platform's schema cache (object and field definitions per organization) and the
// writes that change the schema (new objects and fields, constraints, record Ids and prefixes).
// Written from its callers; it stood nowhere. Cache keys are Cache.ObjectDefKey, FieldsKey,
// AllObjects and AllFields, which Cache.ClearObjectDef / ClearFields already clear.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Landevo.Database;
using Landevo.Platform.Objects;

namespace Landevo.Platform
{
    public static class Metadata
    {
        /// <summary>Ids of ordinary records start here; seed records take 1, 2, 3 ... from NextStandardId.</summary>
        public const long FirstRecordId = 100000;

        // 'a' is the zero digit, as in the system user's Id "aaaaaaaaaaaaaaaaaa" (Data.LoadLicense), so an
        // Id starts with a letter and can name the org's namespace (ClassManager.GetOrgPackageName).
        private const string IdDigits = "abcdefghijklmnopqrstuvwxyz0123456789";
        private const int PrefixLength = 4;
        private const int IdLength = 18;

        #region Ids and prefixes

        /// <summary>Four lower-case base-36 characters: 0 gives "aaaa", 37 gives "aabb".</summary>
        public static string GetPrefix(int iPrefixNumber)
        {
            return ToBase36((ulong)iPrefixNumber, PrefixLength);
        }

        /// <summary>An 18-character record Id: the object's prefix, then the number in base 36.</summary>
        public static string GetStringId(string strPrefix, ulong id)
        {
            return strPrefix + ToBase36(id, IdLength - strPrefix.Length);
        }

        /// <summary>Takes the next number from the object's NextId counter and returns the record Id.</summary>
        public static string GetNextId(Command command, User user, string strObjectName)
        {
            Error error = GetObjectDef(command, user, strObjectName, DeletedOption.All);
            if (!error.Success)
                throw new Exception(error.ErrorMessage);
            ObjectDef objectDef = (ObjectDef)error.Data;

            // A command of its own on the caller's connection and transaction, so the parameters
            // that the caller is building for its insert stay untouched.
            // (Not disposed: disposing a command closes the connection it shares.)
            Command cmdId = command.Connection.CreateCommand();
            if (command.Transaction != null)
                cmdId.Transaction = command.Transaction;
            cmdId.CommandText = "Update [ObjectDef] Set [NextId] = COALESCE([NextId], " + Param("@first") + ") + 1 Where [Id] = " + Param("@id");
            cmdId.AddParameter("@first", FirstRecordId - 1);
            cmdId.AddParameter("@id", objectDef.Id);
            cmdId.ExecuteNonQuery();
            cmdId.ClearParameters();
            cmdId.CommandText = "Select [NextId] From [ObjectDef] Where [Id] = " + Param("@id");
            cmdId.AddParameter("@id", objectDef.Id);
            long nextId = Convert.ToInt64(cmdId.ExecuteScalar());
            objectDef.NextId = nextId;
            return GetStringId(objectDef.Prefix, (ulong)nextId);
        }

        /// <summary>ODBC binds parameters by position, to "?" markers; SqlClient by name.</summary>
        private static string Param(string strName)
        {
            return Data.DBConType == DatabaseType.Odbc ? "?" : strName;
        }

        private static string ToBase36(ulong value, int iLength)
        {
            var sb = new StringBuilder();
            do
            {
                sb.Insert(0, IdDigits[(int)(value % 36)]);
                value /= 36;
            } while (value > 0);
            return sb.ToString().PadLeft(iLength, IdDigits[0]);
        }

        #endregion

        #region Readers

        /// <summary>
        /// Loads every object and field definition of the user's organization into the cache
        /// (again when bReload is set) and returns all ObjectDefs, deleted ones included.
        /// </summary>
        public static Error EnsureAllFieldDefsLoaded(Command command, User user, bool bReload)
        {
            ObjectDef[] objects = bReload ? null : Cache.Get(Cache.AllObjects(user)) as ObjectDef[];
            if (objects != null && Cache.Get(Cache.AllFields(user)) is FieldDef[])
                return Error.SuccessWithData(objects);

            Error error = Data.QueryRaw(command, user, "Select * From [ObjectDef]", ObjectDef.TBName);
            if (!error.Success)
                return error;
            objects = ((Array)error.Data).Cast<ObjectDef>().ToArray();
            error = Data.QueryRaw(command, user, "Select * From [FieldDef]", FieldDef.TBName);
            if (!error.Success)
                return error;
            FieldDef[] fields = ((Array)error.Data).Cast<FieldDef>().ToArray();

            Load(user, objects, fields);
            return Error.SuccessWithData(objects);
        }

        /// <summary>Puts the given definitions into the cache, each object under its name, prefix and Id.</summary>
        public static void Load(User user, ObjectDef[] objects, FieldDef[] fields)
        {
            var dictByName = new Dictionary<string, ObjectDef>(StringComparer.InvariantCultureIgnoreCase);
            foreach (ObjectDef objectDef in objects)
            {
                dictByName[objectDef.Name] = objectDef;
                Cache.Set(Cache.ObjectDefKey(user, objectDef.Name), objectDef);
                if (!string.IsNullOrEmpty(objectDef.Prefix))
                    Cache.Set(Cache.ObjectDefKeyByPrefix(user, objectDef.Prefix), objectDef);
                if (!string.IsNullOrEmpty(objectDef.Id))
                    Cache.Set(Cache.ObjectDefKey(user, objectDef.Id), objectDef);
            }
            foreach (var group in fields.Where(f => f.ObjectName != null && f.ObjectName.Name != null)
                                        .GroupBy(f => f.ObjectName.Name, StringComparer.InvariantCultureIgnoreCase))
            {
                var dictFields = new Dictionary<string, FieldDef>(StringComparer.InvariantCultureIgnoreCase);
                foreach (FieldDef fieldDef in group)
                    dictFields[fieldDef.Name] = fieldDef;
                Cache.Set(Cache.FieldsKey(user, group.Key), dictFields);
                ObjectDef objectDef;
                if (dictByName.TryGetValue(group.Key, out objectDef) && !string.IsNullOrEmpty(objectDef.Id))
                    Cache.Set(Cache.FieldsKey(user, objectDef.Id), dictFields);
            }
            Cache.Set(Cache.AllObjects(user), objects);
            Cache.Set(Cache.AllFields(user), fields);
        }

        public static Error GetAllObjectDef(Command command, User user, DeletedOption deletedOption)
        {
            Error error = EnsureAllFieldDefsLoaded(command, user, false);
            if (!error.Success)
                return error;
            return Error.SuccessWithData(((ObjectDef[])error.Data).Where(o => Matches(o, deletedOption)).ToArray());
        }

        /// <summary>Every field definition of every object, deleted ones included.</summary>
        public static Error GetAllFields(Command command, User user)
        {
            Error error = EnsureAllFieldDefsLoaded(command, user, false);
            if (!error.Success)
                return error;
            return Error.SuccessWithData((FieldDef[])Cache.Get(Cache.AllFields(user)));
        }

        /// <summary>Finds an object definition by its name, its prefix or its Id (or a record Id's first four characters).</summary>
        public static Error GetObjectDef(Command command, User user, string strPrefixNameOrId, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            if (string.IsNullOrWhiteSpace(strPrefixNameOrId))
                return Error.NoSuchObject(strPrefixNameOrId);
            ObjectDef objectDef = FindObjectDef(user, strPrefixNameOrId);
            if (objectDef == null && command != null)
            {
                Error error = EnsureAllFieldDefsLoaded(command, user, false);
                if (!error.Success)
                    return error;
                objectDef = FindObjectDef(user, strPrefixNameOrId);
            }
            if (objectDef == null || !Matches(objectDef, deletedOption))
                return Error.NoSuchObject(strPrefixNameOrId);
            return Error.SuccessWithData(objectDef);
        }

        /// <summary>The object definition that a record Id (or a prefix) belongs to; null when none.</summary>
        public static ObjectDef GetObjectDefByPrefix(Command command, User user, string strIdOrPrefix)
        {
            if (string.IsNullOrEmpty(strIdOrPrefix) || strIdOrPrefix.Length < PrefixLength)
                return null;
            Error error = GetObjectDef(command, user, strIdOrPrefix.Substring(0, PrefixLength), DeletedOption.All);
            return error.Success ? (ObjectDef)error.Data : null;
        }

        /// <summary>The fields of an object as a dictionary by name (ignoring case), loading them when not cached.</summary>
        public static Error GetObjectFields(Command command, User user, string strObjectName, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            Error error = GetCachedObjectFields(user, strObjectName, deletedOption);
            if (error.Success || command == null)
                return error;
            error = EnsureAllFieldDefsLoaded(command, user, true);
            if (!error.Success)
                return error;
            return GetCachedObjectFields(user, strObjectName, deletedOption);
        }

        /// <summary>The fields of an object from the cache alone; NoSuchObject when they are not loaded.</summary>
        public static Error GetCachedObjectFields(User user, string strObjectName, DeletedOption deletedOption)
        {
            if (string.IsNullOrWhiteSpace(strObjectName))
                return Error.NoSuchObject(strObjectName);
            var dictFields = Cache.Get(Cache.FieldsKey(user, strObjectName)) as Dictionary<string, FieldDef>;
            if (dictFields == null)
            {
                ObjectDef objectDef = FindObjectDef(user, strObjectName);
                if (objectDef != null)
                    dictFields = Cache.Get(Cache.FieldsKey(user, objectDef.Name)) as Dictionary<string, FieldDef>;
            }
            if (dictFields == null)
                return Error.NoSuchObject(strObjectName);
            if (deletedOption == DeletedOption.All)
                return Error.SuccessWithData(dictFields);
            return Error.SuccessWithData(dictFields.Values.Where(f => Matches(f, deletedOption))
                                                   .ToDictionary(f => f.Name, StringComparer.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Resolves a field name, or a path through reference fields such as "Account.Owner.Name", from
        /// the given fields. Data is the last FieldDef; "ApiName" is the path with each name as defined.
        /// </summary>
        public static Error GetField(User user, Dictionary<string, FieldDef> dictFields, string strFieldPath)
        {
            if (dictFields == null || string.IsNullOrWhiteSpace(strFieldPath))
                return Error.NoSuchField(strFieldPath);
            string[] parts = strFieldPath.Split('.');
            var apiNames = new List<string>();
            FieldDef fieldDef = null;
            for (int i = 0; i < parts.Length; i++)
            {
                if (!dictFields.TryGetValue(parts[i].Trim(), out fieldDef))
                    return Error.NoSuchField(strFieldPath);
                apiNames.Add(fieldDef.Name);
                if (i < parts.Length - 1)
                {
                    if (fieldDef.ReferenceObjectName == null)
                        return Error.NoSuchField(strFieldPath);
                    Error error = GetCachedObjectFields(user, fieldDef.ReferenceObjectName.Name, DeletedOption.All);
                    if (!error.Success)
                        return error;
                    dictFields = (Dictionary<string, FieldDef>)error.Data;
                }
            }
            Error result = Error.SuccessWithData(fieldDef);
            result["ApiName"] = string.Join(".", apiNames);
            return result;
        }

        private static ObjectDef FindObjectDef(User user, string strPrefixNameOrId)
        {
            var objectDef = Cache.Get(Cache.ObjectDefKey(user, strPrefixNameOrId)) as ObjectDef;
            if (objectDef == null && strPrefixNameOrId.Length > PrefixLength)
                objectDef = Cache.Get(Cache.ObjectDefKeyByPrefix(user, strPrefixNameOrId.Substring(0, PrefixLength))) as ObjectDef;
            return objectDef;
        }

        private static bool Matches(DatabaseObject record, DeletedOption deletedOption)
        {
            bool bDeleted = record.IsDeleted.GetValueOrDefault();
            switch (deletedOption)
            {
                case DeletedOption.DeletedOnly:
                    return bDeleted;
                case DeletedOption.NonDeletedOnly:
                    return !bDeleted;
                default:
                    return true;
            }
        }

        #endregion

        #region Writers

        public static Error Create(Command command, User user, ObjectDef objectDef)
        {
            return Create(command, user, objectDef, false);
        }

        /// <summary>
        /// Creates a new object: takes the next prefix from DBInfo, creates its table with the
        /// default fields (plus any FieldDefs in objectDef["fields"]) and writes the ObjectDef and
        /// FieldDef rows. Standard objects take prefixes from NextStandardObjectPrefix.
        /// </summary>
        public static Error Create(Command command, User user, ObjectDef objectDef, bool bIsStandard)
        {
            try
            {
                if (objectDef == null || string.IsNullOrWhiteSpace(objectDef.Name))
                    return new Error(ErrorCode.MissingRequiredFields, "Name");
                Error error = EnsureAllFieldDefsLoaded(command, user, false);
                if (!error.Success)
                    return error;
                if (FindObjectDef(user, objectDef.Name) != null)
                    return new Error(ErrorCode.AlreadyExists, objectDef.Name);

                error = Data.QueryRaw(command, user, "Select * From [DBInfo] Where Name = 'Default'", DBInfo.TBName);
                if (!error.Success || ((Array)error.Data).Length == 0)
                    return new Error(ErrorCode.DBNotInitalized);
                var dbInfo = (DBInfo)((Array)error.Data).GetValue(0);
                if (bIsStandard)
                    objectDef.PrefixNumber = (int)dbInfo.NextStandardObjectPrefix++;
                else
                    objectDef.PrefixNumber = (int)dbInfo.NextObjectPrefix++;
                objectDef.Prefix = GetPrefix(objectDef.PrefixNumber.Value);

                // The default fields come first; a given field of the same name overrides their values.
                var dictFields = new Dictionary<string, FieldDef>(StringComparer.InvariantCultureIgnoreCase);
                var givenFields = objectDef["fields"] as FieldDef[];
                objectDef.ClearValue("fields");
                foreach (FieldDef defaultField in DatabaseGenerator.DefaultFields.Values)
                {
                    var fieldDef = (FieldDef)defaultField.Clone(false);
                    fieldDef.ObjectName = objectDef;
                    dictFields[fieldDef.Name] = fieldDef;
                }
                if (givenFields != null)
                {
                    foreach (FieldDef given in givenFields)
                    {
                        FieldDef fieldDef;
                        if (dictFields.TryGetValue(given.Name, out fieldDef))
                            given.CopyTo(fieldDef);
                        else
                            dictFields[given.Name] = fieldDef = given;
                        fieldDef.ObjectName = objectDef;
                    }
                }

                var sbSchema = new StringBuilder();
                var sbConstraints = new StringBuilder();
                sbSchema.AppendFormat("Create Table [{0}] (\n", objectDef.Name);
                foreach (FieldDef fieldDef in dictFields.Values)
                {
                    fieldDef.InitializeDefaults(objectDef.Name);
                    sbSchema.AppendFormat("{0},\n", DatabaseGenerator.GetFieldDef(fieldDef));
                    error = DatabaseGenerator.GetFieldConstraints(sbConstraints, fieldDef);
                    if (!error.Success)
                        return error;
                }
                sbSchema.AppendFormat("CONSTRAINT [PK_{0}] PRIMARY KEY ([Id]));\n", objectDef.Name);
                sbSchema.Append(sbConstraints);
                sbSchema.AppendFormat("CREATE INDEX [IDX_{0}_OwnerId] ON [{0}] ([OwnerId]);", objectDef.Name);
                command.ClearParameters();
                command.CommandText = sbSchema.ToString();
                command.ExecuteNonQuery();

                error = Data.Update(command, user, dbInfo, true, false, true);
                if (!error.Success)
                    return error;
                error = Data.Create(command, user, objectDef, true, false, bIsStandard);
                if (!error.Success)
                    return error;
                // The new object is cached first, so its field rows validate against a known object.
                Cache.ClearObjectDef(user, objectDef.Name);
                error = EnsureAllFieldDefsLoaded(command, user, true);
                if (!error.Success)
                    return error;
                error = Data.Create(command, user, dictFields.Values.ToArray(), true, false, bIsStandard);
                if (!error.Success)
                    return error;
                Cache.ClearObjectDef(user, objectDef.Name);
                error = EnsureAllFieldDefsLoaded(command, user, true);
                if (!error.Success)
                    return error;
                return Error.SuccessWithData(objectDef);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        public static Error Create(Command command, User user, FieldDef fieldDef)
        {
            return Upsert(command, user, fieldDef, false, false);
        }

        public static Error Upsert(Command command, User user, FieldDef fieldDef)
        {
            return Upsert(command, user, fieldDef, false, false);
        }

        /// <summary>
        /// Adds a field (ALTER TABLE ... ADD) or changes an existing one (ALTER COLUMN, unique index,
        /// default and foreign key as DatabaseGenerator.GetFieldConstraints gives them), then writes
        /// its FieldDef row. With preserveGivenSystemModifiedBy the given audit values are kept.
        /// </summary>
        public static Error Upsert(Command command, User user, FieldDef fieldDef, bool preserveGivenSystemModifiedBy = false, bool disableAudit = false)
        {
            try
            {
                if (fieldDef == null || fieldDef.ObjectName == null || string.IsNullOrWhiteSpace(fieldDef.Name))
                    return new Error(ErrorCode.MissingRequiredFields, "ObjectName", "Name");
                Error error = GetObjectDef(command, user, fieldDef.ObjectName.Name, DeletedOption.All);
                if (!error.Success)
                    return error;
                var objectDef = (ObjectDef)error.Data;
                error = GetObjectFields(command, user, objectDef.Name, DeletedOption.All);
                if (!error.Success)
                    return error;
                FieldDef fieldOld;
                ((Dictionary<string, FieldDef>)error.Data).TryGetValue(fieldDef.Name, out fieldOld);

                fieldDef.ObjectName = objectDef;
                fieldDef.InitializeDefaults(objectDef.Name);
                var sbSql = new StringBuilder();
                if (fieldOld == null)
                    sbSql.AppendFormat("Alter Table [{0}] Add {1};\n", objectDef.Name, DatabaseGenerator.GetFieldDef(fieldDef));
                error = DatabaseGenerator.GetFieldConstraints(sbSql, fieldDef, fieldOld);
                if (!error.Success)
                    return error;
                if (sbSql.Length > 0)
                {
                    command.ClearParameters();
                    command.CommandText = sbSql.ToString();
                    command.ExecuteNonQuery();
                }

                if (fieldOld != null)
                    fieldDef.Id = fieldOld.Id;
                error = fieldOld == null
                    ? Data.Create(command, user, fieldDef, true, !preserveGivenSystemModifiedBy, disableAudit)
                    : Data.Update(command, user, fieldDef, true, !preserveGivenSystemModifiedBy, disableAudit);
                Cache.ClearFields(user, objectDef.Name);
                if (!error.Success)
                    return error;
                EnsureAllFieldDefsLoaded(command, user, true);
                return Error.SuccessWithData(fieldDef);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>Creates the object when no stored definition has its Id or Name, else updates it.</summary>
        public static Error Upsert(Command command, User user, ObjectDef objectDef)
        {
            Error error = FindDefinition(command, user, objectDef);
            return error.Success ? Update(command, user, objectDef) : Create(command, user, objectDef);
        }

        /// <summary>Writes the given values of an object definition, found by its Id or its Name.</summary>
        public static Error Update(Command command, User user, ObjectDef objectDef)
        {
            try
            {
                Error error = FindDefinition(command, user, objectDef);
                if (!error.Success)
                    return error;
                var objectOld = (ObjectDef)error.Data;
                objectDef.Id = objectOld.Id;
                error = Data.Update(command, user, objectDef, true, false, false);
                Cache.ClearObjectDef(user, objectOld.Name);
                if (error.Success)
                    EnsureAllFieldDefsLoaded(command, user, true);
                return error;
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Changes a field, found by its Id or by its object and Name: the given values go onto the
        /// stored definition, which goes through Upsert, so a label alone changes no column.
        /// </summary>
        public static Error Update(Command command, User user, FieldDef fieldDef)
        {
            Error error = FindDefinition(command, user, fieldDef);
            if (!error.Success)
                return error;
            var fieldNew = (FieldDef)((FieldDef)error.Data).Clone(false);
            fieldDef.CopyTo(fieldNew);
            return Upsert(command, user, fieldNew);
        }

        public static Error Delete(Command command, User user, ObjectDef objectDef)
        {
            return Change(command, user, objectDef, FindDefinition(command, user, objectDef), Data.Delete, null);
        }

        public static Error Delete(Command command, User user, FieldDef fieldDef)
        {
            return Change(command, user, fieldDef, FindDefinition(command, user, fieldDef), Data.Delete, null);
        }

        public static Error Undelete(Command command, User user, ObjectDef objectDef)
        {
            return Change(command, user, objectDef, FindDefinition(command, user, objectDef), Data.Undelete, null);
        }

        public static Error Undelete(Command command, User user, FieldDef fieldDef)
        {
            return Change(command, user, fieldDef, FindDefinition(command, user, fieldDef), Data.Undelete, null);
        }

        /// <summary>Erases a deleted object definition, its fields' definitions and its table.</summary>
        public static Error Erase(Command command, User user, ObjectDef objectDef)
        {
            return Change(command, user, objectDef, FindDefinition(command, user, objectDef), Data.Erase,
                          record => string.Format("Drop Table [{0}];", record.Name));
        }

        /// <summary>Erases a deleted field definition and its column.</summary>
        public static Error Erase(Command command, User user, FieldDef fieldDef)
        {
            return Change(command, user, fieldDef, FindDefinition(command, user, fieldDef), Data.Erase,
                          record => string.Format("Alter Table [{0}] Drop Column [{1}];", ((FieldDef)record).ObjectName.Name, record.Name));
        }

        // api/data hands ObjectDef and FieldDef records here as DatabaseObjects (Engine.CallMultipleFunction),
        // one at a time or as a batch; each goes to the member of its own type.
        public static Error Create(Command command, User user, DatabaseObject record) { return ByType("Create", command, user, record); }
        public static Error Update(Command command, User user, DatabaseObject record) { return ByType("Update", command, user, record); }
        public static Error Upsert(Command command, User user, DatabaseObject record) { return ByType("Upsert", command, user, record); }
        public static Error Delete(Command command, User user, DatabaseObject record) { return ByType("Delete", command, user, record); }
        public static Error Undelete(Command command, User user, DatabaseObject record) { return ByType("Undelete", command, user, record); }
        public static Error Erase(Command command, User user, DatabaseObject record) { return ByType("Erase", command, user, record); }
        public static Error Create(Command command, User user, DatabaseObject[] records) { return ByType("Create", command, user, records); }
        public static Error Update(Command command, User user, DatabaseObject[] records) { return ByType("Update", command, user, records); }
        public static Error Upsert(Command command, User user, DatabaseObject[] records) { return ByType("Upsert", command, user, records); }
        public static Error Delete(Command command, User user, DatabaseObject[] records) { return ByType("Delete", command, user, records); }
        public static Error Undelete(Command command, User user, DatabaseObject[] records) { return ByType("Undelete", command, user, records); }
        public static Error Erase(Command command, User user, DatabaseObject[] records) { return ByType("Erase", command, user, records); }

        private static Error ByType(string strMethod, Command command, User user, DatabaseObject record)
        {
            var method = typeof(Metadata).GetMethod(strMethod, new[] { typeof(Command), typeof(User), record.GetType() });
            if (method == null || method.GetParameters()[2].ParameterType == typeof(DatabaseObject))
                return new Error(ErrorCode.OperationNotSupported, strMethod + " " + record.ObjType);
            return (Error)method.Invoke(null, new object[] { command, user, record });
        }

        private static Error ByType(string strMethod, Command command, User user, DatabaseObject[] records)
        {
            return Error.CheckForMultipleErrors(records.Select(record => ByType(strMethod, command, user, record)).ToArray());
        }

        /// <summary>
        /// The stored object definition that the given one names by its Id or its Name, deleted ones
        /// included. An Id is looked for among all definitions alone (a miss loads them again): an
        /// ObjectDef record's Id starts with ObjectDef's own prefix, which GetObjectDef would take.
        /// </summary>
        private static Error FindDefinition(Command command, User user, ObjectDef objectDef)
        {
            if (!ValidationHelper.IsValidId(objectDef.Id))
                return GetObjectDef(command, user, objectDef.Name, DeletedOption.All);
            for (int i = 0; i < 2; i++)
            {
                Error error = EnsureAllFieldDefsLoaded(command, user, i > 0);
                if (!error.Success)
                    return error;
                ObjectDef objectOld = ((ObjectDef[])error.Data).FirstOrDefault(o => string.Equals(o.Id, objectDef.Id, StringComparison.InvariantCultureIgnoreCase));
                if (objectOld != null)
                    return Error.SuccessWithData(objectOld);
            }
            return Error.NoSuchObject(objectDef.Id);
        }

        /// <summary>The stored field definition that the given one names by its Id, or by its object and Name.</summary>
        private static Error FindDefinition(Command command, User user, FieldDef fieldDef)
        {
            Error error = GetAllFields(command, user);
            if (!error.Success)
                return error;
            bool bById = ValidationHelper.IsValidId(fieldDef.Id);
            FieldDef fieldOld = ((FieldDef[])error.Data).FirstOrDefault(f => bById
                ? string.Equals(f.Id, fieldDef.Id, StringComparison.InvariantCultureIgnoreCase)
                : fieldDef.ObjectName != null && f.ObjectName != null
                  && string.Equals(f.ObjectName.Name, fieldDef.ObjectName.Name, StringComparison.InvariantCultureIgnoreCase)
                  && string.Equals(f.Name, fieldDef.Name, StringComparison.InvariantCultureIgnoreCase));
            return fieldOld == null ? Error.NoSuchField(fieldDef.Name) : Error.SuccessWithData(fieldOld);
        }

        /// <summary>
        /// Runs Data's delete, undelete or erase on the stored definition, then the given DDL (an
        /// erased object's field rows go with it), and clears and reloads the cached definitions.
        /// </summary>
        private static Error Change(Command command, User user, DatabaseObject given, Error found,
                                    Func<Command, User, DatabaseObject, Error> change, Func<DatabaseObject, string> ddl)
        {
            try
            {
                if (!found.Success)
                    return found;
                var record = (DatabaseObject)found.Data;
                string strObjectName = record is ObjectDef ? record.Name : ((FieldDef)record).ObjectName.Name;
                given.Id = record.Id;
                Error error = change(command, user, given);
                if (error.Success && ddl != null)
                {
                    command.ClearParameters();
                    if (record is ObjectDef)
                    {
                        command.CommandText = "Delete From [FieldDef] Where [ObjectName] = " + Param("@name");
                        command.AddParameter("@name", record.Name);
                        command.ExecuteNonQuery();
                        command.ClearParameters();
                    }
                    command.CommandText = ddl(record);
                    command.ExecuteNonQuery();
                }
                Cache.ClearObjectDef(user, strObjectName);
                if (error.Success)
                    EnsureAllFieldDefsLoaded(command, user, true);
                return error;
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>Writes a Constraint row and its index or type DDL (DatabaseGenerator.GenerateConstraintScript).</summary>
        public static Error Upsert(Command command, User user, Constraint constraint, bool bIsSystemCall, bool bOverwriteAuditInfo, bool bIsStandard)
        {
            try
            {
                Error error = Data.QueryRaw(command, user, "*", Constraint.TBName, "Name", constraint.Name, DeletedOption.All);
                if (!error.Success)
                    return error;
                Constraint constraintOld = ((Array)error.Data).Length > 0 ? (Constraint)((Array)error.Data).GetValue(0) : null;
                var sbSql = new StringBuilder();
                error = DatabaseGenerator.GenerateConstraintScript(constraint, constraintOld, sbSql);
                if (!error.Success)
                    return error;
                if (sbSql.Length > 0)
                {
                    command.ClearParameters();
                    command.CommandText = sbSql.ToString();
                    command.ExecuteNonQuery();
                }
                if (constraintOld != null)
                {
                    constraint.Id = constraintOld.Id;
                    return Data.Update(command, user, constraint, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);
                }
                return Data.Create(command, user, constraint, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        #endregion
    }
}
