/*
 * For requests to ~/ftp/attach.aspx carrying an UploadID query value, reads the whole request body
 * itself at BeginRequest. While reading, it reports progress from 0 to 50 into the UploadInfo for
 * that ID. It then writes the buffered body into the worker request's private preloaded-content
 * fields by reflection and marks it as read, so later handling sees the buffer as the complete
 * body. Requests to other paths pass through untouched. The remaining helpers compare a length
 * with the httpRuntime limit and end a request that exceeds it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Web;
using System.Web.Configuration;
using landevo.cache;
using System.Collections.Specialized;
using Resources;
using System.Runtime;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code.business.fileUpload
{
    public class UploadModule:IHttpModule
    {
        private const string C_MARKER="multipart/form-data; charset=UTF-8; boundary=";
        private const string B_MARKER = "boundary=";
        public UploadModule()
        {

        }

        public void Init(HttpApplication context)
        {
            // BeginRequest is the earliest pipeline event, so the body is taken before any other
            // stage reads it.
            context.BeginRequest += new EventHandler(Context_AuthenticateRequest);
        }

        public void Dispose()
        {
        }

        private void Context_AuthenticateRequest(object sender, EventArgs e)
        {
            HttpApplication source = sender as HttpApplication;
            HttpContext context = source.Context;
            HttpWorkerRequest workerRequest = GetWorkerRequest(context);
            // The path is lowercased, so the match ignores case.
            string path = context.Request.AppRelativeCurrentExecutionFilePath.ToLower();
            switch (path)
            {
                case "~/ftp/attach.aspx":
                    if (context.Request.ContentLength > 0)
                    {
                        int contentLength = context.Request.ContentLength;
                        NameValueCollection queryString = HttpUtility.ParseQueryString(context.Request.Url.Query);
                        string uploadID = queryString["UploadID"];
                        // Requests without an UploadID are left as they are.
                        if (uploadID != null && uploadID.Length > 0)
                        {
                            MemoryStream localMemoryStream = new MemoryStream();
                            // These are the bytes the server already received before the module
                            // ran, and they count toward progress first.
                            byte[] preloadedBody = workerRequest.GetPreloadedEntityBody();
                            UploadInfo info = UploadInfo.GetCurrent(uploadID);
                            info.Progress = 0;
                            info.ProgressStatus = Resources.ProgressStatus.Uploading2App;
                            int length = 0;
                            int totalBytesRead = 0;
                            if (preloadedBody != null)
                            {
                                totalBytesRead = preloadedBody.Length;
                                localMemoryStream.Write(preloadedBody, 0, preloadedBody.Length);
                            }
                            // Integer arithmetic: 40,960 preloaded bytes of 409,600 gives 50 *
                            // 40960 / 409600 = 5.
                            info.Progress = 50 * totalBytesRead / contentLength;
                            int size = Global.ClientDataReadBufferSize;
                            // The read buffer is at least 2048 bytes, whatever size is configured.
                            if (size < 2048) size = 2048;
                            byte[] buffer = new byte[size];
                            while (totalBytesRead < contentLength)
                            {
                                length = workerRequest.ReadEntityBody(buffer, size);
                                // A read of zero or less ends the loop with whatever has arrived;
                                // the code below still marks the client-to-app step complete.
                                if (length <= 0) break;
                                totalBytesRead += length;
                                localMemoryStream.Write(buffer, 0, length);
                                // Example: 307,200 of 409,600 bytes gives 37.5, which Math.Round
                                // turns into 38 (the even neighbour).
                                info.Progress = (int)Math.Round(50 * ((double)totalBytesRead / (double)contentLength));
                            }
                            // Progress is set to 50 even if the body ended early.
                            info.Progress = 50;
                            info.HasClient2AppCompleted = true;
                            info.ProgressStatus = Resources.ProgressStatus.Uploading2AppCompleted;
                            // The buffer now holds the whole body, preloaded part included.
                            buffer = localMemoryStream.ToArray();

                            System.Type typeOfRequestWorker = workerRequest.GetType();
                            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                            // Walks up the class chain to the first type that declares
                            // _preloadedContent, because GetField on a derived type does not
                            // return private fields declared in its base classes.
                            for (; typeOfRequestWorker != null; typeOfRequestWorker = typeOfRequestWorker.BaseType)
                            {
                                FieldInfo preLoadedContent = typeOfRequestWorker.GetField("_preloadedContent", flags);
                                if (preLoadedContent != null)
                                {
                                    break;
                                }
                            }
                            // When no type in the chain declares the field, nothing is rewritten.
                            if (typeOfRequestWorker != null)
                            {
                                // The length, the content and the read flag are set together so
                                // the runtime treats the buffer as the whole, already-loaded body.
                                typeOfRequestWorker.GetField("_contentTotalLength", flags).SetValue(workerRequest, buffer.Length);
                                typeOfRequestWorker.GetField("_preloadedContent", flags).SetValue(workerRequest, buffer);
                                typeOfRequestWorker.GetField("_preloadedContentRead", flags).SetValue(workerRequest, true);
                            }
                        }
                    }
                    break;
                default:break;
            }
        }

        #region calling methods
        private void fs_FileStarted(object sender, string fileName, object identifier)
        {
        }

        /// <summary>
        /// Passes the failure to Global.Log.
        /// </summary>
        private void fs_FileCompletedError(object sender, string fileName, object identifier, Exception ex)
        {
            Global.Log(ex, true);
        }

        private void fs_FileCompleted(object sender, string fileName, object identifier)
        {
        } 
        #endregion

        #region Obtain current web request

        /// <summary>
        /// HttpContext implements IServiceProvider, and asking it for HttpWorkerRequest returns the
        /// underlying worker. That request demands UnmanagedCode permission, which the assert
        /// supplies so callers lacking it do not fail.
        /// </summary>
        private HttpWorkerRequest GetWorkerRequest(HttpContext context)
        {
            var httpContext = (IServiceProvider)context;
            new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Assert();
            return (HttpWorkerRequest)httpContext.GetService(typeof(HttpWorkerRequest));
        }

        /// <summary>
        /// Delegates to the processor of the UploadManager singleton.
        /// </summary>
        private IFileProcessor GetProcessor() { return UploadManager.Instance.GetProcessor(); }
        #endregion Web Request

        #region Small IO Buffer
        /// <summary>
        /// Both sides are in kilobytes: 5,000,000 bytes gives 4882 KB, over the 4096 KB default, so
        /// the request is ended. IIS 7 is detected by the worker request's type name.
        /// </summary>
        private void PersistStatus(string key, long length, HttpApplication app, HttpWorkerRequest worker)
        {

            if ((length / 1024) > GetMaxRequestLength(app.Context))
            {
                EndRequestOnRequestLengthExceeded(app.Context.Response, worker, app.Context, (worker.GetType().FullName == "System.Web.Hosting.IIS7WorkerRequest"));
            }
        }


        /// <summary>
        /// Falls back to 4096 KB, the ASP.NET default, when the httpRuntime section cannot be read.
        /// </summary>
        private int GetMaxRequestLength(HttpContext context)
        {
            const int DEFAULT_MAX_REQUEST_LENGTH = 4096;
            HttpRuntimeSection section = context.GetSection("system.web/httpRuntime") as HttpRuntimeSection;

            if (section == null)
            {
                return DEFAULT_MAX_REQUEST_LENGTH;
            }

            return section.MaxRequestLength;
        }


        /// <summary>
        /// The code comes from UploadConfigurationSection, or 400 when no configuration exists.
        /// </summary>
        private int LengthExceededHttpCode
        {
            get
            {
                UploadConfigurationSection config = UploadConfigurationSection.GetConfig();
                const int k_default = 400;
                if (config != null)
                {
                    return config.LengthExceededHttpCode;
                }
                return k_default;
            }
        }
        /// <summary>
        /// On IIS 7, the response's non-public CloseConnectionAfterError is invoked by reflection
        /// first. The method then always throws, so it never returns.
        /// </summary>
        private void EndRequestOnRequestLengthExceeded(HttpResponse response, HttpWorkerRequest worker, HttpContext context, bool isIIS7)
        {
            if (isIIS7)
            {
                typeof(HttpResponse).GetMethod("CloseConnectionAfterError", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(response, null);
            }
            throw new HttpException(LengthExceededHttpCode, "Maximum request length exceeded");
        }
        #endregion
    }
}
