/*
 * Routes the platform's public operations (identity, records, queries, files, pages, settings,
 * reports, setup) to static worker methods that are found by reflection and run on a database
 * command. Most public methods only pick a target type and method name and hand their arguments to
 * one of five private dispatch helpers. The helpers resolve the caller's session into a User (or
 * use the system user), open a command, build the argument list (Command, User, then the caller's
 * values) and invoke the target. The write helpers commit when the returned Error reports success
 * and roll back otherwise. Each helper releases the connection in its finally block.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using Landevo.Platform.Objects;
using Landevo.Platform.Resources;
using Landevo.Platform.Config;

using System.Web;
using System.Web.Http;
using System.Web.Routing;
using System.Web.Mvc;

using Newtonsoft.Json;

using Landevo.Database;

namespace Landevo.Platform
{
    /// <summary>
    /// Every public entry point returns an Error; callers read Success to learn whether the work
    /// went through and Data for the result, such as the Session or Organization cast out of it
    /// below.
    /// </summary>
    public class Engine
    {
        public static string WebAppBase;

        /// <summary>
        /// Runs one write operation in a transaction under the session's user. The target is looked
        /// up from the runtime types of the supplied values. Any exception, including a failed
        /// lookup, comes back as an Error instead of being thrown.
        /// </summary>
        protected static Error CallFunction(Type type, string strMethod, string strSessionId, params object[] listParams)
        {
            // The session is checked before any connection is opened, so an invalid session id
            // costs no database work and its Error is returned unchanged.
            Error error = Identity.GetSession(strSessionId);
            if (!error.Success)
            {
                return error;
            }
            Session objSession = (Session)error.Data;

            Command cmd = null;
            try
            {
                // For a plain record, Create gives the label "CallFunction.Data.Create": the
                // target type's simple name and the method name, joined with dots.
                using (cmd = Landevo.Platform.Data.GetCommandWithTransaction(objSession.LoggedInUser, "Engine", "CallFunction." + type.Name + "." + strMethod))
                {
                    // The lookup signature is built from the runtime type of each value.
                    // AttachFile, for instance, yields (Command, User, File, Byte[], Boolean). A
                    // null value throws here on GetType and ends up in the catch below.
                    List<Type> parameters = new List<Type>();
                    parameters.Add(typeof(Landevo.Database.Command));
                    parameters.Add(typeof(User));
                    foreach (object o in listParams)
                    {
                        parameters.Add(o.GetType());
                    }

                    // If no public method has this name and signature, GetMethod returns null and
                    // the Invoke below throws, which the catch turns into an Error.
                    MethodInfo method = type.GetMethod(strMethod, parameters.ToArray());

                    List<object> listParamsNew = new List<object>();
                    listParamsNew.Add(cmd);
                    listParamsNew.Add(objSession.LoggedInUser);
                    listParamsNew.AddRange(listParams);

                    // The target is invoked with a null instance, so it must be static, and its
                    // result is cast to Error.
                    error = (Error)method.Invoke(null, listParamsNew.ToArray());
                    // The worker's own Error decides the transaction: committed on success, rolled
                    // back otherwise. The same Error is returned in both cases.
                    if (error.Success)
                    {
                        cmd.Connection.Commit();
                    }
                    else
                    {
                        cmd.Connection.Rollback();
                    }
                    if (cmd != null && cmd.Connection != null)
                    {
                        Landevo.Platform.Data.ReleaseConnection(cmd.Connection);
                    }
                }
            }
            catch (Exception e)
            {
                // The rollback is attempted only when a command was obtained. A failure of the
                // rollback itself is swallowed, so the exception returned is the one that reached
                // this catch.
                try
                {
                    if (cmd != null)
                    {
                        cmd.Connection.Rollback();
                    }
                }
                catch (Exception)
                {
                }
                return new Error(e);
            }
            finally
            {
                // Once cmd has been assigned, the connection is released on every path, including
                // the early return from the catch.
                if (cmd != null)
                {
                    Landevo.Platform.Data.ReleaseConnection(cmd.Connection);
                }
            }
            return error;
        }

        /// <summary>
        /// Runs a bulk operation on an array of records. With bSaveAllOrNone the whole array goes
        /// to one worker call in one transaction. Otherwise each record is passed on its own, gets
        /// its own transaction, and the per-record results are combined.
        /// </summary>
        protected static Error CallMultipleFunction(string strMethod, string strSessionId, bool bIsTempOperation, DatabaseObject[] records, bool bSaveAllOrNone)
        {
            // ValidateRecords runs before the session lookup, so its result decides first whether
            // the batch goes on.
            Error error = ValidateRecords(records);
            if (!error.Success)
            {
                return error;
            }

            error = Identity.GetSession(strSessionId);
            if (!error.Success)
            {
                return error;
            }
            Session objSession = (Session)error.Data;

            Command cmd = null;
            try
            {
                using (cmd = Landevo.Platform.Data.GetCommandWithTransaction(objSession.LoggedInUser, "Engine", "CallMultiple." + strMethod, true))
                {
                  // The two branches look up different overloads of the same method name: one
                  // taking DatabaseObject[] and one taking a single DatabaseObject.
                  if (bSaveAllOrNone)
                  {
                    // All-or-none mode hands the whole array to the worker at once. One commit or
                    // one rollback then covers every record.
                    Type[] parameters = new Type[] {
                      typeof(Command), 
                      typeof(User), 
                      typeof(DatabaseObject[])
                    };

                    object[] listParamsNew = new object[] {
                      cmd,
                      objSession.LoggedInUser,
                      records
                    };

                    // The target class comes from the first record only. An array whose first
                    // element is a FieldDef is sent to Metadata as a whole, whatever the later
                    // elements are.
                    MethodInfo method = GetEngineType(records[0]).GetMethod(strMethod, parameters);

                    error = (Error)method.Invoke(null, listParamsNew);
                    if (error.Success)
                    {
                      cmd.Connection.Commit();
                    }
                    else
                    {
                      cmd.Connection.Rollback();
                    }
                  }
                  else
                  {
                    // Save individually
                    Error[] errors = new Error[records.Length];

                    // Per-record mode needs a worker overload whose third parameter is a single
                    // DatabaseObject.
                    Type[] parameters = new Type[] {
                      typeof(Command), 
                      typeof(User), 
                      typeof(DatabaseObject)
                    };

                    // The argument array is reused across the loop; slot 2 is overwritten with the
                    // current record before every Invoke.
                    object[] listParamsNew = new object[] {
                      cmd,
                      objSession.LoggedInUser,
                      records
                    };

                    MethodInfo method = GetEngineType(records[0]).GetMethod(strMethod, parameters);

                    // Loop through records
                    int i=0;
                    // Each record is committed or rolled back on its own, and then a new
                    // transaction is begun on the same connection for the next one. With three
                    // records where the second fails, the first and third are committed, the
                    // second is rolled back, and errors holds all three results in order.
                    foreach (DatabaseObject record in records)
                    {
                      listParamsNew[2] = record;
                      errors[i] = (Error)method.Invoke(null, listParamsNew);

                      if (errors[i].Success)
                      {
                        cmd.Connection.Commit();
                      }
                      else
                      {
                        // Not all-or-none, so commit all successful ones
                        cmd.Connection.Rollback();
                      }

                      // Open new transaction for next query
                      cmd.Transaction = cmd.Connection.BeginTransaction();
                      // i keeps errors aligned with records, so errors[k] is the result for
                      // records[k].
                      i++;
                    }

                    // The per-record results are merged by Error.CheckForMultipleErrors into the
                    // single Error returned to the caller.
                    error = Error.CheckForMultipleErrors(errors);
                  }
                }
            }
            catch (Exception e)
            {
                // Unlike CallFunction, no rollback is attempted here before the exception is
                // wrapped; the finally block still releases the connection.
                return new Error(e);
            }
            finally
            {
                if (cmd != null)
                {
                    Landevo.Platform.Data.ReleaseConnection(cmd.Connection);
                }
            }
            return error;
        }

        /// <summary>
        /// Read path. It uses a command without a transaction and never commits or rolls back. It
        /// has no catch, so exceptions propagate to the caller, including those from a null value
        /// or a missing worker method.
        /// </summary>
        protected static Error CallQueryFunction(Type type, string strMethod, string strSessionId, params object[] listParams)
        {
            Error error = Identity.GetSession(strSessionId);
            if (!error.Success)
            {
                return error;
            }
            Session objSession = (Session)error.Data;

            Command cmd = null;
            try
            {
                // The label joins the type name and method name with no dot between them, e.g.
                // "CallQuery.DataQuery" for Query.
                using (cmd = Landevo.Platform.Data.GetCommand(objSession.LoggedInUser, "Engine", "CallQuery." + type.Name + strMethod))
                {
                    // Same signature building as CallFunction: Command, User, then the runtime
                    // type of each supplied value.
                    List<Type> parameters = new List<Type>();
                    parameters.Add(typeof(Landevo.Database.Command));
                    parameters.Add(typeof(User));
                    foreach (object o in listParams)
                    {
                        parameters.Add(o.GetType());
                    }

                    MethodInfo method = type.GetMethod(strMethod, parameters.ToArray());

                    List<object> listParamsNew = new List<object>();
                    listParamsNew.Add(cmd);
                    listParamsNew.Add(objSession.LoggedInUser);
                    listParamsNew.AddRange(listParams);

                    error = (Error)method.Invoke(null, listParamsNew.ToArray());
                }
            }
            finally
            {
                if (cmd != null)
                {
                    Landevo.Platform.Data.ReleaseConnection(cmd.Connection);
                }
            }
            return error;
        }

        /// <summary>
        /// Read path without a session. The system user is both the command's user and the User
        /// argument passed to the worker. Exceptions are caught and returned as an Error.
        /// </summary>
        protected static Error CallSystemQuery(Type type, string strMethod, params object[] listParams)
        {
            Command cmd = null;
            try
            {
                using (cmd = Landevo.Platform.Data.GetCommand(Identity.SystemUser, "Engine", "CallSystemQuery." + type.Name + strMethod))
                {
                    List<Type> parameters = new List<Type>();
                    parameters.Add(typeof(Landevo.Database.Command));
                    parameters.Add(typeof(User));
                    foreach (object o in listParams)
                    {
                        parameters.Add(o.GetType());
                    }

                    MethodInfo method = type.GetMethod(strMethod, parameters.ToArray());

                    List<object> listParamsNew = new List<object>();
                    listParamsNew.Add(cmd);
                    listParamsNew.Add(Identity.SystemUser);
                    listParamsNew.AddRange(listParams);

                    // Returning from inside the using block still runs the finally, so the
                    // connection is released.
                    Error error = (Error)method.Invoke(null, listParamsNew.ToArray());
                    return error;
                }
            }
            catch (Exception e)
            {
                return new Error(e);
            }
            finally
            {
                if (cmd != null)
                {
                    Landevo.Platform.Data.ReleaseConnection(cmd.Connection);
                }
            }
        }

        /// <summary>
        /// Runs an Identity, setup or page operation on a transaction opened as the system user.
        /// The User handed to the worker depends on the method name: the system user for the listed
        /// sign-in and setup calls, the session's user for all others.
        /// </summary>
        public static Error CallSystemFunction(Type type, string strMethod, string strSessionId, params object[] listParams)
        {
            Command cmd = null;
            try
            {
                User loggedInUser = null;
                // Names are upper-cased with invariant culture, so "InstallPackage" and
                // "installpackage" both match the INSTALLPACKAGE case.
                string ucm = strMethod.ToUpperInvariant();
                switch (ucm)
                {
                    case "ISVALIDRESETLINK":
                    case "SETPASSWORD":
                    case "AUTHENTICATE":
                    case "GETCACHEDSESSION":
                    case "SAMLAUTHENTICATE":
                    case "RESETMYPASSWORD":
                    case "RETRIEVESECURITYQUESTION":
                    case "INSTALLPACKAGE":
                    case "RENDERORGPAGE":
                        // The listed methods need no session. Any session id given is ignored, so
                        // InstallPackage(strSessionId, …) also runs as the system user.
                        loggedInUser = Identity.SystemUser;
                        break;
                    default:
                        // The second argument is true only for ChangePassword and SignOut,
                        // compared ignoring case. Signout below therefore passes true.
                        Error error = Identity.GetSession(strSessionId,
                          (0 == string.Compare(strMethod, "ChangePassword", true)) ||
                          (0 == string.Compare(strMethod, "SignOut", true)));
                        if (!error.Success)
                        {
                            return error;
                        }
                        Session session = (Session)error.Data;
                        loggedInUser = session.LoggedInUser;
                        break;
                }

                // The command is always opened as the system user, whoever is signed in; the
                // session's user reaches the worker only as the User argument.
                using (cmd = Data.GetCommandWithTransaction(Identity.SystemUser, "Engine", "SystemCall.System"))
                {
                    // The lookup is by name alone. Type.GetMethod(string) throws
                    // AmbiguousMatchException when several public methods share the name, and the
                    // catch below returns that as an Error. Because no type list is built here,
                    // null values such as a missing request are passed through without a GetType
                    // call.
                    MethodInfo method = type.GetMethod(strMethod);

                    List<object> listParamsNew = new List<object>();
                    listParamsNew.Add(cmd);
                    listParamsNew.Add(loggedInUser);
                    listParamsNew.AddRange(listParams);

                    Error error = (Error)method.Invoke(null, listParamsNew.ToArray());
                    // As in CallFunction, the worker's Error decides between commit and rollback.
                    if (error.Success)
                    {
                        cmd.Connection.Commit();
                    }
                    else
                    {
                        cmd.Connection.Rollback();
                    }
                    return error;
                }
            }
            catch (Exception e)
            {
                return new Error(e);
            }
            finally
            {
                if (cmd != null)
                {
                    Landevo.Platform.Data.ReleaseConnection(cmd.Connection);
                }
            }
        }

        #region Identity methods

        public static Error Authenticate(string strUsername, string strPassword, HttpRequestBase request=null)
        {
            // Authenticate is in the no-session list, so the null session id is never looked up.
            return CallSystemFunction(typeof(Identity), "Authenticate", null, strUsername, strPassword, request);
        }

        public static Error GetCachedSession(string strUsername, string strPassword)
        {
            return CallSystemFunction(typeof(Identity), "GetCachedSession", null, strUsername, strPassword);
        }

        public static Error SAMLSignout(string strSessionId, string strAssertion)
        {
            // SAMLSignout is not in the no-session list, so strSessionId must resolve to a
            // session; it is also passed on as the worker's first value.
            return CallSystemFunction(typeof(Identity), "SAMLSignout", strSessionId, strSessionId, strAssertion);
        }

        public static Error SAMLAuthenticate(string strOrg, string strAssertion, User autoCreateUserDefaults)
        {
            return CallSystemFunction(typeof(Identity), "SAMLAuthenticate", null, strOrg, strAssertion, autoCreateUserDefaults);
        }

        /// <summary>
        /// Calls Identity directly, with no command and no transaction.
        /// </summary>
        public static bool IsSessionValid(string userId, string strClientIP, string sid)
        {
            return Identity.IsSessionValid(userId, strClientIP, sid);
        }

        public static Error GetSession(string strSession, bool bIsTempOperation)
        {
            return Identity.GetSession(strSession, bIsTempOperation);
        }

        public static Error RegisterUser(Organization organization, User user)
        {
            // CreateOrganization is not in the no-session list, so the null session id still goes
            // through Identity.GetSession, and the call goes on only if that succeeds.
            return CallSystemFunction(typeof(Identity), "CreateOrganization", null, organization, user);
        }

        public static Error CreateUser(string strSessionId, User userNew, bool bDoNotSendEmail=false)
        {
            // The flag is inverted: the default bDoNotSendEmail=false sends true to
            // CreateUserAndSendEmail.
            return CallSystemFunction(typeof(Identity), "CreateUserAndSendEmail", strSessionId, userNew, !bDoNotSendEmail);
        }

        public static Error UpdateUser(string strSessionId, User userNew)
        {
            return CallSystemFunction(typeof(Identity), "UpdateUser", strSessionId, userNew);
        }

        public static Error UpsertUser(string strSessionId, User userNew)
        {
            return CallSystemFunction(typeof(Identity), "UpsertUser", strSessionId, userNew);
        }

        public static Error ActivateUser(string strSessionId, string strUserId, bool bActive)
        {
            // Runs under the caller's session; the target user is identified by strUserId, not by
            // the session.
            return CallSystemFunction(typeof(Identity), "ActivateUser", strSessionId, strUserId, bActive); 
        }

        public static Error SetPassword(string sid, string strUserName, string strNewPassword, string strSecurityQuestion, string strSecurityAnswer)
        {
            // SetPassword needs no session; sid is passed as an ordinary value for the worker to
            // use.
            return CallSystemFunction(typeof(Identity), "SetPassword", null, sid, strUserName, strNewPassword, strSecurityQuestion, strSecurityAnswer);
        }

        public static Error ChangePassword(string strSessionId, string strOldPassword, string strNewPassword, string strSecurityQuestion, string strSecurityAnswer)
        {
            // ChangePassword gets the true flag on its session lookup in CallSystemFunction.
            return CallSystemFunction(typeof(Identity), "ChangePassword", strSessionId, strOldPassword, strNewPassword, strSecurityQuestion, strSecurityAnswer);
        }

        public static Error ResetUserPassword(string strSessionId, string strUserId)
        {
            return CallSystemFunction(typeof(Identity), "ResetUserPassword", strSessionId, strUserId);
        }

        public static Error RetrieveSecurityQuestion(string strUserName)
        {
            return CallSystemFunction(typeof(Identity), "RetrieveSecurityQuestion", null, strUserName);
        }

        public static Error IsValidResetLink(string strUrl)
        {
            return CallSystemFunction(typeof(Identity), "IsValidResetLink", null, strUrl);
        }

        public static Error ResetMyPassword(string strUserName, string strSecurityAnswer)
        {
            return CallSystemFunction(typeof(Identity), "ResetMyPassword", null, strUserName, strSecurityAnswer);
        }

        public static Error Signout(string strSessionId)
        {
            // "Signout" matches "SignOut" under the case-insensitive compare, so the session
            // lookup gets true; the id is also passed as the worker's value.
            return CallSystemFunction(typeof(Identity), "Signout", strSessionId, strSessionId);
        }

        #endregion "Identity methods"

        #region Data methods

        /// <summary>
        /// Picks the worker class for a record: ObjectDef and FieldDef go to Metadata, PickList to
        /// PickList, and every other record to Data.
        /// </summary>
        private static Type GetEngineType(DatabaseObject record)
        {
          if (record is ObjectDef || record is FieldDef)
          {
            return typeof(Metadata);
          }
          else if (record is PickList)
          {
            return typeof(PickList);
          }
          return typeof(Data);
        }

        public static Error Create(string strSessionId, DatabaseObject record)
        {
            // The single-record writes pass the record itself as the only value, so the worker
            // overload is matched on its runtime type.
            return CallFunction(GetEngineType(record), "Create", strSessionId, record);
        }

        public static Error Save(string strSessionId, DatabaseObject[] records, bool bSaveAllOrNone)
        {
            // The bulk save maps to the worker method "Upsert", the same name as the single-record
            // Save below.
            return CallMultipleFunction("Upsert", strSessionId, false, records, bSaveAllOrNone);
        }      

        public static Error Save(string strSessionId, DatabaseObject record)
        {
            return CallFunction(GetEngineType(record), "Upsert", strSessionId, record);
        }

        public static Error Update(string strSessionId, DatabaseObject record)
        {
            return CallFunction(GetEngineType(record), "Update", strSessionId, record);
        }

        public static Error Delete(string strSessionId, DatabaseObject record)
        {
            return CallFunction(GetEngineType(record), "Delete", strSessionId, record);
        }

        public static Error Undelete(string strSessionId, DatabaseObject record)
        {
            return CallFunction(GetEngineType(record), "Undelete", strSessionId, record);
        }

        public static Error Erase(string strSessionId, DatabaseObject record)
        {
            return CallFunction(GetEngineType(record), "Erase", strSessionId, record);
        }

        /// <summary>
        /// Returns an Error wrapping a one-element array holding NullValueNotAllowed when records
        /// is null or empty. Otherwise it wraps an array of records.Length empty slots; what
        /// Success reports for each is decided by the Error constructor.
        /// </summary>
        private static Error ValidateRecords(DatabaseObject[] records)
        {
          if (records == null || records.Length <= 0)
          {
            return new Error(new Error[] { new Error(ErrorCode.NullValueNotAllowed) });
          }

          return new Error(new Error[records.Length]);
        }

        #endregion  "Data methods"

        #region Setup

        public static Error InstallPackage(string strSessionId, string strPackage)
        {
            // INSTALLPACKAGE is in the no-session list, so the given session id is not checked and
            // the install runs as the system user, the same as the overload below.
            return CallSystemFunction(typeof(DatabaseGenerator), "InstallPackage", strSessionId, strPackage);
        }

        public static Error InstallPackage(string strPackage)
        {
            return CallSystemFunction(typeof(DatabaseGenerator), "InstallPackage", null, strPackage);
        }

        public static Error UpgradeDatabase(string strSessionId)
        {
            // The StandardObjects resource is the only value, and its runtime type forms the third
            // part of the lookup signature.
            return CallFunction(typeof(DatabaseGenerator), "UpgradeDatabase", strSessionId, Landevo.Platform.Resources.Platform.StandardObjects);
        }
        
        #endregion "Setup"

        #region File methods

        public static Error AttachFile(string strSessionId, File file, byte[] body, bool bNewVersion)
        {
            // Looks up FileManager.Attach(Command, User, File, Byte[], Boolean). A null body
            // throws on GetType and comes back as an Error.
            return CallFunction(typeof(FileManager), "Attach", strSessionId, file, body, bNewVersion);
        }

        public static Error DownloadFile(string strSessionId, string strId, int iVersion)
        {
            // iVersion is boxed, so the worker's version parameter must be Int32.
            return CallFunction(typeof(FileManager), "Download", strSessionId, strId, iVersion);
        }
      #endregion "File methods"

      #region Bulk operations

      /// <summary>
      /// Each bulk operation goes through CallMultipleFunction with bIsTempOperation false.
      /// bSaveAllOrNone chooses between one shared transaction and one per record.
      /// </summary>
      public static Error Create(string strSessionId, DatabaseObject[] records, bool bSaveAllOrNone)
      {
        return CallMultipleFunction("Create", strSessionId, false, records, bSaveAllOrNone);
      }

      public static Error Update(string strSessionId, DatabaseObject[] records, bool bSaveAllOrNone)
      {
        return CallMultipleFunction("Update", strSessionId, false, records, bSaveAllOrNone);
      }

      public static Error Delete(string strSessionId, DatabaseObject[] records, bool bSaveAllOrNone)
      {
        return CallMultipleFunction("Delete", strSessionId, false, records, bSaveAllOrNone);
      }

      public static Error Undelete(string strSessionId, DatabaseObject[] records, bool bSaveAllOrNone)
      {
        return CallMultipleFunction("Undelete", strSessionId, false, records, bSaveAllOrNone);
      }

      public static Error Erase(string strSessionId, DatabaseObject[] records, bool bSaveAllOrNone)
      {
        return CallMultipleFunction("Erase", strSessionId, false, records, bSaveAllOrNone);
      }

      #endregion "Bulk operations"

        #region Query methods

        public static Error QueryCount(string strSessionId, string strQuery, DeletedOption deletedOption)
        {
          // Query methods use CallQueryFunction, which has no catch, so every value must be
          // non-null; a null throws to the caller.
          return CallQueryFunction(typeof(Data), "QueryCount", strSessionId, strQuery, deletedOption);
        }

        public static Error Query(string strSessionId, string strQuery, DeletedOption deletedOption)
        {
            return CallQueryFunction(typeof(Data), "Query", strSessionId, strQuery, deletedOption);
        }

        public static Error Query(string strSessionId, string strQuery, int iPageSize, int iPage, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
          // The paged overload adds two Int32 values to the signature, which is how it reaches a
          // different Data.Query overload from the one above.
          return CallQueryFunction(typeof(Data), "Query", strSessionId, strQuery, iPageSize, iPage, deletedOption);
        }

        public static Error Search(string strSessionId, string strObjectName, string strDisplayFields, string strSearchFields, string strKeyword, int iPageSize, int iPage, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            return CallQueryFunction(typeof(Data), "Search", strSessionId, strObjectName, strDisplayFields, strSearchFields, strKeyword, iPageSize, iPage, deletedOption);
        }

        public static Error QueryRaw(string strSessionId, string strQueryFields, string strObjectName, string strField = "", string strValue = "", DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
          // The "" defaults keep every value non-null, which the signature lookup needs.
          return CallQueryFunction(typeof(Data), "QueryRaw", strSessionId, 
            strQueryFields, 
            strObjectName, 
            strField, 
            strValue, 
            deletedOption);
        }

        public static Error QueryRaw(string strSessionId, string strQuery, string strObjectName)
        {
          // With only two strings this resolves to a different Data.QueryRaw overload from the
          // five-value one above.
          return CallQueryFunction(typeof(Data), "QueryRaw", strSessionId, 
            strQuery, 
            strObjectName);
        }

        public static Error RetrieveById(string strSessionId, string strId)
        {
          return CallQueryFunction(typeof(Data), "RetrieveById", strSessionId, strId);
        }

        public static Error RetrieveByIdOrPrefix(string strSessionId, string strIdOrPrefix, JsonObject defaults)
        {
          // A null defaults would throw in the signature lookup, so an empty JsonObject is passed
          // instead.
          if (defaults == null)
          {
            defaults = new JsonObject();
          }
          return CallQueryFunction(typeof(Data), "RetrieveByIdOrPrefix", strSessionId, strIdOrPrefix, defaults);
        }


        public static Error RetrieveSingleByField(string strSessionId, string strObjectName, string strFieldName, object objValue, DeletedOption deletedOption)
        {
          // objValue's runtime type goes into the lookup signature, so a null objValue throws
          // before any worker is found.
          return CallQueryFunction(typeof(Data), "RetrieveSingleByField", strSessionId, strObjectName, strFieldName, objValue, deletedOption);
        }

        public static Error RetrieveRecordsByField(string strSessionId, string strFields, string strObjectName, string strFieldName, object objValue, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            return CallQueryFunction(typeof(Data), "RetrieveRecordsByField", strSessionId, strFields, strObjectName, strFieldName, objValue, deletedOption);
        }

        public static Error RetrieveAll(string strSessionId, string strObjectName, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            return CallQueryFunction(typeof(Data), "RetrieveAll", strSessionId, strObjectName, deletedOption);
        }

        public static Error GetAllObjectDef(string strSessionId, DeletedOption deletedOption)
        {
            // Metadata queries use the same session-checked read path as Data queries.
            return CallQueryFunction(typeof(Metadata), "GetAllObjectDef", strSessionId, deletedOption);
        }

        public static Error GetObjectDef(string strSessionId, string strObjectName, DeletedOption deletedOption)
        {
            return CallQueryFunction(typeof(Metadata), "GetObjectDef", strSessionId, strObjectName, deletedOption);
        }

        public static Error GetObjectFields(string strSessionId, string strObjectName, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            return CallQueryFunction(typeof(Metadata), "GetObjectFields", strSessionId, strObjectName, deletedOption);
        }

        public static Error RetrievePicklist(string strSessionId, string strIdOrName, string strLanguage)
        {
            // Session-checked picklist read; RetrieveSystemPicklist below reads the same worker as
            // the system user without a session.
            return CallQueryFunction(typeof(PickList), "Retrieve", strSessionId, strIdOrName, strLanguage);
        }

        public static Error RetrieveSystemPicklist(string strPicklistNameOrId, string strLanguage)
        {
            return CallSystemQuery(typeof(PickList), "Retrieve", strPicklistNameOrId, strLanguage);
        }

        #endregion "Query methods"

        #region Code methods

        public static Error SaveClass(string strSessionId, Class objClass)
        {
            // Code classes are saved through ClassManager in a transaction like any other write.
            return CallFunction(typeof(ClassManager), "Save", strSessionId, objClass);
        }

        #endregion "Code methods"

        #region Page methods

        public static Error SavePage(string strSessionId, Session session, Page page)
        {
  
          // The Session object is passed as an ordinary value, so the worker signature is
          // (Command, User, Session, Page).
          return CallFunction(typeof(PageManager), "Save", strSessionId, session, page);
        }

        public static Error PreviewPage(string strSessionId, Session session, string strId)
        {
          return CallFunction(typeof(PageManager), "Preview", strSessionId, session, strId);
        }

        #endregion

        #region Create instance methods

        public static Error CreateInstance(string strSessionId, string strPrefix)
        {
            return CallFunction(typeof(Data), "CreateInstance", strSessionId, strPrefix);
        }

        #endregion

        #region Page methods

        public static Error RenderPage(string strSessionId, string strIdOrName)
        {
            // The session is looked up here and again inside CallFunction; its Data goes in as a
            // value ahead of strIdOrName.
            return CallFunction(typeof(PageManager), "Render", strSessionId, Identity.GetSession(strSessionId).Data, strIdOrName);
        }

        public static Error RenderOrgPage(string strOrgDomainOrId, string strIdOrName)
        {
            // RENDERORGPAGE is in the no-session list, so an organization's page can be rendered
            // as the system user.
            return CallSystemFunction(typeof(PageManager), "RenderOrgPage", null, strOrgDomainOrId, strIdOrName);
        }

        #endregion "Page methods"

        #region Page layout methods

        public static Error SavePageLayout(string strSessionId, DatabaseObject layout)
        {
          // The layout goes through CallFunction, so it is written in a transaction that commits
          // only when the worker reports success.
          return CallFunction(typeof(PageManager), "SavePageLayout", strSessionId, layout);
        }

        public static Error GetPageLayouts(string strSessionId, string strObjectNameOrPrefix)
        {
          // Reads run through CallFunction too, so they get a transaction that is committed or
          // rolled back by the result.
          return CallFunction(typeof(PageManager), "GetPageLayouts", strSessionId, strObjectNameOrPrefix);
        }

        #endregion "Page layout methods"

        #region Attachments methods

        public static Error GetAttachments(string strSessionId, string strOptions)
        {
          // Attachment calls use the write path, so each runs in a transaction that follows the
          // worker's Success.
          return CallFunction(typeof(AttachmentsManager), "GetAttachments", strSessionId, strOptions);
        }

        public static Error DeleteAttachment(string strSessionId, string strId, bool bDeleteFromStorage)
        {
            return CallFunction(typeof(AttachmentsManager), "DeleteAttachment", strSessionId, strId, bDeleteFromStorage);
        }

        public static Error UpdateAttachment(string strSessionId, string strAttachment, string strVersionId)
        {
            return CallFunction(typeof(AttachmentsManager), "UpdateAttachment", strSessionId, strAttachment, strVersionId);
        }

        public static Error AddAttachmentVersion(string strSessionId, string strAttachment)
        {
            return CallFunction(typeof(AttachmentsManager), "AddAttachmentVersion", strSessionId, strAttachment);
        }

        public static Error GetSignature(string strSessionId, SignatureRequest request)
        {
            return CallFunction(typeof(AttachmentsManager), "GetSignature", strSessionId, request);
        }

        #endregion "Attachments methods"

        #region Code methods

        public static string GetSourceCodeHeader(User user, string strClassName, string strClassType)
        {
            // Reads user.Organization.Id, so user and its Organization must both be set.
            return ClassManager.GetSourceCodeHeader(user.Organization.Id, strClassName, strClassType);
        }

        public static string GetSourceCodeFooter(User user, string strClassName, string strClassType)
        {
            return ClassManager.GetSourceCodeFooter();
        }

        #endregion "Code methods"

        #region Reports methods

        public static Error RunReport(string strSessionId, Report reportNew)
        {
            // The two RunReport overloads are told apart by the runtime types: (Report) against
            // (Report, Boolean).
            return CallFunction(typeof(ReportManager), "RunReport", strSessionId, reportNew);
        }

        public static Error RunReport(string strSessionId, Report reportNew, bool bExportFullReport)
        {
            return CallFunction(typeof(ReportManager), "RunReport", strSessionId, reportNew, bExportFullReport);
        }

        #endregion "Reports methods"

        #region Settings methods

        public static Error GetUserSetting(string strSessionId, string strSettingClassName, User userSetting)
        {
            // The setting's owner is given by userSetting, separate from the session's user that
            // CallFunction adds.
            return CallFunction(typeof(SettingsManager), "GetUserSetting", strSessionId, strSettingClassName, userSetting);
        }

        public static Error GetNamedSetting(string strSessionId, string strSettingClassName, string strSettingName)
        {
            return CallFunction(typeof(SettingsManager), "GetNamedSetting", strSessionId, strSettingClassName, strSettingName);
        }

        public static Error GetOrgDefaultsSetting(string strSessionId, string strSettingClassName)
        {
            return CallFunction(typeof(SettingsManager), "GetOrgDefaultsSetting", strSessionId, strSettingClassName);
        }

        public static Error GetAllSettings(string strSessionId, string strSettingClassName)
        {
            return CallFunction(typeof(SettingsManager), "GetAllSettings", strSessionId, strSettingClassName);
        }

        public static Error GetAttachmentsSettingLabels(string strSessionId)
        {
            // This settings call goes to AttachmentsManager, not SettingsManager.
            return CallFunction(typeof(AttachmentsManager), "GetAttachmentsSettingLabels", strSessionId);
        }

        #endregion "Settings methods"

        #region Organization methods

        /// <summary>
        /// Finds the organization whose Domain equals the request's host name, which has no port or
        /// path, reading as the system user without a session. Exceptions are not caught here.
        /// </summary>
        public static Error RetrieveOrgFromDomain(HttpRequestBase request)
        {
            User su = Identity.SystemUser;
            string org = request.Url.Host;
            using (Command cmd = Platform.Data.GetCommand(su, "Engine", "RetrieveOrgFromDomain"))
            {
                Error error = Platform.Data.RetrieveSingleByField(cmd, su, "Organization", "Domain",
                    org, DeletedOption.NonDeletedOnly);
                if (!error.Success)
                {
                    return error;
                }
                
                var Org = (Organization)error.Data;
                // A found but inactive organization is reported as InactiveOrganization rather
                // than returned.
                if (!Org.IsActive.Value)
                {
                    return new Error(ErrorCode.InactiveOrganization);
                }
                // For an active organization the lookup's Error is returned as it is, with the
                // Organization in Data.
                return error;
            }
        }
        
        public static Error RetrieveSSOProvider(string strId = null)
        {
            // Single sign-on starts signed out: the provider is read as the system user, as the
            // organization is (CallSystemFunction took the id for a session id).
            User su = Identity.SystemUser;
            using (Command cmd = Platform.Data.GetCommand(su, "Engine", "RetrieveSSOProvider"))
            {
                // An explicit id is fetched by id; otherwise the provider whose IsDefault field
                // equals 1 is used.
                if (strId != null)
                {
                    return Platform.Data.RetrieveById(cmd, su, strId);
                }
                return Platform.Data.RetrieveSingleByField(cmd, su, "SSOProvider", "IsDefault", 1, DeletedOption.NonDeletedOnly);
            }
        }

        public static Error RegisterOrganization(string strSessionId, Organization Org, User userNew, bool bSendEmail)
        {
            // CreateOrganization is not in the no-session list, so strSessionId must resolve. The
            // trailing false is passed to the worker after bSendEmail.
            return CallSystemFunction(typeof(Identity), "CreateOrganization", strSessionId, Org, userNew, bSendEmail, false);
        }

        #endregion

        #region Initialize methods

        /// <summary>
        /// Registers Web API routes, MVC routes and global filters, and only then initializes the
        /// database.
        /// </summary>
        public static void Init()
        {
            WebApiConfig.Register(GlobalConfiguration.Configuration);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            Data.InitializeDB();
        }

        public static Error GetCurrentAssembly(Type className)
        {
            // Delegates straight to Identity, with no session or command.
            return Identity.GetCurrentAssembly(className);
        }
        
        #endregion
    }
}
