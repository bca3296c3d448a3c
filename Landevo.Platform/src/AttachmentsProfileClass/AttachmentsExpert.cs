/*
 * Prepares signed request descriptions for a remote attachment storage service without sending
 * anything. Each call returns a Signature holding the URL, HTTP method, headers, optional body and
 * an authorization value. GetSignature maps the requested action to a URL suffix and method. It
 * then builds a newline-separated canonical string from the method, decoded path, query pairs, a
 * timestamp and an optional MD5, and signs it with HMAC-SHA512 keyed by the decrypted storage
 * secret. Validation failures come back as a Signature with Success false, built by ReturnIfEmpty.
 * DeleteFiles uses the same signing scheme for a bulk delete with a JSON body.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Globalization;
using System.Security.Cryptography;
using Landevo.Platform.Objects;
using Landevo.Database;

namespace Landevo.Platform.AttachmentsProfileClass
{
    internal class AttachmentsExpert
    {
        /// <summary>
        /// Used for every URL encoding in this class, so file names are percent-encoded from their
        /// UTF-8 bytes.
        /// </summary>
        private static Encoding encodingType = Encoding.GetEncoding("UTF-8"); // Constant due to: A potential performance problem is that the character encoding object is retrieved by the class GetEncoding method with every call.

        /// <summary>
        /// Returns early with Success false for an unknown action or a missing upload id or part
        /// number; otherwise Success is true and Sign is set. The signed value goes into an
        /// Authorization header, except for download and view, where headers are cleared and it is
        /// appended to the URL as a sign query parameter, so the URL alone carries it.
        /// </summary>
        public static Signature GetSignature(Command command, User userLoggedIn, SignatureRequest request, StorageSettings storageSettings, Attachment attachment)
        {

            DateTime now = DateTime.Now.ToUniversalTime();
            // The "r" format yields an RFC 1123 date in GMT; the same text is sent in
            // x-signature-date and placed in the signed string, so the two must stay identical.
            string timeStamp = String.Format("{0:r}", now);

            var sig = new Signature();
            sig.HttpHeaders = new List<NameValuePair>();
            sig.HttpHeaders.Add(new NameValuePair("x-signature-date", timeStamp));

            if (request.MD5 != null)
            {
                sig.HttpHeaders.Add(new NameValuePair("Content-MD5", request.MD5));
            }

            if (storageSettings != null)
            {
                // The base URL ends with a slash; each action branch below appends only a query
                // string, except savesettings, which replaces the URL.
                sig.HttpUrl = storageSettings.ServiceUrl + "api/v1/" + userLoggedIn.Organization.Id + "/" + storageSettings.Name + "/";
            }

            if (request.Action.Equals("initupload", StringComparison.InvariantCultureIgnoreCase))
            {
                sig.HttpUrl += "?file=" + HttpUtility.UrlEncode(request.File, encodingType);
                sig.HttpMethod = "POST";
            }
            else if (request.Action.Equals("uploadpart", StringComparison.InvariantCultureIgnoreCase))
            {
                var strResult = ReturnIfEmpty(request.UploadId, "Upload Id must be specified to perform part upload.");
                if (strResult != null)
                    return strResult;
                // A part number of zero or below becomes an empty string so that ReturnIfEmpty
                // rejects it.
                strResult = ReturnIfEmpty(request.PartNumber > 0 ? request.PartNumber.ToString(System.Globalization.CultureInfo.InvariantCulture) : "", "Part Number must be specified to perform part upload.");
                if (strResult != null)
                    return strResult;

                sig.HttpUrl += "?uploadId=" + HttpUtility.UrlEncode(request.UploadId, encodingType) + "&part=" + request.PartNumber;
                sig.HttpMethod = "PUT";
            }
            else if (request.Action.Equals("upload", StringComparison.InvariantCultureIgnoreCase))
            {
                sig.HttpUrl += "?file=" + HttpUtility.UrlEncode(request.File, encodingType);
                sig.HttpMethod = "PUT";
            }
            else if (request.Action.Equals("testupload", StringComparison.InvariantCultureIgnoreCase))
            {
                sig.HttpUrl += "?file=test.txt&test=true";
                sig.HttpMethod = "PUT";

                // The test upload body is the serialized combined settings, encrypted, sent as the
                // request body.
                var allSet = new AllSettings(command, userLoggedIn, null, storageSettings);
                string strJson = JsonObject.Serialize(allSet);
                sig.HttpBody = AttachmentsUtils.Encrypt(strJson);
            }
            else if (request.Action.Equals("savesettings", StringComparison.InvariantCultureIgnoreCase))
            {
                // Replaces rather than appends, so the storage name is not part of this path; this
                // branch reads storageSettings directly.
                sig.HttpUrl = storageSettings.ServiceUrl + "api/v1/" + userLoggedIn.Organization.Id + "/settings";
                sig.HttpMethod = "POST";
            }
            else if (request.Action.Equals("completeupload", StringComparison.InvariantCultureIgnoreCase))
            {
                var strResult = ReturnIfEmpty(request.UploadId, "Upload Id must be specified to perform complete upload.");
                if (strResult != null)
                    return strResult;

                sig.HttpUrl += "?uploadId=" + request.UploadId;
                sig.HttpMethod = "POST";
                sig.HttpHeaders.Add(new NameValuePair("Content-Type", "application/json"));
            }
            else if (request.Action.Equals("listuploads", StringComparison.InvariantCultureIgnoreCase))
            {
                sig.HttpUrl += "?uploads";
                sig.HttpMethod = "GET";
            }
            else if (request.Action.Equals("findfile", StringComparison.InvariantCultureIgnoreCase))
            {
                sig.HttpUrl += "?prefix=" + HttpUtility.UrlEncode(request.File, encodingType);
                sig.HttpMethod = "GET";
            }
            else if (request.Action.Equals("abort", StringComparison.InvariantCultureIgnoreCase))
            {
                var strResult = ReturnIfEmpty(request.UploadId, "Upload Id must be specified to perform part upload.");
                if(strResult != null)
                    return strResult;

                sig.HttpUrl += "?uploadId=" + request.UploadId;
                sig.HttpMethod = "DELETE";
            }
            else if (request.Action.Equals("download", StringComparison.InvariantCultureIgnoreCase) || request.Action.Equals("view", StringComparison.InvariantCultureIgnoreCase))
            {
                string fileName = attachment.Name;
                string strDownload = request.Action.Equals("download", StringComparison.InvariantCultureIgnoreCase) ? "&download=true" : "";
                string fileNameEncoded = HttpUtility.UrlEncode(fileName, encodingType);

                // Expiry is counted in whole hours since a fixed reference date: days times 24,
                // plus the current local hour, plus two. For example, three days after the
                // reference date at 10:00 local time gives 72 + 10 + 2 = 84.
                DateTime end = new DateTime(2014, 12, 1);
                DateTime start = DateTime.Now;
                int diff = (start.Date - end.Date).Days * 24;
                int exp = diff + DateTime.Now.Hour + 2;
                // The expiry takes the place of the RFC 1123 timestamp in the signed string, so
                // the exp parameter and the signature are bound together.
                timeStamp = exp.ToString();

                sig.HttpUrl += "?file=" + HttpUtility.UrlEncode(request.File, encodingType) + "&exp=" + exp + strDownload + "&name=" + fileNameEncoded;
                sig.HttpMethod = "GET";
                // A link-style request carries no headers, so the x-signature-date and Content-MD5
                // headers added earlier are dropped.
                sig.HttpHeaders.Clear();
            }
            else
            {
                sig.Success = false;
                sig.Message = "Action [" + request.Action + " is currently not supported]";
                return sig;
            }

            // Canonical string starts with the method, a newline, then the URL-decoded path,
            // followed by the query built below.
            var req = sig.HttpMethod + '\n';
            var uri = new Uri(sig.HttpUrl);
            req += HttpUtility.UrlDecode(uri.AbsolutePath);

            var querylist = new List<NameValuePair>();
            var queryArgs = new Dictionary<string, string>();
            var query = uri.Query.TrimStart('?');

            if (!string.IsNullOrWhiteSpace(query))
            {
                // Explode the query string on & to give the name value pairs
                string[] segments = query.Split('&');
                foreach (string segment in segments)
                {
                    // Explode on the first =
                    string[] parts = segment.Split(new char[] { '=' }, 2);

                    // Push into an array with URL decoding
                    string value = ((parts.Length > 1) && (parts[1] != null)) ? HttpUtility.UrlDecode(parts[1]) : "";

                    querylist.Add(new NameValuePair(parts[0], value));
                    // Dictionary.Add throws on a repeated parameter name, so a URL with the same
                    // name twice makes GetSignature throw.
                    queryArgs.Add(parts[0], value);
                }
            }

            // If there are query string parameters then append them
            if (querylist.Count > 0)
            {
                req += '?';
                foreach (var pair in querylist)
                {
                    // Ignore the sign parameter
                    if (!pair.Name.Equals("sign", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Names stay as they appear in the URL while values were URL-decoded
                        // above, so file=a+b.txt is signed as file=a b.txt.
                        req = req + pair.Name + "=" + pair.Value + "&";
                    }
                }
                // Drops the trailing '&'. If sign was the only parameter, this removes the '?'
                // instead, leaving no query text.
                req = req.Substring(0, req.Length - 1);
            }
            req += "\n";

            // A timestamp is required
            if (string.IsNullOrWhiteSpace(timeStamp))
            {
                throw new Exception("Please provide a valid timestamp");
            }
            req = req + timeStamp + "\n";

            // If there is an MD5 passed in then use that
            if (request.MD5 != null)
            {
                // Without an MD5 this line stays empty but its newline is still added, so the
                // canonical string keeps the same line layout for every action.
                req += request.MD5;
            }
            req += "\n";

            sig.Request = req;
            sig.Success = true;

            // The key is the decrypted secret key as UTF-8 bytes; the "v1:" prefix is part of the
            // value sent.
            sig.Sign = "v1:" + Convert.ToBase64String(AttachmentsUtils.GetHMACBytes("HMACSHA512", req, System.Text.Encoding.UTF8.GetBytes(AttachmentsUtils.Decrypt(storageSettings.SecretKey))));

            if (request.Action.Equals("download", StringComparison.InvariantCultureIgnoreCase)
                || request.Action.Equals("view", StringComparison.InvariantCultureIgnoreCase))
            {
                // Base64 output can contain '+', '/' and '=', which must be URL-encoded to survive
                // in a query string.
                sig.HttpUrl += "&sign=" + HttpUtility.UrlEncode(sig.Sign, encodingType);
            }
            else
            {
                sig.HttpHeaders.Add(new NameValuePair("Authorization", sig.Sign));
            }

            return sig;
        }

        /// <summary>
        /// Returns null when the value is usable, or a failed Signature carrying the message when
        /// the value is blank or parses as the integer 0; for example "0" and "00" are both
        /// rejected, while "abc" passes.
        /// </summary>
        private static Signature ReturnIfEmpty(string strValue, string strMessage)
        {
            if (string.IsNullOrWhiteSpace(strValue))
                return(new Signature { Success = false, Message = strMessage });

            int iValue;
            bool bParsed = Int32.TryParse(strValue, out iValue);
            if (bParsed && iValue == 0)
                return (new Signature { Success = false, Message = strMessage });

            return null;
        }

        public static Signature DeleteFiles(User userLoggedIn, string[] files, StorageSettings storageSettings, bool bDeleteFromStorage)
        {
            var sig = new Signature();
            // This timestamp is both sent as x-signature-date and signed, so the header and the
            // signed text must match.
            sig.TimeStamp = DateTime.UtcNow.ToString("d MMM yyyy HH:mm:ss Z", CultureInfo.InvariantCulture);
            sig.HttpUrl = storageSettings.ServiceUrl + "api/v1/" + userLoggedIn.Organization.Id + "/" + storageSettings.Name + "/";
            
            sig.HttpMethod = "DELETE";
            sig.HttpHeaders = new List<NameValuePair>();
            sig.HttpHeaders.Add(new NameValuePair("x-signature-date", sig.TimeStamp));

            sig.HttpHeaders.Add(new NameValuePair("Content-Type", "application/json; charset=UTF-8"));
            sig.HttpBody = JsonObject.Serialize(files);
            // The MD5 is taken from the already serialized body, so any change to HttpBody after
            // this line would no longer match the x-content-md5 header or the signature.
            var content_md5 = Convert.ToBase64String(AttachmentsUtils.GetMd5Hash2(sig.HttpBody));
            sig.HttpHeaders.Add(new NameValuePair("x-content-md5", content_md5));

            var uri = new Uri(sig.HttpUrl);
            // Unlike GetSignature, this canonical string has no query part and uses the path
            // without URL-decoding. Its last line holds the body's MD5.
            sig.Request = "DELETE\n" + uri.AbsolutePath + "\n" + sig.TimeStamp + "\n" + content_md5 + "\n";

            sig.Sign = "v1:" + Convert.ToBase64String(AttachmentsUtils.GetHMACBytes("HMACSHA512", sig.Request, System.Text.Encoding.UTF8.GetBytes(AttachmentsUtils.Decrypt(storageSettings.SecretKey))));
            sig.HttpHeaders.Add(new NameValuePair("Authorization", sig.Sign));

            sig.Success = true;

            return sig;
        }
    }
}
