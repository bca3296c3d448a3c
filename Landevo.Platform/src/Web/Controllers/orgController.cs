/*
 * Registers a new organization with its first user. GET always answers OperationNotSupported. POST
 * authenticates and requires ApiAction.Data to be a JSON object. For Create it checks for Org and
 * User objects and a boolean SendEmail, fills new Organization and User instances from them, and
 * hands them to the engine's registration call. Other actions are rejected, and exceptions inside
 * POST come back as an Error.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;

using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
	public class orgController : PlatformApiController
    {
        protected override Error _Get()
        {
			return new Error(ErrorCode.OperationNotSupported);
        }

		// Example Post Data:
		//{
		//	"ApiAction" : {
		//		"Action": "Create",
		//		"Data": {
		//			"Org": ( Organzation JSON Data ),
		//			"User": ( User JSON Data ),
		//			"SendEmail": ( true | false )
		//		}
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

			// A missing Data gets its own NullValueNotAllowed error before the type check runs.
			if (act.Data == null)
				return new Error(ErrorCode.NullValueNotAllowed, "Data");
			
			err = ValidationHelper.IsNotNullAndOfType(typeof(JsonObject), "ApiAction.Data", act.Data);
			if (!err.Success)
				return err;
			
			JsonObject json = act.Data as JsonObject;
			
			switch(act.ActionEnum)
			{
				case EnumAction.Create:
					// ensure proper format
					err = ValidationHelper.IsNotNullAndOfType(typeof(JsonObject), "ApiAction.Data.Org", json["Org"]);
					if (!err.Success)
						return err;

					
					err = ValidationHelper.IsNotNullAndOfType(typeof(JsonObject), "ApiAction.Data.User", json["User"]);
					if (!err.Success)
						return err;


					// This must be a JSON boolean, so the string "true" fails here; the cast at
					// the registration call relies on this check.
					err = ValidationHelper.IsNotNullAndOfType(typeof(bool), "ApiAction.Data.SendEmail", json["SendEmail"]);
					if (!err.Success)
						return err;

					Organization org = new Organization();
					(json["Org"] as JsonObject).CopyTo(org);
	
					User user = new User();
					(json["User"] as JsonObject).CopyTo(user);

					return Engine.RegisterOrganization(sess.Id, org, user, (bool)json["SendEmail"]);			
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
