/*
 * HTTP actions for reading and saving the organisation's attachment settings, managing named
 * storage profiles and issuing signatures. Each action first authenticates the request and uses
 * the resulting session Id for every Engine call; most failures are thrown as exceptions carrying
 * the Error's DebugMessage, though some paths return the Error itself. Saving attachment settings
 * checks each named field against the Attachment object's field definitions before update or
 * create, and storage profiles get a generated, encrypted AES secret key when they have none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class SettingsController : ApiController
    {

        // Get: api/settings/getattachmentsettings
        [HttpGet]
        [ActionName("GetAttachmentSettings")]
        public Landevo.Platform.Objects.AttachmentSettings GetAttachmentSettings()
        {
            // Authenticate resolves the request to a Session whose Id scopes the Engine calls;
            // this GET throws on failure, while SaveAttachmentSettings returns the failed Error
            // instead.
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            Err = Engine.GetOrgDefaultsSetting(Session.Id, "AttachmentSettings");
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            // The as cast yields null if Data is not AttachmentSettings, and that null becomes the
            // response body.
            AttachmentSettings keySetting = Err.Data as AttachmentSettings;

            return keySetting;
        }

        // Post: api/settings/saveattachmentsettings
        [ActionName("SaveAttachmentSettings")]
        [System.Web.Http.HttpPost]
        public Error SaveAttachmentSettings(AttachmentSettings setting)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                return Err;
            }
            Session Session = (Session)Err.Data;

            // Field definitions of the Attachment object, keyed by field name and fetched with
            // NonDeletedOnly, are what each configured name is checked against.
            Err = Engine.GetObjectFields( Session.Id, "Attachment", DeletedOption.NonDeletedOnly);

            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            // Check for invalid field names

            Dictionary<string, FieldDef> objFieldDefs = Err.Data as Dictionary<string, FieldDef>;

            // Check File Versioning : Field to Append in file name
           
            if (!string.IsNullOrWhiteSpace(setting.FileNameFieldToAppend))
            {
                // Only this field is stored back trimmed, so " Title " is saved as "Title".
                string fieldName = setting.FileNameFieldToAppend.Trim();
                if (!objFieldDefs.ContainsKey(fieldName) || objFieldDefs[fieldName] == null)
                {
                    throw new Exception("Field " + fieldName + " provided in 'File Name : Field To Append' is not a valid field for attachment object.");
                }
                else
                {
                    setting.FileNameFieldToAppend = fieldName;
                }
            }

            // Check list Fields
            if (!string.IsNullOrWhiteSpace(setting.ListFields))
            {
                string strFlds = setting.ListFields;
                // Each comma-separated entry is trimmed before lookup, but the list is saved as
                // sent; an empty entry, such as the one after the trailing comma in "Name,Size,",
                // is looked up as "" and rejected unless a field has that name.
                string[] arrFlds = strFlds.Split(',');
                foreach (string strFld in arrFlds)
                {
                    string fldName = strFld.Trim();
                    if (!objFieldDefs.ContainsKey(fldName) || objFieldDefs[fldName] == null)
                    {
                        throw new Exception("Field [" + fldName + "] provided in 'Fields : Related List' is not a valid field for attachment object.");
                    }
                }
            }

            // CheckOnCreate Fields
            if (!string.IsNullOrWhiteSpace(setting.OnCreateFields))
            {
                // Validated the same way as ListFields, and likewise saved untrimmed.
                string strFlds = setting.OnCreateFields;
                string[] arrFlds = strFlds.Split(',');
                foreach (string strFld in arrFlds)
                {
                    string fldName = strFld.Trim();
                    if (!objFieldDefs.ContainsKey(fldName) || objFieldDefs[fldName] == null)
                    {
                        throw new Exception("Field [" + fldName + "] provided in 'Fields : On Create' is not a valid field for attachment object.");
                    }
                }
            }

            // Save settings: the org default row that GetOrgDefaultsSetting reads is updated in place;
            // the attachment jobs read it again at their next call.
            Err = Engine.GetOrgDefaultsSetting(Session.Id, "AttachmentSettings");
            // A successful lookup supplies the existing record's Id so Update overwrites it; any
            // failed lookup leads to Create.
            if (Err.Success)
            {
                setting.Id = ((DatabaseObject)Err.Data).Id;
                Err = Engine.Update(Session.Id, setting);
            }
            else
                Err = Engine.Create(Session.Id, setting);
            // After a successful save the static AttachmentsManager.s_settings is replaced with a
            // new AttachmentSettings instance; a failed save leaves it as it was.
            if (Err.Success)
                AttachmentsManager.s_settings = new AttachmentSettings();
            return Err;
        }

        // Get: api/settings/getstoragesettings?strProfile=
        [HttpGet]
        [ActionName("GetStorageSettings")]
        public StorageSettings GetStorageSettings(string strProfile)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            // NoSuchSetting means the profile does not exist yet and is created below with
            // defaults; any other failure throws.
            Err = Engine.GetNamedSetting(Session.Id, "StorageSettings", strProfile);
            if (!Err.Success && Err.ErrorCode != ErrorCode.NoSuchSetting)
            {
                throw new Exception(Err.DebugMessage);
            }

            StorageSettings setting = Err.Data as StorageSettings;
            // An existing profile is returned with Password cleared, so this response carries no
            // stored password.
            if (setting != null)
            {
                setting.Password = null;
                return setting;
            }

            // New profile

            // Apply defaults
            setting = new StorageSettings() {
                Name = strProfile,
                Type = "amazons3",
                Class = "STANDARD",
                DefaultAccess = "private"
            };

            // Generate Secret Key
            System.Security.Cryptography.AesCryptoServiceProvider crypto = new System.Security.Cryptography.AesCryptoServiceProvider();
            // A 256-bit AES key is 32 bytes, which Base64 turns into 44 characters; that text is
            // passed through AttachmentsUtils.Encrypt before being stored as SecretKey.
            crypto.KeySize = 256;
            crypto.GenerateKey();

            byte[] key = crypto.Key;
            setting.SecretKey = AttachmentsUtils.Encrypt( Convert.ToBase64String(key));
            
            // The profile is stored as a StorageSettings record, the table GetNamedSetting reads.
            Err = Engine.Create(Session.Id, setting);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            // The new profile is read back so the response reflects what was stored, and its
            // Password is cleared like an existing profile's.
            Err = Engine.GetNamedSetting(Session.Id, "StorageSettings", strProfile);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            setting = Err.Data as StorageSettings;
            setting.Password = null;

            return setting;
        }

        // Get: api/settings/getstoragesettingsnames
        [ActionName("GetStorageSettingsNames")]
        [HttpGet]
        public string[] GetStorageSettingsNames()
        {
             Error Err = sessionController.Authenticate(this.Request);
             if (!Err.Success)
             {
                 throw new Exception(Err.DebugMessage);
             }
             Session Session = (Session)Err.Data;

             Err = Engine.GetAllSettings( Session.Id, "StorageSettings");
             if (!Err.Success)
             {
                 throw new Exception(Err.DebugMessage);
             }

             // The dictionary keys are returned unchanged; a Data that is not this dictionary type
             // gives a null response rather than an empty array.
             Dictionary < string, DatabaseObject> settings  = Err.Data as Dictionary < string, DatabaseObject> ;

             if ( settings == null )
            {
                return null;
            }

            return settings.Keys.ToArray();
        }

        // Post: api/settings/savestoragesettings
        [System.Web.Http.HttpPost]
        [ActionName("SaveStorageSettings")]
        public Error SaveStorageSettings(StorageSettings setting)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            if (!string.IsNullOrWhiteSpace(setting.Name))
            {
                setting.Name = setting.Name;
            }
            // The password is encrypted before saving. A blank password keeps the stored one.
            if (!string.IsNullOrWhiteSpace( setting.Password))
            {
                setting.Password = AttachmentsUtils.Encrypt(setting.Password);
            }
            else
            {
                Err = Engine.GetNamedSetting(Session.Id, "StorageSettings", setting.Name);
                // A failed lookup or a non-StorageSettings result leaves Password blank.
                StorageSettings existing = Err.Success ? Err.Data as StorageSettings : null;
                if (existing != null)
                {
                    setting.Password = existing.Password;
                }
            }
            // Only a blank SecretKey is replaced, using the same generate, encode and encrypt
            // steps as GetStorageSettings; a key sent by the client is saved as is.
            if (string.IsNullOrWhiteSpace( setting.SecretKey))
            {
                System.Security.Cryptography.AesCryptoServiceProvider crypto = new System.Security.Cryptography.AesCryptoServiceProvider();
                crypto.KeySize = 256;
                crypto.GenerateKey();

                byte[] key = crypto.Key;
                setting.SecretKey = AttachmentsUtils.Encrypt(Convert.ToBase64String(key));
            }

            
            // The profile is passed to Create whether or not a profile with this name already
            // exists.
            return Engine.Create(Session.Id, setting);
        }

        // DELETE: api/settings/deletestoragesettings
        [ActionName("DeleteStorageSettings")]
        [HttpDelete]
        public Error DeleteStorageSettings(string strProfile)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                return Err;
            }
            Session Session = (Session)Err.Data;

            // Check if profile exists
            Err = Engine.GetNamedSetting(Session.Id, "StorageSettings", strProfile);
            // A failed lookup throws here; a success without a StorageSettings payload throws the
            // not-found message below.
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }

            StorageSettings setting = Err.Data as StorageSettings;
            if ( setting == null)
            {
                throw new Exception ("Storage settings for profile [" + strProfile + "] not found.");
            }

            // Single quotes are doubled because the name is inserted into SQL string literals; a
            // profile named main's becomes 'main''s'.
            string safeProfile = strProfile == null ? null : strProfile.Replace("'", "''");

            // Check if any attachment is using the storage profile
            string strQuery = string.Format("Select Id From [{0}] Where StorageProfile = '{1}'", nameof(Attachment), safeProfile);
            // Deletion is refused while any non-deleted Attachment names this profile in its
            // StorageProfile column.
            Err = Engine.Query( Session.Id, strQuery, DeletedOption.NonDeletedOnly);
            if (!Err.Success)
            {
                return Err;
            }

            Attachment[] atts = Err.Data as Attachment[];
            if (atts != null && atts.Length > 0)
            {
                throw new Exception("Storage profile [" + strProfile + "] is already being used by one or more Attachments, hence can not be deleted.");
            }

            strQuery = string.Format("Select Id From [{0}] Where Name = '{1}'", nameof(StorageSettings), safeProfile);
            Err = Engine.Query(Session.Id, strQuery,  DeletedOption.NonDeletedOnly);
            if (!Err.Success)
            {
                return Err;
            }

            // The record to delete is the first row of a second query by name; if several
            // non-deleted rows share the name, only that first one is deleted.
            StorageSettings dbSettings = (Err.Data as StorageSettings[])[0];

            // Delete
            return Engine.Delete(Session.Id, dbSettings);
        }

        // Get: api/settings/getsignature
        [HttpGet]
        [ActionName("GetSignature")]
        public Signature GetSignature(SignatureRequest request)
        {
            Error Err = sessionController.Authenticate(this.Request);
            if (!Err.Success)
            {
                throw new Exception(Err.DebugMessage);
            }
            Session Session = (Session)Err.Data;

            // Unlike attachmentsController.GetSignature, which returns null when signing fails,
            // this action throws.
            Err = Engine.GetSignature( Session.Id, request);
            if (!Err.Success)
            {
                throw new Exception( Err.DebugMessage);
            }

            Signature signature = Err.Data as Signature;
            return signature;
        }
    }
}
