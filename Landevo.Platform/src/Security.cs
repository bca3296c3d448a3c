/*
 * Manages record sharing and permission checks on top of the Data, Metadata and Cache layers. The
 * sharing half writes Sharing rows. ShareRecords grants one user or group access to a set of
 * records, and the two recalculation methods remove Sharing rows and rebuild them by evaluating a
 * SharingRule's Condition in SQL. The permission half loads a user's effective permissions, merges
 * them per feature type and name, and caches them. IsPermissionOnObjectOrField then checks object
 * and field access against that map. Results and failures travel back as Error values whose Data
 * carries the payload, and most steps return the first failing Error unchanged.
 */
#region Namespaces

using System;
using System.Linq;
using Landevo.Database;
using Landevo.Platform.Objects;
using Newtonsoft.Json;
using Microsoft.SqlServer.Server;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
#endregion

namespace Landevo.Platform
{
    /// <summary>
    /// Holds no state of its own: every method works through the Command it is given, and the
    /// permission map lives in Cache.
    /// </summary>
    internal class Security
    {

        #region Sharings

        /// <summary>
        /// Grants strUserOrGroupId the given access on each record and reuses any existing Sharing
        /// row for that user or group. It first reads the matching Sharing rows into a
        /// RecordId-to-Id map. It then builds one Sharing per record and passes the whole array to
        /// Data.Upsert in one call. A read failure returns at once and nothing is written.
        /// </summary>
        public static Error ShareRecords(Command command, User userLogedIn, IEnumerable<DatabaseObject> records, string strUserOrGroupId, RecordAccess access = RecordAccess.R)
        {
            SqlDataRecord dataRecord;
            // Each record id becomes one row of the table-valued parameter @id of type
            // StringArray, which the query below reads with SELECT Id FROM @id.
            var listSqlDataRecord = new List<SqlDataRecord>();
            foreach (var rec in records)
            {
                dataRecord = new SqlDataRecord(Data.fieldId);
                dataRecord.SetString(0, rec.Id);
                listSqlDataRecord.Add(dataRecord);
            }
            command.AddParameter("@id", SqlDbType.Structured, "StringArray", listSqlDataRecord);

            // The user or group id goes into the SQL text with single quotes doubled, so ab'c
            // becomes ab''c. A null id is matched here as an empty string but is still stored as
            // null on the new Sharing objects.
            command.CommandText = string.Format("Select [Id], [RecordId], [UserOrGroupId] From [Sharing] Where [UserOrGroupId] = N'{0}' AND [RecordId] in (SELECT Id FROM @id)", (strUserOrGroupId ?? string.Empty).Replace("'", "''"));

            var reader = command.ExecuteReader();
            {
                // Maps RecordId to the existing Sharing Id, ignoring case. If two rows share a
                // RecordId, the one read last wins.
                var dictRecordShare = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                try
                {
                    while (reader.Read())
                    {
                        // Column 1 is RecordId and column 0 is Id, following the column order of
                        // the Select.
                        dictRecordShare[reader.GetString(1)] = reader.GetString(0);
                    }
                }
                catch (Exception ex)
                {
                    return new Error(ex);
                }
                finally
                {
                    // The reader is closed whether reading succeeds or throws, before the command
                    // is used again by the lookups and the Upsert below.
                    reader.Close();
                }

                var dsList = new List<Sharing>();
                // One Sharing is built per input record, so duplicate records in the input give
                // duplicate Sharing entries.
                foreach (var rec in records)
                {
                    var Id = rec.Id;
                    var sh = new Sharing();
                    sh.Name = Id;
                    sh.RecordId = Id;
                    sh.Access = access;
                    sh.UserOrGroupId = strUserOrGroupId;
                    // A record already shared with this user or group carries its existing Sharing
                    // Id; otherwise Id stays unset.
                    if (dictRecordShare.ContainsKey(Id)) sh.Id = dictRecordShare[Id];
                    // Resolves the object name from the record id through Metadata, with one call
                    // per record.
                    sh.ObjectName = Metadata.GetObjectDefByPrefix(command, userLogedIn, Id);
                    dsList.Add(sh);   
                }

                // All Sharing objects go to Data.Upsert in one array, and its Error is this
                // method's result.
                return Data.Upsert(command, userLogedIn, dsList.ToArray(), true, false, false);
            }
        }

        /// <summary>
        /// Works the same as the overload above but takes bare record ids, and each id serves as
        /// both the Sharing Name and RecordId.
        /// </summary>
        public static Error ShareRecords(Command command, User userLogedIn, string[] arrRecordIds, string strUserOrGroupId, RecordAccess access = RecordAccess.R)
        {
            SqlDataRecord dataRecord;
            var listSqlDataRecord = new List<SqlDataRecord>();
            var nRecId = 0;
            var dictRecIds = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
            foreach (var rec in arrRecordIds)
            {
                dictRecIds[rec] = nRecId++;
                dataRecord = new SqlDataRecord(Data.fieldId);
                dataRecord.SetString(0, rec);
                listSqlDataRecord.Add(dataRecord);
            }
            command.AddParameter("@id", SqlDbType.Structured, "StringArray", listSqlDataRecord);

            command.CommandText = string.Format("Select [Id], [RecordId], [UserOrGroupId] From [Sharing] Where [UserOrGroupId] = N'{0}' AND [RecordId] in (SELECT Id FROM @id)", (strUserOrGroupId ?? string.Empty).Replace("'", "''"));

            var reader = command.ExecuteReader();
            {
                var dictRecordShare = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                try
                {
                    while (reader.Read())
                    {
                        dictRecordShare[reader.GetString(1)] = reader.GetString(0);
                    }
                }
                catch (Exception ex)
                {
                    return new Error(ex);
                }
                finally
                {
                    reader.Close();
                }
                var dsList = new List<Sharing>();
                foreach (var rec in arrRecordIds)
                {
                    var sh = new Sharing();
                    sh.Name = rec;
                    sh.RecordId = rec;
                    sh.Access = access;
                    sh.UserOrGroupId = strUserOrGroupId;
                    // Matching uses the case-insensitive map, so an id given as "abc" finds a
                    // stored RecordId "ABC".
                    if (dictRecordShare.ContainsKey(rec)) sh.Id = dictRecordShare[rec];
                    sh.ObjectName = Metadata.GetObjectDefByPrefix(command, userLogedIn, rec);
                    dsList.Add(sh);
                }

                return Data.Upsert(command, userLogedIn, dsList.ToArray(), true, false, false);
            }
        }

        /// <summary>
        /// Rebuilds the Sharing rows of the given records. First it deletes and then erases every
        /// non-deleted Sharing row whose RecordId is in the set. Next it loads all
        /// SharingRuleUserOrGroupAccess rows for the object type. It then selects the records with
        /// each rule Condition added as a computed column, and creates a Sharing for each record
        /// and access whose column is nonzero.
        /// </summary>
        public static Error RecalculateRecordsSharings(Command command, DatabaseObject[] records)
        {
            // All queries and writes here run as Identity.SystemUser rather than a caller-supplied
            // user.
            var userLogedIn = Identity.SystemUser;

            if (records == null || records.Length == 0)
            {
                return new Error(ErrorCode.MissingRequiredFields, "record");
            }

            var generator = new Generator();
            generator.AddTable("Sharing");
            generator.AddField("Id");
            generator.AddField("Name");

            SqlDataRecord dataRecord;
            var listSqlDataRecord = new List<SqlDataRecord>();
            var Ids = records.Select(o => o.Id).ToArray();
            foreach (var id in Ids)
            {
                dataRecord = new SqlDataRecord(Data.fieldId);
                dataRecord.SetString(0, id);
                listSqlDataRecord.Add(dataRecord);
            }
            command.AddParameter("@id", SqlDbType.Structured, "StringArray", listSqlDataRecord);
            // The In criteria takes the raw subquery text, so it reads the @id table parameter
            // bound just above.
            generator.AddWhereCriteria(new Criteria("RecordId", Operator.In, "(SELECT Id FROM @id)"));

            var query = Data.Query(command, userLogedIn, generator.GenerateSelectQuery(), -1, -1, DeletedOption.NonDeletedOnly);
            if (!query.Success)
            {
                return query;
            }
            var shares = query.Data as Sharing[];
            if (shares != null && shares.Length > 0)
            {
                // Delete and then Erase both run on the same rows; a failure in either returns at
                // once and stops the rebuild.
                query = Data.Delete(command, userLogedIn, shares, true, true, false);
                if (!query.Success)
                {
                    return query;
                }
                query = Data.Erase(command, userLogedIn, shares, true, true);
                if (!query.Success)
                {
                    return query;
                }
            }

            // The object type comes from records[0] only, so every record in the array is expected
            // to have the same ObjType.
            query = Data.Query(command, userLogedIn, string.Format("SELECT Id, Name, [SharingRule].Id, [SharingRule].ObjectName, [SharingRule].Condition, Access, UserOrGroupId FROM [{0}] WHERE [SharingRule].ObjectName = '{1}'",
                                                                     "SharingRuleUserOrGroupAccess", records[0].ObjType), -1, -1, DeletedOption.NonDeletedOnly);

            if (!query.Success)
            {
                return query;
            }

            var sharingRulesAccesses = query.Data as SharingRuleUserOrGroupAccess[];
            generator = new Generator();
            generator.AddTable(records[0].ObjType);

            listSqlDataRecord = new List<SqlDataRecord>();
            foreach (var id in Ids)
            {
                dataRecord = new SqlDataRecord(Data.fieldId);
                dataRecord.SetString(0, id);
                listSqlDataRecord.Add(dataRecord);
            }
            command.AddParameter("@id", SqlDbType.Structured, "StringArray", listSqlDataRecord);
            generator.AddWhereCriteria(new Criteria("Id", Operator.In, "(SELECT Id FROM @id)"));

            var nCount = 0;
            generator.AddField("Id");
            // Access rows and computed columns are matched by position: the n-th access gets the
            // column SharingRule_n. With two accesses, for example, the columns are SharingRule_0
            // and SharingRule_1.
            foreach (var sharesAccess in sharingRulesAccesses)
            {
                generator.AddField(sharesAccess.SharingRule.Condition, string.Concat("SharingRule_", nCount++), true);
            }

            query = Data.Query(command, userLogedIn, generator.GenerateSelectQuery(), -1, -1, DeletedOption.NonDeletedOnly);

            if (!query.Success)
            {
                return query;
            }

            var dataObjs = query.Data as DatabaseObject[];
            // Records missing from this result, such as deleted ones filtered out by
            // NonDeletedOnly, get no sharings.
            var dictObj = dataObjs.ToDictionary(o => o.Id);
            var listOShares = new List<Sharing>();
            DatabaseObject obj;
            Sharing s;
            foreach (var rec in records)
            {
                // nCount restarts for each record so it walks the computed columns in the order
                // they were added.
                nCount = 0;
                if (dictObj.ContainsKey(rec.Id))
                {
                    obj = dictObj[rec.Id];
                    foreach (var sharesAccess in sharingRulesAccesses)
                    {
                        // Any nonzero value counts as a match. A record whose SharingRule_0 is 0
                        // and SharingRule_1 is 1 gets one Sharing, for the second access only.
                        if (Convert.ToInt32(obj[string.Concat("SharingRule_", nCount)]) != 0)
                        {
                            s = new Sharing();
                            s.Name = "Sharing:" + rec.Id;
                            s.RecordId = rec.Id;
                            s.UserOrGroupId = sharesAccess.UserOrGroupId;
                            s.Access = sharesAccess.Access;
                            s.SharingRule = sharesAccess.SharingRule;
                            listOShares.Add(s);
                        }
                        nCount++;
                    }
                }
            }
            if (listOShares.Count > 0)
            {
                // All new rows are created in one call. When nothing matched, the method returns
                // success without writing.
                return Data.Create(command, userLogedIn, listOShares.ToArray());
            }

            return Error.Successful;
        }

        /// <summary>
        /// Rebuilds every Sharing row tied to one rule across the rule's whole object table,
        /// running as the system user. It deletes and erases the rule's current Sharing rows. It
        /// then finds the records whose Condition equals the value chosen by GetIifTrueValue, and
        /// creates one Sharing for each pair of access entry and record.
        /// </summary>
        public static Error RecalculateSharing(Command command, SharingRule sharingRule)
        {
            var userLogedIn = Identity.SystemUser;

            if (sharingRule == null)
            {
                return new Error(ErrorCode.MissingRequiredFields, "sharingRule");
            }

            // Only Sharing rows tied to this rule are removed; rows written by ShareRecords, which
            // sets no SharingRule, are not matched by this filter.
            var query = Data.Query(command, userLogedIn, string.Format("SELECT Id, Name FROM {0} WHERE SharingRule = '{1}'",
                                                    "Sharing", sharingRule.Id), -1, -1, DeletedOption.NonDeletedOnly);

            if (!query.Success)
            {
                return query;
            }

            var sharings = query.Data as Sharing[];

            if (sharings != null && sharings.Length > 0)
            {
                query = Data.Delete(command, userLogedIn, sharings, true, true, false);
                if (!query.Success)
                {
                    return query;
                }
                query = Data.Erase(command, userLogedIn, sharings, true, true);
                if (!query.Success)
                {
                    return query;
                }
            }

            // The whole Condition is compared against its own middle argument. For example,
            // "IIF(Amount>0,1,0)" gives nEval 1, and the query filters WHERE IIF(Amount>0,1,0) =
            // 1.
            var iffEval = GetIifTrueValue(sharingRule.Condition);
            if (!iffEval.Success)
            {
                return iffEval;
            }
            var nEval = (int)iffEval.Data;
            query = Data.Query(command, userLogedIn, string.Format("SELECT Id, Name FROM {0} WHERE {1} = {2}",
                                                                    sharingRule.ObjectName.Name, sharingRule.Condition, nEval), -1, -1, DeletedOption.NonDeletedOnly);
            if (!query.Success)
            {
                return query;
            }
            var dataObjs = query.Data as DatabaseObject[];
            // No matching records means nothing to create, and the old rows have already been
            // removed by this point.
            if (dataObjs == null || dataObjs.Length == 0)
            {
                return Error.Successful;
            }

            query = Data.Query(command, userLogedIn, string.Format("SELECT Id, Name, SharingRule, Access, UserOrGroupId FROM {0} WHERE SharingRule = '{1}'",
                                                    "SharingRuleUserOrGroupAccess", sharingRule.Id), -1, -1, DeletedOption.NonDeletedOnly);

            if (!query.Success)
            {
                return query;
            }

            var sharingRulesAccesses = query.Data as SharingRuleUserOrGroupAccess[];

            var listSharings = new List<Sharing>();
            Sharing share;
            // For example, two access entries and three matching records yield six Sharing rows,
            // each named "Sharing:" plus the rule id.
            foreach (var sharesAccess in sharingRulesAccesses)
            {
                foreach (var dataObj in dataObjs)
                {
                    share = new Sharing();
                    share.Name = "Sharing:" + sharesAccess.SharingRule.Id;
                    share.RecordId = dataObj.Id;
                    share.UserOrGroupId = sharesAccess.UserOrGroupId;
                    share.Access = sharesAccess.Access;
                    share.SharingRule = sharesAccess.SharingRule;
                    listSharings.Add(share);
                }
            }

            if (listSharings.Count > 0)
            {
                return Data.Create(command, userLogedIn, listSharings.ToArray());
            }

            return Error.Successful;
        }

        #endregion Sharings

        #region Permissions

        /// <summary>
        /// Returns one user's permissions as a map from feature type to a case-insensitive map from
        /// permission name to Permission. A cache hit returns the stored map directly. Otherwise
        /// the query collects the permissions of every active, non-deleted permission group
        /// assigned to the user or to any user group the user belongs to.
        /// </summary>
        public static Error GetEffectivePermissions(Command command, User user)
        {
            // This method keeps returning the cached entry while it exists, so changes to a user's
            // permission groups are not seen here until ClearCachedEffectivePermissions drops it.
            var key = Cache.UserPermissionsKey(user);
            if (Cache.Get(key) != null)
            {
                return Error.SuccessWithData(Cache.Get(key));
            }

            // The CTE UsersOrGroups holds the user id itself plus every UserGroup the user is a
            // member of, so members inherit the permission groups assigned to their groups.
            const string strQuery = @"declare @LoggedInUserId as nvarchar(120) = N'{0}';
with UsersOrGroups (Id) AS (
Select @LoggedInUserId Union SELECT [UserGroup] FROM [UserGroupMember] Where [User] = @LoggedInUserId
)
select [Permission].[Name], [Permission].[FeatureType], [Create], [Read], [Update], [Delete],[ViewAll],[ModifyAll],[ObjectName],[Field],[Page],[Class]
From [Permission]
Inner Join [PermissionGroupMember] on ([PermissionGroupMember].PermissionGroup = [Permission].PermissionGroup)
Inner Join [PermissionGroup] on ([PermissionGroup].Id = [PermissionGroupMember].PermissionGroup)
Where [PermissionGroupMember].UserOrGroupId in (select Id From [UsersOrGroups]) AND [PermissionGroup].IsActive = 1 AND [PermissionGroup].IsDeleted = 0 AND [Permission].IsDeleted = 0
";
            // MariaDB form: no DECLARE; the user id is bound twice, on a command of its own so
            // that the caller's parameters stay as they are.
            const string strQueryMySql = @"with UsersOrGroups (Id) AS (
Select ? Union SELECT [UserGroup] FROM [UserGroupMember] Where [User] = ?
)
select [Permission].[Name], [Permission].[FeatureType], [Create], [Read], [Update], [Delete],[ViewAll],[ModifyAll],[ObjectName],[Field],[Page],[Class]
From [Permission]
Inner Join [PermissionGroupMember] on ([PermissionGroupMember].PermissionGroup = [Permission].PermissionGroup)
Inner Join [PermissionGroup] on ([PermissionGroup].Id = [PermissionGroupMember].PermissionGroup)
Where [PermissionGroupMember].UserOrGroupId in (select Id From [UsersOrGroups]) AND [PermissionGroup].IsActive = 1 AND [PermissionGroup].IsDeleted = 0 AND [Permission].IsDeleted = 0
";
            // On SQL Server the id goes into the DECLARE with single quotes doubled.
            var strPermissionQuery = string.Format(strQuery, (user.Id ?? string.Empty).Replace("'", "''"));
            // For ODBC the caller's command is swapped for a new one on the same connection and
            // transaction. ODBC markers are positional, so the two AddParameter calls must stay in
            // the order of the two ? markers.
            if (Data.DBConType == DatabaseType.Odbc)
            {
                var cmdPermissions = command.Connection.CreateCommand();
                cmdPermissions.Transaction = command.Transaction;
                cmdPermissions.AddParameter("@LoggedInUserId", user.Id ?? string.Empty);
                cmdPermissions.AddParameter("@User", user.Id ?? string.Empty);
                command = cmdPermissions;
                strPermissionQuery = strQueryMySql;
            }
            try
            {
                var queryError = Data.QueryRaw(command, user, strPermissionQuery, "Permission");
                if (!queryError.Success)
                {
                    return queryError;
                }
                var arrPerms = (Permission[])queryError.Data;
                // An empty result means no active permission group reaches the user, and is
                // reported as NoPermissionGroupAssigned.
                if (arrPerms != null && arrPerms.Length == 0)
                {
                    return new Error(ErrorCode.NoPermissionGroupAssigned);
                }
                var dictUserPermissions = new Dictionary<PermissionFeatureType, Dictionary<string, Permission>>();
                // Rows with the same FeatureType and Name, ignoring case, are merged by OR-ing
                // each flag. Read from one group and Update from another give one Permission with
                // both set. The first row's Permission object is kept and changed in place.
                foreach (var perm in arrPerms)
                {
                    if (!dictUserPermissions.ContainsKey(perm.FeatureType))
                    {
                        dictUserPermissions[perm.FeatureType] = new Dictionary<string, Permission>(StringComparer.InvariantCultureIgnoreCase);
                    }
                    if (dictUserPermissions[perm.FeatureType].ContainsKey(perm.Name))
                    {
                        var p = dictUserPermissions[perm.FeatureType][perm.Name];
                        p.Create = p.Create || perm.Create;
                        p.Read = p.Read || perm.Read;
                        p.Update = p.Update || perm.Update;
                        p.Delete = p.Delete || perm.Delete;
                        p.ViewAll = p.ViewAll || perm.ViewAll;
                        p.ModifyAll = p.ModifyAll || perm.ModifyAll;
                    }
                    else
                    {
                        dictUserPermissions[perm.FeatureType][perm.Name] = perm;
                    }
                }
                // The merged map itself is cached, and the same instance is returned.
                Cache.Set(key, dictUserPermissions);
                return Error.SuccessWithData(dictUserPermissions);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Drops the cached permission map for this user, so the next GetEffectivePermissions call
        /// queries the database again.
        /// </summary>
        public static void ClearCachedEffectivePermissions(User user)
        {
            var key = Cache.UserPermissionsKey(user);
            Cache.Clear(key);
        }

        /// <summary>
        /// Reads the true-branch value of an IIF-style condition by splitting the text on commas.
        /// It must split into exactly three parts, and the middle part must be exactly "1" or "0"
        /// with no spaces. So "IIF(Amount&gt;0,1,0)" gives 1, while "IIF(Amount&gt;0, 1, 0)" gives
        /// InvalidCondition because the middle part is " 1". A comma inside the test also breaks
        /// the three-part rule. The int goes back in Error.Data.
        /// </summary>
        public static Error GetIifTrueValue(string strCondition)
        {
            if (string.IsNullOrEmpty(strCondition))
                return new Error(ErrorCode.MissingRequiredFields, "Condition");
            var arrcond = strCondition.Split(',');
            if (arrcond.Length != 3)
                return new Error(ErrorCode.InvalidCondition);
            if (arrcond[1].Equals("1", StringComparison.InvariantCultureIgnoreCase) || arrcond[1].Equals("0", StringComparison.InvariantCultureIgnoreCase))
                return Error.SuccessWithData(Convert.ToInt32(arrcond[1]));
            return new Error(ErrorCode.InvalidCondition);
        }

        /// <summary>
        /// Adds the user to each named permission group by creating one PermissionGroupMember per
        /// group found. The given strings are matched against PermissionGroup.Name, so unknown
        /// names are skipped without an error. Each member row is named as group name, colon, user
        /// id.
        /// </summary>
        public static Error AssignPermissionGroups(Command command, User userLoggedIn, User user, string[] permissionGroups)
        {
            if (permissionGroups == null || permissionGroups.Length <= 0)
            {
                return new Error(ErrorCode.MissingRequiredFields, "permissionGroups");
            }

            var generator = new Generator();
            generator.AddTable("PermissionGroup");
            generator.AddField("Id");
            generator.AddField("Name");

            SqlDataRecord dataRecord;
            var listSqlDataRecord = new List<SqlDataRecord>();
            foreach (var group in permissionGroups)
            {
                dataRecord = new SqlDataRecord(Data.fieldId);
                dataRecord.SetString(0, group);
                listSqlDataRecord.Add(dataRecord);
            }
            command.AddParameter("@Id", SqlDbType.Structured, "StringArray", listSqlDataRecord);
            generator.AddWhereCriteria(new Criteria("Name", Operator.In, "(SELECT Id FROM @id)"));

            var strQuery = generator.GenerateSelectQuery();
            var query = Data.Query(command, userLoggedIn, strQuery, DeletedOption.NonDeletedOnly);
            if (!query.Success)
            {
                return query;
            }

            var groups = query.Data as PermissionGroup[];
            var listPermissionGroupMember = new List<PermissionGroupMember>();
            foreach (var group in groups)
            {
                listPermissionGroupMember.Add(new PermissionGroupMember(){ PermissionGroup = group, UserOrGroupId = user.Id, Name = group.Name + ":" + user.Id });
            }

            return Data.Create(command, userLoggedIn, listPermissionGroupMember.ToArray());
        }

        /// <summary>
        /// Single-field form of the check below. An empty strFieldName checks only the object.
        /// Otherwise the one field's own Error is returned, taken from the first slot of the array
        /// the other overload returns, either on success or inside MultipleErrors. Any other
        /// failure, such as a missing object name, is returned as is.
        /// </summary>
        public static Error IsPermissionOnObjectOrField(
                                            Command command,
                                            User userLoggedIn,
                                            PermissionAccessType permissionAccessType,
                                            string strObjectName,
                                            Dictionary<PermissionFeatureType, Dictionary<string, Permission>> DictPermissions = null,
                                            string strFieldName = ""
        )
        {
            // A SystemMode value of true on the user skips every check; a missing or false value
            // falls through to the normal checks.
            var sysMode = userLoggedIn["SystemMode"] as bool?;
            if (sysMode.GetValueOrDefault() && sysMode.HasValue)
            {
                return Error.Successful;
            }
            if (string.IsNullOrEmpty(strObjectName))
            {
                return new Error(ErrorCode.MissingRequiredFields, "ObjectName");
            }

            Error error = null;

            if (!string.IsNullOrEmpty(strFieldName))
            {
                error = IsPermissionOnObjectOrField(command, userLoggedIn, permissionAccessType, strObjectName, DictPermissions, new string[] { strFieldName });
            }
            else
            {
                error = IsPermissionOnObjectOrField(command, userLoggedIn, permissionAccessType, strObjectName, DictPermissions, new string[] {});
            }

            if (error.Success)
            {
                if (string.IsNullOrEmpty(strFieldName))
                {
                    return Error.Successful;
                }
                else
                {
                    return ((Error[])error.Data)[0];
                }
            }
            else if (error.ErrorCode == ErrorCode.MultipleErrors)
            {
                return ((Error[])error.Data)[0];
            }
            else
            {
                return error;
            }

        }

        /// <summary>
        /// Checks one access type on an object and then on each listed field. The permission map
        /// comes from DictPermissions when given, otherwise from GetEffectivePermissions. The
        /// object check must pass before any field is looked at. With fields, the result carries
        /// one Error per field in input order, wrapped in MultipleErrors if any field fails and in
        /// a success otherwise.
        /// </summary>
        public static Error IsPermissionOnObjectOrField(
                                            Command command,
                                            User userLoggedIn,
                                            PermissionAccessType permissionAccessType,
                                            string strObjectName,
                                            Dictionary<PermissionFeatureType, Dictionary<string, Permission>> DictPermissions,
                                            string[] arrFieldName
        )
        {
            var sysMode = userLoggedIn["SystemMode"] as bool?;
            if (sysMode.GetValueOrDefault() && sysMode.HasValue)
            {
                return Error.Successful;
            }

            Dictionary<PermissionFeatureType, Dictionary<string, Permission>> dictPerms;

            if (string.IsNullOrEmpty(strObjectName))
            {
                return new Error(ErrorCode.MissingRequiredFields, "ObjectName");
            }
            // A null array is rejected, while an empty one means only the object is checked.
            if (arrFieldName == null)
            {
                return new Error(ErrorCode.MissingRequiredFields, "Fields");
            }

            if (DictPermissions != null)
            {
                dictPerms = DictPermissions;
            }
            else
            {
                var permQueryError = GetEffectivePermissions(command, userLoggedIn);
                if (!permQueryError.Success)
                {
                    return permQueryError;
                }

                dictPerms = permQueryError.Data as Dictionary<PermissionFeatureType, Dictionary<string, Permission>>;
            }

            if (dictPerms == null || dictPerms.Count <= 0)
            {
                return new Error(ErrorCode.NoPermissionGroupAssigned);
            }

            // The map is copied into a case-insensitive dictionary, so object names match
            // regardless of case.
            var dictObjPermissions = new Dictionary<string, Permission>(dictPerms.ContainsKey(PermissionFeatureType.Object) ? dictPerms[PermissionFeatureType.Object] : new Dictionary<string, Permission>(), StringComparer.InvariantCultureIgnoreCase);
            // When the user has no entry for the object, GetObjectDef decides the result. If the
            // object does not exist, its error is returned; if it exists, the result is
            // PermissionDeniedOnObject.
            if (!dictObjPermissions.ContainsKey(strObjectName))
            {
                var err1 = Metadata.GetObjectDef(command, userLoggedIn, strObjectName, DeletedOption.NonDeletedOnly);
                if (!err1.Success)
                {
                    return err1;
                }

                return new Error(ErrorCode.PermissionDeniedOnObject);
            }
            var objPerm = dictObjPermissions[strObjectName];
            // ModifyAll also grants Create, Update and Delete, and ViewAll also grants Read;
            // ViewAll and ModifyAll each need their own flag. Access types not listed here pass.
            switch (permissionAccessType)
            {
                case PermissionAccessType.Create:
                    if (!objPerm.Create && !objPerm.ModifyAll)
                    {
                        return new Error(ErrorCode.PermissionDeniedOnObject, "Create");
                    }
                    break;
                case PermissionAccessType.Read:
                    if (!objPerm.Read && !objPerm.ViewAll)
                    {
                        return new Error(ErrorCode.PermissionDeniedOnObject, "Read");
                    }
                    break;
                case PermissionAccessType.Update:
                    if (!objPerm.Update && !objPerm.ModifyAll)
                    {
                        return new Error(ErrorCode.PermissionDeniedOnObject, "Update");
                    }
                    break;
                case PermissionAccessType.Delete:
                    if (!objPerm.Delete && !objPerm.ModifyAll)
                    {
                        return new Error(ErrorCode.PermissionDeniedOnObject, "Delete");
                    }
                    break;
                case PermissionAccessType.ViewAll:
                    if (!objPerm.ViewAll)
                    {
                        return new Error(ErrorCode.PermissionDeniedOnObject, "ViewAll");
                    }
                    break;
                case PermissionAccessType.ModifyAll:
                    if (!objPerm.ModifyAll)
                    {
                        return new Error(ErrorCode.PermissionDeniedOnObject, "ModifyAll");
                    }
                    break;
            }

            if (arrFieldName.Length <= 0)
            {
                return Error.Successful;
            }

            // Field permissions are keyed as object name, colon, field name, for example
            // "Account:Phone".
            var dictFieldPermissions = new Dictionary<string, Permission>(dictPerms.ContainsKey(PermissionFeatureType.Field) ? dictPerms[PermissionFeatureType.Field] : new Dictionary<string, Permission>(), StringComparer.InvariantCultureIgnoreCase);
            var nIndex = 0;
            var errors = new Error[arrFieldName.Length];
            var overError = true;

            foreach (var fieldName in arrFieldName)
            {
                var error = new Error();
                error.Data = "test";
                // With no entry for the field, GetObjectFields decides the result:
                // PermissionDeniedOnField for a real field and NoSuchField for an unknown one. If
                // that lookup fails, its own Error is kept.
                if (!dictFieldPermissions.ContainsKey(strObjectName + ":" + fieldName))
                {
                    error = Metadata.GetObjectFields(command, userLoggedIn, strObjectName, DeletedOption.NonDeletedOnly);
                    if (error.Success)
                    {
                        var dictObjectFields = error.Data as Dictionary<string, FieldDef>;
                        error = dictObjectFields.ContainsKey(fieldName) ? new Error(ErrorCode.PermissionDeniedOnField, fieldName) : new Error(ErrorCode.NoSuchField, fieldName);
                    }
                }
                else
                {
                    Permission fieldPerm = dictFieldPermissions[strObjectName + ":" + fieldName];
                    // Applies the same flag rules as the object check, but records the failure and
                    // goes on to the next field instead of returning.
                    switch (permissionAccessType)
                    {
                        case PermissionAccessType.Create:
                            if (!fieldPerm.Create && !fieldPerm.ModifyAll)
                            {
                                error = new Error(ErrorCode.PermissionDeniedOnField, "Create");
                            }
                            break;
                        case PermissionAccessType.Read:
                            if (!fieldPerm.Read && !fieldPerm.ViewAll)
                            {
                                error = new Error(ErrorCode.PermissionDeniedOnField, "Read");
                            }
                            break;
                        case PermissionAccessType.Update:
                            if (!fieldPerm.Update && !fieldPerm.ModifyAll)
                            {
                                error = new Error(ErrorCode.PermissionDeniedOnField, "Update");
                            }
                            break;
                        case PermissionAccessType.Delete:
                            if (!fieldPerm.Delete && !fieldPerm.ModifyAll)
                            {
                                error = new Error(ErrorCode.PermissionDeniedOnField, "Delete");
                            }
                            break;
                        case PermissionAccessType.ViewAll:
                            if (!fieldPerm.ViewAll)
                            {
                                error = new Error(ErrorCode.PermissionDeniedOnField, "ViewAll");
                            }
                            break;
                        case PermissionAccessType.ModifyAll:
                            if (!fieldPerm.ModifyAll)
                            {
                                error = new Error(ErrorCode.PermissionDeniedOnField, "ModifyAll");
                            }
                            break;
                    }
                }

                // overError stays true only while every field checked so far passes.
                if (!error.Success)
                {
                    overError = false;
                }
                // Each per-field Error has its Data replaced by the field name, so callers can
                // tell which field each entry is about.
                error.Data = fieldName;
                errors[nIndex++] = error;
            }

            if (!overError)
            {
                return new Error(ErrorCode.MultipleErrors){ Data = errors};
            }

            return Error.SuccessWithData(errors);
        }

        #endregion Permissions
    }
}
