/*
 * Generic record endpoint. GET looks up by id, by query or by field search, in that order of
 * precedence. POST applies one create, update, save, delete, undelete or erase action to a single
 * record or to an array of records. Each path takes the session and the parsed params or ApiAction
 * from the Error returned by sessionController.Authenticate, validates what it needs with
 * ValidationHelper, and returns Engine's Error unchanged.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class dataController : PlatformApiController
    {
        protected override Error _Get()
        {
            // Besides the Session in Data, this Error carries the parsed request params under
            // "params", which every branch below reads.
            Error error = sessionController.Authenticate(Request);
            if (!error.Success)
                return error;

            Session session = (Session)error.Data;

            JsonObject Params = (JsonObject)error["params"];

            //Validate Id param
            error = ValidationHelper.IsNotNullAndOfType(typeof(string), "id", Params["id"], true);
            // A valid string id wins over every other parameter; when id is missing the failed
            // validation is not returned but lets control fall through to the query and search
            // checks.
            if (error.Success)
            {
                return Engine.RetrieveById(session.Id, ((string)Params["id"]));
            }
                       

            //validate query param
            if (Params["query"] != null)
            {
                error = ValidationHelper.IsNotNullAndOfType(typeof(string), "query", Params["query"], false);
                if (!error.Success)
                    return error;

                // Parse failures are swallowed, so page and pageSize stay -1 when absent or not
                // numeric, e.g. page=abc leaves -1 and the query still runs.
                int page = -1;
                int pageSize = -1;
                try
                {
                    if (Params["page"] != null)
                        page = int.Parse(((string)(Params["page"])));
                }
                catch (Exception) { }

                try
                {
                    if (Params["pageSize"] != null)
                        pageSize = int.Parse(((string)(Params["pageSize"])));
                }
                catch (Exception) { }

                return Engine.Query(session.Id, ((string)(Params["query"])), pageSize, page);
            }

            //validate search param
            if (Params["search"] != null)
            {
                // search names the field matched against keyword within the object type; object
                // and keyword are both required here.
                error = ValidationHelper.IsNotNullAndOfType(typeof(string), "search", Params["search"], false);
                if (!error.Success)
                    return error;

                error = ValidationHelper.IsNotNullAndOfType(typeof(string), "object", Params["object"], true);
                if (!error.Success)
                    return error;

                error = ValidationHelper.IsNotNullAndOfType(typeof(string), "keyword", Params["keyword"], true);
                if (!error.Success)
                    return error;

                int page = -1;
                int pageSize = -1;
                try
                {
                    if (Params["page"] != null)
                        page = int.Parse(((string)(Params["page"])));
                }
                catch (Exception) { }

                try
                {
                    if (Params["pageSize"] != null)
                        pageSize = int.Parse(((string)(Params["pageSize"])));
                }
                catch (Exception) { }

                string objectName = (string)Params["object"];
                string fieldName = (string)Params["search"];
                string fieldNames = (string)Params["fields"];
                string keyword = (string)Params["keyword"];

                // Without fields, search=Name passes "Name" both as the field list and as the
                // field searched.
                if (fieldNames == null)
                    fieldNames = fieldName;

                return Engine.Search(session.Id, objectName, fieldNames, fieldName, keyword, pageSize, page);
            }

            // Reached only when id is absent or invalid and neither query nor search is present.
            return new Error(ErrorCode.OperationNotSupported);
        }

        protected override Error _Post()
        {
            try
            {
                Error error = sessionController.Authenticate(Request);
                if (!error.Success)
                return error;
                
                Session session = (Session)error.Data;
                // The parsed ApiAction travels under "apiaction"; a null Data is rejected before
                // its type is inspected.
                ApiAction apiAction = (ApiAction)error["apiaction"];

                if (apiAction.Data == null)
                    return new Error(ErrorCode.NullValueNotAllowed, "Data");

                Type DataType = apiAction.Data.GetType();

                // Batch branch: every element is validated first, and nothing reaches Engine if
                // any element fails.
                if (DataType.IsArray)
                {
                    int count = ((Array)apiAction.Data).Length;

                    Error[] errors = new Error[count];
                    Objects.DatabaseObject[] objects = new Objects.DatabaseObject[count];

                    bool hasErrors = false;

                    for (int i = 0; i < objects.Length; i++)
                    {                        
                        // Data is cast to JsonObject[], so an array of another element type throws
                        // and ends in the outer catch.
                        Objects.JsonObject jo = ((Objects.JsonObject[])apiAction.Data)[i];
                        errors[i] = ValidationHelper.IsNotNullAndOfType(typeof(Landevo.Platform.Objects.DatabaseObject), "ApiAction.Data[" + i + "]", jo, true);

                        if (errors[i].Success)
                            objects[i] = (DatabaseObject)jo;
                        else
                            hasErrors = true;
                    }

                    // The reply holds one Error per element: failed ones keep their validation
                    // error and valid ones are marked RolledBackAsOtherRecordFailed, e.g. three
                    // records with only the second invalid give rolled back, validation error,
                    // rolled back.
                    if (hasErrors)
                    {
                        error = new Error(ErrorCode.ErrorSavingOneOrMoreRecords);
                        for (int i = 0; i < objects.Length; i++)
                        {
                            if (errors[i].Success)
                                errors[i] = new Error(ErrorCode.RolledBackAsOtherRecordFailed);
                        }
                        error.Data = (Error[])errors;
                        return error;
                    }

                    // AllOrNone is required for batches and checked only after all elements
                    // validate; it is passed to every batch Engine call.
                    error = ValidationHelper.IsNotNullAndOfType(typeof(bool), "ApiAction.Parameters.AllOrNone", apiAction.Parameters["AllOrNone"], true);
                    if (!error.Success)
                        return error;
                    bool AllOrNone = (bool)apiAction.Parameters["AllOrNone"];

                    switch (apiAction.ActionEnum)
                    {
                        case Objects.EnumAction.Create:
                            return Engine.Create(session.Id, objects, AllOrNone);
                        case Objects.EnumAction.Update:
                            return Engine.Update(session.Id, objects, AllOrNone);
                        case Objects.EnumAction.Save:
                            return Engine.Save(session.Id, objects, AllOrNone);
                        case Objects.EnumAction.Delete:
                            return Engine.Delete(session.Id, objects, AllOrNone);
                        case Objects.EnumAction.Undelete:
                            return Engine.Undelete(session.Id, objects, AllOrNone);
                        case Objects.EnumAction.Erase:
                            return Engine.Erase(session.Id, objects, AllOrNone);
                        default:
                            return Error.MergedError(ErrorCode.OperationNotSupported, apiAction);
                    }
                }
                else
                {
                    error = ValidationHelper.IsNotNullAndOfType(typeof(DatabaseObject), "ApiAction.Data", apiAction.Data, true);
                    if (!error.Success)
                        return error;

                    DatabaseObject o = (DatabaseObject)apiAction.Data;

                    switch (apiAction.ActionEnum)
                    {
                        case EnumAction.Create:
                            // Records whose ObjType is User, compared case-insensitively, use the
                            // user-specific Engine calls for create, update and save; delete,
                            // undelete and erase use the generic calls for every type.
                            if (o.ObjType.Equals("User", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The third argument is the flag identityController fills from
                                // DoNotSendEmail; here it is fixed at false.
                                return Engine.CreateUser(session.Id, (User)o, false);
                            }
                            else
                                return Engine.Create(session.Id, o);
                        case EnumAction.Update:
                            if (o.ObjType.Equals("User", StringComparison.InvariantCultureIgnoreCase))
                            {
                                return Engine.UpdateUser(session.Id, (User)o);
                            }
                            else
                                return Engine.Update(session.Id, o);
                        case EnumAction.Save:
                            if (o.ObjType.Equals("User", StringComparison.InvariantCultureIgnoreCase))
                            {
                                return Engine.UpsertUser(session.Id, (User)o);
                            }
                            else
                                return Engine.Save(session.Id, o);
                        case EnumAction.Delete:
                            return Engine.Delete(session.Id, o);
                        case EnumAction.Undelete:
                            return Engine.Undelete(session.Id, o);
                        case EnumAction.Erase:
                            return Engine.Erase(session.Id, o);
                        default:
                            return Error.MergedError(ErrorCode.OperationNotSupported,apiAction);
                    }
                }

            }
            catch (Exception exp)
            {
                // Exceptions from casts or Engine calls are returned as a failed Error instead of
                // leaving _Post.
                return new Error(exp);
            }
            
        }
    }
}
