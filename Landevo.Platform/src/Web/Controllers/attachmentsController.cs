/*
 * Web API actions for attachments: the file size limit, field lists for the create, list and query
 * views, storage profile types, and fetching, updating, versioning and deleting attachment
 * records, plus upload signatures. Each action authenticates the request and passes the session Id
 * to Engine. Field lists come from the public properties when those are set and otherwise from
 * AttachmentsManager.Settings, and are filtered against the Attachment object's field definitions.
 * Most failures are thrown as exceptions carrying the Error's DebugMessage, while DeleteAttachment
 * returns a failed authentication as an Error and GetSignature returns null.
 */
using Landevo.Platform.Objects;
using Landevo.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace Landevo.Platform.Web.Controllers
{
    public class attachmentsController : ApiController
    {
        #region Properties

        public string ParentId { get; set; }

        public string Folder { get; set; }

        public string FieldName { get; set; }

        public string Profile { get; set; }

        public string DisplayFields { get; set; }

        public string FieldsOnCreate { get; set; }

        public bool FieldsOnUpdate { get; set; }

        /// <summary>
        /// Read-only mirror of FieldsOnUpdate.
        /// </summary>
        public bool DisplayFieldsOnUpdate
        {
            get
            {
                return FieldsOnUpdate;
            }
        }

        /// <summary>
        /// A byte count held as text; GetMaxFileSize uses it instead of the configured default
        /// whenever it is not blank.
        /// </summary>
        public string MaxBytesSize { get; set; }

        #endregion

        // Get: api/attachments/getmaxfilesize
        [ActionName("GetMaxFileSize")]
        [HttpGet]
        public Int64 GetMaxFileSize()
        {


            // The limit starts from Settings.MaxFileSizeMB multiplied by long constants, so 10
            // gives 10 × 1024 × 1024 = 10485760 bytes without int overflow, and MaxBytesSize
            // replaces it when set.
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            // Default File Size
            Int64 MaxFileSize = AttachmentsManager.Settings.MaxFileSizeMB * 1024L * 1024L;

            // Get File Size for the context from data dictionary
            if (!string.IsNullOrWhiteSpace(MaxBytesSize))
            {
                // Text that Convert.ToInt64 cannot parse, such as "10MB", or a number outside the
                // Int64 range is rethrown as an exception carrying the Error's DebugMessage.
                try
                {
                    MaxFileSize = Convert.ToInt64(MaxBytesSize);
                }
                catch (Exception e)
                {

                    throw new Exception(new Error(e).DebugMessage);
                }
                
            }

            return MaxFileSize;
        }

        // Get: api/attachments/GetCreateFieldDefs
        [ActionName("GetCreateFieldDefs")]
        [HttpGet]
        public string GetCreateFieldDefs()
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            // FieldsOnCreate, when not blank, takes the place of the configured OnCreateFields.
            string strFlds = string.IsNullOrWhiteSpace(FieldsOnCreate) ? AttachmentsManager.Settings.OnCreateFields : FieldsOnCreate;

            // Definitions are fetched with DeletedOption.All, whereas SaveAttachmentSettings
            // validated names against NonDeletedOnly definitions.
            Err = Engine.GetObjectFields(Session.Id, nameof(Attachment), DeletedOption.All);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            Dictionary<string, FieldDef> objFldDefs = Err.Data as Dictionary<string, FieldDef>;

            List<string> strValidFlds = new List<string>();
            List<string> strInvalidFlds = new List<string>();

            // Entries are not trimmed, so "Name, Size" looks up " Size"; any unknown entry makes
            // this call throw a NoSearchFields error listing all of them, while the display and
            // query variants drop unknown entries.
            foreach(string strFld in strFlds.Split(','))
            {
                if (objFldDefs.ContainsKey(strFld))
                {
                    strValidFlds.Add(strFld);
                }
                else
                {
                    strInvalidFlds.Add(strFld);
                }
            }

            if ( strInvalidFlds.Count > 0 )
            {
                throw new Exception(new Error(ErrorCode.NoSearchFields, strInvalidFlds.ToArray()).DebugMessage );
            }

            return String.Join(",", strValidFlds.ToArray());
        }

        // Get: api/attachments/getdisplayfielddefs
        [HttpGet]
        [ActionName("GetDisplayFieldDefs")]
        public string GetDisplayFieldDefs()
        {

            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            // DisplayFields, when not blank, takes the place of the configured ListFields.
            string strFlds = string.IsNullOrWhiteSpace(DisplayFields) ? AttachmentsManager.Settings.ListFields : DisplayFields;

            Err = Engine.GetObjectFields(Session.Id, nameof(Attachment), DeletedOption.All);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            Dictionary<string, FieldDef> objFldDefs = Err.Data as Dictionary<string, FieldDef>;

            List<string> strValidFlds = new List<string>();

            // Unknown names are dropped without error, so "Name,Bogus" returns "Name".
            foreach (string strFld in strFlds.Split(','))
            {
                if (objFldDefs.ContainsKey(strFld))
                {
                    strValidFlds.Add(strFld);
                }
            }

            return String.Join(",", strValidFlds.ToArray());
        }

        // Get: api/attachments/GetQueryFieldDefs
        [HttpGet]
        [ActionName("GetQueryFieldDefs")]
        public string GetQueryFieldDefs()
        {

            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            string strFlds1 = string.IsNullOrWhiteSpace(FieldsOnCreate) ? AttachmentsManager.Settings.OnCreateFields : FieldsOnCreate;
            string strFlds2 = string.IsNullOrWhiteSpace(DisplayFields) ? AttachmentsManager.Settings.ListFields : DisplayFields;
            // Each list falls back to its setting on its own, and the comma is added only when the
            // display list is non-blank: "Name,Size" and "Owner" give "Name,Size,Owner". A field
            // in both lists appears twice, since nothing removes duplicates.
            string strFlds = strFlds1 + (string.IsNullOrWhiteSpace(strFlds2)? "" :  "," + strFlds2);

            Err = Engine.GetObjectFields(Session.Id, nameof(Attachment), DeletedOption.All);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            Dictionary<string, FieldDef> objFldDefs = Err.Data as Dictionary<string, FieldDef>;

            List<string> strValidFlds = new List<string>();

            // As in GetDisplayFieldDefs, untrimmed entries that match no definition are dropped.
            foreach (string strFld in strFlds.Split(','))
            {
                if (objFldDefs.ContainsKey(strFld))
                {
                    strValidFlds.Add(strFld);
                } 
            }

            return String.Join(",", strValidFlds.ToArray());
        }

        // Get: api/attachments/getstoragetypes
        [HttpGet]
        [ActionName("GetStorageTypes")]
        public string GetStorageTypes( )
        {

            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;


            Dictionary<string, string> StorageTypes = new Dictionary<string, string>();

            Err = Engine.GetAllSettings(Session.Id, "StorageSettings");
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            // The settings come keyed by name as DatabaseObjects, as GetStorageSettingsNames reads them.
            Dictionary<string, DatabaseObject> storageProfiles = Err.Data as Dictionary<string, DatabaseObject> ;

            // The foreach casts each value to StorageSettings, and Dictionary.Add throws if two
            // profiles share a Name.
            foreach (StorageSettings storageProfile in storageProfiles.Values.ToArray() )
            {
                StorageTypes.Add(storageProfile.Name, storageProfile.Type);
            }

            // The result maps each profile name to its Type, such as main to amazons3, serialized
            // as JSON text.
            return JsonObject.Serialize(StorageTypes);
        }

        // Get: api/attachments/getattachments?strOptions
        [ActionName("GetAttachments")]
        [HttpGet]
        public Attachment[] GetAttachments(string strOptions)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;


            // strOptions is passed to Engine unparsed.
            Err = Engine.GetAttachments(Session.Id, strOptions);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            
            // A Data of another type becomes a null response rather than an empty array.
            Attachment[] attachments = Err.Data as Attachment[];

            return attachments;
        }

        // Post: api/attachments/deleteattachment
        [ActionName("DeleteAttachment")]
        [System.Web.Http.HttpPost]
        public Error DeleteAttachment( JsonObject options)
        {

            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                return Err;
            }
            Session Session = (Session)Err.Data;

            // The arguments arrive as a JSON string inside the strOptions member and are parsed
            // again here; a missing or non-boolean DeleteFromStorage makes the bool cast throw.
            JsonObject odp = JsonObject.Deserialize(options["strOptions"] as string, nameof(JsonObject));
            string strId = (string)odp["Id"];

            bool bDeleteFromStorage = (bool)odp["DeleteFromStorage"];

            return Engine.DeleteAttachment(Session.Id, strId , bDeleteFromStorage);
        }

        // Post: api/attachments/updateattachment
        [ActionName("UpdateAttachment")]
        [System.Web.Http.HttpPost]
        public Error UpdateAttachment( JsonObject action)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            // The attachment text is deserialized to an Attachment and serialized again before
            // reaching Engine; strVersionId is null when absent or not a string.
            Attachment record = (Attachment)(object)JsonObject.Deserialize(action["strAttachment"] as string, nameof(Attachment));
 
            string strVersionId = action["strVersionId"] as string;

            return Engine.UpdateAttachment(Session.Id, JsonObject.Serialize(record), strVersionId);
        }

        // Post: api/attachments/addattachmentversion
        [ActionName("AddAttachmentVersion")]
        [System.Web.Http.HttpPost]
        public Error AddAttachmentVersion(Attachment record)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            // The bound Attachment is handed to Engine as serialized JSON text.
            return Engine.AddAttachmentVersion(Session.Id, JsonObject.Serialize(record));
        }

        // Get: api/attachments/getSignature?strRequest={""}
        [HttpGet]
        [ActionName("GetSignature")]
        public Signature GetSignature(string strRequest)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;


            // A parse result that is not a SignatureRequest becomes null and is still passed to
            // Engine; a failed signing returns null rather than throwing.
            SignatureRequest request = ((object)Landevo.Platform.Objects.JsonObject.Deserialize(strRequest, nameof(SignatureRequest) ) as SignatureRequest);
            Err = Engine.GetSignature(Session.Id, request);
            if (!Err.Success)
            {
                return null;
            }

            Signature signature = Err.Data as Signature;
            return signature;
        }
    }
}
