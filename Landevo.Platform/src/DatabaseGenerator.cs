/*
 * Builds and applies the platform's database schema from a JSON definition of objects, their
 * fields and seed records, and sets up the two default permission groups. InitializeDB turns a
 * fresh definition into one SQL script of CREATE TABLE, index, foreign key and INSERT statements
 * and runs it as a single command. UpgradeDatabase and InstallPackage merge a definition into an
 * existing database through Metadata and Data calls. Column, unique index, default and foreign key
 * text comes from shared helpers that compare a new field with its old version, with separate
 * branches for the ODBC connection. The permission methods read the groups through the cache and
 * upsert Permission rows.
 */
using System;
using System.Collections.Generic;
using Landevo.Database;
using Landevo.Platform.Objects;
using System.Text;
using System.Linq;
using Landevo.Utils;
using Resources = Landevo.Platform.Resources;

using EP = Landevo.Platform.Objects;
using P = Landevo.Platform.Resources.Platform;
using D = Landevo.Database;
using U = Landevo.Utils;
using System.ServiceModel.Channels;

namespace Landevo.Platform
{
    internal class DatabaseGenerator
    {
        /// <summary>
        /// Templates filled by Constraint.GetMergedString, which replaces each {!Path} with the
        /// matching property of the constraint. Fields is inserted as it stands, so
        /// Constraint.Fields must already be valid column-list text. For example, Name
        /// UQ_Contact_Email, object Contact and Fields [Email] give "Create UNIQUE NONCLUSTERED
        /// INDEX [UQ_Contact_Email] on [Contact] ([Email]);". Each template ends with a newline so
        /// several statements can be appended one after another into one script.
        /// </summary>
        private const string CreateUniqueIndex = "Create UNIQUE NONCLUSTERED INDEX [{!Name}] on [{!ObjectName.Name}] ({!Fields});\n";
        private const string CreateIndex = "Create NONCLUSTERED INDEX [{!Name}] on [{!ObjectName.Name}] ({!Fields});\n";
        private const string DropIndex = "DROP INDEX [{!Name}] on [{!ObjectName.Name}];\n";

        /// <summary>
        /// The ODBC connection reaches MariaDB (sql_mode MSSQL), which takes the [brackets] but not
        /// SQL Server's storage clauses, filtered indexes or its datetimeoffset and (max) types: the
        /// MySQL branches below emit its forms instead.
        /// </summary>
        private static bool MySqlDDL { get { return Data.DBConType == DatabaseType.Odbc; } }

        #region Public/Internal Methods

        /// <summary>
        /// Brings an initialized database up to a newer standard definition. It validates the JSON,
        /// refuses to go below the version stored in DBInfo, and creates any object that does not
        /// exist yet. It then upserts only the new or changed field definitions, FieldDef's own
        /// first, and inserts only those seed records whose Name is not already present. Each step
        /// stops at the first failed Error and returns it. Any exception, including a failed cast
        /// on the dynamic definition, comes back as an Error built from the exception.
        /// </summary>
        public static Error UpgradeDatabase( Command command, User user, string strJSONDBDef )
        {
            try
            {
                // The third argument marks the definition as a standard one.
                // ValidateProvidedSchema also runs InitializeDefaults on every object and field,
                // so the defaults are in place before anything is compared below.
                var Results = ValidateProvidedSchema( command, strJSONDBDef, true );
                if ( !Results.Success )
                    return Results;
                dynamic jsonDBDef = Results.Data;

                Results = Data.QueryRaw( command,
                                         user,
                                         "Select * From [DBInfo] Where Name = 'Default'",
                                         "DBInfo" );
                // Any failure of this query, not only a missing table, is reported as
                // DBNotInitalized. If the query succeeds but returns no row, the [0] below throws,
                // and the outer catch turns that into an Error.
                if ( !Results.Success )
                    return new Error( ErrorCode.DBNotInitalized );
                var dbInfo = (DBInfo)( (JsonObject[])Results.Data )[ 0 ];
                // An equal version passes this check. Rerunning the same definition is therefore
                // allowed, and because the steps below only add what is missing or changed, a
                // repeat run writes just the differences.
                if ( jsonDBDef.version < (int)dbInfo.Version )
                    return new Error( ErrorCode.CanNotDowngradeDatabase );

                Results = Metadata.EnsureAllFieldDefsLoaded( command, user, true );
                if ( !Results.Success )
                    return Results;

                // Existing object definitions are keyed by name without regard to case, so
                // "account" in the JSON matches an existing "Account". The dictionary holds the
                // results of Clone(false), and each entry later gets an ExistingFields map with
                // every field, deleted ones included, cloned the same way.
                var dictExistingObjects = ( (ObjectDef[])Results.Data ).ToDictionary( o => o.Name, o => (ObjectDef)o.Clone( false ),
                                                                                      StringComparer.InvariantCultureIgnoreCase );
                foreach ( var objDef in dictExistingObjects.Values )
                {
                    Results = Metadata.GetCachedObjectFields( user, objDef.Name, DeletedOption.All );
                    if ( !Results.Success )
                        return Results;
                    objDef[ "ExistingFields" ] =
                        ( (Dictionary<string, FieldDef>)Results.Data ).Values.ToDictionary( f => f.Name, f => (FieldDef)f.Clone( false ),
                                                                                             StringComparer.InvariantCultureIgnoreCase );
                }
                // Both maps are keyed by object name without regard to case. A second JSON object
                // with the same name replaces the first one's entry in each map.
                var dictNewObjects = new Dictionary<string, ObjectDef>( StringComparer.InvariantCultureIgnoreCase );
                var dictNewFields = new Dictionary<string, FieldDef[]>( StringComparer.InvariantCultureIgnoreCase );
                foreach ( dynamic o in jsonDBDef.objects )
                {
                    // The "fields" value is moved into dictNewFields and then cleared from the
                    // ObjectDef, so Metadata.Create below receives the object without its field
                    // list. The fields are upserted later, after all objects exist.
                    var objDef = (ObjectDef)o;
                    dictNewObjects[ objDef.Name ] = objDef;
                    dictNewFields[ objDef.Name ] = (FieldDef[])objDef[ "fields" ];
                    objDef.ClearValue( "fields" );
                    // When an object is new, it is created and its fields are read back right
                    // away. Merging then compares the JSON fields with whatever Metadata.Create
                    // produced for the object, rather than treating them all as new.
                    if ( !dictExistingObjects.ContainsKey( objDef.Name ) )
                    {
                        Results = Metadata.Create( command, user, objDef, true );
                        if ( !Results.Success )
                            return Results;
                        Results = Metadata.GetObjectFields( command, user, objDef.Name, DeletedOption.All );
                        if ( !Results.Success )
                            return Results;
                        dictExistingObjects[ objDef.Name ] = objDef;
                        objDef[ "ExistingFields" ] = Results.Data;
                    }
                }

                // FieldDef's own fields are merged and upserted before any other object's fields,
                // and they are excluded from the loop below. New FieldDef columns are therefore
                // written once, ahead of every other field definition. The dictExistingObjects
                // lookup cannot miss here, because a FieldDef object missing from the database was
                // created in the loop above.
                if ( dictNewFields.ContainsKey( "FieldDef" ) )
                {
                    Results = MergeFieldDefs( (Dictionary<string, FieldDef>)dictExistingObjects[ "FieldDef" ][ "ExistingFields" ],
                                              dictNewFields[ "FieldDef" ] );
                    if ( !Results.Success )
                        return Results;
                    FieldDef[] arrFinalFields = (FieldDef[])Results.Data;
                    foreach ( FieldDef fieldDef in arrFinalFields )
                    {
                        // preserveGivenSystemModifiedBy and disableAudit are passed as true here
                        // and in the loop below. InstallPackage upserts the same merged fields
                        // with the default arguments instead.
                        Results = Metadata.Upsert( command, user, fieldDef, preserveGivenSystemModifiedBy: true,
                                                   disableAudit: true );
                        if ( !Results.Success )
                            return Results;
                    }
                }
                // Each object's fields go through MergeFieldDefs, so only fields that are new or
                // differ from the stored definition are upserted. An object whose JSON fields all
                // match the stored ones costs no writes.
                foreach ( var currObjDef in dictNewObjects.Values )
                {
                    if ( !currObjDef.Name.Equals( "FieldDef", StringComparison.InvariantCultureIgnoreCase ) &&
                         dictNewFields.ContainsKey( currObjDef.Name ) )
                    {
                        Results =
                            MergeFieldDefs( (Dictionary<string, FieldDef>)dictExistingObjects[ currObjDef.Name ][ "ExistingFields" ],
                                            dictNewFields[ currObjDef.Name ] );
                        if ( !Results.Success )
                            return Results;
                        FieldDef[] arrFinalFields = (FieldDef[])Results.Data;
                        foreach ( FieldDef fieldDef in arrFinalFields )
                        {
                            Results = Metadata.Upsert( command, user, fieldDef, preserveGivenSystemModifiedBy: true,
                                                       disableAudit: true );
                            if ( !Results.Success )
                                return Results;
                        }
                    }
                }
                if ( jsonDBDef.records != null && jsonDBDef.records.Length > 0 )
                {
                    // Seed records are grouped by ObjType without regard to case, so "constraint"
                    // and "Constraint" records land in one group and share one existence query.
                    var dictRecordsGrouped = ( (JsonObject[])jsonDBDef.records ).ToLookup( r => r.ObjType,
                                                                                           r => (DatabaseObject)r,
                                                                                           StringComparer
                                                                                               .InvariantCultureIgnoreCase );
                    foreach ( var objRecords in dictRecordsGrouped )
                    {
                        // Builds the text of a SQL IN list of Unicode literals, doubling each
                        // single quote. For names O'Brien and Acme this gives
                        // (N'O''Brien',N'Acme'). A null Name becomes N''. The list is passed to
                        // Criteria as the value of an In operator.
                        string strIdList = "(" +
                                           string.Join( ",",
                                                        objRecords.Select( r => "N'" +
                                                                                ( r.Name ?? string.Empty ).Replace( "'", "''" ) + "'" ) ) + ")";
                        var query = new Generator( Data.DBQueryType );
                        query.AddField( "Id" );
                        query.AddField( "Name" );
                        query.AddTable( objRecords.Key );
                        query.AddWhereCriteria( new Criteria( "Name", Operator.In, strIdList ) );
                        Results = Data.QueryRaw( command, user, query.GenerateSelectQuery() );
                        if ( !Results.Success )
                            return Results;
                        // Maps each existing Name to its Id without regard to case. If two
                        // returned rows have the same Name under that comparison, ToDictionary
                        // throws and the outer catch returns it as an Error.
                        var dictExistingRecords = ( (JsonObject[])Results.Data ).ToDictionary(
                            r => (string)r[ "Name" ],
                            r => (string)r[ "Id" ], StringComparer.InvariantCultureIgnoreCase );

                        foreach ( var objRecord in objRecords )
                        {
                            // Only records whose Name is not found are written. An existing record
                            // with the same name is left as it is, not updated. Constraint records
                            // go through Metadata.Upsert, and every other type goes through
                            // Data.Create.
                            if ( !dictExistingRecords.ContainsKey( objRecord.Name ) )
                            {
                                if ( objRecord.ObjType.ToUpperInvariant() == "CONSTRAINT" )
                                {
                                    Results = Metadata.Upsert( command, user, (Constraint)objRecord, true, true, true );
                                }
                                else
                                {
                                    Results = Data.Create( command, user, objRecord, true, false, true );
                                }
                                if ( !Results.Success )
                                    return Results;
                            }
                        }
                    }
                    // Both branches return success. When records is null or empty, only the object
                    // and field steps above have run.
                    return Error.Successful;
                }
                else
                    return Error.Successful;
            }
            catch ( Exception e )
            {
                return new Error( e );
            }
        }


        /// <summary>
        /// Returns, wrapped in a successful Error, the fields from newFields that need writing. A
        /// field with no existing entry of the same name (case ignored) is kept as given. For a
        /// field that exists, the new values are copied over a clone of the stored definition, and
        /// the clone is kept only when IsSameAs reports a difference. For example, a stored Label
        /// with Length 120 and a JSON Label with Length 200 yields a clone with Length 200. An
        /// identical field yields nothing.
        /// </summary>
        private static Error MergeFieldDefs( Dictionary<string, FieldDef> dictExistingFields, FieldDef[] newFields )
        {
            List<FieldDef> lstFinalFields = new List<FieldDef>();
            foreach ( var fieldDef in newFields )
            {
                if ( !dictExistingFields.ContainsKey( fieldDef.Name ) )
                {
                    lstFinalFields.Add( fieldDef );
                }
                else
                {
                    var existingFieldDef = dictExistingFields[ fieldDef.Name ];
                    // Copying onto a clone rather than onto the stored definition keeps the stored
                    // values intact for the IsSameAs comparison. The result also keeps the stored
                    // properties that the JSON field leaves unset.
                    var existingFieldDefClone = (FieldDef)existingFieldDef.Clone( false );
                    fieldDef.CopyTo( existingFieldDefClone );
                    var res = existingFieldDef.IsSameAs( existingFieldDefClone, null );
                    if ( !res.Success )
                        lstFinalFields.Add( existingFieldDefClone );
                }
            }
            return Error.SuccessWithData( lstFinalFields.ToArray() );
        }

        /// <summary>
        /// Installs an additional package into an initialized database. The flow matches
        /// UpgradeDatabase, with these differences: there is no version check, Metadata.Create and
        /// Metadata.Upsert run with their default arguments, and User records are matched by
        /// Username and created through Identity.CreateUserAndSendEmail. Existing objects and
        /// records are never removed or overwritten. Only missing objects and records and changed
        /// field definitions are written.
        /// </summary>
        public static Error InstallPackage( Command command, User user, string strJSONDBDef )
        {
            try
            {
                // Validated as a non-standard definition, unlike UpgradeDatabase and InitializeDB,
                // which pass true.
                var Results = ValidateProvidedSchema( command, strJSONDBDef, false );
                if ( !Results.Success )
                    return Results;
                dynamic jsonDBDef = Results.Data;

                Results = Data.QueryRaw( command,
                                         user,
                                         "Select * From [DBInfo] Where Name = 'Default'",
                                         "DBInfo" );
                // Here the DBInfo row is only used as proof that the database is initialized. Its
                // content is not read.
                if ( !Results.Success )
                    return new Error( ErrorCode.DBNotInitalized );

                Results = Metadata.EnsureAllFieldDefsLoaded( command, user, true );
                if ( !Results.Success )
                    return Results;

                var dictExistingObjects = ( (ObjectDef[])Results.Data ).ToDictionary( o => o.Name, o => (ObjectDef)o.Clone( false ),
                                                                                      StringComparer.InvariantCultureIgnoreCase );
                foreach ( var objDef in dictExistingObjects.Values )
                {
                    Results = Metadata.GetCachedObjectFields( user, objDef.Name, DeletedOption.All );
                    if ( !Results.Success )
                        return Results;
                    objDef[ "ExistingFields" ] =
                        ( (Dictionary<string, FieldDef>)Results.Data ).Values.ToDictionary( f => f.Name, f => (FieldDef)f.Clone( false ),
                                                                                             StringComparer.InvariantCultureIgnoreCase );
                }
                var dictNewObjects = new Dictionary<string, ObjectDef>( StringComparer.InvariantCultureIgnoreCase );
                var dictNewFields = new Dictionary<string, FieldDef[]>( StringComparer.InvariantCultureIgnoreCase );
                foreach ( dynamic o in jsonDBDef.objects )
                {
                    var objDef = (ObjectDef)o;
                    dictNewObjects[ objDef.Name ] = objDef;
                    dictNewFields[ objDef.Name ] = (FieldDef[])objDef[ "fields" ];
                    objDef.ClearValue( "fields" );
                    if ( !dictExistingObjects.ContainsKey( objDef.Name ) )
                    {
                        Results = Metadata.Create( command, user, objDef );
                        if ( !Results.Success )
                            return Results;
                        Results = Metadata.GetObjectFields( command, user, objDef.Name, DeletedOption.All );
                        if ( !Results.Success )
                            return Results;
                        dictExistingObjects[ objDef.Name ] = objDef;
                        objDef[ "ExistingFields" ] = Results.Data;
                    }
                }

                if ( dictNewFields.ContainsKey( "FieldDef" ) )
                {
                    Results = MergeFieldDefs( (Dictionary<string, FieldDef>)dictExistingObjects[ "FieldDef" ][ "ExistingFields" ],
                                              dictNewFields[ "FieldDef" ] );
                    if ( !Results.Success )
                        return Results;
                    FieldDef[] arrFinalFields = (FieldDef[])Results.Data;
                    foreach ( FieldDef fieldDef in arrFinalFields )
                    {
                        Results = Metadata.Upsert( command, user, fieldDef );
                        if ( !Results.Success )
                            return Results;
                    }
                }
                foreach ( var currObjDef in dictNewObjects.Values )
                {
                    if ( !currObjDef.Name.Equals( "FieldDef", StringComparison.InvariantCultureIgnoreCase ) &&
                         dictNewFields.ContainsKey( currObjDef.Name ) )
                    {
                        Results =
                            MergeFieldDefs( (Dictionary<string, FieldDef>)dictExistingObjects[ currObjDef.Name ][ "ExistingFields" ],
                                            dictNewFields[ currObjDef.Name ] );
                        if ( !Results.Success )
                            return Results;
                        FieldDef[] arrFinalFields = (FieldDef[])Results.Data;
                        foreach ( FieldDef fieldDef in arrFinalFields )
                        {
                            Results = Metadata.Upsert( command, user, fieldDef );
                            if ( !Results.Success )
                                return Results;
                        }
                    }
                }
                if ( jsonDBDef.records != null && jsonDBDef.records.Length > 0 )
                {
                    var dictRecordsGrouped = ( (JsonObject[])jsonDBDef.records ).ToLookup( r => r.ObjType,
                                                                                           r => (DatabaseObject)r,
                                                                                           StringComparer
                                                                                               .InvariantCultureIgnoreCase );
                    foreach ( var objRecords in dictRecordsGrouped )
                    {
                        // User records are identified by Username rather than Name. Both the IN
                        // list and the lookup below switch on this flag, and the Username column
                        // is added to the query so the result can be keyed by it.
                        bool bIsUser = objRecords.Key.Equals( "User", StringComparison.InvariantCultureIgnoreCase );
                        // Same quoting as in UpgradeDatabase. For a User record, the Username
                        // value is quoted instead of Name. For example, usernames a and b'c give
                        // (N'a',N'b''c').
                        string strIdList = "(" +
                                           string.Join( ",",
                                                        objRecords.Select( r => "N'" +
                                                                                ( ( bIsUser
                                                                                      ? (string)r[ "Username" ]
                                                                                      : r.Name ) ?? string.Empty ).Replace( "'", "''" ) + "'" ) ) + ")";
                        var query = new Generator( Data.DBQueryType );
                        query.AddField( "Id" );
                        query.AddField( "Name" );
                        if ( bIsUser )
                            query.AddField( "Username" );
                        query.AddTable( objRecords.Key );
                        query.AddWhereCriteria( new Criteria( bIsUser ? "Username" : "Name",
                                                              Operator.In, strIdList ) );
                        Results = Data.QueryRaw( command, user, query.GenerateSelectQuery() );
                        if ( !Results.Success )
                            return Results;
                        // Keys the existing rows by the same column the IN list used, so a User
                        // row is matched on Username and any other type on Name, case ignored.
                        var dictExistingRecords = ( (JsonObject[])Results.Data ).ToDictionary(
                            r => (string)( r[ bIsUser ? "Username" : "Name" ] ),
                            r => (string)r[ "Id" ], StringComparer.InvariantCultureIgnoreCase );

                        foreach ( var objRecord in objRecords )
                        {
                            // The record's key value is read by column name, so a User record
                            // without a Username gives a null key here.
                            if ( !dictExistingRecords.ContainsKey( (string)objRecord[ ( bIsUser ? "Username" : "Name" ) ] ) )
                            {
                                if ( bIsUser )
                                {
                                    // New users are created through the identity path with false
                                    // as its last argument, rather than being inserted directly
                                    // with Data.Create like the other record types.
                                    Results = Identity.CreateUserAndSendEmail( command, user, (User)objRecord, false );
                                }
                                else
                                {
                                    Results = Data.Create( command, user, objRecord );
                                }
                                if ( !Results.Success )
                                    return Results;
                            }
                        }
                    }
                    return Error.Successful;
                }
                else
                    return Error.Successful;
            }
            catch ( Exception e )
            {
                return new Error( e );
            }
        }

        /// <summary>
        /// Creates the whole database for a fresh install. It builds one script that holds a CREATE
        /// TABLE for every object, then INSERTs for the organization, account and user, for each
        /// ObjectDef and FieldDef, and for the seed records, plus index and type DDL for constraint
        /// records, and finally the DBInfo row. The script runs in one ExecuteNonQuery, so a failed
        /// check returns before anything is sent to the database. On success, the script text is
        /// returned as the Error's data.
        /// </summary>
        public static Error InitializeDB( Command command, User userNew, string strJSONDBDef )
        {
            try
            {
                // JSON Should LIST objects in the right dependency order including audit fields and default recod owner or owner objects should be listed first.
                var Results = ValidateProvidedSchema( command, strJSONDBDef, true );
                if ( !Results.Success )
                    return Results;
                dynamic jsonDBDef = Results.Data;

                StringBuilder sbSchemaObjects = new StringBuilder();
                StringBuilder sbSchemaRecords = new StringBuilder();


                Results = Data.QueryRaw( command,
                                         userNew,
                                         "Select * From [DBInfo] Where Name = 'Default'",
                                         "DBInfo" );
                // The DBInfo query succeeding is taken as proof of an existing install. A failure,
                // such as a missing DBInfo table, is the expected state for a new database.
                if ( Results.Success )
                    return new Error( ErrorCode.DBAlreadyInitalized );

                // Object prefix numbers for standard objects count up from
                // NextStandardObjectPrefix, starting at 0. NextObjectPrefix is set to 10000 here.
                // The row itself is written last, with the version, at the end of the script.
                var defaultDBInfo = new DBInfo();
                defaultDBInfo.Name = "Default";
                defaultDBInfo.IsDeleted = false;
                defaultDBInfo.NextStandardObjectPrefix = 0;
                defaultDBInfo.NextObjectPrefix = 10000;

                var dictObjectDef = new Dictionary<string, ObjectDef>( StringComparer.InvariantCultureIgnoreCase );
                foreach ( ObjectDef objectDef in (ObjectDef[])jsonDBDef.objects )
                {
                    // dictObjectDef holds a clone of each object, used as the metadata source for
                    // GenerateRecord. It carries fieldsDict, Prefix, PrefixNumber and the
                    // NextStandardId counter. The objects in jsonDBDef carry the final field
                    // arrays and are the ones inserted as ObjectDef records.
                    dictObjectDef[ objectDef.Name ] = (ObjectDef)objectDef.Clone( false );
                    Dictionary<string, FieldDef> dictFieldDef = null;
                    
                    if ( string.Equals( objectDef.Name, "FieldDef", StringComparison.InvariantCultureIgnoreCase ) )
                    {
                        // For the FieldDef object, the built-in FieldDefs are cloned into the
                        // field map first, and each JSON field is then either added or copied over
                        // the built-in entry of the same name. The stored definition thus combines
                        // both sources, with the JSON values applied last.
                        dictFieldDef = FieldDefs.Values.ToDictionary( f => f.Name, f => (FieldDef)f.Clone( false ), StringComparer.InvariantCultureIgnoreCase );
                        foreach ( FieldDef field in (FieldDef[])objectDef[ "fields" ] )
                        {
                            // Preference goes to preInstalledFields as we are trying to initialize the system so we do not want the values that are overwritten in the JSON to get overwritten by the default Platform FEDs.
                            if ( !dictFieldDef.ContainsKey( field.Name ) )
                                dictFieldDef[ field.Name ] = field;
                            else
                            {
                                var baseFieldDef = dictFieldDef[ field.Name ];
                                field.CopyTo( baseFieldDef );
                                dictFieldDef[ baseFieldDef.Name ] = baseFieldDef;
                            }
                        }
                    }
                    else
                    {                        
                        // Any other object takes its field map straight from the JSON. Two fields
                        // whose names differ only in case make ToDictionary throw.
                        dictFieldDef = ( (FieldDef[])objectDef[ "fields" ] ).ToDictionary( f => f.Name, StringComparer.InvariantCultureIgnoreCase );
                    }
                    // Every object receives the ten DefaultFields. Each one is a fresh clone bound
                    // to this object. When the JSON already defines a field with the same name,
                    // its values are copied onto the clone and the JSON entry is replaced by it.
                    // For example, a JSON Name field with Length 80 becomes the default Name field
                    // carrying Length 80.
                    foreach ( FieldDef field in DefaultFields.Values )
                    {
                        var fieldDef = (FieldDef)field.Clone( false );
                        fieldDef.ObjectName = objectDef;
                        if ( dictFieldDef.ContainsKey( fieldDef.Name ) )
                        {
                            dictFieldDef[ fieldDef.Name ].CopyTo( fieldDef );
                            dictFieldDef.Remove( fieldDef.Name );
                        }
                        dictFieldDef.Add( fieldDef.Name, fieldDef );
                    }

                    // The map goes on the clone for GenerateRecord, and the array goes on the JSON
                    // object for GenerateTableScript and for the FieldDef inserts further down.
                    // Both hold the same FieldDef instances.
                    dictObjectDef[ objectDef.Name ][ "fieldsDict" ] = dictFieldDef;
                    objectDef[ "fields" ] = dictFieldDef.Values.ToArray();
                    foreach ( FieldDef fieldDef in dictFieldDef.Values )
                    {
                        // Each field is validated against the built-in FieldDefs, not the merged
                        // FieldDef map, before any SQL is produced for the object. The first
                        // invalid field ends the method with its Error.
                        Results = fieldDef.ValidateField( command, userNew, FieldDefs, DatabaseAction.Create, null, true,
                                                          true, true );
                        if ( !Results.Success )
                            return Results;
                    }
                    // Each object with fields takes the next standard prefix number: the first
                    // such object gets 0, the second 1, and so on, with Metadata.GetPrefix
                    // deriving the text prefix. The clone receives the same values, so records
                    // generated later get Ids under that prefix, and GenerateRecord refuses an
                    // object whose Prefix is still null.
                    if ( ( (FieldDef[])objectDef[ "fields" ] ).Length > 0 )
                    {
                        dynamic systemFields = new JsonObject();
                        objectDef.PrefixNumber = (int)defaultDBInfo.NextStandardObjectPrefix++;
                        objectDef.Prefix = Metadata.GetPrefix( objectDef.PrefixNumber.Value );
                        systemFields.PrefixNumber = dictObjectDef[ objectDef.Name ].PrefixNumber = objectDef.PrefixNumber;
                        systemFields.Prefix = dictObjectDef[ objectDef.Name ].Prefix = objectDef.Prefix;
                        objectDef[ "SystemFields" ] = systemFields;
                        // Tables are scripted in the order of the JSON objects, and each table's
                        // foreign keys are scripted right after it. A referenced table therefore
                        // has to come earlier in the list, which is why the definition must be
                        // ordered by dependency.
                        Results = GenerateTableScript( objectDef, sbSchemaObjects );
                        if ( !Results.Success )
                            return Results;
                    }
                }
                Results = GenerateRecord( userNew, dictObjectDef, userNew, sbSchemaRecords );
                if ( !Results.Success )
                    return Results;
                var organization = new Account();
                userNew.Organization.CopyTo( organization );
                Results = GenerateRecord( userNew, dictObjectDef, organization, sbSchemaRecords );
                if ( !Results.Success )
                    return Results;
                userNew.Account = organization;
                var account = userNew.Organization;
                if ( string.IsNullOrWhiteSpace( account.SystemAccessKey ) )
                {
                    // A blank SystemAccessKey is filled with a random 32-character string drawn
                    // from letters, digits and a few punctuation marks. A key that is already set
                    // is kept.
                    account.SystemAccessKey = Utils.Random.String(
                        "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789#;@!$",
                        32 );
                }
                account.SystemUser = userNew;
                Results = GenerateRecord( userNew, dictObjectDef, account, sbSchemaRecords );
                if ( !Results.Success )
                    return Results;
                Results = GenerateRecord( userNew, dictObjectDef, account, sbSchemaObjects );
                if ( !Results.Success )
                    return Results;
                Results = GenerateRecord( userNew, dictObjectDef, organization, sbSchemaObjects );
                if ( !Results.Success )
                    return Results;
                Results = GenerateRecord( userNew, dictObjectDef, userNew, sbSchemaObjects );
                if ( !Results.Success )
                    return Results;

                // Object definitions are validated against the field map built for the ObjectDef
                // object, so a definition without an ObjectDef object throws a
                // KeyNotFoundException here, which the catch returns as an Error. Each validated
                // object is then scripted as an INSERT into the ObjectDef table.
                var dictFieldDefs = (Dictionary<string, FieldDef>)dictObjectDef[ "ObjectDef" ][ "fieldsDict" ];
                foreach ( ObjectDef objectDef in (ObjectDef[])jsonDBDef.objects )
                {
                    Results = objectDef.Validate( command, userNew, dictFieldDefs, DatabaseAction.Create, null, null, true, true );
                    if ( !Results.Success )
                        return Results;
                    Results = GenerateRecord( userNew, dictObjectDef, objectDef, sbSchemaObjects );
                    if ( !Results.Success )
                        return Results;
                }
                sbSchemaObjects.Append( "\n\n" );
                foreach ( ObjectDef objectDef in (ObjectDef[])jsonDBDef.objects )
                {
                    // Every field of every object, the default fields included, is scripted as an
                    // INSERT into the FieldDef table. These rows take Ids from the FieldDef
                    // clone's counter, one after another across all objects.
                    foreach ( FieldDef fieldDef in (FieldDef[])objectDef[ "fields" ] )
                    {
                        Results = GenerateRecord( userNew, dictObjectDef, fieldDef, sbSchemaObjects );
                        if ( !Results.Success )
                            return Results;
                    }
                }
                sbSchemaObjects.Append( "\n\n" );

                // Seed records get their defaults, then an INSERT. Constraint records additionally
                // get their index or type DDL, created fresh since there is no old constraint to
                // compare with. The ObjType match ignores case. Other record types need no DDL.
                if ( jsonDBDef.records != null )
                {
                    foreach ( JsonObject jsonObj in (JsonObject[])jsonDBDef.records )
                    {
                        DatabaseObject record = (DatabaseObject)jsonObj;
                        record.InitializeDefaults();
                        Results = GenerateRecord( userNew, dictObjectDef, record, sbSchemaObjects );
                        if ( !Results.Success )
                            return Results;
                        switch ( record.ObjType.ToUpperInvariant() )
                        {
                            case "CONSTRAINT":
                                Results = GenerateConstraintScript( (Constraint)record, null,
                                                                    sbSchemaObjects );
                                if ( !Results.Success )
                                    return Results;
                                break;
                        }
                    }
                }
                sbSchemaObjects.Append( "\n\n" );
                // The version is read from the definition and stored with the DBInfo row. That row
                // is appended last, so its INSERT follows every other statement in the script.
                defaultDBInfo.Version = jsonDBDef.Version;
                Results = GenerateRecord( userNew, dictObjectDef, (DatabaseObject)defaultDBInfo,
                                          sbSchemaObjects );
                if ( !Results.Success )
                    return Results;
                // The whole script runs as one command text. The same string is also returned to
                // the caller, for example for logging or inspection.
                command.CommandText = sbSchemaObjects.ToString();
                command.ExecuteNonQuery();
                return Error.SuccessWithData( sbSchemaObjects.ToString() );
            }
            catch ( Exception e )
            {
                return new Error( e );
            }
        }

        /// <summary>
        /// Appends to sbRet the DDL that turns constraintOld into constraintNew, or only the
        /// creation when constraintOld is null. An index whose uniqueness and field list are both
        /// unchanged produces no text. Otherwise the old index or type is dropped first and the new
        /// one created. Field lists are compared after upper-casing, position by position, so
        /// "Name,Email" equals "name,email" but differs from "Email,Name", and a space after a
        /// comma also counts as a difference.
        /// </summary>
        public static Error GenerateConstraintScript( Constraint constraintNew, Constraint constraintOld,
                                                      StringBuilder sbRet )
        {

            var fieldsArrNew = string.IsNullOrWhiteSpace( constraintNew.Fields )
                                   ? null
                                   : constraintNew.Fields.ToUpperInvariant().Split( new[] {','} );

            if (constraintOld != null)
            {
                switch (constraintOld.Type)
                {
                    case ConstraintType.Index:
                        var fieldsArrOld = constraintOld.Fields.ToUpperInvariant().Split(new[] { ',' });
                        // An unchanged index returns before the switch on the new type, so nothing
                        // is dropped or recreated. A changed one has its DROP INDEX text taken
                        // from GenerateDropConstraint's data.
                        if( constraintOld.IsUnique == constraintNew.IsUnique
                            && fieldsArrOld.SequenceEqual( fieldsArrNew ))
                            return Error.Successful;
                        var res = GenerateDropConstraint(constraintOld);
                        if (!res.Success)
                            return res;
                        sbRet.Append( (string)res.Data );
                        break;
                    case ConstraintType.Type:
                        // A type is always dropped and recreated when an old one is given, even if
                        // its definition is unchanged.
                        sbRet.AppendFormat( "DROP Type [{0}];\n", constraintOld.Name );
                        break;
                }
            }
            switch( constraintNew.Type )
            {
                case ConstraintType.Index:
                    // IsUnique is read through .Value, so an index constraint must have IsUnique
                    // set, or an InvalidOperationException is thrown to the caller.
                    if ( constraintNew.IsUnique.Value )
                        sbRet.Append(constraintNew.GetMergedString(CreateUniqueIndex));
                    else
                        sbRet.Append(constraintNew.GetMergedString(CreateIndex));                                
                    break;
                case ConstraintType.Type:
                    // Definition is inserted as it stands after AS, so it must hold the complete
                    // type body text.
                    sbRet.AppendFormat("Create Type [{0}] AS {1};\n", constraintNew.Name, constraintNew.Definition);
                    break;
                default:
                    // Only Index and Type constraints are supported. Text already appended for
                    // constraintOld remains in sbRet when this error is returned.
                    return new Error(ErrorCode.OperationNotSupported, "Constraint Type: " + constraintNew.Type);
            }
            return Error.Successful;
        }

        /// <summary>
        /// Returns the DROP INDEX statement for the constraint's Name and object as the data of a
        /// new Error. GenerateConstraintScript checks Success before appending that text.
        /// </summary>
        public static Error GenerateDropConstraint( Constraint constraint )
        {
            return new Error {Data = constraint.GetMergedString(DropIndex)};            
        }

        /// <summary>
        /// Sample: Create UNIQUE NONCLUSTERED INDEX [UQ_Organization_Name] on [Organization] ([Name]) Where ([Name] is not null and [Name] != '');
        /// </summary>
        public static Error GenerateUniqueIndex( FieldDef fieldNew, FieldDef fieldOld )
        {
            // Returns, as data, the DDL that moves a field's uniqueness from fieldOld to fieldNew,
            // or plain success when nothing is needed. IsUnique == true treats null as not unique.
            // On SQL Server, a required unique field gets a UNIQUE constraint, and an optional one
            // gets a filtered unique index that ignores NULL and empty strings. Both are named
            // UQ_<Object>_<Field>, so the drop statement must match the form the old field used.
            string strRetVal;
            if ( MySqlDDL )
            {
                // One unique index whether the field is required or not: MariaDB has no filtered
                // index, and its unique indexes already let any number of rows hold NULL.
                bool bOldUnique = fieldOld != null && fieldOld.IsUnique == true;
                // With a MariaDB connection only uniqueness matters. It is created when it
                // appears, dropped when it disappears, and left alone otherwise, so a change of
                // IsRequired alone produces no text here.
                if ( fieldNew.IsUnique == true && !bOldUnique )
                    return Error.SuccessWithData( fieldNew.GetMergedString( "Create UNIQUE INDEX [UQ_{!ObjectName.Name}_{!Name}] on [{!ObjectName.Name}] ([{!Name}]);\n" ) );
                if ( fieldNew.IsUnique != true && bOldUnique )
                    return Error.SuccessWithData( fieldOld.GetMergedString( "DROP INDEX [UQ_{!ObjectName.Name}_{!Name}] on [{!ObjectName.Name}];\n" ) );
                return Error.Successful;
            }
            // A new field with no old definition gets a unique constraint or index only when it is
            // marked unique. IsRequired decides which of the two forms is used.
            if ( fieldOld == null )
            {
                if ( fieldNew.IsUnique == true )
                {
                    if ( fieldNew.IsRequired == true )
                    {
                        return
                            Error.SuccessWithData(fieldNew.GetMergedString("ALTER TABLE [{!ObjectName.Name}] ADD CONSTRAINT [UQ_{!ObjectName.Name}_{!Name}] UNIQUE NONCLUSTERED ({!Name}) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY];\n"));
                    }
                    // The filter lets any number of rows hold NULL or an empty string, while every
                    // non-empty value must still be unique.
                    return
                        Error.SuccessWithData(fieldNew.GetMergedString(
                                                  "Create UNIQUE NONCLUSTERED INDEX [UQ_{!ObjectName.Name}_{!Name}] on [{!ObjectName.Name}] ([{!Name}]) Where ([{!Name}] is not null and [{!Name}] != '');\n" ));
                }
                return Error.Successful;
            }
            // A change of either flag rebuilds the uniqueness, because IsRequired decides between
            // the constraint form and the index form. For example, going from unique and optional
            // to unique and required gives DROP INDEX followed by ADD CONSTRAINT. When neither
            // version is unique but the flags differ, the result is an empty string.
            if ( fieldOld.IsUnique != fieldNew.IsUnique || fieldOld.IsRequired != fieldNew.IsRequired)
            {
                strRetVal = string.Empty;
                if ( fieldOld.IsUnique == true )
                {
                    if (fieldOld.IsRequired == true)
                      strRetVal +=fieldOld.GetMergedString("ALTER TABLE [{!ObjectName.Name}] DROP CONSTRAINT [UQ_{!ObjectName.Name}_{!Name}];\n");
                    else
                          strRetVal +=fieldOld.GetMergedString("DROP INDEX [UQ_{!ObjectName.Name}_{!Name}] on [{!ObjectName.Name}];\n");
                }

                if ( fieldNew.IsUnique == true )
                {
                    if( fieldNew.IsRequired == true)
                        strRetVal +=fieldNew.GetMergedString("ALTER TABLE [{!ObjectName.Name}] ADD CONSTRAINT [UQ_{!ObjectName.Name}_{!Name}] UNIQUE NONCLUSTERED ({!Name}) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY];\n");
                    else
                        strRetVal +=fieldNew.GetMergedString("Create UNIQUE NONCLUSTERED INDEX [UQ_{!ObjectName.Name}_{!Name}] on [{!ObjectName.Name}] ([{!Name}]) Where ([{!Name}] is not null and [{!Name}] != '');\n");
                }
                return Error.SuccessWithData( strRetVal );
            }
            return Error.Successful;
        }

        /// <summary>
        /// sample: ALTER TABLE [RuleScriptDef] ADD CONSTRAINT [DEFAULT_RuleScriptDef_Action] DEFAULT N'ExecutePreCRUDRules' FOR Action;
        /// 
        /// ALTER TABLE [ObjectDef] ADD CONSTRAINT [DEFAULT_ObjectDef_CreatedBy] DEFAULT N'System User' FOR CreatedBy;
        /// </summary>
        public static Error GenerateDefaultConstraint( FieldDef fieldNew, FieldDef fieldOld)
        {
            // Produces ALTER TABLE text for a field's DEFAULT constraint, named
            // DEFAULT_<Object>_<Field>, but only when an old definition exists. A brand-new field
            // gets no default constraint from here. The ~null~ value counts as having no default.
            const string strAddDefaultFormat =
                "ALTER TABLE [{!ObjectName.Name}] ADD CONSTRAINT [DEFAULT_{!ObjectName.Name}_{!Name}] DEFAULT N'{!DefaultValue}' FOR {!Name};\n";
            const string strDropDefaultFormat =
                "ALTER TABLE [{!ObjectName.Name}] DROP CONSTRAINT [DEFAULT_{!ObjectName.Name}_{!Name}];\n";

            string strNewDefaultValue = "~null~".Equals( fieldNew.DefaultValue ) ? null : fieldNew.DefaultValue;
            string strOldDefaultValue = fieldOld != null && !"~null~".Equals( fieldOld.DefaultValue ) ? fieldOld.DefaultValue : null;
            if ( fieldOld != null )
            {
                // A default that appears is added. For example, an old default of ~null~ and a new
                // default of Open give "... ADD CONSTRAINT [DEFAULT_Ticket_Status] DEFAULT N'Open'
                // FOR Status;" on a Ticket object.
                if ( !string.IsNullOrWhiteSpace( strNewDefaultValue ) && string.IsNullOrWhiteSpace( strOldDefaultValue ) )
                {
                    return Error.SuccessWithData( fieldNew.GetMergedString( strAddDefaultFormat ) );
                }
                // A default that disappears is dropped. When both versions have a non-blank
                // default, even a different one, no statement is produced.
                if ( string.IsNullOrWhiteSpace( strNewDefaultValue ) && !string.IsNullOrWhiteSpace( strOldDefaultValue ) )
                {
                    return Error.SuccessWithData( fieldNew.GetMergedString( strDropDefaultFormat ) );
                }
            }
            return Error.Successful;
        }

        /// <summary>
        /// Sample ALTER TABLE [RuleScriptDef] ADD CONSTRAINT FK_RuleScriptDef_OwnerId_ObjectDef_Name FOREIGN KEY ([OwnerId]) REFERENCES [ObjectDef] ([Name]);
        /// </summary>
        public static string GetCreateForeignKeyConstraint( FieldDef fieldNew )
        {
            // Returns the ADD CONSTRAINT text for a reference field's foreign key. ReferenceById
            // points at the referenced table's Id column, with a name ending in _Id.
            // ReferenceByName points at its Name column, with a name ending in _Name. Both actions
            // keep ON DELETE NO ACTION. ClearThisField adds ON UPDATE CASCADE, and
            // DeleteThisRecord adds ON UPDATE NO ACTION.
            if ( fieldNew.DisplayType == FieldDisplayType.ReferenceById )
            {
                switch ( fieldNew.OnParentDeleteAction )
                {                    
                    case FieldOnParentDeleteAction.ClearThisField:
                        return
                            fieldNew.GetMergedString(
                                "Alter Table [{!ObjectName.Name}] ADD CONSTRAINT FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_Id FOREIGN KEY ([{!Name}]) REFERENCES [{!ReferenceObjectName.Name}] ([Id]) ON DELETE NO ACTION  ON UPDATE CASCADE;\n" );
                            
                    case FieldOnParentDeleteAction.DeleteThisRecord:
                        return
                            fieldNew.GetMergedString(
                                "Alter Table [{!ObjectName.Name}] ADD CONSTRAINT FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_Id FOREIGN KEY ([{!Name}]) REFERENCES [{!ReferenceObjectName.Name}] ([Id]) ON DELETE NO ACTION ON UPDATE NO ACTION;\n" );
                }
            }
            else
            {
                if ( fieldNew.DisplayType == FieldDisplayType.ReferenceByName )
                {
                    switch ( fieldNew.OnParentDeleteAction )
                    {                        
                        case FieldOnParentDeleteAction.ClearThisField:
                            return
                                fieldNew.GetMergedString(
                                    "Alter Table [{!ObjectName.Name}] ADD CONSTRAINT FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_Name FOREIGN KEY ([{!Name}]) REFERENCES [{!ReferenceObjectName.Name}] ([Name]) ON DELETE NO ACTION ON UPDATE CASCADE;\n" );
                        case FieldOnParentDeleteAction.DeleteThisRecord:
                            return
                                fieldNew.GetMergedString(
                                    "Alter Table [{!ObjectName.Name}] ADD CONSTRAINT FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_Name FOREIGN KEY ([{!Name}]) REFERENCES [{!ReferenceObjectName.Name}] ([Name]) ON DELETE NO ACTION ON UPDATE NO ACTION;\n" );
                    }
                }
            }
            // Any other display type or delete action yields an empty string, so callers append
            // nothing.
            return "";
        }

        /// <summary>
        /// Returns as data the foreign key DDL for a change from fieldOld to fieldNew. A new
        /// reference field gets a key. A field that stops being a reference, or changes its target
        /// object (case ignored) or its display type, has its old key dropped and, if still a
        /// reference, a new key created. A field that was not a reference before and becomes one
        /// gets no statement here. An unchanged reference yields an empty string.
        /// </summary>
        public static Error GenerateForeignKeyConstraint( FieldDef fieldNew, FieldDef fieldOld)
        {
            var sbSql = new StringBuilder();

            // Field should be a refId or refName
            bool bNewIsReference = fieldNew.DisplayType == FieldDisplayType.ReferenceById ||
                                   fieldNew.DisplayType == FieldDisplayType.ReferenceByName;
            bool bOldIsReference = fieldOld != null &&
                                   ( fieldOld.DisplayType == FieldDisplayType.ReferenceById ||
                                     fieldOld.DisplayType == FieldDisplayType.ReferenceByName );

            if ( bNewIsReference && fieldOld == null )
            {
                sbSql.Append( GetCreateForeignKeyConstraint( fieldNew ) );
            }
            else if ( bOldIsReference &&
                      !( bNewIsReference &&
                         fieldOld.ReferenceObjectName.Name.Equals( fieldNew.ReferenceObjectName.Name,
                                                                   StringComparison.InvariantCultureIgnoreCase ) &&
                         fieldNew.DisplayType == fieldOld.DisplayType ) )
            {
                // The MariaDB drop names the key with the same suffix rule that
                // GetCreateForeignKeyConstraint used for the old field's display type.
                if ( MySqlDDL )
                {
                    // MariaDB form: no Object_ID; DROP FOREIGN KEY IF EXISTS does the same check.
                    sbSql.Append( fieldOld.GetMergedString(
                        "Alter Table [{!ObjectName.Name}] DROP FOREIGN KEY IF EXISTS [FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_" +
                        ( fieldOld.DisplayType == FieldDisplayType.ReferenceById ? "Id" : "Name" ) + "];\n" ) );
                }
                else
                switch ( fieldOld.DisplayType )
                {                    
                    // On SQL Server, the drop is wrapped in an Object_ID check for a foreign key
                    // of that name, so a key that was never created does not make the script fail.
                    case FieldDisplayType.ReferenceById:
                        sbSql.Append(
                            fieldOld.GetMergedString(
                                "IF (Object_ID(N'FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_Id', 'F') IS NOT NULL) BEGIN Alter Table [{!ObjectName.Name}] DROP CONSTRAINT [FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_Id];\nEND" ) );
                        break;
                    case FieldDisplayType.ReferenceByName:
                        sbSql.Append(
                            fieldOld.GetMergedString(
                                "IF (Object_ID(N'FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_Name', 'F') IS NOT NULL) BEGIN Alter Table [{!ObjectName.Name}] DROP CONSTRAINT [FK_{!ObjectName.Name}_{!Name}_{!ReferenceObjectName.Name}_Name];\nEND;" ) );
                        break;
                }
                // The new key is created after the old one is dropped. When only the target object
                // changed, the name differs, so the old and new keys never collide.
                if ( bNewIsReference )
                    sbSql.Append( GetCreateForeignKeyConstraint( fieldNew ) );
            }

            return Error.SuccessWithData( sbSql.ToString() );
        }

        /// <summary>
        /// Appends the CREATE TABLE statement for one object to sbSchema. The statement has one
        /// column line per field, a primary key on Id, then the unique, default and foreign key
        /// statements for each field, then an index on OwnerId. The Id and OwnerId columns come
        /// from DefaultFields, which InitializeDB adds to every object before calling this.
        /// </summary>
        private static Error GenerateTableScript( ObjectDef table, StringBuilder sbSchema )
        {
            
            var Results = ValidationHelper.IsNotNullAndOfType( typeof(FieldDef[]), "fields", table[ "fields" ], true );
            if ( !Results.Success )
                return Results;
            var sbConstraints = new StringBuilder();
            FieldDef[] fields = (FieldDef[])table[ "fields" ];
            // An object with an empty field array produces no text and counts as success.
            if ( fields.Length <= 0 )
                return Error.Successful;
            // Every column line ends with a comma, because the primary key constraint that follows
            // closes the column list. For example, "Create Table [Ticket] (\n[Id]\tnvarchar(20)
            // NOT NULL,\n... CONSTRAINT [PK_Ticket] PRIMARY KEY ...".
            sbSchema.AppendFormat( "Create Table [{0}] (\n", table.Name );
            foreach ( FieldDef fieldDef in fields )
            {
                sbSchema.AppendFormat( "{0},\n", GetFieldDef( fieldDef ) );
                Results = GetFieldConstraints( sbConstraints, fieldDef );
                if ( !Results.Success )
                    return Results;
            }
            // MariaDB gets a plain primary key. SQL Server gets a clustered key with storage
            // options on [PRIMARY]. Both close the column list and end the statement.
            if ( MySqlDDL )
                sbSchema.AppendFormat( "CONSTRAINT [PK_{0}] PRIMARY KEY ([Id]));\n", table.Name );
            else
            sbSchema.Append( string.Format(
                "CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED ([Id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY];\n",
                 table.Name )
                 );
            // Field constraints are collected separately and appended only after the table
            // statement, because they need the table to exist.
            sbSchema.Append( sbConstraints );
            // The index statement ends with a semicolon, so the next table's statement can follow
            // it directly. Only the MariaDB branch adds a newline.
            sbSchema.AppendFormat( "CREATE INDEX [IDX_{0}_OwnerId] ON [{0}] ([OwnerId]);", table.Name );
            if ( MySqlDDL )
                sbSchema.Append( "\n" );
            return Error.Successful;
        }

        /// <summary>
        /// Appends to sbConstraints every statement needed to move a field from fieldOld to
        /// fieldNew. That covers an altered column when IsRequired or Length changed, then
        /// uniqueness, then the default, then the foreign key, each only when non-blank. With
        /// fieldOld left null, as from GenerateTableScript, no column change or default is
        /// produced, only the unique and foreign key statements for a new field.
        /// </summary>
        public static Error GetFieldConstraints( StringBuilder sbConstraints, FieldDef fieldNew, FieldDef fieldOld = null )
        {
            Error Results;
            if ( fieldNew.DisplayType == FieldDisplayType.Lookup )
            {
                // We shouldn't be getting lookups ever here server side.
                return Error.Successful;
            }

            if ( fieldOld != null )
            {
                // The full column definition is re-emitted from fieldNew. MariaDB uses MODIFY
                // COLUMN and SQL Server uses ALTER COLUMN.
                if ( fieldNew.IsRequired != fieldOld.IsRequired || fieldNew.Length != fieldOld.Length )
                {
                    if ( MySqlDDL )
                        sbConstraints.AppendFormat( "Alter Table [{0}] Modify Column {1};\n", fieldNew.ObjectName.Name,
                                                  GetFieldDef( fieldNew ) );
                    else
                    sbConstraints.AppendFormat( "Alter Table [{0}] Alter Column {1};\n", fieldNew.ObjectName.Name,
                                              GetFieldDef( fieldNew ) );
                }
            }
            // Any failure from a helper stops the method before later statements are appended.
            // Results is reused, so its Data holds the text of the last successful helper.
            if ( !( Results = GenerateUniqueIndex( fieldNew, fieldOld ) ).Success )
                return Results;
            if ( !string.IsNullOrWhiteSpace( (string)Results.Data ) )
                sbConstraints.Append( (string)Results.Data );

            if ( !( Results = GenerateDefaultConstraint( fieldNew, fieldOld ) ).Success ) return Results;

            if ( !string.IsNullOrWhiteSpace( (string)Results.Data ) )
                sbConstraints.Append( (string)Results.Data );
            if ( !( Results = GenerateForeignKeyConstraint( fieldNew, fieldOld ) ).Success ) return Results;
            if ( !string.IsNullOrWhiteSpace( (string)Results.Data ) )
                sbConstraints.Append( (string)Results.Data );

            return Error.Successful;
        }
                
        /// <summary>
        /// Returns the PermissionGroup named System Administrator, read from the cache under the
        /// user's SysAdminPermissionsKey, or else from the database, storing the first matching row
        /// in the cache. A failed query or a missing group yields InsufficientPermission.
        /// </summary>
        public static Error GetSysAdminPermissionSet( Command command, User user)
        {
            try
            {
                var strCacheKey = Cache.SysAdminPermissionsKey( user );
                object cachedPermSet;
                if ( ( cachedPermSet = Cache.Get( strCacheKey ) ) != null )
                    return Error.SuccessWithData( cachedPermSet );

                // The table and group names are fixed literals, so the SQL text is the same on
                // every call.
                var Results = Data.QueryRaw( command, user, string.Format("Select * From [{0}] Where Name = '{1}'", "PermissionGroup", "System Administrator"),
                                          "PermissionGroup");
                if ( !Results.Success || ( (PermissionGroup[])Results.Data ).Length <= 0 )
                    return new Error( ErrorCode.InsufficientPermission );

                var systemPermissionGroup = ( (PermissionGroup[])Results.Data )[ 0 ];
                Cache.Set( strCacheKey, systemPermissionGroup );
                return Error.SuccessWithData( systemPermissionGroup );
            }
            catch ( Exception e )
            {
                return new Error( e );
            }
        }

        /// <summary>
        /// Same steps as GetSysAdminPermissionSet, for the Customer Portal group under its own
        /// cache key. The result is also stored in a variable named systemPermissionGroup.
        /// </summary>
        public static Error GetCustomerPortalPermissionSet( Command command, User user )
        {
            try
            {
                var strCacheKey = Cache.CustomerPortalPermissionsKey( user );
                object cachedPermSet;
                if ( ( cachedPermSet = Cache.Get( strCacheKey ) ) != null )
                    return Error.SuccessWithData( cachedPermSet );

                var Results = Data.QueryRaw( command, user, string.Format( "Select * From [{0}] Where Name = '{1}'", "PermissionGroup", "Customer Portal" ),
                                          "PermissionGroup" );
                if ( !Results.Success || ( (PermissionGroup[])Results.Data ).Length <= 0 )
                    return new Error( ErrorCode.InsufficientPermission );

                var systemPermissionGroup = ( (PermissionGroup[])Results.Data )[ 0 ];
                Cache.Set( strCacheKey, systemPermissionGroup );
                return Error.SuccessWithData( systemPermissionGroup );
            }
            catch ( Exception e )
            {
                return new Error( e );
            }
        }

        /// <summary>
        /// Grants the two default groups rights on newly added items of one kind, taken from
        /// records[0].ObjType and matched with exact case. ObjectDef records get object
        /// permissions. FieldDef, Class and Page records get permissions of their own feature type.
        /// The system administrator group always gets full rights, including ViewAll and ModifyAll.
        /// The portal group gets the four basic rights without ViewAll and ModifyAll, or read-only
        /// rights for Account and Organization objects. Any other type upserts an empty list.
        /// </summary>
        public static Error UpgradeDefaultPermissionSet( Command command, User user, DatabaseObject[] records )
        {
            // An empty or null array is rejected before any lookup. Every record is then assumed
            // to share the first record's type.
            if ( records == null || records.Length <= 0 )
                return new Error( ErrorCode.MissingRequiredFields, new string[] { "record" } );
            var Results = GetSysAdminPermissionSet( command, user );
            if ( !Results.Success )
                return Results;

            var SysAdminPermissionGroup = Results.Data as PermissionGroup;

            Results = GetCustomerPortalPermissionSet( command, user );
            if ( !Results.Success )
                return Results;

            var cpPermissionGroup = Results.Data as PermissionGroup;

            // Both lookups must succeed before this point, since either failure returns early.
            // Only the administrator group is checked for null after the as-cast.
            if ( SysAdminPermissionGroup == null )
            {
                return new Error( ErrorCode.InsufficientPermission );
            }
            List<Permission> lstPermission = new List<Permission>();
            switch (records[0].ObjType)
            {
                case "ObjectDef":
                    // Every permission in this branch uses its own record's Name.
                    string strObjectName = records[0].Name;
                    lstPermission.AddRange(from objectData in records
                                           select
                                               new Permission
                                               {
                                                   PermissionGroup = SysAdminPermissionGroup,
                                                   FeatureType = PermissionFeatureType.Object,
                                                   ObjectName = new ObjectDef {Name = objectData.Name},
                                                   Create = true,
                                                   Read = true,
                                                   Update = true,
                                                   Delete = true,
                                                   ViewAll = true,
                                                   ModifyAll = true,
                                                   RecordAccess = RecordAccess.A
                                               });

                    // Portal permissions are added per record. Account and Organization, matched
                    // without regard to case, get Read only, and every other object gets Create,
                    // Read, Update and Delete.
                    foreach ( var objRecord in records )
                    {
                    strObjectName = objRecord.Name;
                    if ( strObjectName.Equals( "Account", StringComparison.InvariantCultureIgnoreCase )
                         || strObjectName.Equals( "Organization", StringComparison.InvariantCultureIgnoreCase ) )
                        lstPermission.Add(new Permission
                                              {
                                                  PermissionGroup = cpPermissionGroup,
                                                  FeatureType = PermissionFeatureType.Object,
                                                  ObjectName = new ObjectDef {Name = strObjectName},
                                                  Create = false,
                                                  Read = true,
                                                  Update = false,
                                                  Delete = false,
                                                  ViewAll = false,
                                                  ModifyAll = false,
                                                  RecordAccess = RecordAccess.A
                                              });
                    else
                        lstPermission.Add(new Permission
                                              {
                                                  PermissionGroup = cpPermissionGroup,
                                                  FeatureType = PermissionFeatureType.Object,
                                                  ObjectName = new ObjectDef {Name = strObjectName},
                                                  Create = true,
                                                  Read = true,
                                                  Update = true,
                                                  Delete = true,
                                                  ViewAll = false,
                                                  ModifyAll = false,
                                                  RecordAccess = RecordAccess.A
                                              });
                    }
                    break;
                // Field permissions carry both the field and its object, so each FieldDef record
                // must have ObjectName set.
                case "FieldDef":
                    lstPermission.AddRange(from field in records
                                           select
                                               new Permission
                                               {
                                                   PermissionGroup = SysAdminPermissionGroup,
                                                   FeatureType = PermissionFeatureType.Field,
                                                   ObjectName = ( (FieldDef)field ).ObjectName,
                                                   Field = field as FieldDef,
                                                   Create = true,
                                                   Read = true,
                                                   Update = true,
                                                   Delete = true,
                                                   ViewAll = true,
                                                   ModifyAll = true,
                                                   RecordAccess = RecordAccess.A
                                               } );
                    lstPermission.AddRange(from field in records
                                           select
                                               new Permission
                                               {
                                                   PermissionGroup = cpPermissionGroup,
                                                   FeatureType = PermissionFeatureType.Field,
                                                   ObjectName = ( (FieldDef)field ).ObjectName,
                                                   Field = field as FieldDef,
                                                   Create = true,
                                                   Read = true,
                                                   Update = true,
                                                   Delete = true,
                                                   ViewAll = false,
                                                   ModifyAll = false,
                                                   RecordAccess = RecordAccess.A
                                               } );

                    break;
                case "Class":
                    lstPermission.AddRange( from classData in records
                                            select
                                                new Permission
                                                {
                                                    PermissionGroup = SysAdminPermissionGroup,
                                                    FeatureType = PermissionFeatureType.Class,
                                                    Class = classData as Class,
                                                    Create = true,
                                                    Read = true,
                                                    Update = true,
                                                    Delete = true,
                                                    ViewAll = true,
                                                    ModifyAll = true,
                                                    RecordAccess = RecordAccess.A

                                                } );

                    lstPermission.AddRange( from classData in records
                                            select
                                                new Permission
                                                {
                                                    PermissionGroup = cpPermissionGroup,
                                                    FeatureType = PermissionFeatureType.Class,
                                                    Class = classData as Class,
                                                    Create = true,
                                                    Read = true,
                                                    Update = true,
                                                    Delete = true,
                                                    ViewAll = false,
                                                    ModifyAll = false,
                                                    RecordAccess = RecordAccess.A

                                                } );

                    break;
                case "Page":
                    lstPermission.AddRange( from pageData in records
                                            select
                                                new Permission
                                                {
                                                    PermissionGroup = SysAdminPermissionGroup,
                                                    FeatureType = PermissionFeatureType.Page,
                                                    Page = pageData as Page,
                                                    Create = true,
                                                    Read = true,
                                                    Update = true,
                                                    Delete = true,
                                                    ViewAll = true,
                                                    ModifyAll = true,
                                                    RecordAccess = RecordAccess.A
                                                } );
                    lstPermission.AddRange( from pageData in records
                                            select
                                                new Permission
                                                {
                                                    PermissionGroup = cpPermissionGroup,
                                                    FeatureType = PermissionFeatureType.Page,
                                                    Page = pageData as Page,
                                                    Create = true,
                                                    Read = true,
                                                    Update = true,
                                                    Delete = true,
                                                    ViewAll = false,
                                                    ModifyAll = false,
                                                    RecordAccess = RecordAccess.A
                                                } );
                    break;
            }
            // Permissions are upserted on the key PermissionGroup, FeatureType and Name, so
            // running the method again for the same items updates the existing rows instead of
            // duplicating them.
            Results = Data.UpsertWithKey( command, user, lstPermission.ToArray(),
                                         "PermissionGroup,FeatureType,Name", false, false, false );
            if ( !Results.Success )
                return Results;
            // Cached effective permissions for the user are cleared so the new grants apply on the
            // next check.
            Security.ClearCachedEffectivePermissions( user );
            return Error.Successful;
        }

        /// <summary>
        /// Rebuilds the two default permission groups from scratch. It removes existing groups with
        /// either name, creates them again, and grants permissions on every field, object, class
        /// and page in the database. It then makes the calling user a member of the administrator
        /// group. For an object with 12 fields this adds 24 field permissions and 2 object
        /// permissions.
        /// </summary>
        public static Error GenerateDefaultPermissionSet( Command command, User user )
        {
            var Results = Data.QueryRaw( command, user,
                           string.Format( "Select * From [{0}] Where Name = '{1}' OR Name = '{2}' ", "PermissionGroup", "System Administrator", "Customer Portal" ),
                           "PermissionGroup" );
            // Old groups are deleted and then erased only when the query succeeds and finds some.
            // A failed query is not treated as an error and simply skips removal.
            if( Results.Success && ( (PermissionGroup[])Results.Data ).Length > 0 )
            {
                var permGroup = ( (PermissionGroup[])Results.Data );
                Results = Data.Delete( command, user, permGroup );
                if ( !Results.Success )
                    return Results;
                Results = Data.Erase( command, user, permGroup );
                if ( !Results.Success )
                    return Results;
            }
            Results = Metadata.GetAllFields( command, user );
            if ( !Results.Success )
                return Results;
            var fields = ( Results.Data as FieldDef[] );
            // Fields are grouped by their object's name, compared with exact case. Each group
            // gives the object permissions and field permissions for one object, so an object
            // without any field definitions gets no object permission here.
            var dictFields = fields.GroupBy( o => o.ObjectName.Name ).ToDictionary( group => group.Key,
                                                                                   group =>
                                                                                   group.ToArray() );
            // Only Id and Name of classes and pages are read, which is enough to reference them
            // from Permission rows.
            Results = Data.QueryRaw( command,
                                    user, string.Format( "SELECT Id, Name FROM [{0}]", "Class" ),
                                    "Class" );
            if ( !Results.Success )
                return Results;
            var classes = ( Results.Data as Class[] );
            Results = Data.QueryRaw( command,
                                    user, string.Format( "SELECT Id, Name FROM [{0}]", "Page" ),
                                    "Page" );
            if ( !Results.Success )
                return Results;
            var pages = ( Results.Data as Page[] );
            List<PermissionGroup> permissionGroups = new List<PermissionGroup>();

            permissionGroups.Add( new PermissionGroup
                                      {
                                          Name = "System Administrator",
                                          IsActive = true,
                                          Description = "This Permission Group is only assign to System User"
                                      } );
            permissionGroups.Add( new PermissionGroup
                                      {
                                          Name = "Customer Portal",
                                          IsActive = true,
                                          Description = "This Permission Group is only assign to Portal Customer"
                                      } );
            // Both groups are created in one call. The code below takes index 0 as the
            // administrator group and index 1 as the portal group, so it relies on the result
            // keeping the input order.
            Results = Data.Create( command, user, permissionGroups.ToArray(), true, true, false );
            if ( !Results.Success )
                return Results;
            var sysPermissionGroup = ( ( Results.Data as PermissionGroup[] )[ 0 ] );
            var cpPermissionGroup = ( ( Results.Data as PermissionGroup[] )[1] );
            List<Permission> permissions = new List<Permission>();
            foreach ( string strObjectName in dictFields.Keys )
            {
                fields = dictFields[ strObjectName ];
                permissions.AddRange( from field in fields
                                      select
                                          new Permission
                                              {
                                                  PermissionGroup = sysPermissionGroup,
                                                  FeatureType = PermissionFeatureType.Field,
                                                  ObjectName = new ObjectDef {Name = strObjectName},
                                                  Field = field,
                                                  Create = true,
                                                  Read = true,
                                                  Update = true,
                                                  Delete = true,
                                                  ViewAll = true,
                                                  ModifyAll = true,
                                                  RecordAccess = RecordAccess.A
                                              } );
                permissions.AddRange( from field in fields
                                      select
                                          new Permission
                                              {
                                                  PermissionGroup = cpPermissionGroup,
                                                  FeatureType = PermissionFeatureType.Field,
                                                  ObjectName = new ObjectDef { Name = strObjectName },
                                                  Field = field,
                                                  Create = true,
                                                  Read = true,
                                                  Update = true,
                                                  Delete = true,
                                                  ViewAll = false,
                                                  ModifyAll = false,
                                                  RecordAccess = RecordAccess.A
                                              } );
                permissions.Add( new Permission
                                     {
                                         PermissionGroup = sysPermissionGroup,
                                         FeatureType = PermissionFeatureType.Object,
                                         ObjectName = new ObjectDef {Name = strObjectName},
                                         Create = true,
                                         Read = true,
                                         Update = true,
                                         Delete = true,
                                         ViewAll = true,
                                         ModifyAll = true,
                                         RecordAccess = RecordAccess.A
                                     } );
                // Same rule as in UpgradeDefaultPermissionSet: the portal group may only read
                // Account and Organization, and gets full basic rights on every other object.
                if ( strObjectName.Equals( "Account", StringComparison.InvariantCultureIgnoreCase )
                    || strObjectName.Equals( "Organization", StringComparison.InvariantCultureIgnoreCase ) )
                    permissions.Add(
                        new Permission
                            {
                                PermissionGroup = cpPermissionGroup,
                                FeatureType = PermissionFeatureType.Object,
                                ObjectName = new ObjectDef {Name = strObjectName},
                                Create = false,
                                Read = true,
                                Update = false,
                                Delete = false,
                                ViewAll = false,
                                ModifyAll = false,
                                RecordAccess = RecordAccess.A
                            } );
                else
                    permissions.Add(
                        new Permission
                        {
                            PermissionGroup = cpPermissionGroup,
                            FeatureType = PermissionFeatureType.Object,
                            ObjectName = new ObjectDef { Name = strObjectName },
                            Create = true,
                            Read = true,
                            Update = true,
                            Delete = true,
                            ViewAll = false,
                            ModifyAll = false,
                            RecordAccess = RecordAccess.A
                        } );
            }
            permissions.AddRange( from classData in classes
                                  select
                                      new Permission
                                          {
                                              PermissionGroup = sysPermissionGroup,
                                              FeatureType = PermissionFeatureType.Class,
                                              Class = classData,
                                              Create = true,
                                              Read = true,
                                              Update = true,
                                              Delete = true,
                                              ViewAll = true,
                                              ModifyAll = true,
                                              RecordAccess = RecordAccess.A
                                          } );
            permissions.AddRange( from pageData in pages
                                  select
                                      new Permission
                                          {
                                              PermissionGroup = sysPermissionGroup,
                                              FeatureType = PermissionFeatureType.Page,
                                              Page = pageData,
                                              Create = true,
                                              Read = true,
                                              Update = true,
                                              Delete = true,
                                              ViewAll = true,
                                              ModifyAll = true,
                                              RecordAccess = RecordAccess.A
                                          } );

            permissions.AddRange(from classData in classes
                                 select
                                     new Permission
                                         {
                                             PermissionGroup = cpPermissionGroup,
                                             FeatureType = PermissionFeatureType.Class,
                                             Class = classData,
                                             Create = true,
                                             Read = true,
                                             Update = true,
                                             Delete = true,
                                             ViewAll = false,
                                             ModifyAll = false,
                                             RecordAccess = RecordAccess.A
                                         });
            permissions.AddRange(from pageData in pages
                                 select
                                     new Permission
                                         {
                                             PermissionGroup = cpPermissionGroup,
                                             FeatureType = PermissionFeatureType.Page,
                                             Page = pageData,
                                             Create = true,
                                             Read = true,
                                             Update = true,
                                             Delete = true,
                                             ViewAll = false,
                                             ModifyAll = false,
                                             RecordAccess = RecordAccess.A
                                         });
            // The upsert key matches UpgradeDefaultPermissionSet, so rows written here and rows
            // written by later upgrades address the same permissions.
            Results = Data.UpsertWithKey( command, user, permissions.ToArray(), "PermissionGroup,FeatureType,Name", true, false,
                                         false );
            if ( !Results.Success )
                return Results;
            // The calling user becomes the only member added to the administrator group. The
            // upsert key PermissionGroup,UserOrGroupId keeps one membership row per user and
            // group.
            var permisssionGroupMembers = new PermissionGroupMember[]
                                 {
                                     new PermissionGroupMember
                                         {
                                             PermissionGroup = sysPermissionGroup,
                                             UserOrGroupId = user.Id,
                                             Name = "System Administator Permission Group"
                                         }
                                 };

            return Data.UpsertWithKey( command, user, permisssionGroupMembers, "PermissionGroup,UserOrGroupId", true, false, false );
        }

        /// <summary>
        /// Appends one INSERT statement for record to sbSchemaRecords, using the field map and
        /// prefix of the record's object from upgradedObjects. A record without an Id gets the next
        /// standard Id of its object. The counter is NextStandardId on the ObjectDef in the map,
        /// starting at 1 when it is unset, and the Id is built by Metadata.GetStringId from the
        /// prefix and that number. For example, the first User record gets number 1 and the second
        /// gets 2.
        /// </summary>
        public static Error GenerateRecord( User user, Dictionary<string, ObjectDef> upgradedObjects, DatabaseObject record, StringBuilder sbSchemaRecords )
        {
            ObjectDef os = null;
            Dictionary<string, FieldDef> fields = null;
            // The dictionary indexer throws KeyNotFoundException when the record's ObjType is not
            // among upgradedObjects, before the null check below is reached.
            os = upgradedObjects[ record.ObjType ];
            fields = (Dictionary<string, FieldDef>)os[ "fieldsDict" ];
            if ( os == null || fields == null )
                return new Error( ErrorCode.NoSuchObject, record.ObjType );
            // Objects without a Prefix, which InitializeDB only sets on objects that have fields,
            // cannot produce Ids and are refused.
            if ( os.Prefix == null )
                return new Error( ErrorCode.NoSuchField, "Prefix" );

            Generator sql = new Generator( Data.DBQueryType );


            // Set the ID if this is a standard record.
            if ( string.IsNullOrWhiteSpace( record.Id ) )
            {
                // The incremented counter is written back to the ObjectDef, so later calls for the
                // same object continue from it. A record that already has an Id leaves the counter
                // unchanged.
                long nextId = 0;
                if ( os.NextStandardId.HasValue )
                    nextId = os.NextStandardId.Value;
                os.NextStandardId = ++nextId;
                record.Id = Metadata.GetStringId( os.Prefix, (ulong)nextId );                
            }

            // Audit fields are filled for a create by the given user, then every field in the
            // object's map is added from the record. The generated insert is terminated here with
            // a semicolon and newline so statements can be concatenated into one script.
            sql.AddTable( record.ObjType );
            Data.AssignAuditInformation( null, user, record, sql, DatabaseAction.Create, false );
            Data.AddQueryFields( null, user, fields, record, DatabaseAction.Create, sql, 0 );
            sbSchemaRecords.Append( sql.GenerateInsertQuery() );
            sbSchemaRecords.Append( ";\n" );
            return Error.Successful;
        }

        #endregion

        /// <summary>
        /// The ten columns that InitializeDB adds to every object: Id, Name, the three By
        /// references to User, the three On timestamps, IsDeleted and OwnerId. Entries are cloned
        /// and bound to each object before use. GenerateTableScript depends on Id for the primary
        /// key and on OwnerId for its index. Id is required and unique. CreatedBy and ModifiedBy
        /// are required references by Id to User, so their foreign keys point at the User table.
        /// </summary>
        public static readonly Dictionary<string, FieldDef> DefaultFields =
            new Dictionary<string, FieldDef>( StringComparer.InvariantCultureIgnoreCase )
                {
                    {
                        "Id",
                        new FieldDef( "FieldDef", "Id", "Id", FieldDisplayType.Id)
                            {
                                IsRequired = true,
                                IsSystemField = true,
                                IsUnique = true,
                                Description = "This is sytem generated unique identifier for a record",                                
                            }
                        },
                    {
                        "Name",
                        new FieldDef( "FieldDef", "Name", "Name", FieldDisplayType.Name)
                            {                                
                                Description = "This represents name of the record generally human readable identifier of the record to be displayed",                                
                            }
                        },
                    {
                        "CreatedBy",
                        new FieldDef( "FieldDef", "CreatedBy", "Created By", FieldDisplayType.ReferenceById)
                            {
                                IsRequired = true,
                                IsSystemField = true,
                                ReferenceObjectName = new ObjectDef {Name = "User"},                                
                                Description = "This field stores the reference to the User who created this record",
                            }
                        },
                    {
                        "ModifiedBy",
                        new FieldDef( "FieldDef", "ModifiedBy", "Modified By",
                                         FieldDisplayType.ReferenceById)
                            {
                                IsRequired = true,
                                IsSystemField = true,
                                ReferenceObjectName = new ObjectDef {Name = "User"},                                
                                Description =
                                    "This field stores the reference to the User who last modified this record",
                            }
                        },
                    {
                        "DeletedBy",
                        new FieldDef( "FieldDef", "DeletedBy", "Deleted By",
                                         FieldDisplayType.ReferenceById)
                            {
                                IsSystemField = true,
                                ReferenceObjectName = new ObjectDef {Name = "User"},
                                Description =
                                    "This field stores the reference to the User who last deleted this record",
                            }
                        },
                    {
                        "CreatedOn",
                        new FieldDef( "FieldDef", "CreatedOn", "Created On",
                                         FieldDisplayType.DateTime)
                            {
                                IsRequired = true,
                                IsSystemField = true,
                                Description = "This field stores the time and date when the record was originally created",
                            }
                        },
                    {
                        "ModifiedOn",
                        new FieldDef( "FieldDef", "ModifiedOn", "Modified On",
                                         FieldDisplayType.DateTime)
                            {
                                IsRequired = true,
                                IsSystemField = true,
                                Description = "This field stores the time and date when the record was last modified",
                            }
                        },
                    {
                        "DeletedOn",
                        new FieldDef( "FieldDef", "DeletedOn", "Deleted On",
                                         FieldDisplayType.DateTime)
                            {
                                IsSystemField = true,
                                Description = "This field stores the time and date when the record was last deleted.",
                            }
                        },
                    {
                        "IsDeleted",
                        new FieldDef( "FieldDef", "IsDeleted", "Is Deleted?",
                                         FieldDisplayType.CheckBox)
                            {
                                IsRequired = true,
                                IsSystemField = true,
                                Description = "This field indicates if this record is deleted."
                            }
                        },
                    {
                        "OwnerId",
                        new FieldDef( "FieldDef", "OwnerId", "OwnerId", FieldDisplayType.Id)
                            {
                                IsRequired = true,
                                IsSystemField = true,
                                Description = "Id of the owner record can be user or some other object defined in the organization"
                            }
                        },
                };

        /// <summary>
        /// Built-in field definitions of the FieldDef object itself. InitializeDB clones them into
        /// FieldDef's field map, merges the JSON's FieldDef fields over them, and validates every
        /// field of every object against this dictionary. Label has Length 120, Formula has 10000,
        /// and DefaultValue and ValidationRegEx have 4000.
        /// </summary>
        public static readonly Dictionary<string, FieldDef> FieldDefs =
            new Dictionary<string, FieldDef>( StringComparer.InvariantCultureIgnoreCase )
                {
                    {
                        "Label",
                        new FieldDef( "FieldDef", "Label", "Label", FieldDisplayType.TextBox)
                            {
                                IsRequired = true,
                                Length = 120,
                                Description = "This field stores Label of the field, which can be overridden by Translation or Layout if requried",
                            }
                        },
                    {
                        "DisplayAs",
                        new FieldDef( "FieldDef", "DisplayAs", "Display As", FieldDisplayType.PickList)
                            {
                                PickList = new PickList {Name = "FieldDisplayTypes"},
                                IsRequired = true,
                                Description = "Field should be displayed as this control",
                            }
                        },
                        {
                        "DBType",
                        new FieldDef( "FieldDef", "DBType", "Database Type", FieldDisplayType.PickList)
                            {
                                PickList = new PickList {Name = "FieldDatabaseTypes"},
                                Description = "System generated database type of field"
                            }
                        },                    
                    {
                        "SystemType",
                        new FieldDef( "FieldDef", "SystemType", "System Type", FieldDisplayType.PickList)
                            {
                                PickList = new PickList {Name = "FieldSystemTypes"},
                                Description = "System generated system type of the field"
                            }},{
                        "ObjectName",
                        new FieldDef( "FieldDef", "ObjectName", "Object", FieldDisplayType.ReferenceByName)
                            {
                                ReferenceObjectName = new ObjectDef {Name = "ObjectDef"},
                                IsRequired = true,
                                Description = "Name of the Object to which this field belongs to.",
                            }
                        },
                    {
                        "Length",
                        new FieldDef( "FieldDef", "Length", "Length", FieldDisplayType.BigInt)
                            {
                                IsRequired = true,
                                Description =
                                    "Length of the field, for certain fields like bit, int, bigint it is not required but indicates size in database, for others e.g. nvarchar it can be treated as max length",
                            }
                        },
                    {
                        "Scale",
                        new FieldDef( "FieldDef", "Scale", "Scale", FieldDisplayType.Int )
                            {
                                IsRequired = true,
                                Description = "Scale for the numeric fields",
                            }
                        },
                    {
                        "Criteria",
                        new FieldDef( "FieldDef", "Criteria", "Criteria", FieldDisplayType.ConditionsEditor)
                            {
                                Description =
                                    "In case of Rollup field condition of child records which will be rolled up to current record",
                            }
                        },
                    {
                        "IsRequired",
                        new FieldDef( "FieldDef", "IsRequired", "Is Required?", FieldDisplayType.CheckBox)
                            {
                                IsRequired = true,
                                Description = "Indicates if this field is required",
                            }
                        },
                    {
                        "IsUnique",
                        new FieldDef( "FieldDef", "IsUnique", "Is Unique?", FieldDisplayType.CheckBox)
                            {
                                IsRequired = true,
                                Description = "Indicates if this field is unique",
                            }
                        },
                    {
                        "IsSystemField",
                        new FieldDef( "FieldDef", "IsSystemField", "Is System Field?", FieldDisplayType.CheckBox)
                            {
                                IsRequired = true,
                                Description = "Indicates if this field is generated automatically by System",
                            }
                        },
                    {
                        "Formula",
                        new FieldDef( "FieldDef", "Formula", "Formula", FieldDisplayType.FormulaText)
                            {
                                Length = 10000,
                                Description = "Formula for the formula field using which it will be queried",
                            }
                        },
                    {
                        "DefaultValue",
                        new FieldDef( "FieldDef", "DefaultValue", "Default Value", FieldDisplayType.TextBox)
                            {
                                Length = 4000,
                                Description =
                                    "Default value of this field of no value is specified for this field while creating the record",
                            }
                        },
                    {
                        "ReferenceObjectName",
                        new FieldDef( "FieldDef", "ReferenceObjectName", "Reference Object", FieldDisplayType.ReferenceByName)
                            {
                                ReferenceObjectName = new ObjectDef {Name = "ObjectDef"},
                                OnParentDeleteAction = FieldOnParentDeleteAction.DoNotAllow,
                                Description =
                                    "Reference to the ObjectDef by Name in case of reference field to indicate to which object this field references to or in case of Rollup Summary field from which this field is calculated",
                            }
                        },
                    {
                        "ReferenceField",
                        new FieldDef( "FieldDef", "ReferenceField", "Reference Field", FieldDisplayType.ReferenceByName)
                            {
                                ReferenceObjectName = new ObjectDef {Name = "FieldDef"},
                                OnParentDeleteAction = FieldOnParentDeleteAction.DoNotAllow,
                                Description =
                                    "Reference to the Field of ReferenceObject through which rollup summary field is calculated.",
                            }
                        },
                    {
                        "ValidationRegEx",
                        new FieldDef( "FieldDef", "ValidationRegEx", "Validation RegEx", FieldDisplayType.TextBox)
                            {
                                Length = 4000,
                                Description =
                                    "The field's value much match this regular expression at time of create or update, if not specified no validation check is performed on the field.",
                            }
                        },
                    {
                        "PickList",
                        new FieldDef( "FieldDef", "PickList", "PickList", FieldDisplayType.ReferenceByName)
                            {
                                ReferenceObjectName = new ObjectDef {Name = "PickList"},
                                Description = "If the field is picklist this field contains the Name of the default Picklist",
                               
                            }
                        },
                    {
                        "OnParentDelete",
                        new FieldDef( "FieldDef", "OnParentDelete", "On Parent Delete", FieldDisplayType.PickList)
                            {
                                PickList = new PickList {Name = "ParentDeleteActions"},
                                IsRequired = true,
                                Description =
                                    "In case of reference field, if the parent record is deleted what action should be taken on this record.",
                            }
                        },
                    {
                        "EncryptionType",
                        new FieldDef( "FieldDef", "EncryptionType", "Encryption Type", FieldDisplayType.PickList)
                            {
                                PickList = new PickList {Name = "FieldEncryptions"},
                                IsRequired = true,
                                Description =
                                    "This is generally applicable only to TextBox and Password fields, using this they can be stored in encrypted format in the system.",
                            }
                        },

                  };

        public static readonly Dictionary<string, FieldDef> ObjectDefFieldDefs =
            new Dictionary<string, FieldDef>( StringComparer.InvariantCultureIgnoreCase )
                {
                    {
                        "Label",
                        new FieldDef( "ObjectDef", "Label", "Label", FieldDisplayType.TextBox)
                            {
                                IsRequired = true,
                                Length = 120,
                                Description = "This field stores Label of the object definition, which can be overridden by Translation or Layout if requried",
                            }
                        },
                    {
                        "Name",
                        new FieldDef( "ObjectDef", "Name", "Name", FieldDisplayType.Name)
                            {
                                IsRequired = true,
                                IsUnique = true,
                                Description = "This field stores Name of the object definition",
                            }
                        },
                    };

        #region "Sql Helper Functions"

        /// <summary>
        /// Parses and prepares a JSON definition. The input must be a string that deserializes to
        /// an object with an objects array of ObjectDef, where each object has a FieldDef array in
        /// fields. The records array is optional, but when present it must be an array of
        /// JsonObject. The returned data is the deserialized object itself, with defaults applied
        /// to every object and field.
        /// </summary>
        private static Error ValidateProvidedSchema( Command command, string strJSONDBDef, bool bIsStandard )
        {
            try
            {
                var Results = ValidationHelper.IsNotNullAndOfType( typeof(string), "JSONDBDef", strJSONDBDef, false );
                if ( !Results.Success )
                    return Results;
                dynamic jsonDBDef = JsonObject.Deserialize( strJSONDBDef, "JsonObject" );
                // Initialize defaults and Ensure Validity of definition.
                Results = ValidationHelper.IsNotNullAndOfType( typeof(ObjectDef[]), "objects", jsonDBDef.objects );
                if ( !Results.Success )
                    return Results;
                // InitializeDefaults runs on each object while the field check is built, so its
                // Name is available for the error label, such as Ticket.fields. Every object is
                // checked, and all failures are returned together.
                Error[] arrErrors = ( (ObjectDef[])jsonDBDef.objects ).Select( o => ValidationHelper.IsNotNullAndOfType( typeof(FieldDef[]), ( (ObjectDef)o.InitializeDefaults() ).Name + ".fields", o[ "fields" ], true ) ).Where( e => !e.Success ).ToArray();
                if ( arrErrors.Length > 0 )
                    return Error.MultipleErrors( arrErrors );
                var errors = new List<Error>();
                // Each field gets its defaults with its object's name, which ties the field to
                // that object before any merge or comparison.
                foreach ( dynamic obj in jsonDBDef.objects )
                {
                    foreach ( FieldDef field in (FieldDef[])obj.fields )
                        field.InitializeDefaults( (string)obj.Name );
                }
                if ( errors.Count > 0 )
                    return Error.MultipleErrors( errors.ToArray() );
                if ( jsonDBDef.records != null )
                {
                    Results = ValidationHelper.IsNotNullAndOfType( typeof(JsonObject[]), "records", jsonDBDef.records );
                    if ( !Results.Success )
                        return Results;
                }
                // The data is returned as the dynamic definition, so callers read objects and
                // records by member name.
                return Error.SuccessWithData( jsonDBDef );
            }
            catch ( Exception e )
            {
                return new Error( e );
            }
        }

        /// <summary>
        /// Returns the column definition for one field, as used in CREATE TABLE and ALTER/MODIFY
        /// COLUMN statements. IsRequired must have a value, since .Value is read for every type.
        /// For example, a required nvarchar field Email with Length 50 gives "[Email]\tnvarchar(50)
        /// NOT NULL". An optional one gives "nvarchar(50)  NULL" with two spaces.
        /// </summary>
        public static string GetFieldDef( FieldDef field )
        {
            switch ( field.DBTypeEnum )
            {
                case FieldDatabaseType.nchar:
                    return string.Format( "[{0}]\tnchar({1}) {2} NULL", field.Name, field.Length,
                                          field.IsRequired.Value ? "NOT" : "" );
                case FieldDatabaseType.nvarchar:
                    return string.Format( "[{0}]\tnvarchar({1}) {2} NULL", field.Name, field.Length, field.IsRequired.Value ? "NOT" : "" );
                case FieldDatabaseType.bigint:
                    return string.Format( "[{0}]\tbigint {2} NULL", field.Name, field.Length, field.IsRequired.Value ? "NOT" : "" );
                case FieldDatabaseType.bit:
                    return string.Format( "[{0}]\tbit {2} NULL", field.Name, field.Length, field.IsRequired.Value ? "NOT" : "" );
                case FieldDatabaseType.date:
                    return string.Format( "[{0}]\tdate {2} NULL", field.Name, field.Length, field.IsRequired.Value ? "NOT" : "" );
                case FieldDatabaseType.datetimeoffset:
                    // MariaDB has no datetimeoffset, so a datetime with six fractional digits is
                    // used, and the offset is not stored in the column.
                    if ( MySqlDDL )
                        return string.Format( "[{0}]\tdatetime(6) {1} NULL", field.Name, field.IsRequired.Value ? "NOT" : "" );
                    return string.Format( "[{0}]\tdatetimeoffset(7) {2} NULL", field.Name, field.Length,
                                          field.IsRequired.Value ? "NOT" : "" );
                case FieldDatabaseType.@decimal:
                    // Length supplies the precision and Scale the scale. For example, Length 18
                    // and Scale 2 give numeric(18, 2).
                    return string.Format( "[{0}]\tnumeric({1}, {3}) {2} NULL", field.Name, field.Length,
                                          field.IsRequired.Value ? "NOT" : "", field.Scale );
                case FieldDatabaseType.@int:
                    return string.Format( "[{0}]\tint {2} NULL", field.Name, field.Length, field.IsRequired.Value ? "NOT" : "" );
                case FieldDatabaseType.ntext:
                    // The (max) types are replaced on MariaDB by longtext for ntext and longblob
                    // for blob.
                    if ( MySqlDDL )
                        return string.Format( "[{0}]\tlongtext {1} NULL", field.Name, field.IsRequired.Value ? "NOT" : "" );
                    return string.Format( "[{0}]\tnvarchar(max) {2} NULL", field.Name, field.Length, field.IsRequired.Value ? "NOT" : "" );
                case FieldDatabaseType.blob:
                    if ( MySqlDDL )
                        return string.Format( "[{0}]\tlongblob {1} NULL", field.Name, field.IsRequired.Value ? "NOT" : "" );
                    return string.Format( "[{0}]\tvarbinary(max) {2} NULL", field.Name, field.Length, field.IsRequired.Value ? "NOT" : "" );
                default:
                    // An unlisted database type throws rather than returning an Error. Callers
                    // such as InitializeDB catch it and return it as an Error.
                    throw new Exception( string.Format( "[{0}] {1}", field.DBType, P.InvalidFieldType ) );
            }
        }

        #endregion
    }
}
