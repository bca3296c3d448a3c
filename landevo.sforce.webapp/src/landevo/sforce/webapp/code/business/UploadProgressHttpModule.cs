/*
 * Intercepts uploads to two endpoints before ASP.NET reads them, reading the whole request body
 * itself so it can publish progress into the UploadInfo entry named by the UploadID query value.
 * Init subscribes Application_BeginRequest; that handler takes the HttpWorkerRequest, reads the
 * preloaded and remaining body into memory while moving progress from 0 to 50, then uses
 * reflection to write the collected bytes into the worker request's private preloaded-content
 * fields. The page or web service that handles the request afterwards then gets the buffered body
 * as preloaded content. Errors are logged and not rethrown, so the request still goes on.
 */
using System;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using landevo.cache;
using landevo.sforce.webapp;
using System.Collections.Specialized;
using System.IO;
using Resources;
using landevo.platform;

namespace landevo.sforce.webapp.code.business
{
    public class UploadProgressHttpModule : IHttpModule
    {
        public UploadProgressHttpModule()
        {
        }

        public string ModuleName
        {
            get { return "UploadProgress"; }
        }

        /// <summary>
        /// Only BeginRequest is hooked, which runs before the page or web service reads the request
        /// body.
        /// </summary>
        public void Init(HttpApplication application)
        {
            application.BeginRequest += (new EventHandler(this.Application_BeginRequest));
        }

        private void Application_BeginRequest(Object source,
             EventArgs e)
        {
            try
            {
                #region code
                HttpApplication app = (HttpApplication)source;
                HttpContext context = app.Context;
                HttpWorkerRequest request = GetWorkerRequest(context);

                // The path is lower-cased first, so any casing of the two endpoint paths matches;
                // every other request passes through untouched.
                switch (context.Request.AppRelativeCurrentExecutionFilePath.ToLower())
                {
                    case "~/ftp/attach.aspx"://normal file upload web form
                    case "~/webservices/public/ftpattachments/10.asmx"://file upload using webservice
                        try
                        {
                            // An empty body skips the work, which also keeps the divisions below
                            // from dividing by zero.
                            if (context.Request.ContentLength > 0)
                            {
                                int fileUploadSize = context.Request.ContentLength;
                                NameValueCollection requestQuery = context.Request.QueryString;
                                string progressKey = requestQuery["UploadID"];
                                // Without an UploadID there is no progress entry to update, so the
                                // body is left for ASP.NET to read as usual.
                                if ((progressKey != null) && (progressKey.Length > 0))
                                {
                                    MemoryStream buffer = new MemoryStream();
                                    // These are the bytes already received with the headers; the
                                    // rest has to come from ReadEntityBody.
                                    byte[] bytes = request.GetPreloadedEntityBody();
                                    UploadInfo info = UploadInfo.GetCurrent(progressKey);
                                    info.Progress = 0;
                                    info.ProgressStatus = ProgressStatus.Uploading2App;
                                    int pageSizeUploaded = 0;
                                    int totalSizeUploaded = 0;
                                    if (bytes != null)
                                    {
                                        totalSizeUploaded = bytes.Length;
                                        buffer.Write(bytes, 0, bytes.Length);
                                    }
                                    // Multiplying before dividing keeps integer precision: 200
                                    // preloaded bytes of a 1000-byte body give 50*200/1000 = 10.
                                    info.Progress = (int)(50 * totalSizeUploaded / fileUploadSize);
                                    int size = Global.ClientDataReadBufferSize;
                                    // The configured read size is raised to at least 2048 bytes.
                                    if (size < 2048)
                                        size = 2048;
                                    byte[] transferBuffer = new byte[size];
                                    while (totalSizeUploaded < fileUploadSize)
                                    {
                                        pageSizeUploaded = request.ReadEntityBody(transferBuffer, size);
                                        // A read of zero or less means no more data arrived, so
                                        // the loop ends even if fewer bytes than ContentLength
                                        // were collected.
                                        if (pageSizeUploaded <= 0)
                                            break;
                                        totalSizeUploaded += pageSizeUploaded;
                                        buffer.Write(transferBuffer, 0, pageSizeUploaded);
                                        // Same 0 to 50 scale with rounding: 333 of 1000 bytes
                                        // gives 16.65, shown as 17.
                                        info.Progress = (int)Math.Round(50d * ((double)totalSizeUploaded / fileUploadSize));
                                    }
                                    // Set to 50 even after an early break, the value the reading
                                    // phase always ends at.
                                    info.Progress = 50;
                                    info.HasClient2AppCompleted = true;
                                    info.ProgressStatus = ProgressStatus.Uploading2AppCompleted;
                                    transferBuffer = buffer.ToArray();
                                    Type t = request.GetType();
                                    BindingFlags instanceFieldFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                                    // Walks up from the runtime worker request type to the first
                                    // class that declares the private _preloadedContent field; if
                                    // none does, t ends as null and nothing is patched.
                                    while (t != null)
                                    {
                                        FieldInfo f = t.GetField("_preloadedContent", instanceFieldFlags);
                                        if (f != null)
                                            break;
                                        t = t.BaseType;
                                    }
                                    if (t != null)
                                    {
                                        // The two length fields, the content and its read flag are
                                        // set together so the request reports the buffered bytes
                                        // as its full preloaded body.
                                        t.GetField("_contentAvailLength", instanceFieldFlags).SetValue(request, transferBuffer.Length);
                                        t.GetField("_contentTotalLength", instanceFieldFlags).SetValue(request, transferBuffer.Length);
                                        t.GetField("_preloadedContent", instanceFieldFlags).SetValue(request, transferBuffer);
                                        t.GetField("_preloadedContentRead", instanceFieldFlags).SetValue(request, true);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures during the upload handling are logged and not rethrown.
                            Global.Log(ex, true);
                        }
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }
        }

        private HttpWorkerRequest GetWorkerRequest(HttpContext context)
        {
            // Gets the worker request through the IServiceProvider of HttpContext.Current.
            IServiceProvider provider = HttpContext.Current;
            return (HttpWorkerRequest)provider.GetService(
            typeof(HttpWorkerRequest));
        }

        public void Dispose()
        { }
    }
}
