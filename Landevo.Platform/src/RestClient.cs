/*
 * Sends HTTP GET and POST requests and returns every outcome as an Error value instead of
 * throwing. Get, PostBinary and Post each build an HttpWebRequest with keep-alive off, write any
 * body, and pass the response to ProcessResponse. Any exception raised while building, sending or
 * reading is caught and returned as new Error(ex). ProcessResponse reads a 2xx JSON body as a
 * serialized Error. It keeps any other 2xx body as raw bytes along with its headers, and reports
 * other status codes as an Exception error.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Runtime.Caching;
using Landevo.Database;
using Landevo.Platform.Resources;
using Landevo.Platform.Objects;
using Newtonsoft.Json;
using System.Collections.Generic;


namespace Landevo.Platform
{
    public class RestClient
    {
        /// <summary>
        /// Returns ProcessResponse's result when a reply arrives, or the caught exception wrapped
        /// in an Error, so callers test Success rather than catch.
        /// </summary>
        public static Error Get(string strUrl)
        {
            HttpWebRequest objWebRequest = null;
            try
            {
                // The 'as' cast gives null for a URL whose scheme does not create an
                // HttpWebRequest. The next line then throws, and the catch returns that exception
                // as an Error.
                objWebRequest = WebRequest.Create(strUrl) as HttpWebRequest;
                // With keep-alive off, the connection is closed after this one response instead of
                // being kept for reuse.
                objWebRequest.KeepAlive = false;
                objWebRequest.Method = "GET";
                return ProcessResponse(objWebRequest.GetResponse());
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        
        /// <summary>
        /// The 2xx test decides between reading the body and reporting the status. Within 2xx, the
        /// Content-Type decides between JSON and raw bytes.
        /// </summary>
        private static Error ProcessResponse(WebResponse webResponse)
        {
            HttpWebResponse objWebResponse = webResponse as HttpWebResponse;

            if ((int)objWebResponse.StatusCode >= 200 && (int)objWebResponse.StatusCode < 300)
            {
                // The media type before any parameters must equal "application/json" apart from case,
                // so a value such as "application/json; charset=utf-8" also matches.
                if (String.Equals((objWebResponse.Headers[HttpResponseHeader.ContentType] ?? "").Split(';')[0].Trim(), "application/json",
                                   StringComparison.InvariantCultureIgnoreCase))
                {
                    Stream responseStream = objWebResponse.GetResponseStream();
                    // StreamReader decodes as UTF-8 by default and switches only if it finds a
                    // byte-order mark.
                    string json = new StreamReader(responseStream).ReadToEnd();
                    responseStream.Close();
                    // The JSON reply becomes an Error object by type name. DebugMessage keeps the
                    // full raw text for the caller.
                    var objError = (Error)Objects.JsonObject.Deserialize(json, "Error");
                    objError.DebugMessage = json;
                    return objError;
                }
                else
                {
                    // Get response stream into byte array
                    byte[] lEntireResponse = null;
                    using (MemoryStream lMs = new MemoryStream())
                    {
                        // Read may return fewer than the 16384 bytes requested, so the loop writes
                        // exactly lBytesRead each time and stops when Read returns 0. For example,
                        // a 40000-byte body could arrive as 16384, 16384 and 7232.
                        byte[] lBuffer = new byte[16384];
                        int lBytesRead;
                        using (Stream lResponseStream = objWebResponse.GetResponseStream())
                        {
                            while ((lBytesRead = lResponseStream.Read(lBuffer, 0, lBuffer.Length)) > 0)
                            {
                                lMs.Write(lBuffer, 0, lBytesRead);
                            }
                        }
                        lEntireResponse = lMs.ToArray();
                    }
                    // Every response header is copied by name. A header with several values comes
                    // back from the indexer as one comma-joined string.
                    JsonObject headers = new JsonObject();
                    foreach (var key in objWebResponse.Headers.AllKeys)
                    {
                        headers[key] = objWebResponse.Headers[key];
                    }
                    Error objError = new Error();
                    objError.Data = lEntireResponse;
                    // Callers find the raw body in Data and the header copy under the "Headers"
                    // key.
                    objError["Headers"] = headers;
                    return objError;
                }
            }
            else
            {
                // Builds the message from the status name and description, e.g. "[NotFound] Not
                // Found".
                var objStatusError = new Error { ErrorCode = ErrorCode.Exception, ErrorMessage = string.Format("[{0}] {1}", objWebResponse.StatusCode, objWebResponse.StatusDescription) };
                objWebResponse.Close();
                return objStatusError;
            }
        }

        /// <summary>
        /// Posts data as the raw body with no Content-Type set here. Each optional header value is
        /// cast to string before it is added.
        /// </summary>
        public static Error PostBinary(string strUrl, byte[] data, JsonObject headers = null)
        {
            HttpWebRequest objWebRequest = null;

            System.IO.Stream objRequestStream;

            try
            {
                //create webrequest object
                objWebRequest = WebRequest.Create(strUrl) as HttpWebRequest;
                objWebRequest.KeepAlive = false;

                objWebRequest.Method = "POST";

                // Headers.Add throws for names that HttpWebRequest reserves for its own
                // properties, such as Content-Type. That exception lands in the catch and is
                // returned as an Error.
                if (headers != null)
                    foreach (var key in headers.GetDynamicMemberNames())
                        objWebRequest.Headers.Add(key, (string)headers[key]);

                // Method and headers must be set before the request stream is opened, because the
                // request starts here and they can no longer change.
                objRequestStream = objWebRequest.GetRequestStream();

                // A null data array throws here and is returned as an Error.
                objRequestStream.Write(data, 0, data.Length);
                objRequestStream.Flush();
                objRequestStream.Close();

                return ProcessResponse(objWebRequest.GetResponse());
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Serializes objData to JSON and posts it as UTF-8 with Content-Type application/json.
        /// Extra headers arrive as key/value pairs.
        /// </summary>
        public static Error Post(string strUrl, object objData, KeyValuePair<string, string>[] headers = null)
        {
            string strData;
            HttpWebRequest objWebRequest = null;

            System.IO.Stream objRequestStream;

            try
            {
                //create webrequest object
                objWebRequest = WebRequest.Create(strUrl) as HttpWebRequest;
                objWebRequest.KeepAlive = false;

                objWebRequest.Method = "POST";
                objWebRequest.ContentType = "application/json";

                if (headers != null)
                    foreach (var header in headers)
                        objWebRequest.Headers.Add(header.Key, header.Value);

                strData = JsonObject.Serialize(objData);

                objRequestStream = objWebRequest.GetRequestStream();

                // The byte count, not the string length, sets how much is written: "é" is one
                // character but two UTF-8 bytes.
                var bytes = System.Text.Encoding.UTF8.GetBytes(strData);
                objRequestStream.Write(bytes, 0, bytes.Length);
                objRequestStream.Flush();
                objRequestStream.Close();

                return ProcessResponse(objWebRequest.GetResponse());
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        
    }
}
