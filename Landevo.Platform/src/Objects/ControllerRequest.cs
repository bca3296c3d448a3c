/*
 * Snapshot of an HTTP request's headers and parameters as two separate NameValueCollections, built
 * either from raw collections through Create or from an ASP.NET HttpRequestBase.
 */
using System;
using System.Collections.Specialized;
using System.Web;

namespace Landevo.Platform.Objects
{
    [Serializable]
    public class ControllerRequest:JsonObject
    {
        public static ControllerRequest Create(NameValueCollection headers, NameValueCollection requestParams)
        {
            ControllerRequest controllerRequest = new ControllerRequest();
            if (headers != null)
            {
                foreach (String key in headers.AllKeys)
                {
                    // The indexer returns all values of a key joined with commas, so a key with
                    // several values becomes one combined entry in the copy.
                    controllerRequest.Headers.Add(key, headers[key]);
                }
            }
            if (requestParams != null)
            {
                foreach (String key in requestParams.AllKeys)
                {
                    controllerRequest.Params.Add(key, requestParams[key]);
                }
            }
            return controllerRequest;
        }
        /// <summary>
        /// Create is the only caller, and this constructor makes sure both collections exist even
        /// when Create receives null for either input.
        /// </summary>
        private ControllerRequest()
        {
            Headers = new NameValueCollection();
            Params = new NameValueCollection();
        }
        public ControllerRequest(HttpRequestBase request)
        {
            Headers = new NameValueCollection(request.Headers);
            Params = new NameValueCollection(request.Params);
        }
        public NameValueCollection Headers { get; private set; }
        public NameValueCollection Params { get; private set; }
    }
}
