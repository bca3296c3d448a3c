/*
 * Serves the platform's browser pages: record screens by id or prefix, list views, named-record
 * screens, login, SAML sign-on, password reset, sign-out and engine-rendered custom pages. Most
 * actions first call IsAuthenticated, which reads the "sid" and "uid" cookies, asks Engine for the
 * session and attaches the request parameters to the result. They then wrap the session and a
 * dynamic data object in a PlatformPageContext and render a view. Failures go to ErrorScreen.
 * Login and SAML assertion share LoginAndRedirect, which writes both cookies and chooses a
 * redirect target.
 */
using Landevo.Platform.Objects;
using Landevo.Platform.SAML;
using Landevo.Platform.Web.UI;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

#pragma warning disable 1591

namespace Landevo.Platform.Web.Controllers
{
    public class MyController : System.Web.Mvc.Controller
    {
        /// <summary>
        /// Assigned by whichever action renders a page and released in Dispose. ErrorScreen builds
        /// its own local context, which this field does not hold.
        /// </summary>
        Landevo.Platform.Web.UI.PlatformPageContext PageContext;

        // Its views are the platform's (there is no Views/My).
        static readonly ViewEngineCollection Views = new ViewEngineCollection { new WebFormViewEngine { ViewLocationFormats = new[] { "~/Views/Platform/{0}.aspx", "~/Views/Shared/{0}.aspx" } } };

        /// <summary>
        /// Every View call in this controller passes through here, so lookup uses only the two
        /// listed folders; View("Login") tries ~/Views/Platform/Login.aspx, then
        /// ~/Views/Shared/Login.aspx.
        /// </summary>
        protected override ViewResult View(string viewName, string masterName, object model)
        {
            ViewResult result = base.View(viewName, masterName, model);
            result.ViewEngineCollection = Views;
            return result;
        }

        #region "Standard endpoints"
        
        
        public ActionResult CreateRecord(string prefix)
        {
            // The prefix goes to StandardView, which resolves it with RetrieveByIdOrPrefix just as
            // it resolves an id.
            return StandardView(prefix, EnumAction.Create);

        }
        public ActionResult ListView(string prefix)
        {
            var response = IsAuthenticated(Request, Response, true);
            // With the redirect flag set, an expired session has already had the login redirect
            // issued by IsAuthenticated, so no result is rendered here.
            if (response.ErrorCode == ErrorCode.SessionExpired)
                return null;

            if (!response.Success)
                return ErrorScreen(response);
            var session = (Session)response.Data;
            {          
                response = Engine.GetObjectDef(session.Id, prefix, DeletedOption.NonDeletedOnly);
                if (!response.Success)
                    return ErrorScreen(response);
                var objectDef = (ObjectDef)response.Data;
                {
                    response = Engine.GetObjectFields(session.Id, objectDef.Name, DeletedOption.NonDeletedOnly);
                    if (!response.Success)
                        return ErrorScreen(response);

                    // Field types that are never offered as list columns, whatever their other
                    // flags.
                    var blockedFieldTypes = new HashSet<FieldDisplayType>(new[] { FieldDisplayType.Password, FieldDisplayType.Encrypted, FieldDisplayType.LongText, FieldDisplayType.CodeEditor, FieldDisplayType.ConditionsEditor });

                    // Columns are "Name" plus every required, non-system field whose display type
                    // is not blocked; fields Name, Email (required text), Pwd (required password)
                    // and Owner (required system) give "Name,Email".
                    var strDisplayFields = String.Join(",",
                                (from f in ((Dictionary<string, FieldDef>)response.Data).Values
                                 where f.Name.Equals("Name") || (((bool)f.IsRequired && !(bool)f.IsSystemField) && !blockedFieldTypes.Contains((FieldDisplayType)f.DisplayType))
                                 select f.Name)
                                .ToArray());

                    string strView = "ListView";
                    dynamic data = new ExpandoObject();
                    data.Record = objectDef;
                    data.DisplayFields = strDisplayFields;
                    PageContext = new UI.PlatformPageContext(session, data);
                    return View(strView, PageContext);
                }
            }

        }
        public ActionResult StandardView(string strPrefixOrId, EnumAction action)
        {
            Error response;
            Session session;

            // Any exception in lookup or rendering becomes an error page rather than escaping the
            // action.
            try
            {
                response = IsAuthenticated(Request, Response, true);
                if (response.Success)
                {
                    session = (Session)response.Data;
                    response = Engine.RetrieveByIdOrPrefix(session.Id, strPrefixOrId, null);
                    if (!response.Success)
                        return ErrorScreen(response);
                    var record = (DatabaseObject)response.Data;

                    switch (action)
                    {
                        // Viewing a record whose ObjType is "File" (any case) returns the stored
                        // bytes instead of a record page.
                        case EnumAction.View:
                            //check if record is File then render file
                            if (record.ObjType.Equals("File", StringComparison.InvariantCultureIgnoreCase))
                            {
                                response = Engine.DownloadFile(session.Id, strPrefixOrId, -1);

                                if (!response.Success)
                                    return ErrorScreen(response);
                                var file = (FileVersion)response.Data;
                                return new BinaryResult(file.Body, file.File.MimeType, file.File.Name);
                            }
                            // Other records viewed normally join the shared record page; C# needs
                            // an explicit goto to reach another case label.
                            goto case EnumAction.Create;
                        case EnumAction.ViewOnly:
                        case EnumAction.Update:
                        case EnumAction.Create:
                        case EnumAction.Delete:
                        case EnumAction.Save:
                            // All these actions render the same "RecordWithId" view, which
                            // receives the action in data.Action alongside the record.
                            dynamic data = new JsonObject();
                            data.Action = action;
                            data.Record = record; //Passthroughto View Model         
                            PageContext = new UI.PlatformPageContext(session, data);
                            return View("RecordWithId", PageContext);
                        default:
                            // Any other EnumAction value is reported as unsupported.
                            response = new Error(ErrorCode.OperationNotSupported);
                            return ErrorScreen(response);
                    }

                }
                else if (response.ErrorCode != ErrorCode.SessionExpired)
                {
                    return ErrorScreen(response);
                }
            }
            catch (Exception ex)
            {
                return ErrorScreen(new Error(ex));
            }
            // Reached when the session has expired; IsAuthenticated has already issued the login
            // redirect.
            return null;
        }

        /// <summary>
        /// The record is not looked up here; the object and record names are only handed to the
        /// "RecordWithName" view.
        /// </summary>
        public ActionResult NamedRecord(string objectname, string recordname)
        {
            var response = IsAuthenticated(Request, Response, true);
            if (response.Success)
            {
                var session = response.Data as Session;

                dynamic data = new JsonObject();
                data.ObjectName = objectname;
                data.RecordName = recordname;

                PageContext = new UI.PlatformPageContext(session, data);
                return View("RecordWithName", PageContext);
            }
            return ErrorScreen(response);
        }

        public ActionResult ViewRecord(string id)
        {
            return StandardView(id, EnumAction.View);
        }

        public ActionResult ViewOnly(string id)
        {
            return StandardView(id, EnumAction.ViewOnly);
        }

        public ActionResult EditRecord(string id)
        {
            return StandardView(id, EnumAction.Update);
        }

        public ActionResult DeleteRecord(string id)
        {
            return StandardView(id, EnumAction.Delete);
        }

        #endregion

        #region "Auth & General"

        /// <summary>
        /// Flattens Request.Params, which spans query string, form, cookies and server variables; a
        /// key sent more than once yields NameValueCollection's comma-joined values.
        /// </summary>
        public static JsonObject GetRequestParams(HttpRequestBase Request)
        {
            JsonObject parms = new JsonObject();

            foreach (string key in Request.Params.AllKeys)
            {
                parms[key] = Request.Params[key];
            }

            return parms;
        }

        /// <summary>
        /// Returns null when either cookie is missing or blank, the engine's session result
        /// otherwise. A successful result gains the request params; an expired one triggers the
        /// login redirect when bRedirectToLogin is true; other failures are returned unchanged.
        /// </summary>
        public static Error IsAuthenticated(HttpRequestBase Request, HttpResponseBase Response, bool bRedirectToLogin)
        {
            string sessionId = Request.Cookies["sid"] != null ? Request.Cookies["sid"].Value : null;
            string userId = Request.Cookies["uid"] != null ? Request.Cookies["uid"].Value : null;
            Error session = null;

            if (!String.IsNullOrWhiteSpace(sessionId) && !String.IsNullOrWhiteSpace(userId))
            {
                session = Engine.GetSession(sessionId, false);
            }

            // Missing cookies with the flag set send the browser to login, and null is returned.
            if (session == null && bRedirectToLogin != false)
            {
                RedirectToLogin(Request, Response);
            }
            else
            {
                if (session != null && session.Success)
                {
                    // Stored on the result so Page can hand the same parameters to the rendered
                    // view.
                    session["params"] = GetRequestParams(Request);

                    return session;
                }
                else
                {
                    if (session != null && session.ErrorCode == ErrorCode.SessionExpired)
                    {
                        if (bRedirectToLogin)
                            RedirectToLogin(Request, Response);
                    }

                }
            }

            return session;
        }

        /// <summary>
        /// Never redirects; missing cookies give Error.SessionExpired rather than null, so callers
        /// get an Error result in that case too.
        /// </summary>
        public static Error IsAuthenticated(HttpRequest Request)
        {
            string sessionId = Request.Cookies["sid"] != null ? Request.Cookies["sid"].Value : null;
            string userId = Request.Cookies["uid"] != null ? Request.Cookies["uid"].Value : null;
            Error session = null;

            if (!String.IsNullOrWhiteSpace(sessionId) && !String.IsNullOrWhiteSpace(userId))
            {
                session = Engine.GetSession(sessionId, false);
            }
            else
                session = Error.SessionExpired;
            return session;
        }

        /// <summary>
        /// Turns the current path into a returnUrl on the site root; the returned value is always
        /// null and callers ignore it.
        /// </summary>
        private static ActionResult RedirectToLogin(HttpRequestBase Request, HttpResponseBase Response)
        {
            if (!String.IsNullOrWhiteSpace(Request.QueryString.ToString()) || !String.IsNullOrWhiteSpace(Request.AppRelativeCurrentExecutionFilePath))
            {
                string path = String.Empty;

                if (!String.IsNullOrWhiteSpace(Request.AppRelativeCurrentExecutionFilePath))
                {
                    // Drops the leading "~": "~/records/ABC" becomes "/records/ABC", then
                    // "records/ABC" below, giving "~/?returnUrl=records%2fABC".
                    path = Request.AppRelativeCurrentExecutionFilePath.Substring(1, Request.AppRelativeCurrentExecutionFilePath.Length - 1);
                }
                else
                {
                    // Without a path, uses the segment after the first '=' of the decoded query
                    // string, so "returnUrl=x" yields "x".
                    path = HttpUtility.UrlDecode(Request.QueryString.ToString()).Split('=')[1];
                }

                // The site root, "~/" reduced to "/", causes no redirect at all.
                if (!String.IsNullOrWhiteSpace(path) && !path.Equals("/"))
                {
                    if (path.StartsWith("/"))
                    {
                        path = path.Substring(1, path.Length - 1);
                    }
                    Response.Redirect("~/?returnUrl=" + HttpUtility.UrlEncode(path));
                }
            }
            return null;
        }

        private static ActionResult LoginAndRedirect(HttpResponseBase Response, Error successful, string returnUrl)
        {
            // Clearing any earlier response cookies first keeps one "sid" and one "uid" in the
            // response.
            Response.Cookies.Remove("sid");
            Response.Cookies.Remove("uid");

            var sess = (Session)successful.Data;
            HttpCookie cook = new HttpCookie("sid", sess.Id);
            // Path "/" makes the browser send the cookie to every page of the site, which
            // IsAuthenticated relies on.
            cook.Path = "/";
            Response.Cookies.Add(cook);

            HttpCookie cook2 = new HttpCookie("uid", sess.LoggedInUser.Id);
            cook2.Path = "/";
            Response.Cookies.Add(cook2);

            string redirect = null;
            if (String.IsNullOrWhiteSpace(returnUrl))
            {
                redirect = "~/home";
            }
            else
            {
                // A "json:" prefix asks for the login result as a JSON body, carrying the target
                // in it instead of a redirect.
                if (returnUrl.ToLower().StartsWith("json:"))
                {
                    // Needs at least two characters after the prefix: "json:/x" gives "/x", while
                    // "json:/" gives null and no redirect fields.
                    redirect = (returnUrl.Length > 6) ? returnUrl.Substring(5) : null;
                    if (!String.IsNullOrWhiteSpace(redirect) && IsLocalRedirect(redirect))
                    {
                        successful["Redirect"] = true;
                        successful["RedirectUrl"] = redirect;
                    }
                    return new ContentResult { ContentType = "application/json", Content = successful.ToJson() };
                }
                else
                    redirect = IsLocalRedirect(returnUrl) ? returnUrl : "~/home";
            }

            Response.Redirect(redirect, true);

            return null;
        }

        private static bool IsLocalRedirect(string url)
        {
            if (String.IsNullOrWhiteSpace(url) || url.Any(Char.IsControl))
                return false;
            var trimmed = url.Trim();
            if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
                return false;
            Uri uri;
            return Uri.TryCreate(trimmed, UriKind.Relative, out uri);
        }

        [HttpPost]
        public ActionResult Login(string username, string password, string returnUrl)
        {
            var successful = Engine.Authenticate(username, password, Request);
            if (successful.Success)
            {
                return LoginAndRedirect(Response, successful, returnUrl);
            }
            else
            {
                // JSON-style callers get the failed Error as JSON; everyone else gets the error
                // page.
                if (returnUrl != null && returnUrl.ToLowerInvariant().StartsWith("json:"))
                {
                    return new JsonResult { Data = successful };
                }

                return ErrorScreen(successful);
            }

        }

        public ActionResult LoginScreen()
        {
            // Falls back to "sid" and "uid" in the query string when the cookies are absent.
            string sessionId = Request.Cookies["sid"] != null ? Request.Cookies["sid"].Value : Request.QueryString["sid"];
            string userId = Request.Cookies["uid"] != null ? Request.Cookies["uid"].Value : Request.QueryString["uid"];

            // A URL containing "return" anywhere always shows the form, so a login carrying a
            // returnUrl is never skipped.
            if (!String.IsNullOrWhiteSpace(sessionId) && !String.IsNullOrWhiteSpace(userId) && Request.RawUrl.IndexOf("return") == -1)
            {
                var session = IsAuthenticated(Request, Response, true);
                if (session.Success)
                {
                    Response.Redirect("~/home");
                }
            }

            var ok = new Error();

            string redirect = string.Empty;
            if (!String.IsNullOrWhiteSpace(Request.QueryString["returnUrl"]))
            {
                redirect = Request.QueryString["returnUrl"];
            }


            // The Login view receives the encoded returnUrl, empty when none was given.
            ok["returnUrl"] = Url.Encode(redirect);
            return View("Login", ok);
        }

        public ActionResult ErrorScreen(Error error)
        {
            // Checks without redirecting, so the error page still renders for signed-out users,
            // with a null session.
            var auth = IsAuthenticated(Request, Response, false);
            var session = auth != null ? auth.Data as Session : null;

            Web.UI.PlatformPageContext PageContext = new Web.UI.PlatformPageContext(session, error);

            return View("Error", PageContext);
        }

        public ActionResult Page(string page)
        {
            try
            {
                // Page names are matched and rendered upper-cased, so "resetpassword" renders the
                // "RESETPASSWORD" view.
                page = page.ToUpperInvariant();
                switch (page)
                {
                    #region "SAML"
                    // Starts SAML sign-on: org from the request's domain, provider from the "id"
                    // parameter, then an AuthnRequest naming the provider's issuer and an
                    // "/assert?orgid=<org id>" return address is sent in base64 to the provider's
                    // LoginUrl.
                    case "SSO":
                        //Retrieve Organization
                        var ok = Engine.RetrieveOrgFromDomain(Request);
                        if (ok.Success)
                        {
                            var org = ok.Data as Organization;
                            var parms = GetRequestParams(Request);

                            //Retrieve SSO record for the assoc org
                            var ok2 = Engine.RetrieveSSOProvider((string)parms["id"]);
                            if (ok2.Success)
                            {
                                var ok2Record = (SSOProvider)ok2.Data;

                                AppSettings oSettings = new AppSettings(ok2Record.Issuer,
                                    String.Format("{0}/assert?orgid={1}", SystemVars.ApplicationBaseUrl, org.Id));

                                string SAMLRequest = oSettings.GetLoginRequest(AppSettings.AuthRequestFormat.Base64);
                                Response.Redirect(ok2Record.LoginUrl + "?SAMLRequest=" + Server.UrlEncode(SAMLRequest));
                                return null;
                            }
                        }
                        // Any lookup failure falls back to the normal login redirect.
                        RedirectToLogin(Request, Response);
                        return null;
                    case "ASSERT":
                        var parms2 = GetRequestParams(Request);
                        // Validates the posted SAMLResponse for the org named by the "orgid"
                        // parameter; success signs in and goes to the home page because returnUrl
                        // is null.
                        var ok3 = Engine.SAMLAuthenticate((string)parms2["orgid"], Request.Form["SAMLResponse"], null);
                        if (ok3.Success)
                        {
                            return LoginAndRedirect(Response, ok3, null);
                        }
                        else
                        {
                            return ErrorScreen(ok3);
                        }
                    #endregion
                    case "RESETPASSWORD":
                        return View(page);
                    case "SETPASSWORD":
                        // The whole query string is the reset link; its validated data becomes the
                        // view model.
                        var linkOk = Engine.IsValidResetLink(Request.Url.Query);
                        if (linkOk.Success)
                            return View(page, linkOk.Data);
                        else
                            return ErrorScreen(linkOk);

                    // Ends the engine session and sends the browser to the site root; without a
                    // session only the login redirect happens.
                    case "SIGNOUT":
                        var isAuthenticated = IsAuthenticated(Request, Response, true);
                        if (isAuthenticated.Success)
                        {
                            Engine.Signout((isAuthenticated.Data as Session).Id);
                            Response.Redirect("~/");
                        }

                        return null;
                    // Any other page name renders the view of that name for signed-in users, with
                    // the request params attached.
                    default:
                        var authOk = IsAuthenticated(Request, Response, true);
                        var session = (authOk.Data as Session);
                        dynamic parms3 = authOk["params"];
                        if (authOk.Success)
                        {
                            switch (page)
                            {
                                // Runs the database upgrade and shows its result through the error
                                // view, whether it succeeded or failed.
                                case "UPGRADEDB":
                                    authOk = Engine.UpgradeDatabase(session.Id);
                                    return ErrorScreen(authOk);
                            }

                            dynamic data2 = new JsonObject();
                            data2["params"] = parms3;

                            PageContext = new UI.PlatformPageContext(session, data2);
                            return View(page, PageContext);
                        }
                        // A failed check has already redirected or produced nothing to render, so
                        // no result is returned.
                        break;
                }
            }
            catch (Exception ex)
            {
                return ErrorScreen(new Error(ex));
            }

            return null;
        }

        /// <summary>
        /// The engine's rendered HTML is written as raw content; a non-string Data gives empty
        /// content.
        /// </summary>
        public ActionResult CustomPage(string page)
        {
            try
            {
                var session = IsAuthenticated(Request, Response, true);
                var user = (session.Data as Session);

                if (session.Success)
                {
                    var html = Engine.RenderPage(user.Id, page);
                    return new ContentResult() { Content = html.Data as string };
                }
            }
            catch (Exception ex)
            {
                return ErrorScreen(new Error(ex));
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Streams a byte array with a content type and a Content-Disposition of just
        /// "filename=&lt;name&gt;", without an inline or attachment token.
        /// </summary>
        public class BinaryResult : ActionResult
        {
            private byte[] _fileBinary;
            private string _contentType;
            private string _fileName;

            public BinaryResult(byte[] fileBinary, string contentType,
                string fileName)
            {
                _fileBinary = fileBinary;
                _contentType = contentType;
                _fileName = fileName;
            }

            public override void ExecuteResult(ControllerContext context)
            {
                // Clearing first discards anything already buffered, so only the file bytes are
                // sent.
                context.HttpContext.Response.Clear();
                context.HttpContext.Response.ContentType = _contentType;
                context.HttpContext.Response.AddHeader("Content-Disposition",
                    "filename=" + _fileName);

                // A null body sends the headers with an empty body.
                if (_fileBinary != null)
                {
                    context.HttpContext.Response.BinaryWrite(_fileBinary);
                }
            }
        }
        /// <summary>
        /// Releases the page context built by the last rendering action before the base controller
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (PageContext != null)
                ((IDisposable)PageContext).Dispose();

            base.Dispose(disposing);
        }
    }
}
