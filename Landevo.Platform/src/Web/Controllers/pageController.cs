using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;

using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class pageController : PlatformApiController
    {
		// retrieval
		// preview (with id = page id)|
		// OR class = class name
		protected override Error _Get()
        {
			Error err;

			err = sessionController.Authenticate(Request);
            if (!err.Success)
	            return err;
	        Session sess = err.Data as Session;

            JsonObject parms = err["params"] as JsonObject;

			// preview page
			if (parms.DoesExist("preview"))
				return Engine.PreviewPage(sess.Id, sess, (string)parms["id"]);

			// if there's a parameter telling us which class to get
			// return all pages belonging to that class
			if (parms["class"] != null)
			{
				err = ValidationHelper.IsNotNullAndOfType(typeof(string), "class", parms["class"]); 
				if (!err.Success)
		            return err;

				// Returns the non-deleted pages whose Class field equals the given class.
				return Engine.QueryRaw(sess.Id, "Id, Name, Class", "Page", "Class", (string)parms["class"], DeletedOption.NonDeletedOnly);
			}

			// otherwise get all pages
			return Engine.QueryRaw(sess.Id, "Id, Name, Class", "Page", "");
        }

		// Example Post Data:
		//{
		//	 "ApiAction" 	: {
		//		"Action"	: "Create|Update|Delete|Undelete|Erase",
		//		"Data"		: EIL JSON or POST,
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

				if (act.Data == null)
					return new Error(ErrorCode.NullValueNotAllowed, "Data");
	            
	            err = ValidationHelper.IsNotNullAndOfType(typeof(Page), "ApiAction.Data", act.Data);
	            if (!err.Success)
		            return err;


				// The save uses the authenticated session's id and
				// ignores the Action value.
				return Engine.SavePage(sess.Id, sess, act.Data as Page);
			}
			catch(Exception er) { 
				return new Error(er);
			}
        }
    }
}
