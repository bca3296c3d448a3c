/*
 * Turns each GET or POST into a call to the subclass's _Get or _Post, which return an Error
 * envelope rather than a response. Get sends a FileVersion payload as a downloadable file and
 * otherwise, like Post, serializes the envelope to JSON through JsonResponse. An exception thrown
 * by a subclass is wrapped in a new Error and still answered as JSON.
 */
using Landevo.Platform.Objects;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;

namespace Landevo.Platform.Web.Controllers
{
    public abstract class PlatformApiController : ApiController
    {

        public HttpResponseMessage Get()
        {
            try
            {
                Error result = _Get();
                if (result.Data is FileVersion)
                {
                    FileVersion fileVersionData = (FileVersion)result.Data;
                    // The body is sent as raw bytes with the file's MIME type, its version number
                    // in a custom Version header, and the name percent-encoded in the UTF-8
                    // filename* form.
                    ByteArrayContent content = new ByteArrayContent(fileVersionData.Body);
                    content.Headers.Add("Content-Type", fileVersionData.File.MimeType);
                    content.Headers.Add("Version", fileVersionData.Version + "");
                    content.Headers.Add("Content-Disposition", "attachment; filename*=UTF-8''" + Uri.EscapeDataString(fileVersionData.File.Name));
                    return new HttpResponseMessage { Content = content };
                }
                else
                {
                    return JsonResponse(result);
                }
            }
            catch (Exception e)
            {
                return JsonResponse(new Error(e));
            }
        }

        public HttpResponseMessage Post()
        {
            try
            {
                Error result = _Post();
                return JsonResponse(result);
            }
            catch (Exception e)
            {
                return JsonResponse(new Error(e));
            }
        }

        public static JsonObject GetRequestParams()
        {
            JsonObject result = new JsonObject();
            // Request.Params merges query string, form, cookie and server variables; it is read
            // through HttpContext.Current, so this works only inside a request.
            foreach (string skey in HttpContext.Current.Request.Params.AllKeys)
            {
                result[skey] = HttpContext.Current.Request.Params[skey];
            }
            return result;
        }
        protected JsonObject GetHeaders(HttpRequestMessage Request)
        {
            JsonObject headers = new JsonObject();
            foreach (var header in Request.Headers)
            {
                // A header with several values, such as two Accept types, becomes one comma-joined
                // string.
                headers[header.Key] = String.Join(",", header.Value);
            }
            return headers;
        }
        protected HttpResponseMessage JsonResponse(Error error)
        {
            StringContent jsonContent;
            // If serializing the envelope throws, that exception is wrapped and serialized
            // instead, so the client still gets a JSON body.
            try
            {
                jsonContent = new StringContent(error.ToJson());
            }
            catch (Exception e)
            {
                jsonContent = new StringContent(new Error(e).ToJson());
            }
            HttpResponseMessage result = new HttpResponseMessage { Content = jsonContent };
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            return result;
        }

        protected abstract Error _Get();

        protected abstract Error _Post();
    }
}
