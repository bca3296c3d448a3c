/*
 * Manages file attachments: it loads the attachment settings and named storage profiles, creates
 * attachments and numbered versions, updates and deletes them, lists them for a parent record, and
 * obtains storage signatures. Each public method takes a Command and the calling User and reports
 * through an Error whose Data carries the result. GetSignature and DeleteAttachment resolve the
 * record's storage profile and hand off to a provider class chosen by the profile's Type:
 * amazons3, localdisk/ftp/sftp, or azureblob. AddAttachmentVersion reserves an InProgress version
 * and its file path, and UpdateAttachment later copies that version's file onto the attachment
 * when the status sent is Completed. SQL text is built with string formatting, with values passed
 * through EscapeSqlValue and field names checked by IsSafeFieldName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Landevo.Database;
using Landevo.Platform.Objects;
using Landevo.Platform.Resources;

namespace Landevo.Platform
{
    internal class AttachmentsManager
    {
        /// <summary>
        /// Settings shared by every method through the Settings property; a null Id marks it as not
        /// yet loaded.
        /// </summary>
        internal static AttachmentSettings s_settings = new AttachmentSettings();
        /// <summary>
        /// Loads the settings on first use and caches them for later calls. Every read of Settings
        /// in this class, such as Debug, Extensions and FileNameAppend, goes through this getter.
        /// </summary>
        public static AttachmentSettings Settings
        {
            get
            {
                // The lock keeps two first callers from both running the load.
                lock (s_settings)
                {
                    if (null == s_settings.Id)
                    {
                        // The load runs as the system user, not the caller, so any caller gets the
                        // same organisation-wide defaults.
                        User userLoggedIn = Identity.SystemUser;
                        using (Command command = Data.GetCommand(userLoggedIn, "AttachmentsManager", "Settings"))
                        {
                            Error error = SettingsManager.GetOrgDefaultsSetting(command, userLoggedIn, "AttachmentSettings");
                            // A failed load throws instead of returning an Error, so the caller's
                            // first access to Settings can raise.
                            if (!error.Success)
                            {
                                throw new Exception(error.ErrorMessage);
                            }
                            // Replacing the instance gives it a non-null Id, so later calls skip
                            // the load.
                            s_settings = (AttachmentSettings)error.Data;
                        }
                    }
                    return s_settings;
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// O'Brien becomes O''Brien. Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string strValue)
        {
            return null == strValue ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Accepts a name that starts with a letter or underscore, followed by letters, digits,
        /// underscores or dots. For example "Account.Id" passes and "Name = 1" fails. The dot
        /// allows the ".Id" path built in AddAttachmentVersion. Field names are checked here
        /// because they go into SQL without quotes.
        /// </summary>
        private static bool IsSafeFieldName(string strField)
        {
            return null != strField && Regex.IsMatch(strField, @"^[A-Za-z_][A-Za-z0-9_\.]*$");
        }

        /// <summary>
        /// Looks up a named StorageSettings record. When it returns, the Error is always a success,
        /// because a failed lookup throws instead.
        /// </summary>
        public static Error GetStorageSettings(Command command, User userLoggedIn, string strProfile)
        {
            StorageSettings settings = null;
            // A null profile falls back to "default"; any other name is lower-cased, so "Default"
            // and "default" find the same record.
            if (null == strProfile)
            {
                strProfile = "default";
            }
            else
            {
                strProfile = strProfile.ToLower();
            }
            Error error = SettingsManager.GetNamedSetting(command, userLoggedIn, "StorageSettings", strProfile);
            if (!error.Success)
            {
                throw new Exception(error.ErrorMessage);
            }
            settings = (StorageSettings)error.Data;
            return Error.SuccessWithData(settings);
        }

        /// <summary>
        /// Builds the request for the storage provider and returns its Signature. A null request
        /// returns null rather than an Error. Any exception inside the try becomes a Signature with
        /// Success false, wrapped in a successful Error, so callers must check the Signature
        /// itself.
        /// </summary>
        public static Error GetSignature(Command command, User userLoggedIn, SignatureRequest request)
        {
            if (null == request)
            {
                return null;
            }
            try
            {
                string strAction = request.Action.ToLower();
                AttachmentVersion version = null;
                Attachment attachment = null;
                string strFile = null;
                string strProfile = null;
                StorageSettings settings = null;

                // Test actions work without an attachment: the named profile is loaded and then
                // overridden by the request's fields, and the attachment passed to the provider
                // stays null.
                if (strAction.Equals("testupload", StringComparison.InvariantCultureIgnoreCase) || strAction.Equals("deletetest", StringComparison.InvariantCultureIgnoreCase))
                {
                    strProfile = request.ProfileName;
                    strFile = request.File;
                    Error error = GetStorageSettings(command, userLoggedIn, strProfile);
                    if (!error.Success)
                    {
                        throw new Exception(error.DebugMessage);
                    }
                    settings = error.Data as StorageSettings;
                    // The storage type always comes from the request. The other overrides apply
                    // only when the request value is not blank, so an empty field keeps the
                    // profile's value.
                    settings.Type = request.StorageType;
                    if (!string.IsNullOrWhiteSpace(request.Server))
                    {
                        settings.Server = request.Server;
                    }
                    if (!string.IsNullOrWhiteSpace(request.BaseFolder))
                    {
                        settings.BaseFolder = request.BaseFolder;
                    }
                    if (!string.IsNullOrWhiteSpace(request.AccessKey))
                    {
                        settings.Username = request.AccessKey;
                    }
                    if (!string.IsNullOrWhiteSpace(request.SecretKey))
                    {
                        // The secret key is encrypted before it goes into Password, so the
                        // provider receives it in the same form as a stored profile.
                        settings.Password = AttachmentsUtils.Encrypt(request.SecretKey);
                    }
                    if (!string.IsNullOrWhiteSpace(request.ServiceUrl))
                    {
                        settings.ServiceUrl = request.ServiceUrl;
                    }
                }
                else
                {
                    // Download and view take an attachment id and an optional version. Without a
                    // version the attachment's current File is used.
                    if (strAction.Equals("download", StringComparison.InvariantCultureIgnoreCase) || strAction.Equals("view", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Error error = Data.RetrieveById(command, userLoggedIn, request.AttachmentId);
                        if (!error.Success)
                        {
                            throw new Exception(error.DebugMessage);
                        }
                        attachment = error.Data as Attachment;
                        if (!string.IsNullOrWhiteSpace(request.VersionId))
                        {
                            // A non-numeric VersionId throws here, and the catch reports it as a
                            // failed Signature.
                            int versionId = Convert.ToInt32(request.VersionId);
                            // The attachment id is escaped for the quoted literal. The version is
                            // inserted as a parsed integer, so it needs no quoting.
                            string strQuery = string.Format("SELECT * From [{0}] WHERE Attachment= '{1}' AND Version = {2}", typeof(AttachmentVersion).Name, EscapeSqlValue(request.AttachmentId), versionId);
                            error = Data.Query(command, userLoggedIn, strQuery);
                            if (!error.Success)
                            {
                                throw new Exception(error.DebugMessage);
                            }
                            // The first matching row is used. An empty result throws inside the
                            // try and becomes a failed Signature.
                            version = (error.Data as AttachmentVersion[])[0];
                            strFile = version.File;
                        }
                        else
                        {
                            strFile = attachment.File;
                        }
                    }
                    else
                    {
                        // Every other action, such as an upload, is keyed by VersionId alone. The
                        // version is loaded first and its parent attachment through
                        // version.Attachment.Id, and the version's File is used.
                        Error error = Data.RetrieveById(command, userLoggedIn, request.VersionId);
                        if (!error.Success)
                        {
                            throw new Exception(error.DebugMessage);
                        }
                        version = error.Data as AttachmentVersion;
                        error = Data.RetrieveById(command, userLoggedIn, version.Attachment.Id);
                        if (!error.Success)
                        {
                            throw new Exception(error.DebugMessage);
                        }
                        attachment = error.Data as Attachment;
                        strFile = version.File;
                    }
                    // Appending "" turns a null profile into an empty string rather than null, so
                    // GetStorageSettings lower-cases it instead of falling back to "default".
                    strProfile = attachment.StorageProfile + "";
                    Error error1 = GetStorageSettings(command, userLoggedIn, strProfile);
                    if (!error1.Success)
                    {
                        throw new Exception(error1.DebugMessage);
                    }
                    settings = error1.Data as StorageSettings;
                    // The profile's base folder is written back onto the request that the provider
                    // receives.
                    request.BaseFolder = settings.BaseFolder;
                }
                // The lower-cased action and the resolved file path replace the request's own
                // values before dispatch.
                request.Action = strAction;
                request.File = strFile;
                string strStorageType = settings.Type;
                // The profile's Type picks the provider, compared without regard to case;
                // localdisk, ftp and sftp all share one provider. Any other type throws and comes
                // back as a failed Signature.
                if (strStorageType.Equals("amazons3", StringComparison.InvariantCultureIgnoreCase))
                {
                    return Error.SuccessWithData(AttachmentsProfileClass.AmazonS3.GetSignature(command, userLoggedIn, request, settings, attachment));
                }
                else if (strStorageType.Equals("localdisk", StringComparison.InvariantCultureIgnoreCase) || strStorageType.Equals("ftp", StringComparison.InvariantCultureIgnoreCase) || strStorageType.Equals("sftp", StringComparison.InvariantCultureIgnoreCase))
                {
                    return Error.SuccessWithData(AttachmentsProfileClass.AttachmentsExpert.GetSignature(command, userLoggedIn, request, settings, attachment));
                }
                else if (strStorageType.Equals("azureblob", StringComparison.InvariantCultureIgnoreCase))
                {
                    return Error.SuccessWithData(AttachmentsProfileClass.AzureBlob.GetSignature(command, userLoggedIn, request, settings, attachment));
                }
                else
                {
                    throw new Exception("Storage of type [" + strStorageType + "] currently not supported.");
                }
            }
            catch (Exception ex)
            {
                Signature s = new Signature();
                s.Success = false;
                s.Message = ex.Message;

                // With the Debug setting on, the stack trace is added to the message after a
                // newline.
                if (Settings.Debug)
                {
                    s.Message = s.Message + '\n' + ex.StackTrace;
                }
                return Error.SuccessWithData(s);
            }
        }

        /// <summary>
        /// Lists the non-deleted attachments whose parent field equals a value. strOptions is JSON
        /// with Fields (a comma-separated list of extra columns), ParentField and ParentId.
        /// </summary>
        public static Error GetAttachments(Command command, User userLoggedIn, string strOptions)
        {
            JsonObject options = (JsonObject)JsonObject.Deserialize(strOptions);
            string strFields = (string)options["Fields"];
            string strParentField = (string)options["ParentField"];
            string strParentFieldValue = (string)options["ParentId"];

            if (string.IsNullOrWhiteSpace(strParentField) || string.IsNullOrWhiteSpace(strParentFieldValue))
            {
                return new Error(ErrorCode.MissingRequiredFields, strParentField, strParentFieldValue);
            }
            // The parent field goes into the WHERE clause without quotes, so it must pass the name
            // check.
            if (!IsSafeFieldName(strParentField))
            {
                return new Error(ErrorCode.NoSuchField, strParentField);
            }
            Error error = Metadata.GetObjectFields(command, userLoggedIn, typeof(Attachment).Name, DeletedOption.NonDeletedOnly);
            if (!error.Success)
            {
                return error;
            }
            // Defined Attachment fields by name, used to check the extra columns asked for.
            Dictionary<string, FieldDef> astrFields = error.Data as Dictionary<string, FieldDef>;

            // These eleven columns are always selected. The HashSet drops a repeat when Fields
            // names one of them again.
            HashSet<string> fieldsOut = new HashSet<string>();
            fieldsOut.Add("Id");
            fieldsOut.Add("Name");
            fieldsOut.Add("Account");
            fieldsOut.Add("Bytes");
            fieldsOut.Add("Comments");
            fieldsOut.Add("File");
            fieldsOut.Add("LatestVersion");
            fieldsOut.Add("ParentField");
            fieldsOut.Add("Size");
            fieldsOut.Add("Status");
            fieldsOut.Add("StorageProfile");

            List<string> fieldsNotFound = new List<string>();
            if (!string.IsNullOrWhiteSpace(strFields))
            {
                // Each name is trimmed and must be a defined Attachment field. For example "Name,
                // Owner" adds nothing for Name and adds Owner if it is defined.
                foreach (string field in strFields.Split(','))
                {
                    string strTrim = field.Trim();
                    if (astrFields.ContainsKey(strTrim))
                    {
                        fieldsOut.Add(strTrim);
                    }
                    else
                    {
                        // The untrimmed text is kept for the error. Any unknown name fails the
                        // whole call and lists every unknown name.
                        fieldsNotFound.Add(field);
                    }
                }
            }
            if (fieldsNotFound.Count > 0)
            {
                return new Error(ErrorCode.NoSearchFields, fieldsNotFound.ToArray());
            }

            // The columns are bracketed and joined, for example "[Id],[Name],[Account]".
            strFields = "[" + string.Join("],[", fieldsOut.ToArray<string>()) + "]";
            // The parent field stays unbracketed so that a dotted path still works; only the value
            // is quoted and escaped.
            string strLimit = string.IsNullOrWhiteSpace(strParentField) ? "" : string.Format("WHERE {0} = '{1}'", strParentField, EscapeSqlValue(strParentFieldValue));
            string strQuery = string.Format("Select {0} From [{1}] {2}", strFields, typeof(Attachment).Name, strLimit);
            return Data.Query(command, userLoggedIn, strQuery, DeletedOption.NonDeletedOnly);
        }

        /// <summary>
        /// Deletes an attachment record and passes the files of its Completed versions to the
        /// storage provider, with bDeleteFromStorage forwarded unchanged. The Error's Data and its
        /// "Attachment" entry both hold the provider's Signature.
        /// </summary>
        public static Error DeleteAttachment(Command command, User userLoggedIn, string strId, bool bDeleteFromStorage)
        {
            try
            {
                Error error = Data.RetrieveById(command, userLoggedIn, strId);
                if (!error.Success)
                {
                    return error;
                }
                Attachment attachment = error.Data as Attachment;
                // Only versions with Completed status are collected, so InProgress or Aborted
                // versions add no files to the list.
                string strQuery = string.Format("Select Id, [File] FROM [{0}] WHERE Attachment = '{1}' AND Status = '{2}'", typeof(AttachmentVersion).Name, EscapeSqlValue(strId), AttachmentStatus.Completed);
                error = Data.Query(command, userLoggedIn, strQuery, DeletedOption.NonDeletedOnly);
                if (!error.Success)
                {
                    return error;
                }
                AttachmentVersion[] versions = error.Data as AttachmentVersion[];
                List<string> list2 = versions.Select(o => o.File).ToList();
                // The record is deleted before the storage profile is read. A failure after this
                // step returns an error while the record stays deleted.
                error = Data.Delete(command, userLoggedIn, attachment);
                if (!error.Success)
                {
                    return error;
                }
                error = GetStorageSettings(command, userLoggedIn, attachment.StorageProfile + "");
                if (!error.Success)
                {
                    return error;
                }
                StorageSettings settings = error.Data as StorageSettings;
                Signature signature = null;
                // A storage type not matched below leaves signature null, and the call still
                // returns that null in a default Error.
                if (settings.Type.Equals("amazons3", StringComparison.InvariantCultureIgnoreCase))
                {
                    signature = AttachmentsProfileClass.AmazonS3.DeleteFiles(userLoggedIn, list2.ToArray(), settings, bDeleteFromStorage);
                }
                else if (settings.Type.Equals("localdisk", StringComparison.InvariantCultureIgnoreCase) || settings.Type.Equals("ftp", StringComparison.InvariantCultureIgnoreCase) || settings.Type.Equals("sftp", StringComparison.InvariantCultureIgnoreCase))
                {
                    signature = AttachmentsProfileClass.AttachmentsExpert.DeleteFiles(userLoggedIn, list2.ToArray(), settings, bDeleteFromStorage);
                }
                else if (settings.Type.Equals("azureblob", StringComparison.InvariantCultureIgnoreCase))
                {
                    signature = AttachmentsProfileClass.AzureBlob.DeleteFiles(userLoggedIn, list2.ToArray(), settings, bDeleteFromStorage);
                }
                Error error2 = new Error();
                error2["Attachment"] = signature;
                error2.Data = signature;
                return error2;
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Applies a client's attachment JSON to the stored attachment and to one version, then
        /// saves both. Which fields are copied depends on the incoming status: Completed takes the
        /// file details from the version, while InProgress and Aborted leave the attachment's file
        /// details alone.
        /// </summary>
        public static Error UpdateAttachment(Command command, User userLoggedIn, string strAttachment, string strVersionId)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strVersionId))
                {
                    return new Error(ErrorCode.MissingRequiredFields, "Version");
                }
                if (string.IsNullOrWhiteSpace(strAttachment))
                {
                    return new Error(ErrorCode.MissingRequiredFields, "Attachment");
                }
                HashSet<string> fieldsIgnore = null;
                Attachment attachmentIn = JsonObject.Deserialize(strAttachment, typeof(Attachment).Name) as Attachment;
                // The status is compared by its text, ignoring case. Name, LatestVersion, Status
                // and StorageProfile are never copied from the client. File, Bytes and Size are
                // copied only when the incoming status is Completed.
                if (attachmentIn.Status.ToString().Equals(AttachmentStatus.Completed.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    fieldsIgnore = new HashSet<string>(new string[] { "Name", "LatestVersion", "Status", "StorageProfile" });
                }
                else
                {
                    fieldsIgnore = new HashSet<string>(new string[] { "Name", "File", "LatestVersion", "Bytes", "Size", "Status", "StorageProfile" });
                }

                Error error = Data.RetrieveById(command, userLoggedIn, attachmentIn.Id);
                if (!error.Success)
                {
                    return error;
                }
                Attachment attachmentServer = error.Data as Attachment;

                error = Metadata.GetObjectFields(command, userLoggedIn, typeof(Attachment).Name, DeletedOption.NonDeletedOnly);
                if (!error.Success)
                {
                    return error;
                }
                Dictionary<string, FieldDef> mapFieldDefs = error.Data as Dictionary<string, FieldDef>;
                // Every defined Attachment field not in the ignore set is copied from the incoming
                // object onto the server copy.
                foreach (string strField in mapFieldDefs.Keys)
                {
                    if (!fieldsIgnore.Contains(strField))
                    {
                        attachmentServer[strField] = attachmentIn[strField];
                    }
                }

                error = Data.RetrieveById(command, userLoggedIn, strVersionId);
                if (!error.Success)
                {
                    return error;
                }
                AttachmentVersion versionServer = error.Data as AttachmentVersion;
                // A Completed status points the attachment at this version's file. InProgress and
                // Aborted leave the attachment's File and Status as they are.
                if (AttachmentStatus.Completed == attachmentIn.Status)
                {
                    attachmentServer.File = versionServer.File;
                    attachmentServer.Status = AttachmentStatus.Completed;
                }
                else if (!(AttachmentStatus.InProgress == attachmentIn.Status || AttachmentStatus.Aborted == attachmentIn.Status))
                {
                    // Any other status returns an error here, before anything is saved.
                    return new Error(ErrorCode.AllowAttechmentStatusValue, "" + attachmentIn.Status);
                }
                bool bSaveVersion = false;
                // Each of these fields that the incoming attachment has set is copied onto the
                // version. The version is saved only when at least one was copied.
                string[] strFields = new string[] { "Size", "Bytes", "Status", "Comments" };
                foreach (string strField in strFields)
                {
                    object objValue = attachmentIn[strField];
                    if (null != objValue)
                    {
                        versionServer[strField] = objValue;
                        bSaveVersion = true;
                    }
                }
                if (bSaveVersion)
                {
                    // The version is saved before the attachment. If the attachment save then
                    // fails, the saved version stays.
                    error = Data.Upsert(command, userLoggedIn, versionServer);
                    if (!error.Success)
                    {
                        return error;
                    }
                    versionServer = error.Data as AttachmentVersion;
                }
                error = Data.Upsert(command, userLoggedIn, attachmentServer);
                if (!error.Success)
                {
                    return error;
                }
                attachmentServer = (error.Data as Attachment);
                // The result carries both records twice: as "Attachment" and "Version" entries,
                // and in Data under "Attachment" and "AttachmentVersion".
                Error error1 = new Error();
                error1["Attachment"] = attachmentServer;
                error1["Version"] = versionServer;
                Dictionary<string, DatabaseObject> dicRet = new Dictionary<string, DatabaseObject>();
                dicRet.Add("Attachment", attachmentServer);
                dicRet.Add("AttachmentVersion", versionServer);
                error1.Data = dicRet;
                return error1;
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Adds a numbered version to an attachment and returns both records. An empty Id in the
        /// JSON first creates the attachment after the parent, duplicate-name, extension and
        /// storage-profile checks. Each version gets the next number after the stored LatestVersion
        /// and a file path built from the name. The version starts InProgress.
        /// </summary>
        public static Error AddAttachmentVersion(Command command, User userLoggedIn, string strAttachment)
        {
            Attachment attachment = (Attachment)JsonObject.Deserialize(strAttachment, typeof(Attachment).Name);
            AttachmentVersion version = new AttachmentVersion();
            int version2 = 0;
            Error error2 = null;
            // True when a new attachment is being created; it later decides how the attachment
            // record is updated.
            bool flag = string.IsNullOrWhiteSpace(attachment.Id);
            if (flag)
            {
                string parentField = attachment.ParentField;
                // The parent value is read from the field that ParentField names. It may be a
                // related object, whose Id is used, or a plain string id.
                string text = (string.IsNullOrWhiteSpace(parentField) ? null : ((attachment[parentField] is DatabaseObject) ? (attachment[parentField] as DatabaseObject).Id : ((string)attachment[parentField])));
                if (string.IsNullOrWhiteSpace(parentField) || string.IsNullOrWhiteSpace(text))
                {
                    return new Error(ErrorCode.MissingRequiredFields, "ParentField", "ParentFieldValue");
                }
                if (!IsSafeFieldName(parentField))
                {
                    return new Error(ErrorCode.NoSuchField, parentField);
                }
                // Looks for an existing attachment with the same Name under the same parent. For a
                // related object the condition becomes "Field.Id='value'".
                string text2 = string.Format("Select Id From [{0}] Where {1} AND {2}", typeof(Attachment).Name, string.IsNullOrWhiteSpace(text) ? "ParentField = ''" : (((attachment[parentField] is DatabaseObject) ? (parentField + ".Id") : parentField) + "='" + EscapeSqlValue(text) + "'"), "Name = '" + EscapeSqlValue(attachment.Name) + "'");
                error2 = Data.Query(command, userLoggedIn, text2, DeletedOption.NonDeletedOnly);
                if (!error2.Success)
                {
                    return error2;
                }
                if ((error2.Data as Attachment[]).Length > 0)
                {
                    return new Error(ErrorCode.AttachmentAlreadyExists, attachment.Name);
                }
                HashSet<string> hashSet = new HashSet<string>();
                // A null Extensions list is replaced with an empty string on the shared settings
                // so that Split can run.
                if (Settings.Extensions == null) { Settings.Extensions = ""; }
                string[] array = Settings.Extensions.Split(',');
                foreach (string text3 in array)
                {
                    hashSet.Add(text3.Trim().ToLowerInvariant());
                }
                // ExcludeExtensions makes the list a deny list; otherwise it is an allow list. For
                // example, with "exe, bat" as a deny list, "run.EXE" is refused because the
                // extension is lower-cased. With "pdf" as an allow list, "report.docx" is refused.
                if (hashSet.Contains(AttachmentsUtils.GetFileExtension(attachment.Name).ToLower()))
                {
                    if (Settings.ExcludeExtensions)
                    {
                        return new Error(ErrorCode.ExtensionsNotAllowed, Settings.Extensions);
                    }
                }
                else if (!Settings.ExcludeExtensions)
                {
                    return new Error(ErrorCode.OnlyExtensionsAllowed, Settings.Extensions);
                }
                // A blank profile falls back to the Default profile. The lookup that follows only
                // confirms that the profile exists, since a failed lookup throws.
                if (string.IsNullOrWhiteSpace(attachment.StorageProfile + ""))
                {
                    attachment.StorageProfile = AttachmentStorageProfile.Default;
                }
                error2 = GetStorageSettings(command, userLoggedIn, attachment.StorageProfile + "");
                if (!error2.Success)
                {
                    return error2;
                }
                // A new attachment starts at LatestVersion 0, so its first version below is 1.
                attachment.LatestVersion = version2;
                error2 = Data.Create(command, userLoggedIn, attachment);
                if (!error2.Success)
                {
                    return error2;
                }
                attachment = (error2.Data as Attachment);
            }

            error2 = Metadata.GetObjectFields(command, userLoggedIn, typeof(Attachment).Name, DeletedOption.NonDeletedOnly);
            if (!error2.Success)
            {
                return error2;
            }
            Dictionary<string, FieldDef> mapFields = error2.Data as Dictionary<string, FieldDef>;
            string strAppend = null;
            // When set, FileNameFieldToAppend must be a defined Attachment field. Its value on the
            // stored record is then added to the file name.
            if (!string.IsNullOrWhiteSpace(Settings.FileNameFieldToAppend))
            {
                string strField = Settings.FileNameFieldToAppend;
                if (mapFields.ContainsKey(strField))
                {
                    strAppend = strField;
                }
                else
                {
                    return new Error(ErrorCode.NoSuchField, strField);
                }
            }

            // The stored record is reloaded, so the folder, name and version number come from the
            // server, not from the client JSON.
            error2 = Data.RetrieveById(command, userLoggedIn, attachment.Id);
            if (!error2.Success)
            {
                return error2;
            }
            Attachment attachmentServer = error2.Data as Attachment;
            string name = attachmentServer.Name;
            string folder = AttachmentsUtils.GetFolder(attachmentServer.File);
            // The next number is always one more than the stored LatestVersion.
            version2 = attachmentServer.LatestVersion;
            version2++;
            string appendValue = "";
            if (!string.IsNullOrWhiteSpace(strAppend))
            {
                // A value that is not a string gives null, which the blank checks below treat as
                // nothing to add.
                appendValue = attachmentServer[strAppend] as string;
            }
            string strFile;
            // FileNameAppend puts the number and value after the name. For name "report.pdf",
            // version 3 and value "ACME", the path is folder plus "report~3~ACME.pdf". Without it
            // the result is "ACME~3~report.pdf", or "3~report.pdf" when there is no value.
            if (Settings.FileNameAppend)
            {
                if (!string.IsNullOrWhiteSpace(appendValue))
                {
                    appendValue = '~' + appendValue;
                }
                strFile = folder + AttachmentsUtils.GetFileNameWithoutExtension(name) + "" + '~' + version2 + appendValue + '.' + AttachmentsUtils.GetFileExtension(name);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(appendValue))
                {
                    appendValue = appendValue + "" + '~';
                }
                strFile = folder + appendValue + version2 + '~' + AttachmentsUtils.GetFileNameWithoutExtension(name) + '.' + AttachmentsUtils.GetFileExtension(name);
            }
            version.File = strFile;
            version.Name = name;
            version.Version = version2;
            // Bytes, Size and Comments come from the client JSON, and Name from the stored record.
            version.Bytes = attachment.Bytes;
            version.Comments = attachment.Comments;
            version.Size = attachment.Size;
            version.Attachment = attachment;
            version.Status = AttachmentStatus.InProgress;
            error2 = Data.Create(command, userLoggedIn, version);
            if (!error2.Success)
            {
                return error2;
            }
            version = error2.Data as AttachmentVersion;
            Attachment attachment2 = attachment;
            attachment2.LatestVersion = version2;
            attachment2.Comments = attachment.Comments;
            // A new attachment takes the file path and starts InProgress. For an existing one,
            // only LatestVersion, Comments and Status change, and its status is set to Completed.
            if (flag)
            {
                attachment2.Name = attachmentServer.Name;
                attachment2.Bytes = attachment.Bytes;
                attachment2.Size = attachment.Size;
                attachment2.File = strFile;
                attachment2.Status = AttachmentStatus.InProgress;
            }
            else
            {
                attachment2.Status = AttachmentStatus.Completed;
                attachment.StorageProfile = attachmentServer.StorageProfile;// do not overwrite storage profile.
            }

            error2 = Data.Update(command, userLoggedIn, attachment2);
            if (!error2.Success)
            {
                return error2;
            }
            attachment2 = error2.Data as Attachment;
            // File is set after the update, so the returned attachment always shows the new
            // version's path, whatever the update stored.
            attachment2.File = strFile;
            attachment.LatestVersion = version2;
            Error error3 = new Error();
            error3["Attachment"] = attachment2;
            error3["Version"] = version;
            Dictionary<string, DatabaseObject> mapRes = new Dictionary<string, DatabaseObject>();
            mapRes.Add("Attachment", attachment2);
            mapRes.Add("AttachmentVersion", version);
            error3.Data = mapRes;
            return error3;
        }

        /// <summary>
        /// Builds a JSON object that maps each AttachmentSettings field, renamed by
        /// GetKeyInSalesforceFormate, to its label, plus an ObjType entry. A failed metadata lookup
        /// throws instead of returning an Error.
        /// </summary>
        public static Error GetAttachmentsSettingLabels(Command command, User userLoggedIn)
        {
            Error error = Metadata.GetObjectFields(command, userLoggedIn, typeof(AttachmentSettings).Name, DeletedOption.NonDeletedOnly);
            if (!error.Success)
            {
                throw new Exception(error.DebugMessage);
            }
            var fields = error.Data as Dictionary<string, FieldDef>;
            JsonObject jsoRet = new JsonObject();
            jsoRet["ObjType"] = "AttachmentSettingsLabels";
            foreach (string strFieldName in fields.Keys.ToArray<string>())
            {
                jsoRet[GetKeyInSalesforceFormate(strFieldName)] = fields[strFieldName].Label;
            }
            return Error.SuccessWithData(jsoRet);
        }
        /// <summary>
        /// Turns a field name into an "ATT_EXP__..._c" key by putting underscores between the
        /// name's words.
        /// </summary>
        public static string GetKeyInSalesforceFormate(string strValue)
        {
            // This name is matched without regard to case and returns its fixed key directly.
            if (strValue.Equals("MaxFileSizeMB", StringComparison.InvariantCultureIgnoreCase))
            {
                return "ATT_EXP__Max_File_Size_MB__c";
            }
            // An underscore goes between an uppercase run and a capital followed by a lowercase
            // letter ("URLName" gives "URL_Name"), before a capital that follows a non-capital,
            // and between a letter and a non-letter. Position 0 never matches because each
            // lookbehind needs a character before it.
            Regex r = new Regex(@"
(?<=[A-Z])(?=[A-Z][a-z]) |
 (?<=[^A-Z])(?=[A-Z]) |
 (?<=[A-Za-z])(?=[^A-Za-z])", RegexOptions.IgnorePatternWhitespace);
            // For example "FileNameAppend" becomes "ATT_EXP__File_Name_Append__c".
            return "ATT_EXP__" + r.Replace(strValue, "_") + "__c";
        }
    }
}
