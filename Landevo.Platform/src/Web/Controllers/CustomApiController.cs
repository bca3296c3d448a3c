/*
 * Base Web API controller that runs every GET and POST through one pipeline. It authenticates the
 * request, opens a transactional database command for the logged-in user and exposes it as
 * Database. It then calls the subclass's _Get or _Post, commits if the returned Error succeeded
 * and rolls back otherwise. Exceptions become a JSON Error. Results are serialized as JSON, except
 * a GET result carrying a FileVersion, which is sent as a binary attachment.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public abstract class CustomApiController : ApiController
    {
        /// <summary>
        /// Set per request just before _Get or _Post runs, so overrides can rely on it only inside
        /// those calls; it wraps the command whose transaction is ended right after they return.
        /// </summary>
        protected DatabaseContext Database;

        protected abstract Error _Get();
        protected abstract Error _Post();

        public HttpResponseMessage Get()
        {
            HttpResponseMessage http;
            try
            {
                Error error = sessionController.Authenticate(Request);
                if (error.Success)
                {
                    Session session = (Session)error.Data;
                    using (Landevo.Database.Command cmd = Data.GetCommandWithTransaction(session.LoggedInUser, "CustomApiController", "Get"))
                    {
                        this.Database = new Landevo.Platform.Objects.DatabaseContext(cmd, session.LoggedInUser);

                        error = _Get();

                        // Only error.Success decides the outcome, so an override that writes data
                        // and then returns a failed Error has all its writes undone.
                        if (error.Success)
                            this.Database.Commit();
                        else
                            this.Database.Rollback();

                        // A FileVersion payload skips JSON: the Version header carries its number
                        // and the name is percent-encoded, e.g. "a b.pdf" gives
                        // filename*=UTF-8''a%20b.pdf, while a null name gives an empty one.
                        if (error.Data is FileVersion)
                        {
                            FileVersion fileVersion = (FileVersion)error.Data;
                            var resultContent = new ByteArrayContent(fileVersion.Body);
                            resultContent.Headers.Add("Content-Type", fileVersion.File.MimeType);
                            resultContent.Headers.Add("Version", fileVersion.Version.ToString());
                            resultContent.Headers.Add("Content-Disposition", "attachment; filename*=UTF-8''" + Uri.EscapeDataString(fileVersion.File.Name ?? ""));

                            http = new HttpResponseMessage() { Content = resultContent };
                        }
                        else
                            http = JsonResponse(error);
                    }
                }
                else
                    http = JsonResponse(error);
            }
            catch (Exception exp)
            {
                // Exceptions, including ones from Commit or Rollback, become a JSON Error under
                // the default 200 status, so failure shows only in the body.
                http = JsonResponse(new Error(exp));
            }
            return http;
        }

        public HttpResponseMessage Post()
        {
            try
            {
                Error error = sessionController.Authenticate(Request);
                if (error.Success)
                {
                    Session session = (Session)error.Data;
                    using (Landevo.Database.Command cmd = Data.GetCommandWithTransaction(session.LoggedInUser, "CustomApiController", "Get"))
                    {
                        this.Database = new Landevo.Platform.Objects.DatabaseContext(cmd, session.LoggedInUser);

                        error = _Post();
                        if (error.Success)
                            this.Database.Commit();
                        else
                            this.Database.Rollback();

                        return JsonResponse(error);
                    }
                }
                else
                    return JsonResponse(error);
            }
            catch (Exception exp)
            {
                return JsonResponse(new Error(exp));
            }
        }

        /// <summary>
        /// Flattens request headers into a JsonObject keyed by name; several values become one
        /// comma-joined string, e.g. "a" and "b" give "a,b".
        /// </summary>
        protected JsonObject GetHeaders(HttpRequestMessage Request)
        {
            JsonObject headerObj = new JsonObject();
            foreach (var header in Request.Headers)
            {
                headerObj[header.Key] = String.Join(",", header.Value);
            }
            return headerObj;
        }

        /// <summary>
        /// If ToJson throws, that exception is wrapped in a new Error and serialized instead, so a
        /// JSON body is produced either way.
        /// </summary>
        protected HttpResponseMessage JsonResponse(Error error)
        {
            StringContent resultContent;
            try
            {
                resultContent = new StringContent(error.ToJson());
            }
            catch (Exception exp)
            {
                resultContent = new StringContent(new Error(exp).ToJson());
            }
            
            var response = new HttpResponseMessage() { Content = resultContent };
            response.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            return response;
        }

        /// <summary>
        /// Reads HttpContext.Current, so it only works inside an ASP.NET request; Request.Params
        /// merges query string, form, cookie and server variable values.
        /// </summary>
        public static JsonObject GetRequestParams()
        {
            JsonObject Params = new JsonObject();
            foreach (string p in HttpContext.Current.Request.Params.AllKeys)
            {
                Params[p] = HttpContext.Current.Request.Params[p];
            }
            return Params;
        }
    }
}
