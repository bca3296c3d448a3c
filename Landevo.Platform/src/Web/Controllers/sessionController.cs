/*
 * Resolves which session a request belongs to. GetSession checks a user id and session id against
 * the caller's network address, taken from whichever host property is present. Authenticate picks
 * the session id from sources that depend on the HTTP method and loads the session through
 * Engine.GetSession. On success it attaches the request parameters, and for POST and PATCH the
 * parsed ApiAction, to the returned Error so callers such as proxyController can use them. GET,
 * DELETE, POST and PATCH are handled, and any other method yields OperationNotSupported.
 */
using System;
using System.Web;
using Landevo.Utils;
using Landevo.Platform.Objects;
using System.Net.Http;
using System.Web.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Landevo.Platform.Web.Controllers
{
	public class sessionController : ApiController
	{
		/// <summary>
		/// The address comes from the ASP.NET HttpContext wrapper when that property exists,
		/// otherwise from the WCF remote endpoint property. If neither exists it stays null and is
		/// passed to IsSessionValid as null.
		/// </summary>
		public bool GetSession(string userid, string sid)
		{
            string address = null;

            if (Request.Properties.ContainsKey("MS_HttpContext"))
            {
                address = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request.UserHostAddress;
            }
            else if (Request.Properties.ContainsKey(RemoteEndpointMessageProperty.Name))
            {
                address = ((RemoteEndpointMessageProperty)Request.Properties[RemoteEndpointMessageProperty.Name]).Address;
            }

            return Engine.IsSessionValid(userid, address, sid);
		}

        /// <summary>
        /// Reads from both HttpContext.Current and the passed message, so it needs a live ASP.NET
        /// request context. Every successful branch returns the result of Engine.GetSession with
        /// "params" added.
        /// </summary>
        public static Error Authenticate(HttpRequestMessage RequestMessage)
        {
            // Copies every request parameter, which covers query string, form, cookies and server
            // variables, so it can be returned to the caller. The keys are taken as an array first:
            // Mono fills the merged collection while it is read.
            var @params = new JsonObject();
            
            foreach (string key in HttpContext.Current.Request.Params.AllKeys)
            {
                @params[key] = HttpContext.Current.Request.Params[key];
            }
            
            switch (HttpContext.Current.Request.HttpMethod.ToUpperInvariant())
            {
                case "GET":
                case "DELETE":
                {
                    string strSessionId;
                    // For GET (and DELETE, which carries no body either), the sid parameter wins and the "sid" cookie is used only when that
                    // parameter is missing or blank.
                    if (string.IsNullOrWhiteSpace((string)@params["sid"]))
                    {
                        var cookie = HttpContext.Current.Request.Cookies["sid"];
                        if (cookie != null)
                        {
                            @params["sid"] = cookie.Value;
                        }
                    }
                        
                    // A sid that is still missing after the cookie fallback stops here with the
                    // validator's Error.
                    var result = ValidationHelper.IsNotNullAndOfType(typeof(string), "sid", @params["sid"], true);
                    if (!result.Success) return result;
                    
                    strSessionId = (string)@params["sid"];
                        
                    result = Engine.GetSession(strSessionId, false);
                    if (!result.Success) return result;
                    result["params"] = @params;
                    return result;
                }

                case "POST":
                {
                    // POST looks for the id in this order: the sid parameter, then the sid cookie,
                    // and only when no cookie exists, the sid header. Multiple header values are
                    // joined with commas, so two headers a and b give "a,b".
                    string strSessionId = (string)@params["sid"];

                    if (string.IsNullOrWhiteSpace(strSessionId))
                    {
                        var cookie = HttpContext.Current.Request.Cookies["sid"];
                        if (cookie != null)
                        {
                            strSessionId = cookie.Value;
                        }
                        else
                        {
                            if (RequestMessage.Headers.Contains("sid"))
                            {
                                strSessionId = string.Join(",", RequestMessage.Headers.GetValues("sid"));
                            }
                        }
                    }

                    ApiAction ApiAction = null;
                    // A JSON body is read and deserialized as ApiAction, and a non-blank SessionId
                    // inside it overrides every earlier source. Without a JSON body ApiAction
                    // stays null.
                    if (RequestMessage.Content.Headers.ContentType != null)
                    {
                        var IsJsonContent = RequestMessage.Content.Headers.ContentType.MediaType.Contains("application/json");
                        if (IsJsonContent)
                        {
                            var content = RequestMessage.Content.ReadAsStringAsync();
                            content.Wait();
                            ApiAction = (ApiAction)JsonObject.Deserialize(content.Result, "ApiAction");
                            if (!string.IsNullOrWhiteSpace(ApiAction.SessionId))
                            {
                                strSessionId = ApiAction.SessionId;
                            }
                        }
                    }

                    var result = ValidationHelper.IsNotNullAndOfType(typeof(string), "SessionId", strSessionId, true);
                    if (!result.Success) return result;

                    result = Engine.GetSession(strSessionId, false);
                    if (!result.Success) return result;
                    result["params"] = @params;
                    // apiaction is null here when the body was not JSON or had no content type.
                    result["apiaction"] = ApiAction;

                    return result;
                }

                case "PATCH":
                {
                    // PATCH always reads the body as ApiAction, whatever its content type. Only
                    // the cookie can fill a blank SessionId; the sid parameter and header are not
                    // consulted.
                    var content = RequestMessage.Content.ReadAsStringAsync();
                    content.Wait();
                    var ApiAction = (ApiAction)JsonObject.Deserialize(content.Result, "ApiAction");
                    if (string.IsNullOrWhiteSpace(ApiAction.SessionId))
                    {
                        var cookie = HttpContext.Current.Request.Cookies["sid"];
                        if (cookie != null)
                        {
                            ApiAction.SessionId = cookie.Value;
                        }
                    }

                    var result = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.SessionId", ApiAction.SessionId, true);
                    if (!result.Success) return result;
                    
                    result = Engine.GetSession(ApiAction.SessionId, false);
                    if (!result.Success) return result;
                    result["params"] = @params;
                    result["apiaction"] = ApiAction;

                    return result;
                }
            }

            // Reached for methods other than GET, DELETE, POST and PATCH, such as PUT, with the
            // method name passed as the error argument.
            return new Error(ErrorCode.OperationNotSupported, new string[] { HttpContext.Current.Request.HttpMethod });
        }
    }
}
