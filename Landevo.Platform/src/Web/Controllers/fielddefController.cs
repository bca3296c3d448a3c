/*
 * Field definition endpoint. GET returns the field definitions of one object type, optionally
 * filtered by deletion state. POST creates, updates, deletes, undeletes or erases a single
 * FieldDef through Engine, using the session id carried in the ApiAction.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class fielddefController : PlatformApiController
    {
        protected override Error _Get()
        {
            Error error = sessionController.Authenticate(Request);
            if (!error.Success)
                return error;
            JsonObject Params = (JsonObject)error["params"];
            Session session = (Session)error.Data;

            error = ValidationHelper.IsNotNullAndOfType(typeof(string), "object", Params["object"], true);
            if (!error.Success)
                return error;

            // The filter defaults to non-deleted; "all" selects all, while "true", "deletedonly"
            // or "deleted" in any case select deleted only. Any other value, e.g. "false", keeps
            // the default.
            DeletedOption deletedOption = DeletedOption.NonDeletedOnly;
            if (Params["deleted"] != null)
            {
                error = ValidationHelper.IsNotNullAndOfType(typeof(string), "deleted", Params["deleted"], true);
                if (!error.Success)
                    return error;

                switch (((string)Params["deleted"]).ToUpperInvariant())
                {
                    case "ALL": deletedOption = DeletedOption.All; break;
                    case "TRUE":
                    case "DELETEDONLY":
                    case "DELETED":
                        deletedOption = DeletedOption.DeletedOnly;
                        break;
                }
            }

            error = Engine.GetObjectFields(session.Id, (string)Params["object"], deletedOption);
            // Only Engine's Data is read: a null dictionary, whatever the cause, is reported as
            // NoSuchObject, and otherwise the definitions are returned as the dictionary's values
            // without their keys.
            Dictionary<string, FieldDef> fielddefs = (Dictionary<string, FieldDef>)error.Data;
            
            if(fielddefs == null)
                return new Error(ErrorCode.NoSuchObject);
            error = new Error();
            error.Data = fielddefs.Values;

            return error;

        }

        protected override Error _Post()
        {
            try
            {
                Error serror = sessionController.Authenticate(Request);
                if (!serror.Success)
                    return serror;

                // Unlike GET, the operations below use apiAction.SessionId rather than the
                // authenticated Session's id.
                ApiAction apiAction = (ApiAction)serror["apiaction"];

                serror = ValidationHelper.IsNotNullAndOfType(typeof(FieldDef), "ApiAction.Data", apiAction.Data, true);
                if (!serror.Success)
                    return serror;

                FieldDef fielddef = (FieldDef)apiAction.Data;
                // Save has no case, so it falls to OperationNotSupported along with unknown
                // actions.
                switch (apiAction.ActionEnum)
                {
                    case EnumAction.Create:
                        return Engine.Create(apiAction.SessionId, fielddef);
                    case EnumAction.Update:
                        return Engine.Update(apiAction.SessionId, fielddef);
                    case EnumAction.Delete:
                        return Engine.Delete(apiAction.SessionId, fielddef);
                    case EnumAction.Undelete:
                        return Engine.Undelete(apiAction.SessionId, fielddef);
                    case EnumAction.Erase:
                        return Engine.Erase(apiAction.SessionId, fielddef);
                    default:
                        return Error.MergedError(ErrorCode.OperationNotSupported, apiAction);
                }
            }
            catch (Exception exp)
            {
                return new Error(exp);
            }
        }
    }
}
