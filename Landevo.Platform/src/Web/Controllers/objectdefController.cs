/*
 * Serves object definitions. GET authenticates the caller, checks the optional "name" and
 * "deleted" parameters, and asks the engine for one definition by name or for all of them under a
 * deleted-record filter. POST authenticates, requires ApiAction.Data to be an ObjectDef, and
 * passes it to the engine call that matches the action. Both methods return the engine's Error
 * unchanged.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;

using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class objectdefController : PlatformApiController
    {
		protected override Error _Get()
        {
			Error err;

			err = sessionController.Authenticate(Request);
            if (!err.Success)
	            return err;
	        Session sess = err.Data as Session;

            JsonObject parms = err["params"] as JsonObject;

			// The name type check runs before "deleted" is parsed, so a name that is not a string
			// fails first.
			if (parms["name"] != null)
			{
				err = ValidationHelper.IsNotNullAndOfType(typeof(string), "name", parms["name"]);
	            if (!err.Success)
	            	return err;
			}

			// Matching ignores case, so "all" gives All and "true" gives DeletedOnly; unmatched
			// values such as "false" keep this default.
			DeletedOption delOpt = DeletedOption.NonDeletedOnly;
			if (parms["deleted"] != null)
			{
				err = ValidationHelper.IsNotNullAndOfType(typeof(string), "deleted", parms["deleted"]);
	            if (!err.Success)
	            	return err;
				switch (((string)parms["deleted"]).ToUpperInvariant())
				{
					case "ALL":
						delOpt = DeletedOption.All;
						break;
					case "DELETED":
					case "DELETEDONLY":
					case "TRUE":
						delOpt = DeletedOption.DeletedOnly;
						break;
				}
			}

			// if name is specified, then we are trying to retrieve the definition of a specific object
			if (parms["name"] != null)
			{
				// get object definition for 'name'
				return Engine.GetObjectDef(sess.Id, (string)parms["name"], delOpt);
			}

			// Otherwise, get all other objects
			return Engine.GetAllObjectDef(sess.Id, delOpt);
        }

		// Example Post Data:
		//{
		//	ApiAction : {
		//		"Action" : "Create|Update|Delete|Undelete|Erase",
		//		"Data"  : ObjectDef JSON or POST
		//	}
		//}
		protected override Error _Post()
        {
			// Only POST is wrapped, so a thrown exception reaches the caller as an Error rather
			// than escaping.
			try {

				Error err;

				err = sessionController.Authenticate(Request);
	            if (!err.Success)
		            return err;
		        Session sess = err.Data as Session;

				ApiAction act = err["apiaction"] as ApiAction;
				
				err = ValidationHelper.IsNotNullAndOfType(typeof(ObjectDef),"ApiAction.Data", act.Data);
				if (!err.Success)
		            return err;

				ObjectDef obj = act.Data as ObjectDef;

				switch(act.ActionEnum)
				{
					case EnumAction.Create:
						// true create object
						return Engine.Create(sess.Id, obj);
					case EnumAction.Update:
						return Engine.Update(sess.Id, obj);
					case EnumAction.Delete:
						return Engine.Delete(sess.Id, obj);
					case EnumAction.Undelete:
						return Engine.Undelete(sess.Id, obj);
					case EnumAction.Erase:
						return Engine.Erase(sess.Id, obj);
					// Any other action, such as Save, is rejected here, with the action merged
					// into the error.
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
