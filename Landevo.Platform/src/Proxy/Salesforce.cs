/*
 * Forwards GET, POST and PATCH calls from the platform's proxy interface to the Salesforce REST
 * API, signing each with a bearer token obtained through the OAuth password grant. Authenticate
 * fills the shared Endpoint, AuthorizationToken and LastAccessedOn state, and each interface
 * method calls it first, returning a session-expired error when it fails. GET paths starting with
 * "picklist/" are answered from a cache that GetPicklist fills from the object's describe call,
 * expanding dependent picklists through the nested Bitset reader. POST paths starting with
 * "attachToCase" are rebuilt as a multipart attachment upload. Other calls stream the remote reply
 * back, and web failures become error objects.
 */
using Landevo.Platform.Interfaces;
using Landevo.Platform.Objects;
using Landevo.Platform.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;

namespace Landevo.Platform.Proxy
{
    /// <summary>
    /// Holds one login's credentials and session per instance; the token and endpoint are reused
    /// across calls until SessionTimeoutInHours passes without a login or a successful forwarded
    /// GET or POST.
    /// </summary>
    public class Salesforce : IProxy
    {
        private string ProxyName;
        private string ClientId;
        private string ClientSecret;
        private string Username;
        private string Password;
        private string LoginUrl;
        /// <summary>
        /// Time of the last login or successful forwarded GET or POST, used by Authenticate to
        /// decide when the session has gone idle.
        /// </summary>
        private DateTimeOffset LastAccessedOn;
        /// <summary>
        /// Base URL built at login from the instance URL in the token response; every request path
        /// is appended to it directly, so url arguments are relative to it.
        /// </summary>
        private string Endpoint;
        /// <summary>
        /// Read only when Endpoint is built, so changing it changes the version segment of every
        /// request path.
        /// </summary>
        private string ApiVersion = "27.0";
        /// <summary>
        /// Full header value including the "Bearer " prefix; null until the first successful login,
        /// which Authenticate treats as needing a login.
        /// </summary>
        private string AuthorizationToken;
        private User User;

        /// <summary>
        /// Idle window: with LastAccessedOn at 10:00 and 2 hours, a call at 12:01 logs in again
        /// while one at 11:59 reuses the token.
        /// </summary>
        private int SessionTimeoutInHours = 2;

        /// <summary>
        /// Only stores the values; no network call happens until the first Get, Post or Patch. A
        /// blank or whitespace loginUrl falls back to the same default token URL as the optional
        /// parameter.
        /// </summary>
        public Salesforce(Objects.User user, string strProxyName, string clientId, string clientSecret, string username, string password, string loginUrl = "https://login.salesforce.com/services/oauth2/token")
        {
            if (string.IsNullOrWhiteSpace(loginUrl))
            {
                this.LoginUrl = "https://login.salesforce.com/services/oauth2/token";
            }
            else
            {
                this.LoginUrl = loginUrl;
            }

            this.Username = username;
            this.Password = password;
            this.ClientId = clientId;
            this.ClientSecret = clientSecret;
            this.User = user;
            this.ProxyName = strProxyName;
        }

        /// <summary>
        /// Returns true when a usable token exists, logging in again only when forced, when no
        /// token is held or when the idle window has passed. Any exception, including a rejected
        /// login that GetResponse raises as WebException, yields false and leaves the previous
        /// token and endpoint in place.
        /// </summary>
        private bool Authenticate(bool bForceLogin)
        {
            try
            {
                if (bForceLogin || this.AuthorizationToken == null || this.LastAccessedOn.AddHours(SessionTimeoutInHours) < DateTimeOffset.Now)
                {
                    HttpWebRequest loginRequest = null;

                    loginRequest = WebRequest.Create(this.LoginUrl) as HttpWebRequest;

                    loginRequest.KeepAlive = false;
                    loginRequest.Method = "POST";
                    loginRequest.ContentType = "application/x-www-form-urlencoded";

                    // Password-grant form body; each value is URL-encoded so characters such as &
                    // or = in a secret or password cannot split the form fields.
                    string authRequest = String.Format("grant_type=password&client_id={0}&client_secret={1}&username={2}&password={3}",
                        HttpUtility.UrlEncode(this.ClientId),
                        HttpUtility.UrlEncode(this.ClientSecret),
                        HttpUtility.UrlEncode(this.Username),
                        HttpUtility.UrlEncode(this.Password));

                    // The body must be written and the stream closed before GetResponse sends the
                    // request.
                    Stream requestStreamWriter = loginRequest.GetRequestStream();

                    var requestBytes = Encoding.UTF8.GetBytes(authRequest);

                    requestStreamWriter.Write(requestBytes, 0, requestBytes.Length);
                    requestStreamWriter.Flush();
                    requestStreamWriter.Close();

                    HttpWebResponse loginResponse = null;

                    loginResponse = loginRequest.GetResponse() as HttpWebResponse;

                    // A success status other than OK falls through to return false without
                    // touching the stored session.
                    if (loginResponse.StatusCode == HttpStatusCode.OK)
                    {
                        Stream streamResponse = loginResponse.GetResponseStream();
                        string responseString = new StreamReader(streamResponse).ReadToEnd();
                        streamResponse.Close();
                        // The dynamic cast lets instance_url and access_token be read as members
                        // of the parsed JObject.
                        dynamic authResults = (JObject)JsonConvert.DeserializeObject(responseString);

                        // An instance URL X becomes "X/services/data/v27.0/" with the current
                        // ApiVersion.
                        this.Endpoint = String.Format("{0}/services/data/v{1}/", authResults.instance_url, ApiVersion);
                        this.AuthorizationToken = "Bearer " + authResults.access_token;
                        // Login counts as activity and starts a fresh idle window.
                        this.LastAccessedOn = DateTimeOffset.Now;
                        return true;
                    }
                }
                else
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Field map handed to Clone for each picklist value entry; it names only "label" and
        /// matches keys ignoring case.
        /// </summary>
        private static Dictionary<string, Objects.FieldDef> dictPicklistValueFields = new Dictionary<string, Objects.FieldDef>(StringComparer.InvariantCultureIgnoreCase)
        {
            {"label", new Objects.FieldDef() { Name = "label" } }
        };

        /// <summary>
        /// Answers "picklist/{object}/{field}" from the cache. On a miss it fetches the object's
        /// describe data once and caches each picklist field of that object under its own key, so
        /// later requests for sibling fields are cache hits.
        /// </summary>
        private HttpResponseMessage GetPicklist(string url, HttpRequestMessage request)
        {
            // Example: "picklist/Account/Industry" splits into "picklist", "Account" and
            // "Industry"; a url with fewer than three segments throws here, and Get's catch turns
            // that into an error response.
            var urlParts = url.Split('/');

            var key = Cache.SFPicklistKey(User, ProxyName, urlParts[1], urlParts[2]);

            // The key combines user, proxy name, object and field, so each user's and each proxy's
            // picklists are kept apart.
            JsonObject result = (JsonObject)Cache.Get(key);

            if (result == null)
            {
                // Describe call for the object, for example "sobjects/Account/describe", which
                // lists all its fields along with their picklist values.
                string endpoint = $"sobjects/{urlParts[1]}/describe";

                HttpWebRequest sfRequest = null;

                sfRequest = WebRequest.Create(this.Endpoint + endpoint) as HttpWebRequest;

                sfRequest.KeepAlive = false;
                sfRequest.ContentType = "application/json";
                // Uses the token that Get's Authenticate call has just checked; this method relies
                // on that call having run first.
                sfRequest.Headers.Add("Authorization", this.AuthorizationToken);

                sfRequest.Method = "GET";
                HttpWebResponse sfResponse = null;

                sfResponse = sfRequest.GetResponse() as HttpWebResponse;

                // GetResponse throws WebException for error statuses, so a failed describe reaches
                // Get's catch and nothing is cached.
                if (sfResponse.StatusCode == HttpStatusCode.OK)
                {
                    Stream streamResponse = sfResponse.GetResponseStream();
                    string responseString = new StreamReader(streamResponse).ReadToEnd();
                    streamResponse.Close();

                    dynamic entityDef = Objects.JsonObject.Deserialize(responseString, "JsonObject");

                    // Only fields whose type is "picklist" are kept, keyed by name ignoring case,
                    // so controllerName lookups match regardless of case; two names differing only
                    // by case would make ToDictionary throw.
                    var dictPicklistFields = ((Objects.JsonObject[])entityDef.fields).Where(f => f["type"].Equals("picklist")).ToDictionary(f => (string)f["name"], StringComparer.InvariantCultureIgnoreCase);

                    foreach (var field in dictPicklistFields.Values)
                    {
                        var jsonValues = new List<Objects.JsonObject>();

                        var controllerName = (string)field["controllerName"];

                        // Dependent handling needs both the flag and a controller among this
                        // object's picklist fields; a controller of another type sends its
                        // dependents down the independent branch.
                        if ((bool)field["dependentPicklist"] == true && dictPicklistFields.ContainsKey(controllerName))
                        {
                            // Dependent picklist

                            Objects.JsonObject[] controllerPicklistValues = (Objects.JsonObject[])dictPicklistFields[controllerName]["picklistValues"];

                            Objects.JsonObject[] picklistValues = (Objects.JsonObject[])field["picklistValues"];

                            foreach (var picklistValue in picklistValues)
                            {
                                // validFor packs one bit per controller value, six bits per
                                // character, with the highest bit of each character first.
                                string strValidityPacked64 = (string)picklistValue["validFor"];

                                var validityDecoder = new Bitset(strValidityPacked64);

                                // Size counts eight per character, for example 32 for a
                                // 4-character string.
                                var validityLength = validityDecoder.size();

                                if (validityLength > 0)
                                {
                                    // Bit i corresponds to controller value i, so a value valid
                                    // under several controller values is added once per
                                    // controller, each copy with its own parent.
                                    for (int i = 0; i < validityLength - 1; i++)
                                    {
                                        if (validityDecoder.testBit(i) == true)
                                        {
                                            var jsonValue = picklistValue.Clone(dictPicklistValueFields);

                                            // parent holds the controller entry's value rather
                                            // than its label, linking this copy to that controller
                                            // option.
                                            jsonValue["parent"] = controllerPicklistValues[i]["value"];

                                            jsonValues.Add(jsonValue);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Independent picklist.

                            Objects.JsonObject[] picklistValues = (Objects.JsonObject[])field["picklistValues"];

                            foreach (var picklistValue in picklistValues)
                            {
                                // Independent values are copied through the same field map and get
                                // no parent.
                                var jsonValue = picklistValue.Clone(dictPicklistValueFields);

                                jsonValues.Add(jsonValue);
                            }
                        }

                        // values replaces the raw list in the field object that is cached and
                        // returned.
                        field["values"] = jsonValues.ToArray();

                        // Each picklist field of the object is cached, not only the one requested.
                        Cache.Set(Cache.SFPicklistKey(User, ProxyName, urlParts[1], (string)field["name"]), field);
                    }

                    // Runs only after every field is cached because dependent fields read their
                    // controller's picklistValues in the loop above; clearing them earlier could
                    // strip a controller before its dependents are built.
                    foreach (var field in dictPicklistFields.Values)
                    {
                        // To save space and avoid sending potentially duplicate or not really necessary info back to the client, we're
                        // setting this value to null before returning back.

                        field["picklistValues"] = null;
                    }
                }
            }

            // Reread after a miss so both paths serialize what the cache holds; a requested field
            // that is not a picklist yields whatever Cache.Get returns for a missing key.
            result = (JsonObject)Cache.Get(key);

            HttpResponseMessage response = request.CreateResponse();
            response.Content = new StringContent(Objects.JsonObject.Serialize(result));
            response.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

            return response;
        }

        #region IProxy Members

        /// <summary>
        /// Non-picklist GETs go verbatim to Endpoint + url, and the upstream status and body stream
        /// pass straight through; the stream stays open and is read by the returned StreamContent.
        /// </summary>
        HttpResponseMessage IProxy.Get(string url, HttpRequestMessage request)
        {
            try
            {
                if (Authenticate(false))
                {
                    // Picklist paths return before LastAccessedOn is updated, so neither cache
                    // hits nor describe fetches extend the session.
                    if (url.StartsWith("picklist/"))
                    {
                        return GetPicklist(url, request);
                    }

                    HttpWebRequest sfRequest = null;

                    sfRequest = WebRequest.Create(this.Endpoint + url) as HttpWebRequest;

                    sfRequest.KeepAlive = false;
                    sfRequest.ContentType = "application/json";
                    sfRequest.Headers.Add("Authorization", this.AuthorizationToken);

                    sfRequest.Method = "GET";
                    HttpWebResponse sfResponse = null;

                    // GetResponse throws WebException for error statuses, so only success
                    // responses reach the pass-through below.
                    sfResponse = sfRequest.GetResponse() as HttpWebResponse;

                    var streamResponse = sfResponse.GetResponseStream();

                    // Only successful forwarded calls renew the idle window.
                    this.LastAccessedOn = DateTimeOffset.Now;

                    HttpResponseMessage response = request.CreateResponse();
                    response.StatusCode = sfResponse.StatusCode;
                    response.Content = new StreamContent(streamResponse);
                    // Keeps only the media type, so "application/json;charset=UTF-8" becomes
                    // "application/json", because the MediaTypeHeaderValue constructor takes a
                    // bare media type.
                    response.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(sfResponse.ContentType.Split(new char[] { ';' })[0]);
                    return response;
                }
                else
                {
                    // Reached when login fails; no call goes upstream.
                    HttpResponseMessage response = request.CreateResponse();
                    response.Content = new ObjectResponse(Error.SessionExpired);
                    return response;
                }
            }
            catch (WebException webExp)
            {
                // An error status arrives as WebException with a response, whose code and
                // description become the message, for example "[NotFound] Not Found". A null
                // response means no HTTP reply at all, such as when a connection fails.
                HttpWebResponse errorResponse = webExp.Response as HttpWebResponse;

                HttpResponseMessage response = request.CreateResponse();
                if (errorResponse == null)
                {
                    response.Content = new ObjectResponse(new Error(webExp));
                    return response;
                }
                response.Content = new ObjectResponse(new Error(ErrorCode.Exception, string.Format("[{0}] {1}", errorResponse.StatusCode, errorResponse.StatusDescription)));
                return response;
            }
            catch (Exception exp)
            {
                HttpResponseMessage response = request.CreateResponse();
                response.Content = new ObjectResponse(new Error(exp));
                return response;
            }
        }

        /// <summary>
        /// Creates an Attachment record by posting a two-part multipart body: JSON metadata with
        /// Name and ParentId, then the file bytes. formData must hold "file" (base64 Body,
        /// FileName, ContentType) and "ParentId"; a missing key throws, and Post's catch reports
        /// it. Null formData returns null.
        /// </summary>
        private HttpResponseMessage UploadDocumentToSalesforce(HttpRequestMessage request, Dictionary<string, Content> formData)
        {
            if (formData != null)
            {
                sfdcCaseAttachment objAttachment = new sfdcCaseAttachment();
                objAttachment.Name = formData["file"].FileName;
                objAttachment.ParentId = formData["ParentId"].Body;

                // Boundary from the current tick count in hex, for example ticks 255 give
                // "----ff".
                string boundary = "----" + DateTime.Now.Ticks.ToString("x");

                var endpoint = "sobjects/Attachment/";

                HttpWebRequest httpWebRequest = WebRequest.Create(this.Endpoint + endpoint) as HttpWebRequest;
                httpWebRequest.Headers.Add("Authorization", this.AuthorizationToken);
                // The boundary declared here must match the delimiters written into the body
                // below.
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Method = "POST";
                Stream memStream = httpWebRequest.GetRequestStream();

                string strBody = "";

                // Each part starts with CRLF, "--" and the boundary.
                strBody += "\r\n--" + boundary + "\r\n";
                strBody += "Content-Disposition: form-data; name='entity_attachment'\r\n";
                strBody += "Content-Type: application/json\r\n\r\n";
                var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Serializes only ParentId and Name from the helper class as the metadata part.
                strBody += serializer.Serialize(objAttachment);

                strBody += "\r\n--" + boundary + "\r\n";
                strBody += "Content-Disposition: form-data; name='Body'; filename='" + objAttachment.Name + "'\r\n";
                // The second part's Content-Type comes from the uploaded file.
                strBody += "Content-Type: " + formData["file"].ContentType + "\r\n\r\n";
                // Headers are encoded as ASCII, so any non-ASCII character in them, including in
                // the file name, becomes "?".
                byte[] bytesBodyStart = System.Text.Encoding.ASCII.GetBytes(strBody);

                memStream.Write(bytesBodyStart, 0, bytesBodyStart.Length);

                // The client sends the file base64-encoded; decoding writes the original bytes,
                // and invalid base64 throws FormatException.
                var imageBytes = System.Convert.FromBase64String(formData["file"].Body);

                memStream.Write(imageBytes, 0, imageBytes.Length);

                // The closing delimiter adds "--" after the boundary to end the multipart body.
                byte[] bytesBodyEnd = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

                memStream.Write(bytesBodyEnd, 0, bytesBodyEnd.Length);

                // Closing the request stream completes the body before GetResponse sends it.
                memStream.Close();

                HttpWebResponse httpResponse = null;
                try
                {
                    httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;

                    HttpResponseMessage response = request.CreateResponse();
                    response.StatusCode = httpResponse.StatusCode;

                    var streamResponse = httpResponse.GetResponseStream();
                    response.Content = new StreamContent(streamResponse);

                    // When returnURL is present, the upstream body is replaced by a fixed message
                    // and Location becomes ApplicationBaseUrl with the given path appended as
                    // plain text.
                    if (formData.ContainsKey("returnURL"))
                    {
                        var location = formData["returnURL"].Body;

                        response.Headers.Location = new Uri(SystemVars.ApplicationBaseUrl + location);
                        response.Content = new StringContent("The attachment uploaded successfully.");
                    }

                    return response;
                }
                catch (WebException webExp)
                {
                    // Same error mapping as Get: status and description when a reply exists,
                    // otherwise the exception itself.
                    HttpWebResponse errorResponse = webExp.Response as HttpWebResponse;

                    HttpResponseMessage response = request.CreateResponse();
                    if (errorResponse == null)
                    {
                        response.Content = new ObjectResponse(new Error(webExp));
                        return response;
                    }
                    response.Content = new ObjectResponse(new Error(ErrorCode.Exception, string.Format("[{0}] {1}", errorResponse.StatusCode, errorResponse.StatusDescription)));
                    return response;
                }

                if (httpResponse == null)
                    return null;

                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());

                return null;
            }
            return null;
        }

        /// <summary>
        /// Reads single bits from a base64-alphabet string without decoding it to bytes. codes maps
        /// each alphabet character to its index from 0 to 63; it is built on the first construction
        /// and then shared by all instances.
        /// </summary>
        private class Bitset
        {
            private char[] data;

            private const String alphabet =
                    "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

            private static Dictionary<char, int> codes;

            public Bitset(string strData)
            {
                if (codes == null)
                {
                    codes = new Dictionary<char, int>();

                    for (var i = 0; i < alphabet.Length; i++)
                    {
                        codes[alphabet[i]] = i;
                    }
                }

                // Characters outside the alphabet are kept, and testBit throws
                // KeyNotFoundException if it reaches one.
                this.data = strData.ToCharArray();
            }

            /// <summary>
            /// Example: n = 7 gives offset 1 and mask 32 &gt;&gt; 1 = 16, the second-highest of the
            /// six bits coded by the second character. Positions past the end read as false rather
            /// than throwing.
            /// </summary>
            public bool testBit(int n)
            {
                int offset = n / 6;

                if (offset >= data.Length)
                {
                    return false;
                }

                int bits = codes[data[offset]];

                int mask = 32 >> (n % 6);

                return (bits & mask) != 0;
            }

            /// <summary>
            /// Returns eight per character, while testBit answers false at or beyond six per
            /// character; for a 4-character string size is 32 and bits 24 to 31 read as false.
            /// </summary>
            public int size()
            {
                return data.Length * 8;
            }
        }

        /// <summary>
        /// Metadata shape serialized into the first multipart part; its property names become the
        /// JSON keys.
        /// </summary>
        private class sfdcCaseAttachment
        {
            public string ParentId { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Routes urls starting with "attachToCase" to UploadDocumentToSalesforce. Other paths
        /// forward the request body bytes unchanged, using the caller's media type, or
        /// "application/json" when none is set.
        /// </summary>
        HttpResponseMessage IProxy.Post(string url, HttpRequestMessage request, Dictionary<string, Content> formData)
        {
            try
            {
                if (Authenticate(false))
                {
                    if (url.StartsWith("attachToCase"))
                    {
                        return UploadDocumentToSalesforce(request, formData);
                    }


                    HttpWebRequest sfRequest = null;

                    sfRequest = WebRequest.Create(this.Endpoint + url) as HttpWebRequest;

                    sfRequest.KeepAlive = false;
                    sfRequest.ContentType = request.Content == null || request.Content.Headers == null || request.Content.Headers.ContentType == null ? "application/json" : request.Content.Headers.ContentType.MediaType;

                    sfRequest.Headers.Add("Authorization", this.AuthorizationToken);

                    sfRequest.Method = "POST";

                    // Blocks until the whole incoming body is in memory, before the outgoing
                    // request stream is opened.
                    var inputStreamTask = request.Content.ReadAsByteArrayAsync();

                    inputStreamTask.Wait();

                    Stream requestStreamWriter = sfRequest.GetRequestStream();

                    requestStreamWriter.Write(inputStreamTask.Result, 0, inputStreamTask.Result.Length);
                    requestStreamWriter.Flush();
                    requestStreamWriter.Close();

                    HttpWebResponse sfResponse = null;

                    sfResponse = sfRequest.GetResponse() as HttpWebResponse;

                    // Renews the idle window after a successful POST.
                    this.LastAccessedOn = DateTimeOffset.Now;

                    HttpResponseMessage response = request.CreateResponse();

                    response.StatusCode = sfResponse.StatusCode;
                    var streamResponse = sfResponse.GetResponseStream();
                    response.Content = new StreamContent(streamResponse);
                    // Trims parameters from the media type for the same reason as in Get.
                    response.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(sfResponse.ContentType.Split(new char[] { ';' })[0]);
                    return response;
                }
                else
                {
                    HttpResponseMessage response = request.CreateResponse();
                    response.Content = new ObjectResponse(Error.SessionExpired);
                    return response;
                }
            }
            catch (WebException webExp)
            {
                HttpWebResponse errorResponse = webExp.Response as HttpWebResponse;

                HttpResponseMessage response = request.CreateResponse();
                if (errorResponse == null)
                {
                    response.Content = new ObjectResponse(new Error(webExp));
                    return response;
                }
                response.Content = new ObjectResponse(new Error(ErrorCode.Exception, string.Format("[{0}] {1}", errorResponse.StatusCode, errorResponse.StatusDescription)));
                return response;
            }
            catch (Exception exp)
            {
                HttpResponseMessage response = request.CreateResponse();
                response.Content = new ObjectResponse(new Error(exp));
                return response;
            }
        }

        /// <summary>
        /// Forwards the body unchanged as JSON with the PATCH method; the reply carries the
        /// upstream status and body stream but no content type header.
        /// </summary>
        HttpResponseMessage IProxy.Patch(string url, HttpRequestMessage request)
        {
            try
            {
                if (Authenticate(false))
                {
                    HttpWebRequest sfRequest = null;

                    sfRequest = WebRequest.Create(this.Endpoint + url) as HttpWebRequest;

                    sfRequest.KeepAlive = false;
                    sfRequest.ContentType = "application/json";
                    sfRequest.Headers.Add("Authorization", this.AuthorizationToken);

                    sfRequest.Method = "PATCH";

                    // Blocks until the whole incoming body is read, then copies it into the
                    // outgoing request.
                    var inputStreamTask = request.Content.ReadAsByteArrayAsync();

                    inputStreamTask.Wait();

                    Stream requestStreamWriter = sfRequest.GetRequestStream();

                    requestStreamWriter.Write(inputStreamTask.Result, 0, inputStreamTask.Result.Length);
                    requestStreamWriter.Flush();
                    requestStreamWriter.Close();

                    HttpWebResponse sfResponse = null;

                    sfResponse = sfRequest.GetResponse() as HttpWebResponse;

                    HttpResponseMessage response = request.CreateResponse();

                    response.StatusCode = sfResponse.StatusCode;
                    var streamResponse = sfResponse.GetResponseStream();
                    response.Content = new StreamContent(streamResponse);

                    return response;
                }
                else
                {
                    HttpResponseMessage response = request.CreateResponse();
                    response.Content = new ObjectResponse(Error.SessionExpired);
                    return response;
                }
            }
            catch (WebException webExp)
            {
                // Same error mapping as Get and Post.
                HttpResponseMessage response = request.CreateResponse();
                HttpWebResponse errorResponse = webExp.Response as HttpWebResponse;

                if (errorResponse == null)
                {
                    response.Content = new ObjectResponse(new Error(webExp));
                    return response;
                }
                response.Content = new ObjectResponse(new Error(ErrorCode.Exception, string.Format("[{0}] {1}", errorResponse.StatusCode, errorResponse.StatusDescription)));
                return response;
            }
            catch (Exception exp)
            {
                HttpResponseMessage response = request.CreateResponse();
                response.Content = new ObjectResponse(new Error(exp));
                return response;
            }
        }

        #endregion
    }
}
