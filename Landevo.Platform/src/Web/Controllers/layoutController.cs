using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;

using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class layoutController : PlatformApiController
    {
		// retrieval
		// id = Layout|
		// OR object = object name
		protected override Error _Get()
        {
			Error err;

			// Every handler authenticates first; on success the returned Error carries the Session
			// as Data and the parsed request under "params" or "apiaction".
			err = sessionController.Authenticate(Request);
            if (!err.Success)
	            return err;
	        Session sess = err.Data as Session;

            JsonObject parms = err["params"] as JsonObject;

			// An Id wins over "object"; when both are given, only the single layout is returned.
			if (parms["Id"] != null)
			{
				// single retrieval
				err = Engine.RetrieveById(sess.Id, (string)parms["Id"]);
				if (!err.Success)
		            return err;
			DatabaseObject layout = err.Data as DatabaseObject;

				// Items are read separately and attached to the layout under "Items", so the
				// response nests only the non-deleted LayoutItem records whose Layout field
				// matches the Id.
				err = Engine.RetrieveRecordsByField(sess.Id, "Id,Name,Label", "LayoutItem", "Layout", (string)parms["Id"], DeletedOption.NonDeletedOnly);
				if (!err.Success)
		            return err;
			layout["Items"] = err.Data;

				return Error.SuccessWithData(layout);
			}

			// The "object" filter returns every non-deleted Layout record whose Object field equals
			// the given name.
			if (parms["object"] != null)
			{
				err = ValidationHelper.IsNotNullAndOfType(typeof(string), "object", parms["object"]); 
				if (!err.Success)
		            return err;
				
				// all layouts with an object attribute specified
				return Engine.QueryRaw(sess.Id, "Id, Name, Object", "Layout", "Object", (string)parms["object"], DeletedOption.NonDeletedOnly);
			}

			// otherwise get all layouts
			return Engine.QueryRaw(sess.Id, "Id, Name, Object", "Layout", "");
        }

		// Example Post Data:
		//{
		//	 "ApiAction" 	: {
		//		"Action"	: "Create|Update|Delete|Undelete|Erase",
		//		"Data"		: Layout JSON or POST,
		//	}
		//}
		protected override Error _Post()
        {
			Error err;

			err = sessionController.Authenticate(Request);
            if (!err.Success)
	            return err;

			Session sess = err.Data as Session;
			ApiAction act = err["apiaction"] as ApiAction;

			if (act.Data == null)
				return new Error(ErrorCode.NullValueNotAllowed, "Data");
            
            err = ValidationHelper.IsNotNullAndOfType(typeof(DatabaseObject), "ApiAction.Data", act.Data);
            if (!err.Success)
	            return err;

			// The save uses the authenticated session,
			// and the Action value is never read here.
			return Engine.SavePageLayout(sess.Id, act.Data as DatabaseObject);
        }
    }
}
