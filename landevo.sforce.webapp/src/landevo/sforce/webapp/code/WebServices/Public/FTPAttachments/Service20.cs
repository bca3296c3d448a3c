/*
 * Runs a multipart file upload service that tracks each upload as a Salesforce attachment record
 * and stores the bytes in Amazon S3 or in another configured storage type. Each call rebuilds the
 * caller's Salesforce service from the x-sfsessionid and x-sfurl request headers. It then
 * validates the user, subscription and settings through ServiceMember and reads the storage
 * profile from those settings. The expected order is InitPartUpload, then UploadFilePart for each
 * part, with SignatureRequest when the client signs S3 requests itself, then
 * CompleteMultipartUpload, which combines the parts, removes the staged files, marks the record
 * complete and asks Download for a link. Parts are staged under the application temp folder in a
 * subfolder named after the upload guid. UploadFilePart and SignatureRequest reuse a ServiceMember
 * cached per session id, and CompleteMultipartUpload drops that cache entry.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Net;
using landevo.platform;
using landevo.utils;
using landevo.objects;
using landevo.net.storage;
using landevo.net.storage.Model;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments
{
    /// <summary>
    /// Allows, but does not require, ASP.NET compatibility mode. Most operations wrap their work in
    /// try blocks and report failures through the Success and Message fields of their result
    /// objects.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "http://localhost/sforce/")]
    public class Service20 : IService20
    {
        /// <summary>
        /// Always succeeds with a fixed message, so a client can call it just to check that the
        /// service URL answers.
        /// </summary>
        public ValidateResult ValidateService()
        {
            ValidateResult vResult = new ValidateResult();
            vResult.Success = true;
            vResult.Message = "Valid url !";
            return vResult;
        }

        /// <summary>
        /// Builds a Salesforce service from the session id and instance URL headers. With no header
        /// collection it returns null without reading anything. If either header is absent it
        /// throws with the InvalidHeader resource message, which the calling operation copies into
        /// its result message.
        /// </summary>
        private code.sforce.SFService GetService(WebHeaderCollection headers)
        {
            code.sforce.SFService service = null;
            if (headers != null)
            {
                string sessionId = headers["x-sfsessionid"];
                string sforceUrl = headers["x-sfurl"];
                if (sforceUrl == null || sessionId == null)
                    throw new Exception(Resources.FTPAttachmentsWebService10.InvalidHeader);
                service = code.sforce.SFService.GetServiceFromSession(sforceUrl, sessionId);
            }

            return service;
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks, ignoring case, that the path starts
        /// with the base. The slash appended to the base makes the match stop at a folder boundary:
        /// on Windows a base of C:/tmp becomes C:\tmp\, so C:\tmp2\x is rejected while C:\tmp\abc\3
        /// passes. Because full paths are compared, any .. segments are resolved before the check.
        /// A null base is treated as an empty string.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string basePath = Path.GetFullPath((baseFolder ?? string.Empty) + "/");
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reports whether an attachment with the same file name already exists for the given
        /// parent field and value. Success starts true and IsExist starts false, so a valid request
        /// that finds nothing returns both unchanged. Any exception from header parsing, validation
        /// or the lookup sets Success to false and puts the exception text in Message.
        /// </summary>
        public DuplicateResult CheckDuplicate(FilePartInfo fileInfo)
        {
            DuplicateResult result = new DuplicateResult();
            result.Success = true;
            result.IsExist = false;

            try
            {
                // Headers come from the current WCF operation context, so this only works during a
                // service call.
                code.sforce.SFService service = GetService(WebOperationContext.Current.IncomingRequest.Headers);

                // A field named Parent__c, compared without regard to case, marks the request as
                // an RT member. That changes the subscription check and skips the duplicate lookup
                // entirely.
                bool isRTMember = (string.Compare(fileInfo.FieldName, "Parent__c", true) == 0);
                ServiceMember serviceMember = new ServiceMember(service);
                serviceMember.ValidateServiceUserInfo();
                serviceMember.ValidateSubscriptionAndSettings(isRTMember);
                // Runs only after both validations pass, so a rejected caller never starts the
                // cleaner.
                serviceMember.LaunchCleanerThread();

                if (!isRTMember)
                {
                    code.business.SFAttachmentObject[] attachments = landevo.sforce.webapp.code.business.SFAttachmentObject.GetAttachment(service, fileInfo.FieldName, fileInfo.FieldValue, fileInfo.FileName);
                    // Any match on field name, field value and file name counts as a duplicate.
                    if (attachments != null && attachments.Length != 0)
                    {
                        result.IsExist = true;
                        result.Message = Resources.Errors.AttachmentAlreadyExists;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Starts an upload by creating an in-progress attachment record in Salesforce. For an
        /// Amazon S3 profile it then opens a multipart upload in S3; otherwise it prepares a local
        /// temp folder for the parts. The returned guid is the upload id that UploadFilePart and
        /// CompleteMultipartUpload use to name the temp folder. FileName comes back in the
        /// composite form record id~server file name~original name.
        /// </summary>
        public InitPartUploadResult InitPartUpload(FilePartInfo fileInfo)
        {
			// Format D gives the hyphenated 36-character form, which names both the staging folder
			// and the storage upload.
			string guid = Guid.NewGuid().ToString("D");
            string fieldName = fileInfo.FieldName;
            string fieldValue = fileInfo.FieldValue;
            string folder = fileInfo.Folder;
            InitPartUploadResult initResult = new InitPartUploadResult(guid);

			initResult.TotalPartNo = fileInfo.TotalPartNo;
            initResult.FileName = fileInfo.FileName;
            initResult.IsAmazon = false;
            initResult.Success = false;
            // Stays true unless something below clears it: the record save must succeed, and no S3
            // connection may succeed or throw. If it is still true at the end, the temp folder is
            // created and the call reports success. On the S3 path, success comes from the storage
            // result instead.
            bool isAmazon = true;
            if (fileInfo == null)
            {
                initResult.Message = Resources.FTPAttachmentsWebService10.RequiredFieldMissing;
                return initResult;
            }

            try
            {
                // Adds a trailing slash because the folder is later joined directly to the file
                // name, so docs becomes docs/ and docs/ plus a.pdf gives docs/a.pdf.
                if (folder != null && !folder.EndsWith("/")) folder += "/";
                code.sforce.SFService service = GetService(WebOperationContext.Current.IncomingRequest.Headers);
                // Validation here always uses the non-RT rules; the Parent__c test below only
                // affects the duplicate lookup.
                bool isRTMember = false;
                ServiceMember serviceMember = new ServiceMember(service);
                serviceMember.ValidateServiceUserInfo();
                serviceMember.ValidateSubscriptionAndSettings(isRTMember);
				FTPAttachment attachment = new FTPAttachment();

                // The upload is tied to a parent record, checked for duplicates and the cleaner
                // started, unless the field name or value is the empty string. In that case the
                // attachment has no parents.
                if (!(fileInfo.FieldName == "" || fileInfo.FieldValue == ""))
                {
                    isRTMember = (string.Compare(fileInfo.FieldName, "Parent__c", true) == 0);
                    serviceMember.LaunchCleanerThread();
                    if (!isRTMember)
                    {
                        code.business.SFAttachmentObject[] attachments = landevo.sforce.webapp.code.business.SFAttachmentObject.GetAttachment(service, fieldName, fieldValue, fileInfo.FileName);
                        if (attachments != null && attachments.Length != 0)
                        {
                            // An existing attachment ends the call with Success still false. The
                            // result carries that attachment's id, status and local upload id, and
                            // its FileName has 1 in the middle slot, as in <id>~1~report.pdf.
                            initResult.SFAttachId = attachments[0].ID;
                            initResult.Status = attachments[0].Status;
                            initResult.UploadId = attachments[0].LocalUploadId;
                            initResult.FileName = string.Format("{0}~{1}~{2}", attachments[0].ID, 1, fileInfo.FileName);
                            initResult.Message = Resources.Errors.AttachmentAlreadyExists;
                            return initResult;
                        }
                    }

                    attachment.Parents = new FTPAttachmentParent[] { new FTPAttachmentParent(fieldName, fieldValue) };
                }

                attachment.Status = code.business.Status.InProgress.ToString();
                // The record is owned by the validated user and marked public. Its File value is
                // guid~file name, which ties it to the staging folder.
                attachment.OwnerID = serviceMember.userInfo.userId;
                attachment.IsPublic = true;
                attachment.LocalUploadId = guid;
                attachment.File = guid + "~" + fileInfo.FileName;
                attachment.Size = fileInfo.FileSize;
                attachment.Folder = folder;
                string fileItemName = fileInfo.FileName;
                long fileSize = fileInfo.FileSize;

                // The storage profile comes from the validated settings, and its Name is stored on
                // the record before the record is saved.
                ServerProfile serverProfile = serviceMember.settings.FTPProfile;

                SaveResult initPartUploadResult = null;
                attachment.ServerProfile = serverProfile.Name;
                // Creates the Salesforce attachment and version records. The storage path passed
                // is the folder plus the file name, as in docs/report.pdf.
                initPartUploadResult = attachment.InitPartUpload(service, service.OrgID, attachment.Parents, folder + fileItemName, fileSize);

                string initializeId = null;
                string serverFileName = null;
                // A successful attachment save is required before any storage work. The
                // server-side file name is read from the first field of the first error entry of
                // the version save result.
                if (initPartUploadResult.SFAttachSaveResult != null && initPartUploadResult.SFAttachSaveResult.success == true)
                {
                    try
                    {
                        initializeId = initPartUploadResult.SFAttachSaveResult.id;
                        serverFileName = initPartUploadResult.SFAttachVersionSaveResult.errors[0].fields[0];
                        initResult.SFAttachId = initializeId;
                        initResult.SFAttachVersionId = initPartUploadResult.SFAttachVersionSaveResult.id;
                        string localFolder = folder;
                        // Builds the composite name from the id passed through GetID18, the server
                        // file name and the original name; the client receives this as FileName.
                        initResult.FileName = string.Format("{0}~{1}~{2}", SFBusiness. GetID18(initializeId), serverFileName, fileItemName);
                        IProfile iProfile = null;
                        IStorage iStorage = null;
                        if (serverProfile != null)
                        {
                            iProfile = FTPAttachment.GetProfile(serverProfile);

                            // Only an S3 profile creates a storage object here. For other storage
                            // types iStorage stays null and the parts are kept only in the local
                            // staging folder.
                            if (serverProfile.StorageType == StorageType.AmazonS3)
                            {
                                initResult.IsAmazon = true;
                                initResult.DefaultFolder = iProfile.DefaultFolder;
                                // Customer info from the user is applied to the profile before the
                                // storage instance is created from it.
                                iProfile = FTPAttachment.SetCustomerInfo(iProfile, serviceMember.user);
                                iStorage = IStorage.CreateInstance(iProfile);
                            }
                        }

                        if (iStorage != null)
                        {
                            try
                            {
                                // On a successful connection, the S3 object key becomes the
                                // Amazon-valid folder prefix plus the composite name. That key
                                // replaces FileName in the result.
                                if (iStorage.Connect())
                                {
                                    isAmazon = false;
                                    fileItemName = FTPAttachment.GetAmazonValidFolderName(localFolder) + initResult.FileName;
                                    initResult.FileName = fileItemName;
                                    InitPartUploadResult amazonPartUploadresult = iStorage.InitiateMultipartUploadRequest(guid, fileItemName);
                                    // Copies the S3 multipart outcome into the result. Whether the
                                    // call succeeds on this path depends on it, because the flag
                                    // has just been cleared.
                                    initResult.SetPartUploadResult(amazonPartUploadresult);
                                }
                            }
                            catch (Exception ex)
                            {
                                isAmazon = false;
                                initResult.Message = ex.Message;
                                initResult.Success = false;
                                Global.Log(ex, true);
                            }
                            finally
                            {
                                // Disconnect runs in every case, including when Connect returned
                                // false.
                                iStorage.Disconnect();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error after the record save returns at once with Success still false
                        // and without creating the staging folder.
                        isAmazon = false;
                        initResult.Message = ex.Message;
                        Global.Log(ex, true);
                        return initResult;
                    }
                }
                else
                {
                    // A failed save reports the first error message of the attachment save, or
                    // failing that of the version save; Success stays false.
                    isAmazon = false;
                    if (initPartUploadResult.SFAttachSaveResult != null && initPartUploadResult.SFAttachSaveResult.errors.Length != 0)
                        initResult.Message = initPartUploadResult.SFAttachSaveResult.errors[0].message;
                    else if (initPartUploadResult.SFAttachVersionSaveResult != null && initPartUploadResult.SFAttachVersionSaveResult.errors.Length != 0)
                        initResult.Message = initPartUploadResult.SFAttachVersionSaveResult.errors[0].message;
                }

                // The staging folder is the temp path plus the guid, the same path UploadFilePart
                // builds from its Guid argument.
                string dirPath = Global.ApplicationTempPath + "/" + guid;

                if (isAmazon)
                {
                    if (!Directory.Exists(dirPath)) Directory.CreateDirectory(dirPath);
                    initResult.Message = Resources.FTPAttachmentsWebService10.InitPartSuccess;
                    initResult.Success = true;
                }
            }
            catch (Exception ex)
            {
                initResult.Message = ex.Message;
                initResult.Success = false;
                Global.Log(ex, true);
            }
            return initResult;
        }

        /// <summary>
        /// Receives one part as a raw stream and writes it to the staging folder as a file named by
        /// the part number. For an S3 profile it also forwards the same bytes to storage with
        /// ServerUploadId. Guid must be the upload id returned by InitPartUpload, and FileName must
        /// be non-null because it is the key passed to storage.
        /// </summary>
        public UploadPartResult UploadFilePart(long PartSize, string FileName, string Guid, int PartNumber, string Folder, string ServerUploadId, Stream partStream)
        {
            UploadPartRequest request = new UploadPartRequest();
            request.PartNumber = PartNumber;
            request.PartSize = PartSize;
            request.UploadId = Guid;
            request.FileName = FileName;

            UploadPartResult partResult = new UploadPartResult(request.UploadId);
            partResult.PartNumber = request.PartNumber;
            partResult.Success = false;

            try
            {
                // Checked inside the try so that a missing value returns a RequiredFieldMissing
                // result.
                if (Guid == null || request.FileName == null)
                {
                    partResult.Message = Resources.FTPAttachmentsWebService10.RequiredFieldMissing;
                    return partResult;
                }

                ServiceMember serviceMember = new ServiceMember();
                string sessionId = WebOperationContext.Current.IncomingRequest.Headers["x-sfsessionid"];
                // The ServiceMember is reused from a per-session cache so that consecutive parts
                // skip validation. On a cache miss it is validated once and cached under the
                // session id; CompleteMultipartUpload later removes that entry.
                serviceMember = ServiceMember.GetCachedServiceMember(sessionId);
                if (serviceMember == null)
                {
                    code.sforce.SFService service = GetService(WebOperationContext.Current.IncomingRequest.Headers);
                    serviceMember = new ServiceMember(service);
                    serviceMember.ValidateServiceUserInfo();
                    serviceMember.ValidateSubscriptionAndSettings(false);
                    ServiceMember.CachedServiceMember(serviceMember, sessionId);
                }

                string dirPath = string.Empty;
                
                dirPath = Global.ApplicationTempPath + "/" + request.UploadId;
                // Rejects an upload id that resolves outside the temp folder, for example one with
                // .. segments, before any folder or file is created.
                if (!IsInsideFolder(Global.ApplicationTempPath, dirPath))
                    throw new ArgumentException("Invalid upload id.");
                if (!Directory.Exists(dirPath)) Directory.CreateDirectory(dirPath);

                // Each part is its own file, so part 3 of upload <guid> is stored as
                // <temp>/<guid>\3. A repeated part number overwrites the earlier file because of
                // FileMode.Create.
                string filePath = dirPath + "\\" + request.PartNumber;
                
                // The buffer is PartSize bytes, and the loop copies until Read returns 0, so a
                // stream longer or shorter than PartSize is still written in full.
                Byte[] data = new Byte[PartSize];
                int bytesRead = 0;
                long offsetBytes = 0;

                FileStream stream = new FileStream(filePath, FileMode.Create);
                do
                {
                    bytesRead = partStream.Read(data, 0, data.Length);
                    stream.Write(data, 0, bytesRead);
                    offsetBytes += bytesRead;
                } while (bytesRead > 0);
                stream.Close();

                // Success is set as soon as the local copy is written. A non-S3 profile, or no
                // profile at all, therefore ends successful here.
                partResult.Success = true;

                // Reads the whole part back into memory so it can be passed to storage as a
                // MemoryStream together with its length.
                byte[] fileBytes = System.IO.File.ReadAllBytes(filePath);

                ServerProfile serverProfile = serviceMember.settings.FTPProfile;
                IProfile iProfile = null;
                IStorage iStorage = null;
                if (serverProfile != null)
                {
                    iProfile = FTPAttachment.GetProfile(serverProfile);

                    if (serverProfile.StorageType == StorageType.AmazonS3)
                    {
                        iProfile = FTPAttachment.SetCustomerInfo(iProfile, serviceMember.user);
                        iStorage = IStorage.CreateInstance(iProfile);
                    }
                    else
                    {
                        partResult.Message = Resources.FTPAttachmentsWebService10.PartSuccess;
                        partResult.Success = true;
                    }
                }

                if (iStorage != null)
                {
                    try
                    {
                        if (iStorage.Connect())
                        {
                            string lFileName = FileName;
                            // The local upload id, file name, part number and client-supplied
                            // ServerUploadId identify the part in storage. The local part file is
                            // kept; CompleteMultipartUpload deletes it.
                            UploadPartResult uploadPartResult = iStorage.UploadFilePart(request.UploadId, lFileName, new MemoryStream(fileBytes), fileBytes.Length, request.PartNumber, ServerUploadId);

                            partResult.SetUploadPartResult(uploadPartResult);
                        }
                    }
                    catch (Exception ex)
                    {
                        partResult.Message = ex.Message;
                        partResult.Success = false;
                        Global.Log(ex, true);
                    }
                    finally
                    {
                        iStorage.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                partResult.Message = ex.Message;
                partResult.Success = false;
            }
            return partResult;
        }

        /// <summary>
        /// Finishes an upload in three stages: it asks storage to combine the parts, deletes the
        /// staged files when that succeeds, then marks the Salesforce records complete and attaches
        /// a download link. Each stage runs only if Success holds after the one before it.
        /// </summary>
        public CompleteFilePartResult CompleteMultipartUpload(CompletedFilePartRequest completeFileRequest)
        {
            CompleteFilePartResult completeResult = new CompleteFilePartResult(completeFileRequest.UploadId);
            completeResult.FileName = completeFileRequest.FileName;
            completeResult.Success = false;
			bool isAmazon = false;
            try
            {
                if (completeFileRequest.FileName == null)
                {
                    completeResult.Message = Resources.FTPAttachmentsWebService10.RequiredFieldMissing;
                }
                string sessionId = WebOperationContext.Current.IncomingRequest.Headers["x-sfsessionid"];
                // Drops this session's cached ServiceMember first, so validation runs on a fresh
                // instance and later calls in the session start uncached.
                ServiceMember.RemoveCompletedService(sessionId);
                code.sforce.SFService service = GetService(WebOperationContext.Current.IncomingRequest.Headers);
                ServiceMember serviceMember = new ServiceMember(service);
                serviceMember.ValidateServiceUserInfo();
                serviceMember.ValidateSubscriptionAndSettings(false);

                // Rebuilds the staging path from the upload id and refuses ids that resolve
                // outside the temp folder.
                string fromDirPath = Global.ApplicationTempPath + "/" + completeFileRequest.UploadId;
                if (!IsInsideFolder(Global.ApplicationTempPath, fromDirPath))
                    throw new ArgumentException("Invalid upload id.");
                string fileName = completeFileRequest.FileName;
                string toFolder = fromDirPath;

                ServerProfile serverProfile = serviceMember.settings.FTPProfile;
                // The target folder is the profile's default folder plus the requested folder,
                // ending in a slash. For a hosted application with local storage, the hosted base
                // folder is also put in front.
                string folder = serverProfile.DefaultFolder + completeFileRequest.Folder;
                if (folder != null && !folder.EndsWith("/")) folder += "/";
                if (Global.ApplicationType == landevo.platform.ApplicationType.Hosted && serverProfile.StorageType == StorageType.Local) folder = Global.HostedBaseFolder + folder;
                // For local storage, the final path must stay under that same base and default
                // folder, so a folder or file name that climbs out with .. is rejected.
                if (serverProfile.StorageType == StorageType.Local)
                {
                    string baseFolder = (Global.ApplicationType == landevo.platform.ApplicationType.Hosted) ? Global.HostedBaseFolder + serverProfile.DefaultFolder : serverProfile.DefaultFolder;
                    if (!IsInsideFolder(baseFolder, folder + fileName))
                        throw new ArgumentException("Invalid folder.");
                }
                IProfile ftpAttProfile = null;
                IStorage iStorage = null;
                if (serverProfile != null)
                {
                    ftpAttProfile = FTPAttachment.GetProfile(serverProfile);

                    // For S3, the parts are addressed by the upload id rather than the temp path.
                    // Success is set before the storage call, which overwrites it when Connect
                    // succeeds.
                    if (serverProfile.StorageType == StorageType.AmazonS3)
                    {
                        ftpAttProfile = FTPAttachment.SetCustomerInfo(ftpAttProfile, serviceMember.user);
                        toFolder = completeFileRequest.UploadId;
                        isAmazon = true;
                        completeResult.Success = true;
                        completeResult.Message = Resources.FTPAttachmentsWebService10.CompletedMultiPartSuccess;
                    }
                    iStorage = IStorage.CreateInstance(ftpAttProfile);
                }
                
                if ((iStorage != null) || (isAmazon == true))
                {
                    try
                    {
                        if (iStorage.Connect())
                        {
                            // Non-S3 storage receives the full target folder plus the file name.
                            // S3 receives the file name exactly as the client sent it.
                            if (ftpAttProfile.StorageType != landevo.net.storage.StorageType.AmazonS3) fileName = folder + fileName;

                            CompleteMultipartUploadResult uploadResult = iStorage.CompleteMultipartUpload(fileName, toFolder, completeFileRequest.TotalPart, completeFileRequest.PartETags, completeFileRequest.ServerUploadId);
                            completeResult.Message = uploadResult.Message;
                            completeResult.Success = uploadResult.Success;
                        }
                        else
                        {
                            completeResult.Success = false;
                            completeResult.Message = Resources.Errors.UnableToConnect + " " + ftpAttProfile.StorageType;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A storage error returns at once with the exception text, leaving the
                        // staged parts and the record untouched.
                        completeResult.Message = ex.Message;
                        Global.Log(ex, true);
                        return completeResult;
                    }
                    finally
                    {
                        iStorage.Disconnect();
                    }
                }

                // Path of a file named after the request's FileName inside the staging folder; it
                // is deleted with the parts if present.
                string fromfilePath = fromDirPath + "\\" + completeFileRequest.FileName;

                try
                {
                    // Cleanup runs only after a successful combine. It deletes each listed part
                    // file, then the FileName file if it lies inside the staging folder, then the
                    // folder itself once it has no files left.
                    if (completeResult.Success)
                    {
                        completeFileRequest.PartETags.Sort();
                        foreach (PartETag values in completeFileRequest.PartETags)
                        {
                            string filePath = fromDirPath + "\\" + values.PartNumber;
                            if (System.IO.File.Exists(filePath))
                            {
                                System.IO.File.Delete(filePath);
                            }
                        }

                        if (System.IO.File.Exists(fromfilePath) && IsInsideFolder(fromDirPath, fromfilePath))
                            System.IO.File.Delete(fromfilePath);

                        if (Directory.Exists(fromDirPath) && Directory.GetFiles(fromDirPath).Length < 1)
                            Directory.Delete(fromDirPath);
                    }
                }
                catch (Exception ex)
                {
                    // A cleanup error marks the whole call as failed and skips the Salesforce
                    // completion.
                    completeResult.Success = false;
                    completeResult.Message = ex.Message;
                    return completeResult;
                }

                if (completeResult.Success)
                {
                    // Marks the attachment and version records complete, then calls Download in
                    // the same request context to build the link returned for Chatter.
                    FTPAttachment.CompleteMultipartUpload(service, completeFileRequest.SFAttachId, completeFileRequest.SFAttachVersionId);

                    DownloadRequest orgDRequest = new DownloadRequest();
                    orgDRequest.SFAttachId = completeFileRequest.SFAttachId;
                    orgDRequest.ExpiryDate = "test";
                    orgDRequest.Version = completeFileRequest.SFAttachVersionId;

                    DownlaodResult downlaodResult = this.Download(orgDRequest);
                    string orgDLink = downlaodResult.AttachmentLink;
                    completeResult.downloadLinkForChatter = orgDLink;
                }
            }
            catch (Exception ex)
            {
                completeResult.Success = false;
                completeResult.Message = ex.Message;
            }

            return completeResult;
        }

        /// <summary>
        /// Deletes an attachment record after validating the caller and removing its versions.
        /// IsFileExist starts true and is cleared only when the delete reports RecordNotFound. A
        /// Notification error code still counts as success.
        /// </summary>
        public DeleteResult DeleteAttachment(DeleteRequest deleteRequest)
        {
            DeleteResult dResult = new DeleteResult();
            dResult.Success = false;
            dResult.IsFileExist = true;
            dResult.AttachId = deleteRequest.AttachId;

            try
            {
                if (deleteRequest == null || deleteRequest.AttachId == null)
                {
                    dResult.Message = Resources.FTPAttachmentsWebService10.RequiredFieldMissing;
                    return dResult;
                }
                code.sforce.SFService service = GetService(WebOperationContext.Current.IncomingRequest.Headers);
                ServiceMember serviceMember = new ServiceMember(service);
                serviceMember.ValidateServiceUserInfo();
                serviceMember.ValidateSubscriptionAndSettings(false);
                serviceMember.LaunchCleanerThread();
                // Versions are removed before the attachment itself is deleted.
                ManageMultiPartUploadCleaner.RemoveAttachmentVersions(serviceMember, deleteRequest.AttachId);

                FTPAttachment attachment = new FTPAttachment();
                eError error = attachment.DeleteAttachment(service, deleteRequest.AttachId);
                if (error.ErrorCode == ErrorCode.RecordNotFound)
                {
                    dResult.IsFileExist = false;
                }
                dResult.Success = error.Success || error.ErrorCode == ErrorCode.Notification;
                if (!dResult.Success) dResult.Message = error.ErrorMessage;
                else dResult.Message = Resources.FTPAttachmentsWebService10.DeleteSuccess;
            }
            catch (Exception ex)
            {
                dResult.Success = false;
                dResult.Message = ex.Message;
            }
            return dResult;
        }

        /// <summary>
        /// Signs an S3 request for the client, either for a part upload or for completion, using
        /// the profile's login and password after customer info is applied. It uses the same
        /// per-session ServiceMember cache as UploadFilePart. For any storage type other than S3,
        /// or with no profile, it returns Success false and no message.
        /// </summary>
        public SignResult SignatureRequest(SignRequest signRequest)
        {
            SignResult signResult = new SignResult();
            signResult.Bucket = signRequest.Bucket;
            signResult.FileName = signRequest.FileName;
            signResult.PartNumber = signRequest.PartNumber;
            signResult.UploadId = signRequest.UploadId;
            signResult.IsForCompleting = signRequest.IsCompleted;
            signResult.Success = false;

            try
            {   
                if (signRequest == null || signRequest.FileName == null)
                {
                    signResult.Message = Resources.FTPAttachmentsWebService10.RequiredFieldMissing;
                    return signResult;
                }
                ServiceMember serviceMember = new ServiceMember();
                string sessionId = WebOperationContext.Current.IncomingRequest.Headers["x-sfsessionid"];
                serviceMember = ServiceMember.GetCachedServiceMember(sessionId);
                if (serviceMember == null)
                {
                    code.sforce.SFService service = GetService(WebOperationContext.Current.IncomingRequest.Headers);
                    serviceMember = new ServiceMember(service);
                    serviceMember.ValidateServiceUserInfo();
                    serviceMember.ValidateSubscriptionAndSettings(false);
                    ServiceMember.CachedServiceMember(serviceMember, sessionId);
                }

                ServerProfile serverProfile = serviceMember.settings.FTPProfile;
                IProfile iProfile = null;
                if (serverProfile != null)
                {
                    iProfile = FTPAttachment.GetProfile(serverProfile);

                    if (serverProfile.StorageType == StorageType.AmazonS3)
                    {
                        iProfile = FTPAttachment.SetCustomerInfo(iProfile, serviceMember.user);

                        string httpDate = string.Empty;

                        // Returns the signature and fills httpDate by reference; that date is
                        // passed back to the client with the signature.
                        signResult.Sign = AmazonS3Storage.getSignatureRequest(iProfile.Login, iProfile.Password, ref httpDate, signResult.Bucket, signResult.FileName, signResult.UploadId, signResult.IsForCompleting, signResult.PartNumber);
                        signResult.HttpDate = httpDate;
                        signResult.Message = Resources.FTPAttachmentsWebService10.AmazonSignatureSuccess;
                        signResult.Success = true;
                    }
                }
            }
            catch (Exception ex)
            {
                signResult.Message = ex.Message;
                signResult.Success = false;   
            }
            return signResult;
        }

        /// <summary>
        /// Produces a download link for a completed attachment. For S3 the link comes from the
        /// latest version through GenrateDownloadAttachmentLink; for other storage it is a download
        /// page URL carrying an encrypted seed. Any other status yields the PartiallyUploaded
        /// message with [!status] replaced by the actual status. No matching record, or no profile,
        /// leaves Success false with no message.
        /// </summary>
        public DownlaodResult Download(DownloadRequest downloadRequest)
        {
            DownlaodResult downResult = new DownlaodResult();
            downResult.Success = false;

            try
            {
                if (downloadRequest == null || downloadRequest.SFAttachId == null)
                {
                    downResult.Message = Resources.FTPAttachmentsWebService10.RequiredFieldMissing;
                    return downResult;
                }
                code.sforce.SFService service = GetService(WebOperationContext.Current.IncomingRequest.Headers);
                ServiceMember serviceMember = new ServiceMember(service);
                serviceMember.ValidateServiceUserInfo();
                serviceMember.ValidateSubscriptionAndSettings(false);
                serviceMember.LaunchCleanerThread();

                ServerProfile serverProfile = serviceMember.settings.FTPProfile;
                code.business.SFAttachmentObject[] attachments = landevo.sforce.webapp.code.business.SFAttachmentObject.GetAttachmentById(service, downloadRequest.SFAttachId);
                if (attachments != null && attachments.Length != 0)
                {
                    // The status must equal completed, ignoring case.
                    if(attachments[0].Status.Equals("completed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        FTPAttachment attachment = new FTPAttachment();
                        attachment.ID = attachments[0].ID;

                        if (serverProfile != null)
                        {
                            if (serverProfile.StorageType == StorageType.AmazonS3)
                            {
                                FileDownloadInfo resultDownload = attachment.GenrateDownloadAttachmentLink(serviceMember, downloadRequest.SFAttachId, attachments[0].LastVersionID, attachments[0].LocalUploadId, true);
                                downResult.AttachmentLink = resultDownload.LocalFileName;
                            }
                            else
                            {
                                string sdateFormat = "MM-dd-yyyy";

                                // The link expires two days after the server's local time,
                                // formatted as MM-dd-yyyy.
                                DateTime dt = DateTime.Now;
                                dt = dt.AddDays(2);

                                string sexpiryDate = dt.ToString(sdateFormat);
                                // The seed is a query string of org id, attachment id, latest
                                // version id and expiry date. It is encrypted with the application
                                // key and IV, then URL-encoded so it survives as the seed
                                // parameter.
                                string str = "OrgID=" + service.OrgID + "&AttachmentID=" + downloadRequest.SFAttachId + "&VersionID=" + attachments[0].LastVersionID + "&ExpiryDate=" + sexpiryDate;
                                string seedstr = EncryptDecrypt.Encrypt(str, Global.arrKey, Global.arrIV);

                                EmailDefaultSettings custSettings = EmailDefaultSettings.GetSettings(service.OrgID);
                                // The org's configured base URL is used when it is non-empty;
                                // otherwise the global live application URL is used. Either one
                                // gets a trailing slash before download/download.aspx is appended.
                                string baseurl = (custSettings != null && custSettings.BaseUrl != null && custSettings.BaseUrl != "") ? custSettings.BaseUrl : Global.LiveWebApplication;
                                if (baseurl != null && !baseurl.EndsWith("/")) baseurl += "/";

                                downResult.AttachmentLink = baseurl + "download/download.aspx?seed=" + HttpUtility.UrlEncode(seedstr);
                            }

                            downResult.Message = Resources.FTPAttachmentsWebService10.DownloadLinkSuccess;
                            downResult.Success = true;
                        }
                    }
                    else
                    {
                        string message = Resources.Errors.PartiallyUploaded;
                        downResult.Message = message.Replace("[!status]", attachments[0].Status);
                        downResult.Success = false;
                    }
                }
            }
            catch (Exception ex)
            {
                downResult.Message = ex.Message;
                downResult.Success = false;
            }
            return downResult;
        }
    }
}
