/*
 * Serves Class records through the PlatformApiController base: _Get lists the Id, Name and Type of
 * classes, filtered by a type parameter when one is given, and _Post validates and saves a Class.
 * Both authenticate first and read their input from the authentication result's "params" or
 * "apiaction" entry rather than from the request itself.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class classController : PlatformApiController
    {

        // Get: api/class?params
        protected override Error _Get()
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                return Err;
            }
            Session Session = (Session)Err.Data;
            JsonObject prms = (JsonObject)Err["params"];

            if (prms["type"] != null)
            {
                // A type value that is not a string returns the validation Error; a string filters
                // on the Type column with NonDeletedOnly.
                Err = ValidationHelper.IsNotNullAndOfType(typeof(string), "type", prms["type"], true);
                if (!Err.Success)
                {
                    return Err;
                }
                return Engine.QueryRaw(Session.Id, "Id, Name, Type", nameof(Class), "Type", (string)prms["type"], DeletedOption.NonDeletedOnly);
            }

            // With no type filter, all non-deleted classes are listed.
            return Engine.QueryRaw(Session.Id, "Id, Name, Type", nameof(Class), "");
        }

        protected override Error _Post()
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                return Err;
            }
            Session Session = (Session)Err.Data;
            ApiAction apiAction = (ApiAction)Err["apiaction"];

            // Null Data gets its own NullValueNotAllowed error before the type check, which
            // otherwise requires a Class instance.
            if (apiAction.Data == null)
            {
                return new Error(ErrorCode.NullValueNotAllowed, nameof(apiAction.Data));
            }

            Err = ValidationHelper.IsNotNullAndOfType(typeof(Class), nameof(ApiAction) + "." + nameof(ApiAction.Data), apiAction.Data, true);
            if (!Err.Success)
            {
                return Err;
            }
            return Engine.SaveClass(Session.Id, (Class)apiAction.Data);
        }
    }
}
