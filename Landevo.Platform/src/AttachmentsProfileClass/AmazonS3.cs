/*
 * Produces signed Amazon S3 REST requests (URL, HTTP method, headers, body and signature) that a
 * caller or browser then runs, and runs the bucket's CORS check and update itself. GetSignature
 * picks a branch by request.Action. Each branch builds a newline-joined string-to-sign from the
 * method, Content-MD5, Content-Type, a date or expiry, the x-amz headers and the /bucket/key
 * resource. GetHMAC then signs it with HMAC-SHA1 under the decrypted secret. DeleteFiles builds a
 * multi-object delete the same way. SetCORS calls GetSignature twice, for getcors and then
 * setcors, and the testupload action calls SetCORS before signing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using System.Xml;
using Landevo.Platform.Objects;
using Landevo.Database;
using System.IO;
using System.Net;
using Landevo.Utils;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Runtime;
using System.Linq.Expressions;
using log4net;

using Landevo.Platform.Resources;

using System.Web.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.Mail;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Landevo.Platform.AttachmentsProfileClass;

using Newtonsoft.Json.Linq;

namespace Landevo.Platform.AttachmentsProfileClass
{
    /// <summary>
    /// Stateless helper; every member is static and shares only the encoding and replacement table
    /// set up by the static constructor.
    /// </summary>
    public class AmazonS3
    {

        /// <summary>
        /// UTF-8, used when URL-encoding object keys and Content-Disposition file names.
        /// </summary>
        static Encoding encodingType;
        /// <summary>
        /// Replacements applied after HttpUtility.UrlEncode. Keys are lowercase because that
        /// encoder writes lowercase hex escapes such as "%2f".
        /// </summary>
        static Dictionary<String, String> dictSpecialEncodings;

        /// <summary>
        /// Runs once before any static member is used, so encodeFileName and GetSignature always
        /// see the table filled.
        /// </summary>
        static AmazonS3()
        {
            encodingType = Encoding.GetEncoding("UTF-8");
            dictSpecialEncodings = new Dictionary<string, string>();
            dictSpecialEncodings.Add("%2f", "/");
            dictSpecialEncodings.Add("+", "%20");
            dictSpecialEncodings.Add("%7e", "~");
        }

        /// <summary>
        /// The bucket's URL: path-style on the S3 server of the appSetting AWSS3ServiceURL where it
        /// is set (the local s3rver here), else the bucket's host on s3.amazonaws.com. The signed
        /// resource, /bucket/key, is the same for both.
        /// </summary>
        private static String BucketUrl(String strBucket)
        {
            String strServiceUrl = System.Configuration.ConfigurationManager.AppSettings["AWSS3ServiceURL"];
            if (String.IsNullOrWhiteSpace(strServiceUrl))
                return "https://" + strBucket + ".s3.amazonaws.com/";
            return strServiceUrl.TrimEnd('/') + "/" + strBucket + "/";
        }

        /// <summary>
        /// Encode the file name according to the Amazon specifications 
        /// that is everything , but slashes '/' must be encoded
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static String encodeFileName(String strFileName)
        {
            // Example: "my file~/a.txt" encodes to "my+file%7e%2fa.txt", which the loop turns into
            // "my%20file~/a.txt". A literal '+' in the name is already "%2b" here, so only the '+'
            // made from spaces becomes "%20".
            strFileName = HttpUtility.UrlEncode(strFileName,encodingType);
            {
                // The keys are copied to an array before iterating. The three replacements don't
                // produce each other's keys, so their order doesn't change the result.
                foreach (String strKey in dictSpecialEncodings.Keys.ToArray())
                {
                    strFileName = strFileName.Replace(strKey, dictSpecialEncodings[strKey]);
                }
            }
            return strFileName;
        }

        /// <summary>
        /// Deletes file from S3, that is at this time it only builds the signature
        /// that needs to be used in the client because deleting multiple files
        /// via interface is not supported using delete with query string authorization.
        /// </summary>
        /// <param name="userLoggedin"></param>
        /// <param name="files"></param>
        /// <param name="settings"></param>
        /// <param name="bDeleteFromStorage"></param>
        /// <returns></returns>
        public static Signature DeleteFiles(User userLoggedin, string[] files, StorageSettings settings, bool bDeleteFromStorage)
        {
            Signature signature = new Signature();

            // One UTC timestamp in RFC 1123 form ("r") goes into both the x-amz-date header and
            // the string-to-sign. The signature only verifies if both carry the same text.
            DateTime currDate = DateTime.Now.ToUniversalTime();
            signature.TimeStamp = String.Format("{0:r}", currDate);
            signature.Bucket = settings.BaseFolder;
            // The "?delete" subresource selects S3's multi-object delete, which takes a POST with
            // an XML list of keys.
            signature.HttpUrl = BucketUrl(signature.Bucket) + "?delete";
            signature.HttpMethod = "POST";
            signature.HttpHeaders = new List<NameValuePair>();
            signature.HttpHeaders.Add(new NameValuePair("x-amz-date", signature.TimeStamp));
            signature.HttpHeaders.Add(new NameValuePair("Content-Type", "application/xml; charset=UTF-8"));

            // define request
            string request = "<Delete>";
            // Each key is XML-escaped so names containing '&' or '<' keep the body well formed. An
            // empty array yields "<Delete></Delete>".
            foreach (string file in files)
            {
                request += "<Object><Key>" + AttachmentsUtils.XmlEscape(file) + "</Key></Object>";
            }
            request += "</Delete>";
            signature.HttpBody = request;

            // The Content-MD5 value is the base64 of the digest GetMd5Hash2 returns for the exact
            // body string stored in HttpBody. It is both signed and sent as a header, so the body
            // must not change after this point.
            string md5 = Convert.ToBase64String(AttachmentsUtils.GetMd5Hash2(request));
            // Lines of the string-to-sign: method, Content-MD5, Content-Type (identical to the
            // header added above), an empty Date line because x-amz-date is used instead, the
            // x-amz headers, then the resource /bucket/?delete.
            string strRequest = "POST" + '\n' + md5 + '\n' + "application/xml; charset=UTF-8" + '\n' + '\n' + "x-amz-date:" + signature.TimeStamp + '\n' + "/" + signature.Bucket + "/?delete";
            signature.HttpHeaders.Add(new NameValuePair("Content-MD5", md5));
            // The header takes the form "AWS <Username>:<base64 HMAC>", so settings.Username acts
            // as the access key id and settings.Password as the encrypted secret that GetHMAC
            // decrypts.
            signature.Sign = "AWS " + settings.Username + ":" + GetHMAC(strRequest, settings);
            signature.HttpHeaders.Add(new NameValuePair("Authorization", signature.Sign));
            // No network call is made. Success only means the signature was built; the caller
            // sends HttpBody with these headers to HttpUrl.
            signature.Success = true;

            return signature;
        }

        /// <summary>
        /// Sets the appropiate cors when uploading a file
        /// </summary>
        /// <param name="command"></param>
        /// <param name="userLoggedIn"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static Objects.Error SetCORS(Command command, User userLoggedIn, StorageSettings settings)
        {
            try
            {
                // One request object serves both calls. Action and HttpBody are overwritten
                // further down before the second GetSignature call.
                SignatureRequest request = new SignatureRequest();
                request.Action = "getcors";
                request.BaseFolder = settings.BaseFolder;
                // Passing a null attachment works here because only the upload branches of
                // GetSignature read attachment.Name.
                Signature signature = GetSignature(command, userLoggedIn, request, settings, null);
                if (!signature.Success)
                {
                    throw new Exception(signature.Message);
                }
                HttpWebRequest webRequest = WebRequest.Create(signature.HttpUrl) as HttpWebRequest;
                webRequest.Method = signature.HttpMethod;
                foreach (NameValuePair header in signature.HttpHeaders)
                {
                    webRequest.Headers.Add(header.Name, header.Value);
                }
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps XmlDocument.Load from fetching any external DTD or entity
                // named in the response.
                xmlDoc.XmlResolver = null;
                // The application's own host, e.g. "app.example.org". The existing rule counts as
                // present only if it allows the origin "*.app.example.org".
                Uri url = new Uri(SystemVars.ApplicationBaseUrl);
                // executing http get for the current cors configuration of the bucket
                HttpWebResponse response;
                try
                {
                    // The GET is sent here; a non-2xx answer arrives as a WebException.
                    response = webRequest.GetResponse() as HttpWebResponse;
                }
                catch (WebException wx)
                {
                    // a bucket without any cors configuration answers with not found
                    HttpWebResponse errResponse = wx.Response as HttpWebResponse;
                    // Only 404 falls through, to the code that writes a fresh configuration. Every
                    // other error is rethrown to the outer WebException handler.
                    if (errResponse == null || errResponse.StatusCode != HttpStatusCode.NotFound)
                    {
                        throw;
                    }
                    response = errResponse;
                }
                // Only the first CORSRule is inspected. Its ID must equal "attachments.expert" and
                // appear before the matching AllowedOrigin, because correctRule is set while
                // walking the children in document order.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    xmlDoc.Load(response.GetResponseStream());
                    XmlNode root = xmlDoc.DocumentElement;
                    XmlNode ruleNode = root.FirstChild;
                    bool correctRule = false;
                    foreach (XmlNode node in ruleNode.ChildNodes)
                    {
                        if (node.Name.Equals("ID", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (node.InnerText.Equals("attachments.expert",StringComparison.InvariantCultureIgnoreCase))
                            {
                                correctRule = true;
                            }
                        }
                        else
                        {
                            if (node.Name.Equals("AllowedOrigin", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (correctRule)
                                {
                                    if (node.InnerText.Equals("*." + url.Host,StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        return Objects.Error.Successful;
                                    }
                                }
                            }
                        }
                    }
                }

                // Reaching here means no matching rule was found. A PUT on "?cors" replaces the
                // bucket's whole CORS configuration, so any other rules are dropped.
                xmlDoc = new XmlDocument();

                XmlDeclaration root2 = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDoc.InsertBefore(root2, xmlDoc.DocumentElement);
                // first element corsconfiguration
                XmlElement corsConfiguration = xmlDoc.CreateElement("CORSConfiguration", "http://s3.amazonaws.com/doc/2006-03-01/");
                xmlDoc.AppendChild(corsConfiguration);

                // rule element
                XmlElement corsRule = xmlDoc.CreateElement("CORSRule");
                corsConfiguration.AppendChild(corsRule);

                // This ID is exactly what the check above looks for, so once this write succeeds,
                // later calls return before reaching this point.
                corsRule.AppendChild(xmlDoc.CreateElement("ID")).InnerText = "attachments.expert";
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedOrigin")).InnerText = "*.salesforce.com";
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedOrigin")).InnerText = "*.force.com";
                // The application's host wildcard is the origin the check above matches; the other
                // entries sit beside it in the same rule.
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedOrigin")).InnerText = "*." + url.Host;
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedOrigin")).InnerText = "*";
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedMethod")).InnerText = "GET";
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedMethod")).InnerText = "POST";
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedMethod")).InnerText = "PUT";
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedMethod")).InnerText = "DELETE";
                // Browsers may cache the preflight answer for 6000 seconds (100 minutes). Exposing
                // ETag lets browser scripts read each uploaded part's ETag, which completing a
                // multipart upload requires.
                corsRule.AppendChild(xmlDoc.CreateElement("MaxAgeSeconds")).InnerText = "6000";
                corsRule.AppendChild(xmlDoc.CreateElement("ExposeHeader")).InnerText = "ETag";
                corsRule.AppendChild(xmlDoc.CreateElement("AllowedHeader")).InnerText = "*";

                String strXmlRequest = AttachmentsUtils.XmlDocToString(xmlDoc);

                // The setcors branch hashes HttpBody for Content-MD5, so the string signed must be
                // the same string written to the request stream below.
                request.Action = "setcors";
                request.HttpBody = strXmlRequest;

                // Builds a new signature with its own timestamp and the Content-MD5 header for the
                // new body.
                signature = GetSignature(command, userLoggedIn, request, settings, null);
                webRequest = WebRequest.Create(signature.HttpUrl) as HttpWebRequest;
                webRequest.Method = signature.HttpMethod;
                foreach (NameValuePair header in signature.HttpHeaders)
                {
                    webRequest.Headers.Add(header.Name, header.Value);
                }

                var data = Encoding.UTF8.GetBytes(strXmlRequest);
                // ContentLength is set before GetRequestStream, because the length can't be
                // changed once the stream is open.
                webRequest.ContentLength = data.Length;
                using (var stream = webRequest.GetRequestStream())
                    stream.Write(data, 0, data.Length);

                // Error statuses throw a WebException here. The status check after it covers any
                // non-OK answer that doesn't throw.
                response = webRequest.GetResponse() as HttpWebResponse;


                if (response.StatusCode != HttpStatusCode.OK)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    String strResult = reader.ReadToEnd();
                    throw new Exception(strResult);
                }
                return Objects.Error.Successful;

            }
            catch (WebException x)
            {
                // Get the full error response
                using (WebResponse response = x.Response)
                {
                    if (response != null)
                    {
                        var httpResponse = (HttpWebResponse)response;

                        Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                        using (Stream data = response.GetResponseStream())
                        using (var reader = new StreamReader(data))
                        {
                            string text = reader.ReadToEnd();
                            Console.WriteLine(text);
                        }
                    }
                }
                return new Objects.Error(x);
            }
            catch (Exception x)
            {
                // Other failures, including the exceptions thrown above with the response text,
                // come back as an Error and are not rethrown.
                return new Objects.Error(x);
            }
        }
        /// <summary>
        /// This method will return the appropiate signature depending 
        /// of the http method defined in the request
        /// </summary>
        /// <param name="command"></param>
        /// <param name="userLoggedIn"></param>
        /// <param name="request"></param>
        /// <param name="settings"></param>
        /// <param name="attachment"></param>
        /// <returns></returns>
        public static Signature GetSignature(Command command,User userLoggedIn,SignatureRequest request, 
            StorageSettings settings,Objects.Attachment attachment)
        {
            try
            {
                // One timestamp for the x-amz-date header and the string-to-sign. Any mismatch
                // between them makes the signature fail.
                DateTime currDate = DateTime.Now.ToUniversalTime();
                String strCurrDate = String.Format("{0:r}", currDate);
                String strRequest = "";
     
                Signature signature = new Signature();
                signature.Action = request.Action;
                signature.TimeStamp = strCurrDate;
                signature.Bucket = request.BaseFolder;
                signature.PartNumber = request.PartNumber;
                signature.UploadId = request.UploadId;
                // File stays null when not given. Branches that call signature.File.Replace then
                // throw, and the outer catch turns that into a failed Signature.
                if (request.File != null)
                {
                    signature.File = request.File;
                }
                
                signature.HttpHeaders = new List<NameValuePair>();
                signature.HttpHeaders.Add(new NameValuePair("x-amz-date", strCurrDate));
                // All request for the signatures should use https
                signature.HttpUrl = BucketUrl(signature.Bucket);
                

                // Actions are matched case-insensitively here. The download/view branch further
                // down compares with exact case.
                if (request.Action.Equals("initupload",StringComparison.InvariantCultureIgnoreCase))
                {
                    // signature required for the step #1 for multipart upload, 
                    // http POST to the file and obtaining the uploaded id
                    signature.HttpUrl += signature.File;
                    signature.HttpMethod = "POST";
                    // Example: "a b%.pdf" encodes to "a+b%25.pdf" and is shown as "a b%.pdf",
                    // while "é.pdf" becomes "%c3%a9.pdf". Content-Disposition is not an x-amz
                    // header, so it is sent but not signed.
                    String strContentDisposition = "inline;filename=\""+HttpUtility.UrlEncode(attachment.Name,encodingType).Replace("+", " ").Replace("%25","%") + "\"";
                    String strContentType = AttachmentsUtils.GetMimeType(request.File);
                    // This changes the caller's settings object, so "private" stays the default
                    // for later uses of the same instance.
                    if (String.IsNullOrWhiteSpace(settings.DefaultAccess))
                    {
                        settings.DefaultAccess = "private";
                    }
                    
                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "POST" + '\n' + '\n' + strContentType  + '\n' 
                        + '\n' + "x-amz-acl:" + settings.DefaultAccess + '\n'
                        + "x-amz-date:" + strCurrDate + '\n' 
                        + "x-amz-storage-class:" + settings.Class + '\n'
                        + "/" + signature.Bucket + "/" + signature.File.Replace(" ", "%20") + "?uploads";
                    signature.HttpUrl += "?uploads";
                    signature.HttpHeaders.Add(new NameValuePair("x-amz-storage-class", settings.Class));
                    signature.HttpHeaders.Add(new NameValuePair("Content-Type", strContentType));
                    signature.HttpHeaders.Add(new NameValuePair("x-amz-acl", settings.DefaultAccess));
                    signature.HttpHeaders.Add(new NameValuePair("Content-Disposition", strContentDisposition));
                }
                else if (request.Action.Equals("getcors",StringComparison.InvariantCultureIgnoreCase))
                {
                    // Reading the CORS configuration needs only the date header; body, MD5 and
                    // content type are empty.
                    signature.HttpUrl += "?cors";
                    signature.HttpMethod = "GET";
                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "GET" + '\n' + '\n' + '\n' + '\n' + "x-amz-date:" + strCurrDate + "\n" + "/" + signature.Bucket + "/?cors"; 
                }
                else if (request.Action.Equals("setcors",StringComparison.InvariantCultureIgnoreCase))
                {
                    signature.HttpUrl += "?cors";
                    signature.HttpBody = request.HttpBody;
                    // The digest of the body the caller will PUT. It is both signed and sent as
                    // Content-MD5, so the body may not change after signing.
                    String md5 = Convert.ToBase64String(AttachmentsUtils.GetMd5Hash2(request.HttpBody));

                    signature.HttpMethod = "PUT";
                    
                    strRequest = "PUT" + '\n' + md5 + '\n' + '\n' + '\n' +
                        "x-amz-date:" + strCurrDate + '\n' +
                        "/" + signature.Bucket + "/?cors";

                    signature.HttpHeaders.Add(new NameValuePair("Content-MD5", md5));

                }
                else if (request.Action.Equals("uploadpart",StringComparison.InvariantCultureIgnoreCase))
                {
                    // Blank or "0" upload ids stop here with a failed Signature, before any URL is
                    // built.
                    Signature checkSignature = ReturnIfEmpty(request.UploadId, "Upload Id must be specified to perform part upload.");
                    if (checkSignature != null)
                        return checkSignature;
                    signature.HttpUrl += signature.File;
                    signature.HttpMethod = "PUT";

                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "PUT" + '\n' + '\n' + '\n' 
                        + '\n' + "x-amz-date:" + strCurrDate + '\n'
                        + "/" + signature.Bucket + "/" + signature.File.Replace(" ", "%20") + "?partNumber=" + request.PartNumber + "&uploadId=" + request.UploadId;
                    signature.HttpUrl += "?partNumber=" + request.PartNumber + "&uploadId=" + request.UploadId;

                }
                else if (request.Action.Equals("upload",StringComparison.InvariantCultureIgnoreCase))
                {
                    // A single-request upload. It signs the same headers as initupload, without
                    // the "?uploads" subresource.
                    signature.HttpUrl += signature.File;
                    signature.HttpMethod = "PUT";
                    String strContentDisposition = "inline;filename=\"" + HttpUtility.UrlEncode(attachment.Name, encodingType).Replace("+", " ").Replace("%25", "%") + "\"";
                    String strContentType = AttachmentsUtils.GetMimeType(request.File);
                    if (String.IsNullOrWhiteSpace(settings.DefaultAccess))
                    {
                        settings.DefaultAccess = "private";
                    }
                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "PUT" + '\n' + '\n' + strContentType + '\n' + '\n' 
                        + "x-amz-acl:" + settings.DefaultAccess + '\n' 
                        + "x-amz-date:" + strCurrDate +'\n'
                        + "x-amz-storage-class:" + settings.Class + '\n'
                        + "/" + signature.Bucket + "/" + signature.File.Replace(" ", "%20");
                    signature.HttpHeaders.Add(new NameValuePair("x-amz-storage-class", settings.Class));
                    signature.HttpHeaders.Add(new NameValuePair("Content-Type", strContentType));
                    signature.HttpHeaders.Add(new NameValuePair("x-amz-acl", settings.DefaultAccess));
                    signature.HttpHeaders.Add(new NameValuePair("Content-Disposition", strContentDisposition));
                }
                else if (request.Action.Equals("testupload",StringComparison.InvariantCultureIgnoreCase))
                {
                    // The bucket's CORS rule is ensured first, because the test PUT comes from a
                    // browser. A failure is returned unsigned, with its message.
                    Objects.Error err = SetCORS(command, userLoggedIn, settings);
                    if (!err.Success)
                    {
                        signature.Success = false;
                        signature.Message = err.DebugMessage;
                        return signature;
                    }
                    // The test always writes the fixed key test.txt. request.File only decides the
                    // content type.
                    signature.HttpUrl += "test.txt";
                    signature.HttpMethod = "PUT";
                    String strContentType = AttachmentsUtils.GetMimeType(request.File);
                    // The test signs with the access and secret key from the request, the
                    // credentials being tested. Without a secret it falls back to the stored
                    // password of the named profile, which GetHMAC decrypts, so a supplied
                    // SecretKey must be in the same encrypted form.
                    if (String.IsNullOrWhiteSpace(request.SecretKey))
                    {
                        Objects.Error err2 = AttachmentsManager.GetStorageSettings(command, userLoggedIn, request.ProfileName);
                        if (!err2.Success)
                        {
                            throw new Exception(err2.DebugMessage);
                        }
                        request.SecretKey = (err2.Data as StorageSettings).Password;
                    }
                    // No x-amz-acl line, matching the absence of an acl header for the test
                    // upload.
                    strRequest = "PUT" + '\n' + '\n' + strContentType + '\n' + '\n' + "x-amz-date:" + strCurrDate + '\n' +
                        "x-amz-storage-class:" + settings.Class + '\n'
                        + "/" + signature.Bucket + "/test.txt";
                    signature.HttpHeaders.Add(new NameValuePair("x-amz-storage-class", settings.Class));
                    signature.HttpHeaders.Add(new NameValuePair("Content-Type", strContentType));
                    signature.Success = true;
                    signature.Request = strRequest;
                    // Signed with request.AccessKey instead of settings.Username, then returned
                    // directly, skipping the shared signing step at the end.
                    signature.Sign = "AWS " + request.AccessKey + ":" + GetHMAC(strRequest, request.SecretKey);
                    signature.HttpHeaders.Add(new NameValuePair("Authorization", signature.Sign));
                    return signature;
                    
                }
                else if (request.Action.Equals("completeupload",StringComparison.InvariantCultureIgnoreCase))
                {
                    // Same upload-id check as uploadpart. The caller posts the XML list of parts,
                    // so its Content-Type must equal the signed one below.
                    Signature checkSignature = ReturnIfEmpty(request.UploadId, "pload Id must be specified to perform part upload.");
                    if (checkSignature != null)
                        return checkSignature;
                    signature.HttpUrl += signature.File;
                    signature.HttpMethod = "POST";

                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "POST" + '\n' + '\n' + "application/xml; charset=UTF-8" + '\n' 
                        + '\n' + "x-amz-date:" + strCurrDate + '\n'
                        + "/" + signature.Bucket + "/" + signature.File.Replace(" ", "%20") + "?uploadId=" + request.UploadId;
                    signature.HttpUrl = signature.HttpUrl + "?uploadId=" + request.UploadId;
                    signature.HttpHeaders.Add(new NameValuePair("Content-Type", "application/xml; charset=UTF-8"));
                }
                else if (request.Action.Equals("listuploads",StringComparison.InvariantCultureIgnoreCase))
                {
                    // Lists the bucket's unfinished multipart uploads; "?uploads" is part of the
                    // signed resource.
                    signature.HttpUrl += "?uploads";
                    signature.HttpMethod = "GET";

                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "GET" + '\n' + '\n' + '\n' + '\n' + "x-amz-date:" + strCurrDate + '\n'
                        + "/" + signature.Bucket + "/?uploads";
                }
                else if (request.Action.Equals("findfile",StringComparison.InvariantCultureIgnoreCase))
                {
                    // prefix is an ordinary query parameter, not a subresource, so the signed
                    // resource stays "/bucket/" while the URL carries the file name unencoded.
                    signature.HttpUrl = signature.HttpUrl + "?prefix=" + signature.File;
                    signature.HttpMethod = "GET";

                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "GET" + '\n' + '\n' + '\n' + '\n' + "x-amz-date:" + strCurrDate + '\n'
                        + "/" + signature.Bucket + "/";
                }
                else if (request.Action.Equals("abort",StringComparison.InvariantCultureIgnoreCase))
                {
                    Signature checkSignature = ReturnIfEmpty(request.UploadId, "pload Id must be specified to perform part upload.");
                    if (checkSignature != null)
                        return checkSignature;
                    // Aborts a multipart upload. signature.TimeStamp holds the same value as
                    // strCurrDate, so the date line still matches the header.
                    signature.HttpUrl = signature.HttpUrl + signature.File + "?uploadId=" + request.UploadId;
                    signature.HttpMethod = "DELETE";

                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "DELETE" + '\n' + '\n' + '\n' + '\n' + "x-amz-date:" + signature.TimeStamp + '\n'
                        + "/" + signature.Bucket + "/" + signature.File.Replace(" ", "%20") + "?uploadId=" + request.UploadId;
                }
                else if (request.Action.Equals("deletetest",StringComparison.InvariantCultureIgnoreCase))
                {
                    // This check needs a non-empty File, even though the deleted key is always
                    // test.txt.
                    Signature checkSignature = ReturnIfEmpty(signature.File, "Please specify a file name to be uploaded");
                    if (checkSignature != null)
                        return checkSignature;
                    signature.HttpUrl += "test.txt";
                    signature.HttpMethod = "DELETE";

                    // strRequest = httpMethod + '\n' + contentMd5 + '\n' + contentType + '\n' + date + '\n' + canonicalizedAmzHeaders + canonicalizedResource;
                    strRequest = "DELETE" + '\n' + '\n' + '\n' + '\n' + "x-amz-date:" + strCurrDate + '\n'
                        + "/" + signature.Bucket + "/test.txt";
                }
                else if (request.Action == "download" || request.Action == "view")
                {
                    String strFileName = attachment.Name;
                    String ua = !String.IsNullOrWhiteSpace(request.UserAgent) ? request.UserAgent.ToLowerInvariant() : "";
                    String strContentDisposition = null;
                    String strContentDispositionEncoded = null;

                    // The response-content-disposition override is added only when the user agent
                    // lacks "mozilla" or contains "firefox" or "safari". For example, a UA with
                    // both Mozilla and Safari gets it; one with Mozilla alone does not.
                    if (!ua.Contains("mozilla") || ua.Contains("firefox") || ua.Contains("safari"))
                    {
                        // Encoded twice. "a b.pdf" becomes "a+b.pdf" and then "a%2bb.pdf". The
                        // second pass sees only ASCII, so its ISO-8859-1 charset doesn't change
                        // the bytes.
                        var fileName = HttpUtility.UrlEncode(HttpUtility.UrlEncode(strFileName, encodingType), Encoding.GetEncoding("ISO-8859-1"));
                        strContentDisposition = (request.Action == "download" ? "attachment" : "inline") + "; filename=\"" + fileName + "\"" ;
                        // The URL carries this encoded form, while the string-to-sign below uses
                        // the unencoded value of the same parameter.
                        strContentDispositionEncoded = HttpUtility.UrlEncode(strContentDisposition, encodingType);
                    }

                    signature.HttpUrl += signature.File;
                    signature.HttpMethod = "GET";
                    // Expiry as Unix seconds one hour ahead; e.g. a current time of 1700000000
                    // gives "1700003600". It takes the Date line of the string-to-sign.
                    String dateExpiration = Convert.ToInt32((DateTime.Now.ToUniversalTime().AddMinutes(60) 
                        - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds) + "";
                    // No x-amz headers are signed here. The x-amz-date header added earlier stays
                    // in HttpHeaders but is not part of this signature.
                    strRequest = "GET" + '\n' + '\n' + '\n' + dateExpiration + '\n' + "/" + signature.Bucket + "/" + signature.File.Replace(" ", "%20");
                    if (strContentDisposition != null)
                    {
                        strRequest += "?response-content-disposition=" + strContentDisposition;
                    }


                    signature.Success = true;
                    signature.Request = strRequest;
                    // The HMAC is URL-encoded for the query string because base64 can contain '+',
                    // '/' and '='.
                    signature.Sign = GetHMAC(strRequest, settings);
                    signature.HttpUrl += "?AWSAccessKeyId=" + settings.Username + "&Expires=" + dateExpiration + "&Signature=" + 
                        HttpUtility.UrlEncode(GetHMAC(strRequest, settings), encodingType);
                    if (strContentDispositionEncoded != null)
                    {
                        signature.HttpUrl += "&response-content-disposition=" + strContentDispositionEncoded;
                    }
                    // These headers are set for callers that read them; the query string alone
                    // carries the authentication.
                    signature.HttpHeaders.Add(new NameValuePair("Expires", dateExpiration));
                    signature.HttpHeaders.Add(new NameValuePair("Authorization", signature.Sign));
                    return signature;
                }
                else
                {
                    // Any other action returns a failed Signature that names it.
                    signature.Success = false;
                    signature.Message = "Action [" + request.Action + " is currently not supported]";
                    return signature;
                }
                // Shared final step for header-authenticated actions: the Authorization header is
                // "AWS <Username>:<HMAC>" over the string built by the branch.
                signature.Success = true;
                signature.Request = strRequest;
                signature.Sign = "AWS " + settings.Username + ":" + GetHMAC(strRequest, settings); 
                signature.HttpHeaders.Add(new NameValuePair("Authorization", signature.Sign));

                return signature;
            }
            catch (Exception x)
            {
                Signature obj = new Signature();
                obj.Success = false;
                obj.Message = x.Message;
                if (AttachmentsManager.Settings.Debug)
                {
                    obj.Message += "\n" + x.StackTrace;
                }
                return obj;
            }
        }

        /// <summary>
        /// Returns a failed Signature when the value is blank or parses as integer zero ("0", "00",
        /// " 0 "), and null otherwise. Callers go on only on null, so a non-numeric id such as
        /// "abc" passes.
        /// </summary>
        public static Signature ReturnIfEmpty(String strValue,String strMessage)
        {
            if (String.IsNullOrWhiteSpace(strValue))
            {
                return new Signature
                {
                    Success = false,
                    Message = strMessage
                };
            }
            else
            {
                int result;
                Boolean bResult = int.TryParse(strValue, out result);
                if (bResult && result == 0)
                {
                    return new Signature
                    {
                        Success = false,
                        Message = strMessage
                    };
                }
            }
                return null;
        }
        /// <summary>
        /// Returns the hashed string using the secretKey as base key, 
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static String GetHMAC(String strInput,String strSecretKey)
        {
            // The secret arrives encrypted and is decrypted before use as the UTF-8 key. A blank
            // secret yields null, not a signature.
            if (!String.IsNullOrWhiteSpace(strSecretKey))
            {
                Byte[] byteHashedData = AttachmentsUtils.GetHMACBytes("hmacSHA1", strInput, System.Text.Encoding.UTF8.GetBytes(AttachmentsUtils.Decrypt(strSecretKey)));

                // Base64 of the raw HMAC bytes, the form S3 expects after "AWS key:" and in the
                // Signature query parameter.
                String s = Convert.ToBase64String(byteHashedData);
                return s;
            }
            return null;
        }

        public static String GetHMAC(String strInput, StorageSettings settings)
        {
            // Unlike the string overload, only a null password is turned away here, so an empty
            // one is still decrypted and used.
            if (settings != null && settings.Password != null)
            {
                // settings.Password holds the encrypted secret; Decrypt returns the plain key,
                // which is hashed as UTF-8 bytes.
                String pass = AttachmentsUtils.Decrypt(settings.Password);
                var keyBytes = System.Text.Encoding.UTF8.GetBytes(pass);
                Byte[] byteHashedData = AttachmentsUtils.GetHMACBytes("hmacSHA1", strInput, keyBytes);

                String s = Convert.ToBase64String(byteHashedData);
                return s;
            }
            return null;
        }
 
    }
}
