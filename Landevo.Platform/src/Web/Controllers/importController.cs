/*
 * Import endpoint. For a Save action, POST imports the raw request body into an object type
 * through Importer.Import, driven by the objectName and mappingId headers. For ParseHeader, it
 * passes CSV text from the ApiAction data to Importer.ParseHeader. GET is not supported.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class importController : PlatformApiController
    {
        protected override Error _Get()
        {
            return new Error(ErrorCode.OperationNotSupported);
        }

        protected override Error _Post()
        {
            
            try
            {
                Error error = sessionController.Authenticate(Request);
                if (!error.Success)
                    return error;

                // Headers are flattened as in CustomApiController.GetHeaders, with repeated values
                // joined by commas.
                JsonObject headers = new JsonObject();
                foreach (var header in Request.Headers)
                {
                    headers[header.Key] = String.Join(",", header.Value);
                }

                ApiAction apiAction = null;

                // As for file uploads, an action header replaces the JSON ApiAction so the body
                // can carry the raw import data.
                if (headers["action"] == null)
                {
                    apiAction = (ApiAction)error["apiaction"];
                    if (apiAction.Data == null)
                        return new Error(ErrorCode.NullValueNotAllowed, "Data");
                }
                else
                {
                    apiAction = new ApiAction();
                    apiAction.Action = (string)headers["action"];
                }
                JsonObject Params = (JsonObject)error["params"];
                Session session = (Session)error.Data;

                switch (apiAction.ActionEnum)
                {
                    case EnumAction.Save:
                        // The body is handed over as unread HttpContent, and the headers are not
                        // validated here, so a missing objectName or mappingId reaches Importer as
                        // null.
                        error = Importer.Import(session.Id, (string)headers["objectName"], (string)headers["mappingId"], Request.Content);
                        return error;

                    case EnumAction.ParseHeader:
                        JsonObject dataParams = (JsonObject)apiAction.Data;
                        // The CSV text is optional at this layer, so a null string can reach
                        // ParseHeader.
                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.CSVData", dataParams["csvData"], false);
                        if (!error.Success)
                            return error;
                        string CSVData = (string)dataParams["CSVData"];

                        return Importer.ParseHeader(CSVData);
                    default:
                        return new Error(ErrorCode.OperationNotSupported);
                
                }
               
            }
            catch (Exception exp)
            {
                return new Error(exp);
            }
        }
    }
}
