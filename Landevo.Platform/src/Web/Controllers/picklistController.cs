using System;
using System.Net.Http;
using System.Net.Http.Headers;

using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class picklistController : PlatformApiController
    {
		// for get, you must provide a valid id or name
		protected override Error _Get()
        {
			Error err;

			err = sessionController.Authenticate(Request);
            if (!err.Success)
	            return err;
	        Session sess = err.Data as Session;

			// check the parameters
            JsonObject parms = err["params"] as JsonObject;
			
			// if the id is null or empty, then the name cannot be null or empty either
			err = ValidationHelper.IsNotNullAndOfType(typeof(string), "id", parms["id"]); 
			// "id" is tried first; only if it is missing or not a string is "name" required, and
			// the error then names "id or name".
			if (!err.Success  &&
				(err = ValidationHelper.IsNotNullAndOfType(typeof(string), "id or name", parms["name"])).Success == false)
	            return err;

			string id = (string)parms["id"];
			// A whitespace-only id falls back to the name, so a blank id with a valid name still
			// works.
			if (string.IsNullOrWhiteSpace(id))
				return Engine.RetrievePicklist(sess.Id, (string)parms["name"], string.Empty);
			else 
				return Engine.RetrievePicklist(sess.Id, (string)parms["id"], string.Empty);
        }

		// Example Post Data:
		//{
		//	"ApiAction" : {
		//		"Action": "Save",
		//		"Data": { object represention as JSON, see your object type }
		//	}
		//}
		protected override Error _Post()
        {
			try {
			Error err;

			err = sessionController.Authenticate(Request);
            if (!err.Success)
	            return err;
		    Session sess = err.Data as Session;
	        
			ApiAction act = err["apiaction"] as ApiAction;
			
			err = ValidationHelper.IsNotNullAndOfType(typeof(PickList), "ApiAction.Data", act.Data);
			if (!err.Success)
				return err;

			PickList pl = act.Data as PickList;

			switch(act.ActionEnum)
			{
				// Save, Create and Update all use the same engine call, which decides itself
				// whether to insert or update.
				case EnumAction.Save:
				case EnumAction.Create:
				case EnumAction.Update:
					return Engine.Save(sess.Id, pl);
				case EnumAction.Delete:
					return Engine.Delete(sess.Id, pl);
				case EnumAction.Undelete:
					return Engine.Undelete(sess.Id, pl);
				case EnumAction.Erase:
					return Engine.Erase(sess.Id, pl);
				default:
		            return Error.MergedError(ErrorCode.OperationNotSupported, act);
			}
			}
			catch(Exception er) {
				return new Error(er);
			}			
        }
    }
}
