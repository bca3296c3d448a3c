/*
 * File transfer endpoint. GET downloads a file version chosen by Id and an optional Version. POST
 * with a Save action stores the request body as a file through Engine.AttachFile. Each setting is
 * read first from a request header and only when that header is absent from the request params, so
 * a header overrides a param of the same name.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class fileController : PlatformApiController
    {
        protected override Error _Get()
        {
            Error error = sessionController.Authenticate(Request);
            if (!error.Success)
                return error;

            JsonObject headers = base.GetHeaders(Request);
            JsonObject Params = (JsonObject)error["params"];

            Session session = (Session)error.Data;

            // A missing or non-string Id stops the download with a validation error.
            string Id = headers["Id"] != null ? ((string)headers["Id"]) : ((string)Params["Id"]);
            error = ValidationHelper.IsNotNullAndOfType(typeof(string), "Id", Id, true);
            if (!error.Success)
                return error;

            // -1 is passed when no version is given; a present but non-numeric value such as "v2"
            // is rejected by validating null as an int.
            int Version = -1;

            string strVersion = headers["Version"] != null ? ((string)headers["Version"]) : ((string)Params["Version"]);
            if (!String.IsNullOrEmpty(strVersion) && !int.TryParse(strVersion, out Version))
                return ValidationHelper.IsNotNullAndOfType(typeof(int), "strVersion", null, true);

            return Engine.DownloadFile(session.Id, Id, Version);
        }

        protected override Error _Post()
        {
            Error serror = sessionController.Authenticate(Request);
            if (!serror.Success)
                return serror;

            JsonObject headers = base.GetHeaders(Request);
            ApiAction apiAction = null;
            // An action header lets a raw upload name its action without a JSON ApiAction, since
            // the body here is the file content itself.
            if (headers["action"] == null)
            {
                apiAction = (ApiAction)serror["apiaction"];
                if (apiAction.Data == null)
                    return new Error(ErrorCode.NullValueNotAllowed, "Data");
            }
            else
            {
                apiAction = new ApiAction();
                apiAction.Action = (string)headers["action"];
            }

            JsonObject Params = (JsonObject)serror["params"];

            Session session = (Session)serror.Data;

            switch (apiAction.ActionEnum)
            {
                case EnumAction.Save:
                    File file = new File();
                    file.Comments = headers["Comments"] != null ? ((string)headers["Comments"]) : ((string)Params["Comments"]);
                    if (headers["ParentId"] != null)
                        file.Parent = new DatabaseObject() { Id = ((string)headers["ParentId"]) };
                    else if (Params["ParentId"] != null)
                        file.Parent = new DatabaseObject() { Id = ((string)Params["ParentId"]) };

                    // NewVersion defaults to false and accepts only values bool.TryParse
                    // understands, such as "true" or "False"; anything else is rejected.
                    bool NewVersion = false;
                    string strNewVersion = headers["NewVersion"] != null ? ((string)headers["NewVersion"]) : ((string)Params["NewVersion"]);
                    if (!String.IsNullOrEmpty(strNewVersion) && !bool.TryParse(strNewVersion, out NewVersion))
                        return ValidationHelper.IsNotNullAndOfType(typeof(bool), "NewVersion", null, true);

                    file.MimeType = headers["MimeType"] != null ? ((string)headers["MimeType"]) : ((string)Params["MimeType"]);
                    file.Name = headers["Name"] != null ? ((string)headers["Name"]) : ((string)Params["Name"]);
                    // Name and Storage are required; Id, MimeType, Comments and ParentId may stay
                    // null.
                    if(file.Name == null)
                        return ValidationHelper.IsNotNullAndOfType(typeof(string),"Name", null, true);
                    
                    file.Id = headers["Id"] != null ? ((string)headers["Id"]) : ((string)Params["Id"]);

                    if (headers["Storage"] != null)
                        file.Storage = new FileStorage() { Name = ((string)headers["Storage"]) };
                    else if (Params["Storage"] != null)
                        file.Storage = new FileStorage() { Name = ((string)Params["Storage"]) };
                    else
                        return ValidationHelper.IsNotNullAndOfType(typeof(string), "Storage", null, true);

                    // The whole body is read synchronously into memory and passed to AttachFile as
                    // the file content.
                    var task = this.Request.Content.ReadAsByteArrayAsync();
                    task.Wait();

                    serror = Engine.AttachFile(session.Id, file, task.Result, NewVersion);
                    return serror;

                default:
                    return new Error(ErrorCode.OperationNotSupported);
            }
        }
    }
}
