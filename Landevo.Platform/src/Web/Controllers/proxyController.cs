/*
 * Exposes named outbound proxies over GET, POST and PATCH. Each action first authenticates the
 * request through sessionController.Authenticate, then resolves the proxy by name for the
 * logged-in user, and forwards the remaining path plus the original query string to it. Proxy
 * instances are created on first use and kept in Cache under a per-user, per-name key, so later
 * requests from the same user reuse the same object. GET can also serve responses from Cache when
 * the path starts with a case-insensitive cache prefix. A failure at either of the first two steps
 * returns the Error serialized as JSON instead of calling the proxy.
 */
using System;
using System.Net;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Landevo.Utils;
using Landevo.Platform.Objects;
using Landevo.Platform.Interfaces;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web.Http;
using System.ServiceModel;
using System.Collections.Generic;
using System.Configuration;
using Landevo.Platform.Proxy;

namespace Landevo.Platform.Web.Controllers
{
    public class proxyController : ApiController
    {
        /// <summary>
        /// Shared by all actions to serialize Error objects as JSON response bodies.
        /// </summary>
        private static JsonMediaTypeFormatter JsonFormatter = new JsonMediaTypeFormatter();

        /// <summary>
        /// An authentication failure returns the Error with the status that CreateResponse gives by
        /// default, while an unknown proxy name returns it with 404. The proxy is reached only
        /// after both checks pass.
        /// </summary>
        public HttpResponseMessage GetProxy(string name, string path)
        {
            Error err = sessionController.Authenticate(Request);
            if (!err.Success)
            {
                var ret = Request.CreateResponse();
                ret.Content = new ObjectContent(typeof(Error), err, JsonFormatter);
                return ret;
            }

            // On success Authenticate puts the Session in Data, and this cast relies on that.
            var session = (Session)err.Data;

            err = GetProxy(name, session);
            if (!err.Success)
            {
                var ret = Request.CreateResponse();
                ret.Content = new ObjectContent(typeof(Error), err, JsonFormatter);
                ret.StatusCode = HttpStatusCode.NotFound;
                return ret;
            }

            var proxy = (IProxy)err.Data;

            var CachedFlag = "~CACHED/";
            // The prefix test is case-insensitive, so "~cached/services/data" also matches and
            // becomes "services/data" once the eight-character prefix is removed.
            if (path.ToUpperInvariant().StartsWith(CachedFlag))
            {
                path = path.Substring(CachedFlag.Length);
                // The key is built from user, proxy name, path and query string, so calls that
                // differ only in query are cached apart.
                var key = Cache.ProxyCacheKey(session.LoggedInUser, name, path + Request.RequestUri.Query);
                // A miss yields null and triggers a live call, while a hit skips the proxy
                // entirely.
                dynamic cached_callout = (JsonObject)Cache.Get(key);
                if (cached_callout == null)
                {
                    var result = proxy.Get(path + Request.RequestUri.Query, Request);
                    // Error statuses and ObjectResponse contents are handed back as they are and
                    // never cached, so only successful raw bodies are stored.
                    if (!result.IsSuccessStatusCode || result.Content is Landevo.Platform.UI.ObjectResponse)
                    {
                        return result;
                    }
                    // The body is read synchronously and kept as a string together with its
                    // content type, so a cached entry can be replayed as new StringContent on
                    // every hit.
                    var content = result.Content.ReadAsStringAsync();
                    content.Wait();
                    cached_callout = new JsonObject();
                    cached_callout.Content = content.Result;
                    cached_callout.ContentType = result.Content.Headers.ContentType;
                    Cache.Set(key, cached_callout);
                }

                var response = Request.CreateResponse();
                response.Content = new StringContent(cached_callout.Content);
                // The stored content type is restored, because StringContent would otherwise carry
                // its own default of text/plain.
                response.Content.Headers.ContentType = (MediaTypeHeaderValue)cached_callout.ContentType;

                return response;
            }
            else
            {
                // Without the prefix every call goes straight to the proxy and nothing is cached.
                return proxy.Get(path + Request.RequestUri.Query, Request);
            }
        }


        /// <summary>
        /// Performs the same authentication and proxy lookup as GetProxy. It then forwards the
        /// parsed multipart form, or null when the body is not multipart.
        /// </summary>
        public async Task<HttpResponseMessage> PostProxy(string name, string path)
        {
            Error err = sessionController.Authenticate(Request);
            if (!err.Success)
            {
                var ret = Request.CreateResponse();
                ret.Content = new ObjectContent(typeof(Error), err, JsonFormatter);
                return ret;
            }

            var session = (Session)err.Data;

            err = GetProxy(name, session);
            if (!err.Success)
            {
                var ret = Request.CreateResponse();
                ret.Content = new ObjectContent(typeof(Error), err, JsonFormatter);
                ret.StatusCode = HttpStatusCode.NotFound;
                return ret;
            }

            var proxy = (IProxy)err.Data;

            if (Request.Content.IsMimeMultipartContent())
            {
                // Field names are matched case-insensitively, and a repeated name keeps only its
                // last part.
                var form = new Dictionary<string, Content>(StringComparer.InvariantCultureIgnoreCase);
                await Request.Content.ReadAsMultipartAsync().ContinueWith(p =>
                {
                    foreach (var part in p.Result.Contents)
                    {
                        // Names arrive quoted in the Content-Disposition header, so "\"file\""
                        // becomes file.
                        var xname = part.Headers.ContentDisposition.Name.Trim(new char[] { '"' });
                        // Parts without their own Content-Type are treated as plain text fields.
                        // Other parts are read as bytes and carried Base64-encoded, with the media
                        // type and the quote-trimmed file name attached.
                        if (part.Headers.ContentType == null)
                        {
                            var content = part.ReadAsStringAsync();
                            content.Wait();
                            var str = new Content(content.Result);
                            form[xname] = str;
                        }
                        else
                        {
                            var content = part.ReadAsByteArrayAsync();
                            content.Wait();
                            var str = new Content(Convert.ToBase64String(content.Result));
                            if (part.Headers.ContentType != null)
                            {
                                str.ContentType = part.Headers.ContentType.MediaType;
                            }
                            if ((part.Headers.ContentDisposition != null) && (part.Headers.ContentDisposition.FileName != null))
                            {
                                str.FileName = part.Headers.ContentDisposition.FileName.Trim(new char[] { '"' });
                            }
                            form[xname] = str;
                        }
                    }
                }
                    );
                // The await above finishes filling form before the proxy is called.
                return proxy.Post(path + Request.RequestUri.Query, Request, form);
            }
            else
            {
                return proxy.Post(path + Request.RequestUri.Query, Request, null);
            }
        }

        /// <summary>
        /// Creates the response up front and reuses it for either error. On success it is discarded
        /// in favour of the proxy's own response.
        /// </summary>
        public HttpResponseMessage PatchProxy(string name, string path)
        {
            var Response = Request.CreateResponse();
            
            Error err = sessionController.Authenticate(Request);
            if (!err.Success)
            {
                Response.Content = new ObjectContent(typeof(Error), err, JsonFormatter);
                return Response;
            }

            var session = (Session)err.Data;

            err = GetProxy(name, session);
            if (!err.Success)
            {
                Response.Content = new ObjectContent(typeof(Error), err, JsonFormatter);
                Response.StatusCode = HttpStatusCode.NotFound;
                return Response;
            }

            var proxy = (IProxy)err.Data;

            return proxy.Patch(path + Request.RequestUri.Query, Request);
        }

        /// <summary>
        /// Returns the cached proxy for this user and name, or builds one. SALESFORCE, in any
        /// casing, is the only known name; that proxy is built from the SF* app settings and stored
        /// in Cache, so the settings are read once per user until the entry leaves Cache. Any other
        /// name gives NoSuchObject and caches nothing.
        /// </summary>
        private Error GetProxy(string strName, Session session)
        {
            var key = Cache.ProxyKey(session.LoggedInUser, strName);
            var proxy = (IProxy)Cache.Get(key);
            if (proxy == null)
            {
                switch (strName.ToUpperInvariant())
                {
                    case "SALESFORCE":
                        {
                            proxy = new Proxy.Salesforce(session.LoggedInUser, strName,
                                ConfigurationManager.AppSettings["SFClientId"],
                                ConfigurationManager.AppSettings["SFSecretKey"],
                                ConfigurationManager.AppSettings["SFUsername"],
                                ConfigurationManager.AppSettings["SFPassword"],
                                ConfigurationManager.AppSettings["SFLoginUrl"]);
                            Cache.Set(key, proxy);
                            break;
                        }
                    default:
                        {
                            return Error.NoSuchObject(strName);
                        }
                }
            }
            return Error.SuccessWithData(proxy);
        }
    }
}
