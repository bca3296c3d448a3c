/*
 * Serves a file download through RangeRequestHandlerBase, driven by an encrypted "seed" request
 * value. GetRequestedFileInfo decrypts the seed into a query string with the attachment, version,
 * org and expiry date. It logs into Salesforce with the customer's FTP Attachments settings and,
 * while the link is not expired, has FTPAttachment fetch the attachment to a local file once per
 * handler instance. GetRequestedFileMimeType later reuses that LocalFileName. Expired links and
 * errors return a null FileInfo, with the message in ErrorMessage and a 200 text/html response.
 */
using System;
using System.IO;
using System.Web;
using landevo.sforce.webapp.code.business.ChunkUploader;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using Resources;
using landevo.cache;
using landevo.utils;
using System.IO.Compression;
using System.Collections.Specialized;

namespace landevo.sforce.webapp.code.business.fileDownload
{
    public class DownloadHandler : RangeRequestHandlerBase
    {
        /// <summary>
        /// Set after a successful fetch, so later calls on the same instance reuse LocalFileName
        /// instead of fetching again.
        /// </summary>
        bool IsDownlaod=false;
        /// <summary>
        /// The server-side path of the fetched copy; GetRequestedFileMimeType reads it too.
        /// </summary>
        string LocalFileName;

        #region implementation of RangeRequestHandlerBase

        public override FileInfo GetRequestedFileInfo(HttpContext context)
        {
            // Request.Params combines the query string, form, cookies and server variables.
            // Without a seed the method returns null and sets no error.
            if (context.Request.Params != null && context.Request.Params["seed"] != null)
            {

                try
                {
                     
                    string seed = context.Request.Params["seed"];
                    // A seed that cannot be decrypted throws and ends in the outer catch, which
                    // reports the exception message.
                    string decodedData = EncryptDecrypt.Decrypt(seed, Global.arrKey, Global.arrIV);

                    NameValueCollection data = System.Web.HttpUtility.ParseQueryString(decodedData);

                    string AttachmentID = data["AttachmentID"];
                    string VersionID = data["VersionID"];
                    string OrgID = data["OrgID"];
                    // A missing or malformed ExpiryDate throws into the outer catch.
                    DateTime ftp_linkExpiryDate = DateTime.Parse(data["ExpiryDate"], Global.GlobalDateFormat);
                    try
                    {
                        // Turns a decimal version such as "3.0" into "3"; text that does not parse
                        // is kept unchanged.
                        VersionID = ((int)double.Parse(VersionID)).ToString();
                    }
                    catch (Exception) { }
                    // Days truncates toward zero, so an expiry of today gives 0 and is accepted,
                    // while one a full day earlier gives -1 and is rejected.
                    TimeSpan timespan = ftp_linkExpiryDate - DateTime.Today;

                    // ws stays null when the customer, subscription or settings are missing, and
                    // is passed to DownloadAttachment that way.
                    SFService ws = null;
                    Customer cust = Business.GetCustomerByOrgID(OrgID);
                    if(cust!=null)
                    {
                        Subscription subscription = Business.GetSubscription(cust, (int)eSFApp.FTPAttachments);
                        if (subscription !=null)
                        {
                            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                            if (settings!=null)
                            {
                                ws = SFService.GetServiceByLogin(settings.EmailSettings.SalesforceUserProfile.Login, settings.EmailSettings.SalesforceUserProfile.Password);
                                ws.Package = settings.Package;
                            }
                            
                        }
                    }                    

                    if (timespan.Days > -1)
                    {

                        if (!IsDownlaod)
                        {
                            string DownloadMode = System.Guid.NewGuid().ToString();                            
                            FTPAttachment attachment = new FTPAttachment();
                            FileDownloadInfo downFile = attachment.DownloadAttachment(ws, AttachmentID, "-1", DownloadMode);
                            // Any non-empty error from the fetch is replaced by the generic
                            // no-file-found message.
                            if (downFile.eError.ErrorMessage != "")
                            {
                                this.ErrorMessage = Resources.FTPAttachmentsWebService10.NoFileFound;
                            }
                            else
                            {
                                this.FileName = downFile.FileName;
                                this.LocalFileName = downFile.LocalFileName;
                                this.IsDownlaod = true;
                            }
                        }
                        // A missing local file gives null even after a reported successful fetch.
                        if (System.IO.File.Exists(this.LocalFileName)) return new System.IO.FileInfo(this.LocalFileName);
                        else return null;
                    }
                    else
                    {
                        // Expired links answer with status 200 and text/html, and the expiry
                        // message goes in ErrorMessage.
                        context.Response.StatusCode = 200;
                        AddHeader(context.Response, "Content-Type", "text/html");

                        ErrorMessage = Resources.FTPAttachmentsWebService10.ExpiredDownloadLink;
                        return null;
                    }
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 200;
                    AddHeader(context.Response, "Content-Type", "text/html");
                    ErrorMessage = e.Message;
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps the local file's lowercased extension through Global.MIMEType. An empty mapped
        /// value falls back to the "exe" entry, an unknown extension to binary/octet-stream, and
        /// any lookup error to the "exe" entry. When there is no local file the result is an empty
        /// string.
        /// </summary>
        public override string GetRequestedFileMimeType(HttpContext context)
        {
            string mimeType = string.Empty;
            if (System.IO.File.Exists(LocalFileName))
            {
                System.IO.FileInfo oFileInfo = new System.IO.FileInfo(LocalFileName);
                try
                {
                    if (Global.MIMEType.ContainsKey(oFileInfo.Extension.ToLower()))
                    {
                        mimeType = Global.MIMEType[oFileInfo.Extension.ToLower()];
                        if (mimeType == string.Empty)
                            mimeType = Global.MIMEType["exe"];//for default content..
                    }
                    else
                        mimeType = "binary/octet-stream";
                }
                catch (Exception) { mimeType = Global.MIMEType["exe"]; }
            }
            return mimeType;
        }

        #endregion implementation of RangeRequestHandlerBase

    }
}
