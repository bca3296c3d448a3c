/*
 * Builds signed requests for Azure Blob Storage and, for CORS setup, also sends them. GetSignature
 * turns a SignatureRequest action into a Signature that holds the URL, method, headers, body and
 * string to sign, then signs that string with an HMAC-SHA256 keyed by the account key from
 * StorageSettings. Most actions get a SharedKey Authorization header, while download, view and
 * DeleteFiles put a shared access signature into the URL instead. SetCORS calls GetSignature up to
 * three times in order: read the container, create it when that read answers not found, then write
 * the account's CORS rules. The testupload action runs SetCORS before signing its own request.
 * RequestToSign gathers the account name, decrypted key, container, API version and a timestamp
 * fixed when it is built.
 */
using Landevo.Database;
using Landevo.Platform.AttachmentsProfileClass;
using Landevo.Platform.Objects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml;

namespace Landevo.Platform.AttachmentsProfileClass
{
    /// <summary>
    /// Stateless helpers; the only shared state is the UTF-8 encoding and the replacement table,
    /// both set once by the static constructor and only read afterwards.
    /// </summary>
    public class AzureBlob
    {
        static Encoding encodingType;
        /// <summary>
        /// Maps fragments that HttpUtility.UrlEncode produces back to the form wanted in blob
        /// paths; encodeFileName applies the pairs in insertion order.
        /// </summary>
        static Dictionary<string, string> dictSpecialEncodings;
        public static string format = "d MMM yyyy HH:mm:ss Z";

        /// <summary>
        /// Runs once before first use, so every encode call sees the same encoding and replacement
        /// table.
        /// </summary>
        static AzureBlob()
        {
            encodingType = Encoding.GetEncoding("UTF-8");

            dictSpecialEncodings = new Dictionary<string, string>();
            dictSpecialEncodings.Add("%2f", "/");
            dictSpecialEncodings.Add("+", "%20");
            dictSpecialEncodings.Add("%7e", "~");
        }

        /// <summary>
        /// Form-encodes the name, then undoes what the table lists: slashes stay path separators,
        /// plus signs become %20 and tildes stay literal. Example: "a b/c~" encodes to "a+b%2fc%7e"
        /// and ends as "a%20b/c~". Matching is case-sensitive, so only the lowercase hex that
        /// UrlEncode emits is replaced.
        /// </summary>
        public static string encodeFileName(string strFileName)
        {
            strFileName = HttpUtility.UrlEncode(strFileName, encodingType);
            foreach (string key in dictSpecialEncodings.Keys.ToArray())
            {
                strFileName = strFileName.Replace(key, dictSpecialEncodings[key]);
            }

            return strFileName;
        }

        /// <summary>
        /// Sends nothing; it returns one shared-access-signature delete URL per entry of files for
        /// a caller to send. Each entry is expected to be URL-escaped, since the URL uses it as
        /// given while the signed resource uses its unescaped form. An empty array gives a
        /// successful result with an empty list.
        /// </summary>
        public static Signature DeleteFiles(User userLoggedin, string[] files, StorageSettings settings, bool bDeleteFromStorage)
        {
            var strTimestamp = DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd\"T\"HH:mm:ss\"Z\"");
            RequestToSign r = new RequestToSign(settings);
            Signature result = new Signature();
            List<Signature> sigs = new List<Signature>();
            Signature s = null;

            // Every URL in this batch expires 60 minutes from now and shares this one expiry
            // string.
            var strSharedAccessSignatureExpiry = DateTime.Now.AddMinutes(60.0).ToUniversalTime().ToString("yyyy-MM-dd\"T\"HH:mm:ss\"Z\"");
            foreach (string f in files)
            {
                s = new Signature();
                s.TimeStamp = strTimestamp;
                s.Bucket = settings.BaseFolder;
                s.HttpHeaders = new List<NameValuePair>();
                s.HttpHeaders.Add(new NameValuePair("x-ms-date", r.TimeStamp));
                s.HttpHeaders.Add(new NameValuePair("x-ms-version", r.APIVersion));
                // When no server template is configured, the public blob endpoint is built from
                // the account name; otherwise the "{!account-name}" placeholder in the template is
                // replaced by it.
                s.HttpUrl = String.IsNullOrWhiteSpace(settings.Server) ? "https://" + settings.Username + ".blob.core.windows.net/" : settings.Server.Replace("{!account-name}", settings.Username);
                s.HttpUrl += s.Bucket + "/" + f;
                s.HttpMethod = "DELETE";
                // The SAS string to sign has one line per field in fixed order: permission "d",
                // start, expiry, canonical resource, an empty identifier, version, then empty
                // response-header overrides. The signature is valid only while the st, se and sp
                // values in the URL match these lines.
                s.Request = "d\n" + DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd\"T\"HH:mm:ss\"Z\"") + "\n" + strSharedAccessSignatureExpiry + "\n/" + r.AccountName + "/" + s.Bucket + "/" + Uri.UnescapeDataString(f) + "\n\n" + r.APIVersion + "\n\n\n\n\n";

                string strSigned = HttpUtility.UrlEncode(AzureBlob.GetHMAC(s.Request, settings), encodingType);
                // The signature is base64 and may contain + and /, so it is URL-encoded before
                // going into the query, as are the times.
                s.HttpUrl += "?sv=" + r.APIVersion + "&sr=b&sig=" + strSigned + "&st=" + HttpUtility.UrlEncode(DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd\"T\"HH:mm:ss\"Z\""), encodingType) + "&se=" + HttpUtility.UrlEncode(strSharedAccessSignatureExpiry, encodingType);
                s.HttpUrl += "&sp=d";
                s.Success = true;
                sigs.Add(s);
            }

            result.Success = true;
            result.Signatures = sigs;
            return result;
        }

        /// <summary>
        /// Left-pads the part number with zeros to six characters and base64-encodes the result;
        /// for example "7" becomes "000007" and then "MDAwMDA3". Padding gives all IDs of a blob
        /// the same length. Numbers of seven or more digits are used unpadded. completeupload
        /// rebuilds the IDs for 1..N with this same function, so uploaded parts must be numbered
        /// from 1 without gaps.
        /// </summary>
        private static string GetBlockId(string PartNumber)
        {
            string rawId = PartNumber;
            while (rawId.Length < 6)
                rawId = "0" + rawId;
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(rawId));
        }

        /// <summary>
        /// Reads the container, creates it when the read answers 404, and then replaces the
        /// account's CORS rules. It returns Error.Successful only when the final properties PUT
        /// answers 202 Accepted; any other failure, including a failed signature, becomes an Error
        /// built from the exception.
        /// </summary>
        public static Error SetCORS(Command command, User userLoggedIn, StorageSettings settings)
        {
            try
            {
                SignatureRequest sr = new SignatureRequest();
                sr.Action = "getcors";
                sr.BaseFolder = settings.BaseFolder;
                // No Attachment is passed, which is enough because the container actions in
                // GetSignature do not read it.
                Signature sig = GetSignature(command, userLoggedIn, sr, settings, null);

                if (!sig.Success)
                {
                    throw (new Exception(sig.Message));
                }

                HttpWebRequest req = WebRequest.Create(sig.HttpUrl) as HttpWebRequest;
                req.Method = sig.HttpMethod;
                foreach (NameValuePair header in sig.HttpHeaders)
                {
                    req.Headers.Add(header.Name, header.Value);
                }

                var doc = new XmlDocument();

                // GetResponse throws on an error status, so the answer of a missing container is
                // taken from the exception for the NotFound check below.
                HttpWebResponse resp;
                try
                {
                    resp = req.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.NotFound)
                {
                    resp = (HttpWebResponse)ex.Response;
                }

                // Other error statuses never reach here: GetResponse throws on them, the inner
                // catch takes only 404, and the rest go to the outer catches.
                if (resp.StatusCode != HttpStatusCode.OK)
                {
                    if (resp.StatusCode == HttpStatusCode.NotFound)
                    {
                        // The container named by BaseFolder is created with an empty PUT, so the
                        // CORS write below and later uploads have a target.
                        sr = new SignatureRequest();
                        sr.Action = "createcontainer";
                        sr.BaseFolder = settings.BaseFolder;
                        sig = GetSignature(command, userLoggedIn, sr, settings, null);

                        if (!sig.Success)
                        {
                            throw (new Exception(sig.Message));
                        }

                        req = WebRequest.Create(sig.HttpUrl) as HttpWebRequest;
                        req.Method = sig.HttpMethod;
                        foreach (NameValuePair header in sig.HttpHeaders)
                        {
                            // HttpWebRequest takes the length through its property only.
                            if (header.Name.Equals("Content-length", StringComparison.InvariantCultureIgnoreCase))
                                req.ContentLength = long.Parse(header.Value);
                            else
                            req.Headers.Add(header.Name, header.Value);
                        }

                        doc = null;

                        resp.Close();
                        resp = req.GetResponse() as HttpWebResponse;
                    }
                }
                // Each answer is closed once read: an open one holds one of the host's few connections.
                resp.Close();

                // The rules document is rebuilt from scratch on every call, so any CORS rules
                // already on the account are replaced, not merged.
                doc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                var root = doc.CreateElement("StorageServiceProperties");
                doc.InsertBefore(xmldecl, doc.DocumentElement);
                doc.AppendChild(root);
                XmlElement elemCors = doc.CreateElement("Cors"); //element creation  
                root.AppendChild(elemCors);
                XmlElement elemCorsRule = doc.CreateElement("CorsRule"); //element creation  
                elemCors.AppendChild(elemCorsRule);
                XmlElement elemAllowedOrigins = (XmlElement)elemCorsRule.AppendChild(doc.CreateElement("AllowedOrigins")); //element creation  
                // Origins allowed are localhost and the scheme, host and port of the application
                // base URL; any path on that URL is dropped by GetLeftPart.
                elemAllowedOrigins.InnerText = "http://localhost," + new Uri(SystemVars.ApplicationBaseUrl).GetLeftPart(UriPartial.Authority); //element text  
                XmlElement elemAllowedMethods = (XmlElement)elemCorsRule.AppendChild(doc.CreateElement("AllowedMethods")); //element creation  
                elemAllowedMethods.InnerText = "GET,PUT,POST,DELETE"; //element text  
                XmlElement elemMaxAgeInSeconds = (XmlElement)elemCorsRule.AppendChild(doc.CreateElement("MaxAgeInSeconds")); //element creation  
                elemMaxAgeInSeconds.InnerText = "6000"; //element text  
                XmlElement elemExposedHeaders = (XmlElement)elemCorsRule.AppendChild(doc.CreateElement("ExposedHeaders")); //element creation  
                elemExposedHeaders.InnerText = "*"; //element text 
                XmlElement elemAllowedHeaders = (XmlElement)elemCorsRule.AppendChild(doc.CreateElement("AllowedHeaders")); //element creation  
                elemAllowedHeaders.InnerText = "*"; //element text  

                var strXml = AttachmentsUtils.XmlDocToString(doc);
                // The same SignatureRequest is reused with its action switched, so BaseFolder
                // carries over to the setcors signature.
                sr.Action = "setcors";
                sr.HttpBody = strXml;

                // The signed length is the string's character count while the body is written as
                // UTF-8 bytes; the two agree only while the XML stays ASCII.
                sig = GetSignature(command, userLoggedIn, sr, settings, null);
                HttpWebRequest req2 = WebRequest.Create(sig.HttpUrl) as HttpWebRequest;
                req2.Method = sig.HttpMethod;
                foreach (NameValuePair header in sig.HttpHeaders)
                {
                    req2.Headers.Add(header.Name, header.Value);
                }

                byte[] bytes = Encoding.UTF8.GetBytes(strXml);
                Stream requestStream = req2.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Flush();
                requestStream.Close();

                resp = req2.GetResponse() as HttpWebResponse;

                // The service properties write answers 202 Accepted on success, so 200 would be
                // treated as a failure here and the response body becomes the exception text.
                if (resp.StatusCode != HttpStatusCode.Accepted)
                {
                    var sr2 = new StreamReader(resp.GetResponseStream());
                    var strResult2 = sr2.ReadToEnd();
                    throw (new Exception(strResult2));
                }

                resp.Close();
                return Error.Successful;
            }
            // A WebException without an answer (no server) is taken by the catch below.
            catch (WebException ex) when (ex.Response != null)
            {
                // Logs the status code and the service's error body to the console, then returns
                // an Error from the same exception. The using blocks close the error response,
                // which would otherwise hold a connection.
                using (WebResponse errResp = ex.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)errResp;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                    using (Stream respStream = errResp.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(respStream))
                        {
                            string text = reader.ReadToEnd();
                            Console.WriteLine(text);
                        }
                    }
                }
                return new Error(ex);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Builds one signed request description for request.Action, matched case-insensitively,
        /// and never sends it. Branches that fall through to the end are signed with SharedKey;
        /// download and view return early with a SAS URL; unknown actions and failed checks return
        /// Success false. Any exception, such as a null attachment for upload or download, comes
        /// back as a failed Signature with the message, plus the stack trace in debug mode.
        /// </summary>
        public static Signature GetSignature(Command command, User userLoggedIn, SignatureRequest request, StorageSettings settings, Attachment attachment)
        {
            try
            {
                var dtTimeStamp = DateTime.Now.ToUniversalTime();
                // The "r" format gives the RFC 1123 form ending in "GMT". This is computed
                // separately from r.TimeStamp, which is what goes into the x-ms-date header.
                var strTimestamp = String.Format("{0:r}", dtTimeStamp);

                RequestToSign r = new RequestToSign(settings);
                string strTemp = "";
                Signature result = new Signature();
                result.Action = request.Action;
                result.TimeStamp = strTimestamp;
                // A BaseFolder on the request overrides the configured container for branches that
                // use Bucket; getcors, createcontainer, listuploads, cleanupload and abort always
                // use the configured container.
                result.Bucket = !String.IsNullOrWhiteSpace(request.BaseFolder) ? request.BaseFolder : r.Container;
                result.PartNumber = request.PartNumber;
                result.UploadId = request.UploadId;

                if (request.File != null)
                {
                    result.File = request.File;
                }

                result.HttpHeaders = new List<NameValuePair>();
                result.HttpHeaders.Add(new NameValuePair("x-ms-date", r.TimeStamp));
                result.HttpHeaders.Add(new NameValuePair("x-ms-version", r.APIVersion));

                if (String.IsNullOrWhiteSpace(settings.Server))
                {
                    result.HttpUrl = "https://" + settings.Username + ".blob.core.windows.net/";
                }
                else
                {

                    result.HttpUrl = settings.Server.Replace("{!account-name}", settings.Username);
                }

                if ("getcors".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    result.HttpUrl += r.Container;
                    result.HttpUrl += "?restype=container";
                    r.Component = "";
                    r.Verb = result.HttpMethod = "GET";
                    r.ResourceType = "container";
                    var strContentLength = "";
                    // ContentLength keeps its default of -1 here, so the length line of the string
                    // to sign stays empty.
                    if (r.ContentLength >= 0)
                    {
                        strContentLength = r.ContentLength.ToString();
                    }
                    // SharedKey string to sign: verb, then one line for each standard header, all
                    // empty here, then the x-ms headers in name order, then "/account/container"
                    // and its query parameters as name:value lines. The service rebuilds the same
                    // string, so any change to the URL or headers must be mirrored here.
                    result.Request = r.Verb + "\n" + "\n" + "\n" + strContentLength + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-date:" + strTimestamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + r.Container + "\nrestype:" + r.ResourceType;
                }
                else if ("createcontainer".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    result.HttpUrl += r.Container;
                    result.HttpUrl += "?restype=container";
                    r.Component = "";
                    r.Verb = result.HttpMethod = "PUT";
                    r.ResourceType = "container";

                    // The length header is only carried along; SetCORS moves it into ContentLength
                    // because HttpWebRequest refuses it as a plain header.
                    result.HttpHeaders.Add(new NameValuePair("Content-length", "0"));
                    result.Request = "PUT\n" + "\n" + "\n" + "0" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-date:" + r.TimeStamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + r.Container + "\nrestype:" + r.ResourceType;
                }
                else if ("setcors".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Targets the account's blob service properties, not a container, so the
                    // canonical resource is "/account/" with comp and restype in name order.
                    result.HttpUrl += "?restype=service&comp=properties";
                    result.HttpBody = request.HttpBody;
                    result.HttpMethod = "PUT";
                    result.Request = "PUT\n\n\n" + request.HttpBody.Length + "\n\n\n\n\n\n\n\n\nx-ms-date:" + strTimestamp + "\nx-ms-version:" + r.APIVersion + "\n/" + settings.Username + "/\ncomp:properties\nrestype:service";
                }
                else if ("uploadpart".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    // PartNumber 0 fails this check; callers must number parts from 1.
                    var partResult = ReturnIfEmpty(request.PartNumber.ToString(), "Part Number must be specified to perform part upload.");

                    if (partResult != null)
                    {
                        return (partResult);
                    }

                    result.HttpUrl += result.Bucket + "/" + result.File + "?comp=block&blockid=" + GetBlockId(request.PartNumber.ToString());
                    result.HttpMethod = "PUT";
                    // A zero part length is signed as "0" here, but upload below leaves the length
                    // line empty when the length is zero.
                    string strContentLength = "0";
                    if (request.PartContentLength != 0)
                    {
                        strContentLength = request.PartContentLength.ToString();
                    }

                    // The canonical resource writes spaces in the file name as %20, and blockid
                    // and comp follow in name order. The x-ms-blob-type header is signed here, so
                    // it must be added to the headers, as the next line does.
                    result.Request = "PUT\n" + "\n" + "\n" + strContentLength + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-blob-type:BlockBlob\nx-ms-date:" + r.TimeStamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + result.Bucket + "/" + result.File.Replace(" ", "%20") + "\nblockid:" + GetBlockId(request.PartNumber.ToString()) + "\ncomp:block";
                    result.HttpHeaders.Add(new NameValuePair("x-ms-blob-type", "BlockBlob"));
                }
                else if ("upload".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    string strContentLength = "";
                    result.HttpMethod = r.Verb = "PUT";
                    // The content type is signed as x-ms-blob-content-type, the type the stored
                    // blob will report, and is not used as the request's own Content-Type.
                    string strContentType = AttachmentsUtils.GetMimeType(request.File);
                    result.HttpUrl = result.HttpUrl + result.Bucket + "/" + result.File;

                    if (request.PartContentLength != 0)
                    {
                        strContentLength = request.PartContentLength.ToString();
                    }

                    // The attachment name is URL-encoded twice: "é" becomes "%c3%a9" and then
                    // "%25c3%25a9". Only ASCII then reaches the metadata header, and the same
                    // value is both signed and sent.
                    var strFileName = HttpUtility.UrlEncode(HttpUtility.UrlEncode(attachment.Name, encodingType), Encoding.GetEncoding("ISO-8859-1"));
                    result.Request = "PUT" + "\n" + "\n" + "\n" + strContentLength + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-blob-content-type:" + strContentType + "\nx-ms-blob-type:BlockBlob" + "\nx-ms-date:" + r.TimeStamp + "\nx-ms-meta-name:" + strFileName + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + result.Bucket + "/" + result.File.Replace(" ", "%20");

                    result.HttpHeaders.Add(new NameValuePair("x-ms-blob-type", "BlockBlob"));
                    result.HttpHeaders.Add(new NameValuePair("x-ms-blob-content-type", strContentType));
                    result.HttpHeaders.Add(new NameValuePair("x-ms-meta-name", strFileName));
                }
                else if ("testupload".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    string strContentLength = "";
                    result.HttpMethod = r.Verb = "PUT";
                    // The fixed body is 20 characters, which becomes the signed content length.
                    result.HttpBody = "this is a test file.";
                    r.ContentLength = result.HttpBody.Count();

                    // CORS is set up, and the container created if missing, before the test file
                    // is signed. A failure there ends this action with the CORS error's debug
                    // message.
                    var corsResult = SetCORS(command, userLoggedIn, settings);

                    if (!corsResult.Success)
                    {
                        result.Success = false;
                        result.Message = corsResult.DebugMessage;
                        return (result);
                    }

                    result.HttpUrl = result.HttpUrl + result.Bucket + "/" + result.File;
                    string strContentType = AttachmentsUtils.GetMimeType(request.File);

                    if (r.ContentLength >= 0)
                    {
                        strContentLength = r.ContentLength.ToString();
                    }

                    // Unlike the other uploads, the Content-Type line is filled with the MIME type
                    // plus ";charset=UTF-8", so the sender must use exactly that Content-Type
                    // header.
                    strTemp = "PUT\n" + "\n" + "\n" + strContentLength + "\n" + "\n" + strContentType + ";charset=UTF-8\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-blob-type:BlockBlob" + "\nx-ms-date:" + r.TimeStamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + result.Bucket + "/" + result.File.Replace(" ", "%20");

                    result.HttpHeaders.Add(new NameValuePair("x-ms-blob-type", "BlockBlob"));
                    result.Request = strTemp;
                }
                else if ("completeupload".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Commits the uploaded blocks as the final blob. A count of 0 is rejected by
                    // ReturnIfEmpty.
                    var partResult = ReturnIfEmpty(request.TotalUploadedPartCount.ToString(), "Last Uploaded Part Number must be specified to perform part upload.");

                    if (partResult != null)
                    {
                        return (partResult);
                    }

                    result.HttpUrl = result.HttpUrl + result.Bucket + "/" + result.File;
                    result.HttpUrl += "?comp=blocklist";
                    result.HttpMethod = "PUT";
                    string strContentType = AttachmentsUtils.GetMimeType(request.File);
                    XmlDocument doc = new XmlDocument();
                    XmlDeclaration xmldecl;
                    xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                    var root = doc.CreateElement("BlockList");
                    doc.InsertBefore(xmldecl, doc.DocumentElement);
                    doc.AppendChild(root);

                    // Lists block IDs for parts 1..count in order as Latest entries; for a count
                    // of 3 they are the IDs of "000001", "000002" and "000003". The blob's content
                    // follows this list order.
                    for (int i = 1; i <= request.TotalUploadedPartCount; i++)
                    {
                        XmlElement elemLatest = doc.CreateElement("Latest"); //element creation  
                        XmlText elemTextLatest = doc.CreateTextNode(GetBlockId(i.ToString())); //text creation  

                        root.AppendChild(elemLatest);
                        elemLatest.AppendChild(elemTextLatest);
                    }

                    result.HttpBody = AttachmentsUtils.XmlDocToString(doc);
                    // The length is counted in characters, which equals the byte count only while
                    // the body stays ASCII. The signed Content-Type is text/plain;charset=UTF-8,
                    // so the sender must use that header.
                    var strContentLength = result.HttpBody.Count().ToString();

                    result.Request = "PUT" + "\n" + "\n" + "\n" + strContentLength + "\n" + "\n" + "text/plain;charset=UTF-8" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-date:" + r.TimeStamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + result.Bucket + "/" + result.File.Replace(" ", "%20") + "\ncomp:blocklist";
                }
                else if ("listuploads".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Lists the container's blobs, including those that so far have only
                    // uncommitted blocks, so unfinished part uploads can be found.
                    result.HttpUrl = result.HttpUrl + r.Container + "?restype=container&comp=list&include=uncommittedblobs";
                    result.HttpMethod = "GET";

                    result.Request = "GET" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-date:" + strTimestamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + r.Container + "\ncomp:list" + "\ninclude:uncommittedblobs" + "\nrestype:container";
                }
                else if ("cleanupload".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Both cleanup and abort delete the named blob from the configured container.
                    // Here result.TimeStamp, the strTimestamp value, is signed while the x-ms-date
                    // header carries r.TimeStamp.
                    result.HttpUrl = result.HttpUrl + r.Container + "/" + request.File;
                    result.HttpMethod = "DELETE";

                    result.Request = "DELETE" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-date:" + result.TimeStamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + r.Container + "/" + request.File.Replace(" ", "%20");
                }
                else if ("findfile".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A plain signed GET of the blob, used to read or probe it with SharedKey
                    // instead of a SAS URL.
                    result.HttpUrl = result.HttpUrl + result.Bucket + "/" + result.File;
                    result.HttpMethod = "GET";

                    strTemp = "GET" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-date:" + strTimestamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + result.Bucket + "/" + result.File.Replace(" ", "%20");
                    result.Request = strTemp;
                }
                else if ("abort".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    result.HttpUrl = result.HttpUrl + r.Container + "/" + request.File;
                    result.HttpMethod = "DELETE";

                    result.Request = "DELETE" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n" + "\nx-ms-date:" + result.TimeStamp + "\nx-ms-version:" + r.APIVersion + "\n/" + r.AccountName + "/" + r.Container + "/" + request.File.Replace(" ", "%20");
                }
                else if ("download".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase) || "view".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase))
                {
                    string strResponseHeader = null;
                    string strEncodedResponseHeader = null;
                    var strSharedAccessSignatureExpiry = DateTime.Now.AddMinutes(60.0).ToUniversalTime().ToString("yyyy-MM-dd\"T\"HH:mm:ss\"Z\"") ?? "";
                    result.HttpUrl = result.HttpUrl + result.Bucket + "/" + result.File;
                    var strFileName = HttpUtility.UrlEncode(HttpUtility.UrlEncode(attachment.Name, encodingType), Encoding.GetEncoding("ISO-8859-1"));
                    // Download asks the service to return "attachment; filename=..." so browsers
                    // save the file; view sends only "filename=...", letting the browser display
                    // it.
                    strResponseHeader = "download".Equals(request.Action, StringComparison.InvariantCultureIgnoreCase) ? "attachment; filename=\"" + strFileName + "\"" : "filename=" + strFileName;
                    strEncodedResponseHeader = HttpUtility.UrlEncode(strResponseHeader, encodingType);

                    result.HttpMethod = "GET";
                    // SAS string for read access: permission "r", start, expiry, resource, an
                    // empty identifier, version, an empty cache-control line, then the disposition
                    // in the slot matching rscd, then empty encoding, language and type lines. The
                    // raw disposition is signed, while the URL carries its encoded form.
                    result.Request = "r\n" + DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd\"T\"HH:mm:ss\"Z\"") + "\n" + strSharedAccessSignatureExpiry + "\n/" + r.AccountName + "/" + result.Bucket + "/" + Uri.UnescapeDataString(result.File) + "\n\n" + r.APIVersion + "\n\n" + strResponseHeader + "\n\n\n";

                    var strSigned = HttpUtility.UrlEncode(AzureBlob.GetHMAC(result.Request, settings), encodingType);
                    // The link grants read access to this one blob for 60 minutes and carries no
                    // Authorization header, so it can be handed straight to a browser.
                    result.HttpUrl = result.HttpUrl + "?sv=" + r.APIVersion + "&sr=b&sig=" + strSigned + "&st=" + HttpUtility.UrlEncode(DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd\"T\"HH:mm:ss\"Z\""), encodingType) + "&se=" + HttpUtility.UrlEncode(strSharedAccessSignatureExpiry, encodingType) + "&sp=r";

                    // The disposition is always set above, so rscd is always added; without it the
                    // signature would not match the signed disposition line.
                    if (strEncodedResponseHeader != null)
                    {
                        result.HttpUrl = result.HttpUrl + "&rscd=" + strEncodedResponseHeader;
                    }

                    result.Success = true;
                    return (result);
                }
                else
                {
                    // An unknown or null action gives a failed result carrying the action text in
                    // the message.
                    result.Success = false;
                    result.Message = "Action [" + request.Action + " is currently not supported]";
                    return (result);
                }

                result.Success = true;
                // The Authorization value has the form "SharedKey account:signature". When the key
                // is missing, GetHMAC returns null and the value ends after the colon.
                result.Sign = "SharedKey " + settings.Username + ":" + GetHMAC(result.Request, settings);
                result.HttpHeaders.Add(new NameValuePair("Authorization", result.Sign));
                return result;
            }
            catch (Exception ex)
            {
                Signature result = new Signature();
                result.Success = false;
                result.Message = ex.Message;

                // Stack traces are added only when the attachments settings turn on debug, so
                // callers normally see just the message.
                if (AttachmentsManager.Settings.Debug)
                {
                    result.Message += "\n" + ex.StackTrace;
                }

                return result;
            }
        }

        /// <summary>
        /// Builds a container-level SharedKey string to sign from RequestToSign fields, in the same
        /// line order as the GetSignature branches. A negative ContentLength leaves the length line
        /// empty, and "+0000" in the timestamp is written as "GMT".
        /// </summary>
        public static string GetRequest(RequestToSign req)
        {
            string strContentLength = "";

            if (req.ContentLength >= 0)
            {
                strContentLength = req.ContentLength.ToString();
            }

            return req.Verb + "\n" + req.Encoding + "\n" + req.Language + "\n" + strContentLength + "\n" + req.ContentMD5 + "\n" + req.ContentType + "\n\n\n\n\n\n\nx-ms-date:" + req.TimeStamp.Replace("+0000", "GMT") + "\nx-ms-version:" + req.APIVersion + "\n/" + req.AccountName + "/" + req.Container + "\nrestype:" + req.ResourceType;
        }

        /// <summary>
        /// Returns a failed Signature when the value is null, whitespace or parses to 0, and null
        /// when the caller may go on. Text that does not parse passes, so "abc" and "-2" both
        /// return null while "0" fails. The GetSignature callers pass an int's text, which is never
        /// empty.
        /// </summary>
        public static Signature ReturnIfEmpty(string strValue, string strMessage)
        {
            if (String.IsNullOrWhiteSpace(strValue))
            {
                return (new Signature()
                {
                    Success = false,
                    Message = strMessage
                });
            }
            else
            {
                int partNum;
                var success = Int32.TryParse(strValue, out partNum);

                if (success)
                {
                    if (partNum == 0)
                    {
                        return (new Signature()
                        {
                            Success = false,
                            Message = strMessage
                        });
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Decrypts the stored key and uses its UTF-8 bytes as the HMAC-SHA256 key, returning the
        /// digest as base64, or null when no key is given.
        /// </summary>
        public static string GetHMAC(string strInput, string strSecretKey)
        {
            if (!string.IsNullOrWhiteSpace(strSecretKey))
            {
                string str = Convert.ToBase64String(AttachmentsUtils.GetHMACBytes("hmacSHA256", strInput, Encoding.UTF8.GetBytes(AttachmentsUtils.Decrypt(strSecretKey))));
                return (str);
            }

            return null;
        }

        /// <summary>
        /// Unlike the string overload, the decrypted password is base64-decoded to get the key
        /// bytes, the form in which storage account keys are issued. A decrypted value that is not
        /// valid base64 makes Convert.FromBase64String throw. It returns null when settings or its
        /// password is null.
        /// </summary>
        public static string GetHMAC(string strInput, StorageSettings settings)
        {
            if (settings != null && settings.Password != null)
            {
                var strPassword = AttachmentsUtils.Decrypt(settings.Password);
                var strResult = Convert.ToBase64String(AttachmentsUtils.GetHMACBytes("hmacSHA256", strInput, Convert.FromBase64String(strPassword)));

                return (strResult);
            }

            return null;
        }

    }
    /// <summary>
    /// Carries the values a string to sign is built from: account, decrypted key, container and
    /// version from settings, plus per-request fields the GetSignature branches set as needed.
    /// </summary>
    public class RequestToSign
    {
        public string Verb;
        public string AccountName;
        public string AccountKey;
        public string Container;
        /// <summary>
        /// Sent as x-ms-version and signed into every request and SAS, so the header and the signed
        /// text always agree.
        /// </summary>
        public string APIVersion = "2014-02-14";
        /// <summary>
        /// Set once when the instance is built, in the RFC 1123 "r" form; the branches that use it
        /// sign the same value they put in x-ms-date.
        /// </summary>
        public string TimeStamp = String.Format("{0:r}", DateTime.Now.ToUniversalTime());
        public string ContentType = "";
        public string ContentMD5 = "";
        public string Encoding = "";
        public string Language = "";
        /// <summary>
        /// -1 means no length: GetRequest and the getcors branch leave the length line empty while
        /// it is negative.
        /// </summary>
        public long ContentLength = -1;
        public string Component = "";
        public string ResourceType = "";
        public int Timeout = 30;

        /// <summary>
        /// The password is decrypted here and kept as AccountKey; settings must not be null, since
        /// every field is read from it.
        /// </summary>
        public RequestToSign(StorageSettings settings)
        {
            AccountName = settings.Username;
            AccountKey = AttachmentsUtils.Decrypt(settings.Password);
            Container = settings.BaseFolder;
        }
    }

}
