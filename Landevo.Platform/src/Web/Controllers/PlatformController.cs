/*
 * An ASP.NET MVC controller that turns platform records, static pages and sign-in flows into
 * views, redirects or raw content. Most actions first call IsAuthenticated, which looks up the
 * session from the sid and uid cookies through Engine. Each step returns an Error whose Data
 * carries the result, and any failure is shown through ErrorScreen. Record screens go through
 * StandardView, which either streams a stored file with BinaryResult or renders a record view.
 * Password login and the SAML assertion both end in LoginAndRedirect, which writes the session
 * cookies and picks a local redirect target. The last page context built is kept in a field so
 * Dispose can release it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Dynamic;
using System.Web;
using System.Web.UI;
using Landevo.Utils;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.Mvc;


using Landevo.Platform.Objects;
using Landevo.Platform.Web;
using Landevo.Platform.Web.UI;

namespace Landevo.Platform.Web.Controllers
{
    /// <summary>
    /// Actions return null once a redirect has already been written to the response, so the client
    /// follows that redirect instead of a rendered view.
    /// </summary>
    public class PlatformController : System.Web.Mvc.Controller
    {
        #region "UI"

        /// <summary>
        /// Holds the context of the view being rendered; only the most recently assigned instance
        /// is disposed in Dispose.
        /// </summary>
        PlatformPageContext PageContext;


        ///<summary>
        ///Create a record of an object
        ///</summary>
        ///<param name="prefix">Object prefix</param>
        public ActionResult CreateRecord(string prefix)
        {
            // The prefix goes to RetrieveByIdOrPrefix as is, so the create screen is built from
            // whatever record or object that lookup resolves.
            return StandardView(prefix, EnumAction.Create);
        }

        public ActionResult ListView(string prefix)
        {

            // The redirect flag is true, so an expired session has already been redirected to
            // login by the time this returns.
            Error e = IsAuthenticated(Request, Response, true);

            if (e.ErrorCode == ErrorCode.SessionExpired)
            {
                // Returning null leaves the login redirect written by IsAuthenticated as the
                // response.
                return null;
            }
            else if (!e.Success)
            {
                return ErrorScreen(e);
            }


            Session session = (Session)e.Data;

            // The object definition is looked up by prefix, and its Name is then used to fetch the
            // fields.
            e = Engine.GetObjectDef(session.Id, prefix, DeletedOption.NonDeletedOnly);

            if (!e.Success)
            {
                return ErrorScreen(e);
            }

            ObjectDef objectDef = (ObjectDef)e.Data;


            e = Engine.GetObjectFields(session.Id, objectDef.Name, DeletedOption.NonDeletedOnly);

            if (!e.Success)
            {
                return ErrorScreen(e);
            }



            //select the names of the fields to display
            HashSet<FieldDisplayType> setHideTypes = new HashSet<FieldDisplayType>(new[] { 
                FieldDisplayType.Password,
                FieldDisplayType.Encrypted,
                FieldDisplayType.LongText,
                FieldDisplayType.CodeEditor,
                FieldDisplayType.ConditionsEditor,
 });

            // Joins the field names into a comma-separated list: the field called Name is always
            // included, and any other field only if it is required, not a system field and not of
            // a hidden display type. For example, Name, a required text field Email, a required
            // long-text Notes and a system CreatedBy give "Name,Email". IsRequired, IsSystemField
            // and DisplayType must have values for every non-Name field, because .Value is read on
            // each of them.
            String dfields = String.Join(",", ((Dictionary<string, FieldDef>)(e.Data)).Values.Where(f =>
            (f.Name.Equals("Name") || (f.IsRequired.Value && !f.IsSystemField.Value && !setHideTypes.Contains(f.DisplayType.Value)))

            ).Select(f => f.Name).ToArray());


            // An ExpandoObject lets the view read Record and DisplayFields as dynamic members.
            dynamic o = new ExpandoObject();
            o.Record = objectDef;
            o.DisplayFields = dfields;


            PageContext = new PlatformPageContext(session, o);
            return View("ListView", PageContext);




        }

        ///<summary>
        ///Generic method to view a record of any object
        ///</summary>
        ///<param name="strPrefixOrId">Object prefix or record id</param>
    public ActionResult StandardView(string strPrefixOrId, EnumAction action)
    {

        try
        {
            // Exceptions anywhere below, including failed casts of e.Data, are caught and shown on
            // the error screen.
            Error e = IsAuthenticated(Request, Response, true);

            if (e.Success)
            {
                Session session = (Session)e.Data;

                // A single lookup accepts either a record id or an object prefix, so this one
                // method serves the create, view, edit and delete actions.
                e = Engine.RetrieveByIdOrPrefix(session.Id, strPrefixOrId, null);

                if (!e.Success)
                {
                    return ErrorScreen(e);
                }

                DatabaseObject record = (DatabaseObject)e.Data;

                switch (action)
                {
                    case EnumAction.View:
                    case EnumAction.ViewOnly:
                    case EnumAction.Create:
                    case EnumAction.Update:
                    case EnumAction.Delete:
                    case EnumAction.Save:

                        // Only the plain View action streams stored files; ViewOnly, Update and
                        // the other actions on a File record still render the record page.
                        if (action == EnumAction.View && record.ObjType.Equals("File", StringComparison.InvariantCultureIgnoreCase))
                        {
                            //files are sent down as they are
                            e = Engine.DownloadFile(session.Id, strPrefixOrId, -1);

                            if (!e.Success)
                            {
                                return ErrorScreen(e);
                            }

                            FileVersion file = (FileVersion)e.Data;
                            // Writes the file bytes straight to the response with the stored MIME
                            // type and name, bypassing any view.
                            return new BinaryResult(file.Body, file.File.MimeType, file.File.Name);
                        }
                       
                        // The view receives the requested action alongside the record, so one
                        // RecordWithId view handles every listed action.
                        dynamic o = new JsonObject();
                        o.Action = action;
                        o.Record = record;
                        PageContext = new PlatformPageContext(session, o);
                        return View("RecordWithId", PageContext);
                        

                    // Any action value not listed above ends on an OperationNotSupported error
                    // screen.
                    default:
                        e = new Error(ErrorCode.OperationNotSupported);
                        return ErrorScreen(e);
                        

                }

            }
            else if (e.ErrorCode == ErrorCode.SessionExpired)
            {
                return null;
            }
            else
            {
                return ErrorScreen(e);
            }


        }
        catch (Exception oe)
        {
            return ErrorScreen(new Error(oe));
        }



}

        public ActionResult NamedRecord(string objectname, string recordname)
        {
            // Unlike StandardView, an expired session is not treated specially here, so it falls
            // through to the error screen.
            Error e = IsAuthenticated(Request, Response, true);

            if (e.Success)
            {
                // Only the names are passed on; no record lookup is done here, so the view
                // resolves them itself.
                dynamic o = new JsonObject();
                o.ObjectName = objectname;
                o.RecordName = recordname;
                PageContext = new PlatformPageContext(((Session)e.Data), o);
                return View("RecordWithName", PageContext);
            }
            else
            {
                return ErrorScreen(e);

            }
        }
        ///<summary>
        ///View a record
        ///</summary>
        ///<param name="id">primary key id of the record</param>
        public ActionResult ViewRecord(string id)
        {
            return StandardView(id, EnumAction.View);
        }

        public ActionResult ViewOnly(string id)
        {
            return StandardView(id, EnumAction.ViewOnly);
        }
        ///<summary>
        ///Edit a record
        ///</summary>
        ///<param name="id">Primary key id of the record to edit</param>
        public ActionResult EditRecord(string id)
        {
            return StandardView(id, EnumAction.Update);
        }

        ///<summary>
        ///Delete the record
        ///</summary>
        ///<param name="id">primary key id of the record</param>
        public ActionResult DeleteRecord(string id)
        {
            return StandardView(id, EnumAction.Delete);
        }

        #endregion

        #region "common"

        /// <summary>
        /// Writes a byte array to the response with a given content type and file name.
        /// </summary>
        public class BinaryResult : ActionResult
        {
            private byte[] _fileBinary;
            private string _contentType;
            private string _fileName;
            public BinaryResult(byte[] fileBinary, string contentType, string fileName)
            {
                _fileBinary = fileBinary;
                _contentType = contentType;
                _fileName = fileName;

            }

            public override void ExecuteResult(ControllerContext context)
            {
                // Clearing first drops any output already buffered so that nothing is written
                // before the file bytes.
                context.HttpContext.Response.Clear();
                context.HttpContext.Response.ContentType = _contentType;
                context.HttpContext.Response.AddHeader("Content-Disposition", "filename=" + _fileName);

                // When the body is null, only the headers are sent.
                if (_fileBinary != null)
                {
                    context.HttpContext.Response.BinaryWrite(_fileBinary);

                }


            }

        }

        /// <summary>
        /// Copies every key from Request.Params into a JsonObject. Params merges the query string,
        /// form, cookies and server variables, and a key that appears more than once yields its
        /// values joined by commas.
        /// </summary>
        public static JsonObject GetRequestParams(HttpRequestBase Request)
        {
            JsonObject o = new JsonObject();

            foreach (string param in Request.Params.AllKeys)
            {
                o[param] = Request.Params[param];
            }

            return o;
        }


        ///<summary>
        ///check if the user is authenticated or not
        ///</summary>
        public static Error IsAuthenticated(HttpRequestBase Request, HttpResponseBase Response, bool bRedirectToLogin = true)
        {

            //check if the session exists
            //check if the session is still valid
            String sid = Request.Cookies["sid"] != null ? Request.Cookies["sid"].Value : null;
            String uid = Request.Cookies["uid"] != null ? Request.Cookies["uid"].Value : null;
            Error e = null;

            // A session lookup happens only when both cookies are present; otherwise e stays null.
            if (!String.IsNullOrWhiteSpace(sid) && !String.IsNullOrWhiteSpace(uid))
            {
                e = Engine.GetSession(sid, false);
            }

            // Missing cookies lead to a login redirect when it is requested; without a redirect
            // the method returns null, which callers must allow for.
            if (e == null && bRedirectToLogin != false)
            {
                RedirectToLogin(Request, Response);
            }
            else if (e != null && e.Success)
            {
                // On success the request parameters are attached under "params" so that page views
                // can read them through the session result.
                e["params"] = GetRequestParams(Request);
                return e;

            }
            else if (e != null && e.ErrorCode == ErrorCode.SessionExpired)
            {
                // An expired session is redirected only when asked, and the expired Error is still
                // returned so callers can tell this case apart.
                if (bRedirectToLogin)
                {
                    RedirectToLogin(Request, Response);
                }
            }
            // Any other failure, or null when cookies were missing, reaches here unchanged.
            return e;
        }


        /// <summary>
        /// Overload for a non-MVC HttpRequest: it never redirects and adds no params, and it
        /// reports missing cookies as Error.SessionExpired instead of null.
        /// </summary>
        public static Error IsAuthenticated(HttpRequest Request)
        {

            //check if the session exists
            //check if the session is still valid
            String sid = Request.Cookies["sid"] != null ? Request.Cookies["sid"].Value : null;
            String uid = Request.Cookies["uid"] != null ? Request.Cookies["uid"].Value : null;
            Error e = null;

            if (!String.IsNullOrWhiteSpace(sid) && !String.IsNullOrWhiteSpace(uid))
            {
                e = Engine.GetSession(sid, false);
            }
            else
            {
                e = Error.SessionExpired;

            }
            return e;


        }

        ///<summary>
        ///Redirect ot login page if session has expired
        ///</summary>
        private static ActionResult RedirectToLogin(HttpRequestBase Request, HttpResponseBase Response)
        {

            // A redirect is issued only when there is a path or query to return to.
            if (!String.IsNullOrWhiteSpace(Request.QueryString.ToString()) || !String.IsNullOrWhiteSpace(Request.AppRelativeCurrentExecutionFilePath))
            {
                String returnUrl = String.Empty;


                // Drops the leading "~" from the app-relative path: "~/records/list" becomes
                // "/records/list", and the slash is removed below to give
                // returnUrl=records%2flist.
                if (!String.IsNullOrWhiteSpace(Request.AppRelativeCurrentExecutionFilePath))
                    returnUrl = Request.AppRelativeCurrentExecutionFilePath.Substring(1, Request.AppRelativeCurrentExecutionFilePath.Length - 1);
                else
                    returnUrl = HttpUtility.UrlDecode(Request.QueryString.ToString()).Split('=')[1];

                // The site root "~/" reduces to "/" and is skipped, so no redirect is written for
                // it.
                if (!String.IsNullOrWhiteSpace(returnUrl) && !returnUrl.Equals("/"))
                {

                    if (returnUrl.StartsWith("/"))
                        returnUrl = returnUrl.Substring(1, returnUrl.Length - 1);
                    // The result is always null; the redirect is carried by the response itself.
                    Response.Redirect("~/?returnUrl=" + HttpUtility.UrlEncode(returnUrl));
                }
            }
            return null;

        }

        /// <summary>
        /// Replaces any sid and uid cookies with the new session's ids, scoped to the whole site,
        /// then either returns JSON or redirects.
        /// </summary>
        private static ActionResult LoginAndRedirect(HttpResponseBase Response, Error successful, String returnUrl)
        {
            Response.Cookies.Remove("sid");
            Response.Cookies.Remove("uid");

            Session session = (Session)successful.Data;

            //Authentication successful, so create the cookie
            var sidCookie = new HttpCookie("sid", session.Id);
            sidCookie.Path = "/";
            Response.Cookies.Add(sidCookie);

            var uidCookie = new HttpCookie("uid", session.LoggedInUser.Id);
            uidCookie.Path = "/";
            Response.Cookies.Add(uidCookie);

            //if we're returning json 
            string url = null;

            // With no return URL the user is sent to the home page.
            if (String.IsNullOrWhiteSpace(returnUrl))
            {
                url = "~/home";
            }
            else
            {
                if (returnUrl.ToLower().StartsWith("json:"))
                {
                    // Strips the "json:" marker: "json:/home" has length 10, so url becomes
                    // "/home". A value of six characters or fewer, such as "json:x", leaves url
                    // null and no redirect is suggested.
                    url = returnUrl.Length > 6 ? returnUrl.Substring(5) : null;
                    if (!String.IsNullOrWhiteSpace(url) && IsLocalUrl(url))
                    {
                        successful["Redirect"] = true;
                        successful["RedirectUrl"] = url;
                    }

                    // JSON callers get the session result, with Redirect and RedirectUrl added
                    // only for a local URL, rather than an HTTP redirect.
                    return new ContentResult() { ContentType = "application/json", Content = successful.ToJson() };
                }
                else
                {
                    // A non-local return URL is replaced by the home page, so a login can only
                    // redirect within this site.
                    url = IsLocalUrl(returnUrl) ? returnUrl : "~/home";
                }
            }

            // Passing true ends the response at once, so the null below is reached only when that
            // does not halt execution.
            Response.Redirect(url, true);

            return null;


        }

        /// <summary>
        /// Decides whether a URL stays on this site by rejecting control characters,
        /// protocol-relative forms and any scheme before the first path, query or fragment
        /// separator.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrWhiteSpace(url) || url.Any(Char.IsControl))
                return false;

            string u = url.Trim().Replace('\\', '/');
            // Backslashes are normalised first, so "\\host" becomes "//host" and is rejected here.
            if (u.StartsWith("//") || u.StartsWith("~//"))
                return false;

            int end = u.IndexOfAny(new[] { '/', '?', '#' });
            string first = end >= 0 ? u.Substring(0, end) : u;
            return first.IndexOf(':') < 0;
        }

        ///<summary>
        ///Try to login
        ///</summary>
        [HttpPost]
        public ActionResult Login(String username, String password, String returnUrl)
        {

            Error e = Engine.Authenticate(username, password, Request);



            // On failure, a return URL starting with "json:" (in any case) gets the Error as JSON;
            // any other caller sees the error screen.
            if (e.Success)
            {
                return LoginAndRedirect(Response, e, returnUrl);

            }
            else
                if (returnUrl != null && returnUrl.ToLowerInvariant().StartsWith("json:"))
                    return new JsonResult() { Data = e };
                else
                    return ErrorScreen(e);



        }


        ///<summary>
        ///Show the login screen
        ///</summary>
        public ActionResult LoginScreen()
        {
            // Session ids fall back to the query string when the cookies are absent.
            string sid = Request.Cookies["sid"] != null ? Request.Cookies["sid"].Value : Request.QueryString["sid"];
            string uid = Request.Cookies["uid"] != null ? Request.Cookies["uid"].Value : Request.QueryString["uid"];

            // A URL containing "return" (case-sensitive) skips the automatic jump to home, so a
            // requested return target is kept.
            if (!String.IsNullOrWhiteSpace(sid) && !String.IsNullOrWhiteSpace(uid) && Request.RawUrl.IndexOf("return") == -1)
            {
                //check if that session is still valid and take it straight into the 
                //home screen
                Error e = IsAuthenticated(Request, Response, true);
                if (e.Success)
                {
                    Response.Redirect("~/home");
                }
            }

            Error e2 = new Error();
            string rUrl = string.Empty;
            if (!String.IsNullOrWhiteSpace(Request.QueryString["returnUrl"]))
                rUrl = Request.QueryString["returnUrl"];

            // The return URL is encoded again before being passed to the Login view in the Error
            // bag.
            e2["returnUrl"] = Url.Encode(rUrl);
            

            return View("Login", e2);
        }


        ///<summary>
        ///Show the error screen for any screen that it is not applicable
        ///</summary>
        public ActionResult ErrorScreen(Error error)
        {
            // Passing false means showing an error never triggers a login redirect; the session
            // may be null when nobody is signed in.
            Error e = IsAuthenticated(Request, Response, false);
            Session session = e != null ? (Session)e.Data : null;

            PlatformPageContext ctx = new PlatformPageContext(session, error);

            return View("Error", ctx);

        }

        ///<summary>
        ///Load a static page. Also handles single sign on, the SAML assertion, password reset,
        ///sign out and the database upgrade
        ///</summary>
        public ActionResult Page(String page)
        {
            try
            {
                // Upper-casing makes the switch case-insensitive, and the upper-cased name is also
                // used as the view name below.
                page = page.ToUpperInvariant();

                switch (page)
                {

                    case "SSO":
                        // The organization is resolved from the request's domain, and its id is
                        // put into the assertion callback URL.
                        Error error = Engine.RetrieveOrgFromDomain(Request);

                        if (error.Success)
                        {
                            Organization org = (Organization)error.Data;

                            JsonObject o = PlatformController.GetRequestParams(Request);
                            Error e = Engine.RetrieveSSOProvider((String)o["id"]);
                            if (e.Success)
                            {
                                Landevo.Platform.Objects.SSOProvider p = (Landevo.Platform.Objects.SSOProvider)e.Data;

                                // Builds a SAML auth request whose callback is
                                // "{base}/assert?orgid={org id}", so the identity provider posts
                                // back to the ASSERT case with the same organization.
                                Landevo.Platform.SAML.AppSettings request = new Landevo.Platform.SAML.AppSettings(p.Issuer, String.Format("{0}/assert?orgid={1}", Landevo.Platform.Objects.SystemVars.ApplicationBaseUrl, org.Id));

                                string samlEndpoint = request.GetLoginRequest(Landevo.Platform.SAML.AppSettings.AuthRequestFormat.Base64);


                                // The base64-encoded request is URL-encoded and appended to the
                                // provider's login URL.
                                Response.Redirect(p.LoginUrl + "?SAMLRequest=" + Server.UrlEncode(samlEndpoint));
                                return null;

                            }
                        }


                        // If the organization or provider lookup fails, the user is sent to login
                        // and the method ends with null.
                        RedirectToLogin(Request, Response);


                        break;

                    case "ASSERT":

                        JsonObject o2 = PlatformController.GetRequestParams(Request);
                        // The SAML response is read from the posted form, and the organization id
                        // from the merged request parameters.
                        string SAMLResponse = Request.Form["SAMLResponse"];


                        Error assertionError = Engine.SAMLAuthenticate((String)o2["orgid"], SAMLResponse, null);

                        if (!assertionError.Success)
                        {
                            return ErrorScreen(assertionError);
                        }
                        else
                        {
                            // A null return URL sends the newly signed-in user to the home page
                            // after the cookies are set.
                            return LoginAndRedirect(Response, assertionError, null);
                        }
                    
                    case "RESETPASSWORD":
                        
                        // The reset-password page renders without any authentication check.
                        return View(page);

                    case "SETPASSWORD":

                        // The whole query string is checked as a reset link; its Data becomes the
                        // view model.
                        Error dbRecord = Engine.IsValidResetLink(Request.Url.Query);

                        if (!dbRecord.Success)
                        {
                            return ErrorScreen(dbRecord);
                        }
                        else
                        {
                            return View(page, dbRecord.Data);
                        }

                    case "SIGNOUT":

                        //if the user is logged in, then sign him out
                        Error e3 = IsAuthenticated(Request, Response, true); //navigate to login scren

                        // When not signed in, IsAuthenticated has already redirected to login, and
                        // the break below returns null.
                        if (e3.Success)
                        {
                            Session session = (Session)e3.Data;

                            Engine.Signout(session.Id); //signout


                            Response.Redirect("~/");
                            return null;

                        }
                        break;

                    default:
                        Error e2 = IsAuthenticated(Request, Response, true);
                        // Session and params are read before the success check, so these casts run
                        // even when authentication failed.
                        Session loggedInSession = (Session)e2.Data;
                        object pageParams = e2["params"];
                        if (e2.Success)
                        {

                            /*Static pages*/
                            switch (page)
                            {
                                // Runs the schema upgrade and shows its result on the error screen
                                // whether it succeeded or failed.
                                case "UPGRADEDB":

                                    /*Upgrade schema*/
                                    e2 = Engine.UpgradeDatabase(loggedInSession.Id);

                                    return ErrorScreen(e2);

                                default:


                                    //else create the page context and take it over to that screen
                                    JsonObject oo = new JsonObject();
                                    // Any other page name renders the view of that upper-cased
                                    // name, with the request parameters passed through.
                                    oo["params"] = pageParams;

                                    PageContext = new PlatformPageContext(loggedInSession, oo);
                                    return View(page, PageContext);

                            }

                        }

                        break;

                }


            }
            catch (Exception e)
            {
                return ErrorScreen(new Error(e));
            }

            return null;
        }


        public ActionResult CustomPage(String page)
        {
            try
            {
                // Unauthenticated requests fall through to return null after the login redirect.
                Error e = IsAuthenticated(Request, Response, true);
                Session loggedInSession = (Session)e.Data;

                if (e.Success)
                {

                    e = Engine.RenderPage(loggedInSession.Id, page);
                    // Engine.RenderPage produces the page markup as a string, which is returned as
                    // raw content without a view.
                    return new ContentResult() { Content = (string)e.Data };
                }
            }
            catch (Exception e)
            {
                return ErrorScreen(new Error(e));
            }

            return null;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {

            // The context is cast to IDisposable before it is released, then the base controller
            // disposes its own resources.
            if (PageContext != null)
            {
                ((IDisposable)PageContext).Dispose();
            }


            base.Dispose(disposing);
        }
    }
}
