/*
 * Lets SOAP clients store files on an external storage server, such as FTP, SFTP or Amazon S3,
 * while keeping matching attachment records in Salesforce. Each web method authenticates in one of
 * three ways: the SOAP "Header" property, an explicit WebServiceHeader argument, or a login and
 * password. It then builds an SFService from the URL and session ID, converts the web-service
 * types to business types through the private Clone helpers, and delegates to
 * code.business.FTPAttachment. Chunked uploads go RegisterUpload, then UploadChunk for each chunk,
 * then GetChunkUploadStatus, which calls UploadSuccess once every chunk has arrived; UploadFailed
 * rolls the record back. Those calls share a TokenInfo looked up by the GUID that RegisterUpload
 * returns. Multipart uploads share a temp folder named by their upload ID: InitPartUpload, then
 * UploadFilePart for each part, with ListMultiPartStatus to find missing parts, and finally
 * CompleteMultipartUplod or AbortMultipartUpload.
 */
using System.Linq;
using System.Web.Services;
using System.IO;
using Microsoft.Win32;
using landevo.platform;
using System.Security.Cryptography;
using System.Web.Services.Protocols;
using System.Web;
using System.Collections;

using sfObject = landevo.sforce.webapp.Sforce.sObject;
using sfError = landevo.platform.eError;
using SaveResult = landevo.objects.SaveResult;
using Customer = landevo.sforce.webapps.Customer;
using Subscription = landevo.sforce.webapps.Subscription;
using InitPartUploadResult = landevo.net.storage.Model.InitPartUploadResult;
using UploadPartResult = landevo.net.storage.Model.UploadPartResult;

using landevo.sforce.webapp.Sforce;
using Res = Resources;
using System;
using landevo.objects;
using System.Collections.Generic;
using landevo.sforce.webapp.code.business;
using landevo.net.storage;
using landevo.cache;


namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v20
{
    /// <summary>
    /// Web service to attach, download, delete and upload FTP attachments.
    /// </summary>
    [WebService(Namespace = "https://www.vendor.example/sforce/webservices/Public/FTPAttachments/20")]
    [WebServiceBinding(ConformsTo = WsiProfiles.None)]
    public class FTPAttachmentsWebService20 : WebService
    {
        /// <summary>
        /// Creates a new instance of FTPAttachmentsWebService20.
        /// </summary>
        public FTPAttachmentsWebService20()
        {

        }

        /// <summary>
        /// Creates a new instance of FTPAttachmentsWebService20.
        /// </summary>
        public FTPAttachmentsWebService20(string strSFUrl, string strSFSessionID)
        {
            // Both values arrive URL-encoded and are decoded before use. Header is never null
            // here, because the field initializer below runs before this constructor body.
            Header.SFUrl = HttpUtility.UrlDecode(strSFUrl);
            Header.SFSessionID = HttpUtility.UrlDecode(strSFSessionID);
        }

        /// <summary>
        /// Header to pass to access the service.
        /// </summary>
        public WebServiceHeader Header { get { return m_Header; } set { m_Header = value; } }
        /// <summary>
        /// Starts as an empty header so the property is non-null by default. On methods marked
        /// [SoapHeader("Header")], the SOAP runtime assigns the incoming header to the Header
        /// property before the method body runs.
        /// </summary>
        private WebServiceHeader m_Header = new WebServiceHeader();

        /// <summary>
        /// Get session by header from SF URL and SF Session ID.
        /// </summary>
        /// <returns></returns>
        protected code.sforce.SFService GetServiceFromHeader()
        {
            // Checks a chain of prerequisites in order, and each missing link throws with its own
            // resource message: the header fields, a live session, user info with a user ID, an
            // organization ID, a known customer for that organization, and finally a subscription.
            // The subscription is only tested for null; the method returns just the service.
            code.sforce.SFService objService = null;
            if (Header == null || Header.SFSessionID == null || Header.SFSessionID == "" || Header.SFUrl == null || Header.SFUrl == "")
                throw new Exception(Resources.FTPAttachmentsWebService10.InvalidHeader);


            objService = code.sforce.SFService.GetServiceFromSession(Header.SFUrl, Header.SFSessionID);
            if (objService == null)
                throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);


            GetUserInfoResult objUserInfo = objService.UserInfo;
            if (objUserInfo == null || objUserInfo.userId == null || objUserInfo.userId == "")
                throw new Exception(Resources.FTPAttachmentsWebService10.UserInfoNotAvailable);

            if (objUserInfo.organizationId == null || objUserInfo.organizationId == "")
                throw new Exception(Resources.FTPAttachmentsWebService10.InvalidOrgID);

            Customer objCustomer = Global.User(objUserInfo.organizationId);
            if (objCustomer == null)
                throw new Exception(Resources.FTPAttachmentsWebService10.InvalidCustomer);

            Subscription subscription = Business.GetSubscription(objCustomer, 2);
            if (subscription == null)
                throw new Exception(Resources.FTPAttachmentsWebService10.SubscriptionNotAvailable);


            return objService;
        }

        /// <summary>
        /// Converts native error code to webservice error code.
        /// </summary>
        /// <param name="err"></param>
        /// <returns></returns>
        protected ErrorCode GetWebServiceErrorCode(eError err)
        {
            // Maps a platform error code onto the web-service enum one to one. Notification is
            // reported as Success, and any code without a case, for example a timeout-like value
            // not listed here, becomes Unknown.
            switch (err.ErrorCode)
            {
                case landevo.platform.ErrorCode.Success:
                case landevo.platform.ErrorCode.Notification:
                    return ErrorCode.Success;
                case landevo.platform.ErrorCode.AlreadyExists:
                    return ErrorCode.AlreadyExists;
                case landevo.platform.ErrorCode.DoesNotExist:
                    return ErrorCode.DoesNotExist;
                case landevo.platform.ErrorCode.ErrorDeleting:
                    return ErrorCode.ErrorDeleting;
                case landevo.platform.ErrorCode.NoIDSpecified:
                    return ErrorCode.NoIDSpecified;
                case landevo.platform.ErrorCode.NoSuchField:
                    return ErrorCode.NoSuchField;
                case landevo.platform.ErrorCode.NoSuchObject:
                    return ErrorCode.NoSuchObject;
                case landevo.platform.ErrorCode.NullValueNotAllowed:
                    return ErrorCode.NullValueNotAllowed;
                default:
                    return ErrorCode.Unknown;
            }
        }


        /// <summary>
        /// Download and return FTP attachments.
        /// </summary>
        /// <param name="arrFTPAttachments"></param>
        /// <returns></returns>
        protected Result[] DownloadFTPAttachments(FTPAttachments[] arrFTPAttachments)
        {
            // A null or empty request yields null rather than an empty array, so callers must
            // check for null.
            if (arrFTPAttachments != null && arrFTPAttachments.Length > 0)
            {
                // Every slot gets a Result before any work starts, so each item has an entry even
                // if its download throws.
                Result[] arrResult = new Result[arrFTPAttachments.Length];

                for (int i = 0; i < arrFTPAttachments.Length; i++)
                    arrResult[i] = new Result();

                // A single session is resolved for the whole batch. A header or subscription
                // failure throws out of the method and is not recorded per item.
                code.sforce.SFService objService = GetServiceFromHeader();
                if (objService == null)
                    throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

                code.business.FileDownloadInfo[] arrDownloadInfo = new code.business.FileDownloadInfo[arrFTPAttachments.Length];
                string strGuid;
                for (int i = 0; i < arrFTPAttachments.Length; i++)
                {
                    try
                    {
                        Result objResult = arrResult[i];
                        // A new GUID is generated for every item and handed to DownloadAttachment
                        // with the ID and version.
                        strGuid = Guid.NewGuid().ToString();
                        // The version is passed as a string; DownloadLatest sends -1 here.
                        // AttachmentID is trimmed first, so a null ID throws and lands in this
                        // item's catch block.
                        arrDownloadInfo[i] = new code.business.FTPAttachment().DownloadAttachment(objService, arrFTPAttachments[i].AttachmentID.Trim(), arrFTPAttachments[i].Version.ToString(), strGuid);
                        if (arrDownloadInfo != null && arrDownloadInfo.Length > 0)
                        {
                            // The item's error comes from the download info; only a mapped Success
                            // leads to reading the local file.
                            objResult.ErrorCode = GetWebServiceErrorCode(arrDownloadInfo[i].eError);
                            objResult.ErrorMsg = arrDownloadInfo[i].eError.ErrorMessage;

                            if (objResult.ErrorCode == ErrorCode.Success)
                            {
                                objResult.ID = arrFTPAttachments[i].AttachmentID;
                                // The whole local file is read into memory and returned
                                // base64-encoded in the result body.
                                objResult.FTPAttachments.Body = Convert.ToBase64String(File.ReadAllBytes(arrDownloadInfo[i].LocalFileName));
                                // Extracts the file name shown to the caller. It takes the text
                                // after the last backslash and then the text after the last tilde.
                                // For a local path such as "C:\tmp\ID~2~report.pdf", that gives
                                // "ID~2~report.pdf" and then "report.pdf". This matches the
                                // "id~version~name" form that AddAttachment builds.
                                var strFileName = arrDownloadInfo[i].LocalFileName.Split('\\');
                                strFileName = strFileName[strFileName.Length - 1].Split('~');
                                objResult.FTPAttachments.FileName = strFileName[strFileName.Length - 1];
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure affects only this item: it is marked Exception, its ID is
                        // cleared, the exception is logged, and the loop moves on to the next
                        // attachment.
                        arrResult[i].ErrorMsg = ex.Message;
                        arrResult[i].ErrorCode = ErrorCode.Exception;
                        arrResult[i].ID = null;
                        Global.Log(ex, true);
                    }
                }

                return arrResult;
            }
            else
                return null;
        }


        /// <summary>
        /// Attaches ftp file in sf with selected profile.
        /// </summary>
        /// <param name="arrFtpAttachments"></param>
        /// <param name="bAttach"></param>
        /// <returns></returns>
        protected Result[] AttachFile(FTPAttachments[] arrFtpAttachments, Boolean bAttach)
        {
            // HttpRequest's indexer looks the UploadID up across the query string, form, cookies
            // and server variables. A missing value leaves a default UploadInfo below.
            string strUploadID = Context.Request["UploadID"];
            if (arrFtpAttachments != null && arrFtpAttachments.Length > 0)
            {
                // The index and the temp file name are declared outside the try blocks so the
                // outer catch and finally can reach the item being processed.
                Result[] arrResult = new Result[arrFtpAttachments.Length];
                int i = 0;
                string strFileName = "";
                try
                {
                    code.sforce.SFService objServive = GetServiceFromHeader();
                    if (objServive == null)
                        throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

                    // One UploadInfo object is created or fetched here and shared by every
                    // attachment in the batch.
                    UploadInfo objUploadInfo = new UploadInfo();
                    if (strUploadID != null && strUploadID.Length > 0)
                        objUploadInfo = GetUploadStatus(strUploadID);
                    // The customer is looked up from the service's organization ID and passed to
                    // every AttachFile call.
                    Customer customer = Global.User(objServive.OrgID);
                    // This is a while loop with manual increments. Each path (the skipped empty
                    // body, the normal end and the catch) advances i exactly once before the next
                    // pass.
                    while (i < arrFtpAttachments.Length)
                    {
                        try
                        {
                        Result r = new Result();
                        arrResult[i] = r;
                        // Builds a unique temp name from the current tick count, a tilde and the
                        // validated file name. For example, ticks 638000000000000000 and "a.pdf"
                        // give "<temp>638000000000000000~a.pdf". GetTempPathPart rejects names
                        // with invalid characters, so the file stays inside the temp folder.
                        strFileName = Global.ApplicationTempPath + DateTime.Now.Ticks + "~" + GetTempPathPart(arrFtpAttachments[i].FileName);

                        code.business.FTPAttachment objAtt = new code.business.FTPAttachment();

                        // Comment is trimmed before use, so a null comment throws and is reported
                        // for this item only.
                        objAtt.Comment = arrFtpAttachments[i].Comment.Trim();
                        objAtt.File = strFileName;
                        objAtt.Folder = arrFtpAttachments[i].Folder;
                        objAtt.ServerProfile = arrFtpAttachments[i].ServerProfile;
                        objAtt.IsPublic = arrFtpAttachments[i].IsPublic;
                        objAtt.UploadInfo = objUploadInfo;
                        // Requests through this service are always recorded as non-portal uploads
                        // with an empty portal user.
                        objAtt.SSPUser = "";
                        objAtt.IsSelfServicePortal = false;
                        objAtt.CreatedById = arrFtpAttachments[i].CreatedById;
                        objAtt.LastModifiedById = arrFtpAttachments[i].LastModifiedById;
                        objAtt.CreatedDate = arrFtpAttachments[i].CreatedDate;
                        objAtt.LastModifiedDate = arrFtpAttachments[i].LastModifiedDate;

                        // The base64 body is decoded into the temp file before the business call
                        // reads it. A body that is not valid base64 throws and is caught per item.
                        // An empty or missing body marks the item NullValueNotAllowed and skips
                        // it.
                        if (arrFtpAttachments[i].Body != null && arrFtpAttachments[i].Body != string.Empty)
                            File.WriteAllBytes(strFileName, Convert.FromBase64String(arrFtpAttachments[i].Body));
                        else
                        {
                            r.ErrorCode = ErrorCode.NullValueNotAllowed;
                            r.ErrorMsg = Resources.Errors.NoFileToUpload;
                            i++;
                            continue;
                        }
                        // When bAttach is true (Attach), the caller's parent links are used, along
                        // with the owner if one is given. When it is false (UpdateAttachment), a
                        // single "Parent__c" link to the given AttachmentID is built instead.
                        if (bAttach)
                        {
                            objAtt.Parents = arrFtpAttachments[i].Parents;
                            if (arrFtpAttachments[i].OwnerID != null && arrFtpAttachments[i].OwnerID.Length > 0)
                                objAtt.OwnerID = arrFtpAttachments[i].OwnerID;
                        }
                        else
                            objAtt.Parents = new code.business.FTPAttachmentParent[] { new code.business.FTPAttachmentParent("Parent__c", arrFtpAttachments[i].AttachmentID) };

                        // A null error means the attach succeeded, and the Result keeps its
                        // default values. A non-null error carries the message, the mapped code
                        // and, when present, the affected object's ID.
                        sfError objErr = objAtt.AttachFile(customer, objServive, objServive.OrgID);
                        if (objErr != null)
                        {
                            r.ErrorMsg = objErr.ErrorMessage;
                            r.ErrorCode = GetWebServiceErrorCode(objErr);
                            r.FTPAttachments = null;

                            if (objErr.Object != null) r.ID = objErr.Object.ID;
                        }
                        i++;
                        }
                        catch (Exception ex)
                        {
                            // The partly filled Result is replaced, so nothing set earlier for
                            // this item survives the exception.
                            arrResult[i] = new Result();
                            arrResult[i].ErrorMsg = ex.Message;
                            arrResult[i].ErrorCode = ErrorCode.Exception;
                            arrResult[i].ID = null;
                            Global.Log(ex, true);
                            i++;
                        }
                        finally
                        {
                            // The temp file is removed after every item, whatever the outcome. A
                            // failed delete is only logged so the batch can continue.
                            try
                            {
                                if (File.Exists(strFileName))
                                    File.Delete(strFileName);
                            }
                            catch (Exception ex)
                            {
                                Global.Log(ex, true);
                            }
                        }
                    }
                }
                catch (Exception swaEx)
                {
                    // Catches failures outside the per-item block, such as header validation. Only
                    // the slot at the current index is filled, so when the session check fails,
                    // slot 0 holds the error and the remaining slots stay null.
                    arrResult[i] = new Result();
                    arrResult[i].ErrorMsg = swaEx.Message;
                    arrResult[i].ErrorCode = ErrorCode.Exception;
                    arrResult[i].ID = null;
                    Global.Log(swaEx, true);
                }
                finally
                {
                    // A last attempt to remove the most recent temp file in case the loop exited
                    // before its own cleanup ran.
                    try
                    {
                        //Delete the temporary file
                        if (File.Exists(strFileName))
                            File.Delete(strFileName);
                    }
                    catch (Exception ex)
                    {
                        Global.Log("Exception occured while deleteing the file from temp. ");
                        Global.Log(ex, true);
                    }
                }
                return arrResult;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns the given name if it is a single file or folder name to be used below the temp folder.
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        private static string GetTempPathPart(string strName)
        {
            // Returns null or empty unchanged. It throws for "." and ".." and for any character
            // that Path.GetInvalidFileNameChars reports, which on Windows includes both slash
            // characters. For example, "reports/a.pdf" throws while "a.pdf" passes, so the result
            // is always a single path segment.
            if (string.IsNullOrEmpty(strName))
                return strName;
            if (strName == "." || strName == ".." || strName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new ArgumentException("Invalid file or folder name.");
            return strName;
        }

        /// <summary>
        /// Clones web service chunkdata type to business type chunk data type.
        /// </summary>
        /// <param name="chunkDataType"></param>
        /// <returns></returns>
        private code.business.ChunkUploader.ChunkDataType CloneChunkDataType(ChunkDataType chunkDataType)
        {
            // Starts from Plain, so any value without a case below maps to Plain.
            code.business.ChunkUploader.ChunkDataType objChunkDataType = code.business.ChunkUploader.ChunkDataType.Plain;
            switch (chunkDataType)
            {
                case ChunkDataType.Plain:
                    objChunkDataType = code.business.ChunkUploader.ChunkDataType.Plain;
                    break;
                case ChunkDataType.Deflated:
                    objChunkDataType = code.business.ChunkUploader.ChunkDataType.Deflated;
                    break;
                case ChunkDataType.GZip:
                    objChunkDataType = code.business.ChunkUploader.ChunkDataType.GZip;
                    break;
            }

            return objChunkDataType;
        }

        /// <summary>
        /// Clones web service chunk type to business type chunk.
        /// </summary>
        /// <param name="objChunk"></param>
        /// <returns></returns>
        private code.business.ChunkUploader.Chunk CloneChunk(Chunk objChunk)
        {
            // A null chunk maps to null. Only Index and Body are copied to the business chunk.
            code.business.ChunkUploader.Chunk objBusinessChunk = null;
            if (objChunk != null)
            {
                objBusinessChunk = new code.business.ChunkUploader.Chunk();
                objBusinessChunk.Index = objChunk.Index;
                objBusinessChunk.Body = objChunk.Body;
            }
            return objBusinessChunk;
        }

        /// <summary>
        /// Clones web service FTPAttachments type to business type FTPAttachment.
        /// </summary>
        /// <param name="objAttachments"></param>
        /// <returns></returns>
        private code.business.FTPAttachment CloneFTPAttachment(FTPAttachments objAttachments)
        {
            // Copies the fields one by one. Note that the web FileName becomes the business File,
            // AttachmentID becomes ID, and the Status enum is stored as its name string. A null
            // input gives null.
            code.business.FTPAttachment objBusinessAttachment = null;
            if (objAttachments != null)
            {
                objBusinessAttachment = new code.business.FTPAttachment();

                objBusinessAttachment.File = objAttachments.FileName;
                objBusinessAttachment.Folder = objAttachments.Folder;
                objBusinessAttachment.Comment = objAttachments.Comment;
                objBusinessAttachment.CreatedById = objAttachments.CreatedById;
                objBusinessAttachment.CreatedDate = objAttachments.CreatedDate;
                objBusinessAttachment.Parents = objAttachments.Parents;
                objBusinessAttachment.IsPublic = objAttachments.IsPublic;
                objBusinessAttachment.ServerProfile = objAttachments.ServerProfile;
                objBusinessAttachment.Version = objAttachments.Version;
                objBusinessAttachment.ID = objAttachments.AttachmentID;
                objBusinessAttachment.LastModifiedById = objAttachments.LastModifiedById;
                objBusinessAttachment.LastModifiedDate = objAttachments.LastModifiedDate;
                objBusinessAttachment.OwnerID = objAttachments.OwnerID;
                objBusinessAttachment.SSPUser = objAttachments.SSPUser;
                objBusinessAttachment.IsSelfServicePortal = objAttachments.IsSelfServicePortal;
                objBusinessAttachment.Size = objAttachments.Size;
                objBusinessAttachment.Status = objAttachments.Status.ToString();
                objBusinessAttachment.AttachmentVersionId = objAttachments.AttachmentVersionId;
            }
            return objBusinessAttachment;
        }

        /// <summary>
        /// Clones business type ftp server profile to webservice server profile.
        /// </summary>
        /// <param name="serverProfile"></param>
        /// <returns></returns>
        private ServerProfile CloneServerProfile(code.ServerProfile serverProfile)
        {
            // A null profile gives null. Server, port, login and password go through
            // SetCredentials, and the remaining settings are copied one by one.
            if(serverProfile == null)
                return null;

            // The storage type is converted by CloneStorageType, which falls back to Local for any
            // unlisted value.
            landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v20.ServerProfile cloned =
            new landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v20.ServerProfile(serverProfile.Name, CloneStorageType(serverProfile.StorageType));
            cloned.SetCredentials(serverProfile.Server, serverProfile.Port, serverProfile.Login, serverProfile.Password);
            cloned.DefaultFolder = serverProfile.DefaultFolder;
            cloned.SSL = serverProfile.SSL;
            cloned.AuthTLS = serverProfile.AuthTLS;
            cloned.Passive = serverProfile.Passive;
            cloned.MaxFileSize = serverProfile.MaxFileSize;

            return cloned;
        }

        /// <summary>
        /// Clones business type storage type to webservice storage type.
        /// </summary>
        /// <param name="storageType"></param>
        /// <returns></returns>
        private StorageType CloneStorageType(landevo.net.storage.StorageType storageType)
        {
            // Starts from Local, so a storage type without a case below is reported as Local.
            StorageType objClonedStorageType = StorageType.Local;
            switch (storageType)
            {
                case landevo.net.storage.StorageType.Local:
                    objClonedStorageType = StorageType.Local;
                    break;
                case landevo.net.storage.StorageType.FTP:
                    objClonedStorageType = StorageType.FTP;
                    break;
                case landevo.net.storage.StorageType.FTPS:
                    objClonedStorageType = StorageType.FTPS;
                    break;
                case landevo.net.storage.StorageType.AmazonS3:
                    objClonedStorageType = StorageType.AmazonS3;
                    break;
                case landevo.net.storage.StorageType.SFTP:
                    objClonedStorageType = StorageType.SFTP;
                    break;
            }
            return objClonedStorageType;
        }

        #region Web Methods

        /// <summary>
        /// Attaches FTP attachment using header on SF.
        /// </summary>
        /// <param name="arrFtpAttachments"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("Header")]
        public Result[] Attach(FTPAttachments[] arrFtpAttachments)
        {
            // Attaches new files using the caller's parent links and optional owner.
            return AttachFile(arrFtpAttachments, true);
        }

        /// <summary>
        /// Delete ftp attachment ids using header.
        /// </summary>
        /// <param name="arrIDs"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "DeleteAttachmentUsingHeader", Description = "This method is used to Delete attachments.", EnableSession = true)]
        [SoapHeader("Header")]
        public Result[] DeleteAttachment(string[] arrIDs)
        {
            // Returns null for a null or empty ID list. Each slot starts as Unknown so it always
            // holds a Result.
            if (arrIDs != null && arrIDs.Length > 0)
            {
                int iLength = arrIDs.Length;
                Result[] arrResult = new Result[iLength];
                code.sforce.SFService objService;
                for (int i = 0; i < iLength; i++)
                {
                    arrResult[i] = new Result();
                    arrResult[i].ErrorCode = ErrorCode.Unknown;
                }
                // The session is resolved through the full header check. A bad header or a missing
                // subscription throws for the whole call, not per ID.
                objService = GetServiceFromHeader();

                for (int i = 0; i < iLength; i++)
                {
                    try
                    {
                        code.business.FTPAttachment objAtt = new code.business.FTPAttachment();
                        sfError objErr = objAtt.DeleteAttachment(objService, arrIDs[i]);

                        // A new Result replaces the Unknown placeholder. The ID is filled in,
                        // trimmed, only when an error is returned.
                        Result objResult = new Result();
                        if (objErr != null)
                        {
                            objResult.ErrorMsg = objErr.ErrorMessage;
                            objResult.ErrorCode = GetWebServiceErrorCode(objErr);
                            objResult.ID = arrIDs[i].Trim();
                        }
                        
                        arrResult[i] = objResult;
                    }
                    catch (Exception ex)
                    {
                        arrResult[i] = new Result();
                        arrResult[i].ErrorMsg = ex.Message;
                        arrResult[i].ErrorCode = ErrorCode.Exception;
                        arrResult[i].ID = null;
                        Global.Log(ex, true);
                    }
                }
                return arrResult;
            }
            else
                return null;
        }

        /// <summary>
        /// Delete ftp attachment ids using session.
        /// </summary>
        /// <param name="arrIDs"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "DeleteAttachment", Description = "This method is used to Delete attachments.", EnableSession = true)]
        public Result[] DeleteAttachment(string[] arrIDs, WebServiceHeader wsHeader)
        {
            // Works like the header overload, but the service comes straight from wsHeader without
            // the user, customer or subscription checks.
            if (arrIDs != null && arrIDs.Length > 0)
            {
                int iLength = arrIDs.Length;
                Result[] arrResult = new Result[iLength];
                code.sforce.SFService objService;
                for (int i = 0; i < iLength; i++)
                {
                    arrResult[i] = new Result();
                    arrResult[i].ErrorCode = ErrorCode.Unknown;
                }
                // A null wsHeader throws here, outside the per-ID try blocks, so the whole call
                // fails.
                objService = code.sforce.SFService.GetServiceFromSession(wsHeader.SFUrl, wsHeader.SFSessionID);

                for (int i = 0; i < iLength; i++)
                {
                    try
                    {
                        code.business.FTPAttachment objAtt = new code.business.FTPAttachment();
                        sfError objErr = objAtt.DeleteAttachment(objService, arrIDs[i]);

                        Result objResult = new Result();
                        if (objErr != null)
                        {
                            objResult.ErrorMsg = objErr.ErrorMessage;
                            objResult.ErrorCode = GetWebServiceErrorCode(objErr);
                            objResult.ID = arrIDs[i].Trim();
                        }
                        
                        arrResult[i] = objResult;
                    }
                    catch (Exception ex)
                    {
                        arrResult[i] = new Result();
                        arrResult[i].ErrorMsg = ex.Message;
                        arrResult[i].ErrorCode = ErrorCode.Exception;
                        arrResult[i].ID = null;
                        Global.Log(ex, true);
                    }
                }
                return arrResult;
            }
            else
                return null;
        }

        /// <summary>
        /// Gets upload status of an upload id.
        /// </summary>
        /// <param name="strUploadID"></param>
        /// <returns></returns>
        [WebMethod]
        public UploadInfo GetUploadStatus(String strUploadID)
        {
            // Reads the current upload progress recorded under the given upload ID.
            return UploadInfo.GetCurrent(strUploadID);

        }

        /// <summary>
        /// Downloads latest version of an attachment id.
        /// </summary>
        /// <param name="arrIDs"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("Header")]
        public Result[] DownloadLatest(string[] arrIDs)
        {
            // Any exception, including an invalid header, is logged and turned into a null return.
            try
            {
                if (arrIDs != null && arrIDs.Length > 0)
                {
                    FTPAttachments[] arrFtpAttachments = new FTPAttachments[arrIDs.Length];
                    for (int i = 0; i < arrIDs.Length; i++)
                    {
                        FTPAttachments objFtpAttachments = new FTPAttachments();
                        objFtpAttachments.AttachmentID = arrIDs[i];
                        // Version -1 is what this method uses to request the latest version;
                        // DownloadFTPAttachments forwards it as the string "-1".
                        objFtpAttachments.Version = -1;
                        arrFtpAttachments[i] = objFtpAttachments;
                    }
                    return DownloadFTPAttachments(arrFtpAttachments);
                }
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }
            return null;
        }

        /// <summary>
        /// Downloading specific version of FTPAttachments.
        /// </summary>
        /// <param name="arrFtpAttachments"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("Header")]
        public Result[] DownloadVersions(FTPAttachments[] arrFtpAttachments)
        {
            // Downloads exactly the versions the caller supplies on each item.
            return DownloadFTPAttachments(arrFtpAttachments);
        }

        /// <summary>
        /// Updates SF attachment record with new data.
        /// </summary>
        /// <param name="arrFtpAttachments"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("Header")]
        public Result[] UpdateAttachment(FTPAttachments[] arrFtpAttachments)
        {
            // With bAttach false, each file is linked only to the record given by its
            // AttachmentID.
            return AttachFile(arrFtpAttachments, false);
        }


        /// <summary>
        /// Adds attachment record into Salesforce using Header.
        /// </summary>
        /// <param name="attachment"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "AddAttachmentUsingHeader", Description = "This method is used to add attachment record into Salesforce using Header.", EnableSession = true)]
        [SoapHeader("Header")]
        public AttachResult AddAttachment(FTPAttachments attachment)
        {
            // Returns an AttachResult in every case; failures are reported through Error and
            // ErrorText instead of SOAP faults.
            AttachResult res = new AttachResult();

            // A server profile name and a first parent with both a field name and an ID are
            // required. Without them, the method returns InsufficientData before contacting
            // Salesforce.
            if (attachment == null
                || string.IsNullOrEmpty(attachment.ServerProfile)
                || attachment.Parents == null
                || attachment.Parents.Length < 1
                || string.IsNullOrEmpty(attachment.Parents[0].FieldName)
                || string.IsNullOrEmpty(attachment.Parents[0].ID)
                )
            {
                res.Error = FTPAttachmentErrors.InsufficientData;
                return res;
            }

            sObject SFAttachment = new sObject();
            sObject SFAttachmentVersion = new sObject();

            // Versions below 1 are raised to 1: 0 or -1 become 1, while 3 stays 3. The clamped
            // value also appears in the returned FileName.
            attachment.Version = attachment.Version < 1 ? 1 : attachment.Version;

            try
            {
                code.sforce.SFService service = null;

                // Repeats the header, user, organization, customer and subscription checks inline,
                // because the subscription is needed below to load the settings.
                if (Header == null || Header.SFSessionID == null || Header.SFSessionID == "" || Header.SFUrl == null || Header.SFUrl == "")
                    throw new Exception(Resources.FTPAttachmentsWebService10.InvalidHeader);

                service = code.sforce.SFService.GetServiceFromSession(Header.SFUrl, Header.SFSessionID);
                if (service == null)
                    throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

                GetUserInfoResult objUserInfo = service.UserInfo;
                if (objUserInfo == null || objUserInfo.userId == null || objUserInfo.userId == "")
                    throw new Exception(Resources.FTPAttachmentsWebService10.UserInfoNotAvailable);

                if (objUserInfo.organizationId == null || objUserInfo.organizationId == "")
                    throw new Exception(Resources.FTPAttachmentsWebService10.InvalidOrgID);

                Customer objCustomer = Global.User(objUserInfo.organizationId);
                if (objCustomer == null)
                    throw new Exception(Resources.FTPAttachmentsWebService10.InvalidCustomer);

                Subscription objSubscription = Business.GetSubscription(objCustomer, 2);

                if (objSubscription == null)
                    throw new Exception(Resources.FTPAttachmentsWebService10.SubscriptionNotAvailable);

                // Loads the FTP attachment settings for the subscription. When they are null, the
                // profile check and the returned Profile are both skipped.
                code.business.FTPAttachmentsSettings settings = (code.business.FTPAttachmentsSettings)Business.GetSettings(objSubscription, typeof(code.business.FTPAttachmentsSettings));

                //Validation for ServerProfile
                if (settings != null)
                {
                    // The profile is looked up by name through the settings indexer, and an
                    // unknown name aborts the call.
                    code.ServerProfile profile = settings[attachment.ServerProfile];
                    if (profile == null)
                        throw new Exception(Resources.Errors.ServerProfileNotFound);
                }

                // Creates both the attachment record and its version record. Success requires both
                // save results to be present and both to report success.
                SaveResult srAttachVersion = CloneFTPAttachment(attachment).AddAttachment(service);

                if (srAttachVersion != null
                    && srAttachVersion.SFAttachSaveResult != null
                    && srAttachVersion.SFAttachVersionSaveResult != null
                    && srAttachVersion.SFAttachSaveResult.success
                    && srAttachVersion.SFAttachVersionSaveResult.success)
                {
                    res.Error = FTPAttachmentErrors.Success;
                    // Both IDs are passed through SFBusiness.GetID18 before being returned.
                    res.FTPAttachmentId = SFBusiness.GetID18(srAttachVersion.SFAttachSaveResult.id);
                    res.AttachmentVersionId = SFBusiness.GetID18(srAttachVersion.SFAttachVersionSaveResult.id);
                    // Builds the storage file name "id~version~name". For example, ID X, version 2
                    // and "report.pdf" give "X~2~report.pdf". The download path splits on the
                    // tilde to get the name back.
                    res.FileName = string.Format("{0}~{1}~{2}", SFBusiness.GetID18(srAttachVersion.SFAttachSaveResult.id), attachment.Version, attachment.FileName);
                    // RegisterUpload reads Profile.Name and Profile.DefaultFolder from this
                    // result, so it depends on the settings being present.
                    if (settings != null)
                        res.Profile = CloneServerProfile(settings[attachment.ServerProfile]);
                }
                else
                {
                    // Either save failing gives SFCreate. ErrorText is then assigned from the
                    // messages of whichever save results carry errors, each followed by an HTML
                    // line break.
                    res.Error = FTPAttachmentErrors.SFCreate;
                    if (srAttachVersion.SFAttachSaveResult != null && srAttachVersion.SFAttachSaveResult.errors != null)
                    {
                        foreach (Error error in srAttachVersion.SFAttachSaveResult.errors)
                            res.ErrorText = error.message + "<br/>";
                    }
                    if (srAttachVersion.SFAttachVersionSaveResult != null && srAttachVersion.SFAttachVersionSaveResult.errors != null)
                    {
                        foreach (Error error in srAttachVersion.SFAttachVersionSaveResult.errors)
                            res.ErrorText = error.message + "<br/>";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including failed validation or a missing profile, becomes an
                // Exception error carrying the message.
                res.Error = FTPAttachmentErrors.Exception;
                res.ErrorText = ex.Message;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Adds Attachment using session.
        /// </summary>
        /// <param name="attachment"></param>
        /// <param name="wsHeader"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "AddAttachment", Description = "This method is used to add attachment record into Salesforce.", EnableSession = true)]
        public AttachResult AddAttachment(FTPAttachments attachment, WebServiceHeader wsHeader)
        {
            // Works like the header overload, but credentials come from the wsHeader argument and
            // a null wsHeader is reported as an invalid header.
            AttachResult res = new AttachResult();

            if (attachment == null
                || string.IsNullOrEmpty(attachment.ServerProfile)
                || attachment.Parents == null
                || attachment.Parents.Length < 1
                || string.IsNullOrEmpty(attachment.Parents[0].FieldName)
                || string.IsNullOrEmpty(attachment.Parents[0].ID)
                )
            {
                res.Error = FTPAttachmentErrors.InsufficientData;
                return res;
            }

            sObject SFAttachment = new sObject();
            sObject SFAttachmentVersion = new sObject();

            attachment.Version = attachment.Version < 1 ? 1 : attachment.Version;

            try
            {
                code.sforce.SFService service = null;

                if (wsHeader == null || string.IsNullOrEmpty(wsHeader.SFSessionID) || string.IsNullOrEmpty(wsHeader.SFUrl))
                    throw new Exception(Resources.FTPAttachmentsWebService10.InvalidHeader);

                service = code.sforce.SFService.GetServiceFromSession(wsHeader.SFUrl, wsHeader.SFSessionID);
                if (service == null)
                    throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

                GetUserInfoResult objUserInfo = service.UserInfo;
                if (objUserInfo == null || objUserInfo.userId == null || objUserInfo.userId == "")
                    throw new Exception(Resources.FTPAttachmentsWebService10.UserInfoNotAvailable);

                if (objUserInfo.organizationId == null || objUserInfo.organizationId == "")
                    throw new Exception(Resources.FTPAttachmentsWebService10.InvalidOrgID);

                Customer objCustomer = Global.User(objUserInfo.organizationId);
                if (objCustomer == null)
                    throw new Exception(Resources.FTPAttachmentsWebService10.InvalidCustomer);

                Subscription objSubscription = Business.GetSubscription(objCustomer, 2);

                if (objSubscription == null)
                    throw new Exception(Resources.FTPAttachmentsWebService10.SubscriptionNotAvailable);

                code.business.FTPAttachmentsSettings settings = (code.business.FTPAttachmentsSettings)Business.GetSettings(objSubscription, typeof(code.business.FTPAttachmentsSettings));

                //Validation for ServerProfile
                if (settings != null)
                {
                    code.ServerProfile profile = settings[attachment.ServerProfile];
                    if (profile == null)
                        throw new Exception(Resources.Errors.ServerProfileNotFound);
                }

                SaveResult srAttachVersion = CloneFTPAttachment(attachment).AddAttachment(service);

                if (srAttachVersion != null
                    && srAttachVersion.SFAttachSaveResult != null
                    && srAttachVersion.SFAttachVersionSaveResult != null
                    && srAttachVersion.SFAttachSaveResult.success
                    && srAttachVersion.SFAttachVersionSaveResult.success)
                {
                    res.Error = FTPAttachmentErrors.Success;
                    // The IDs are returned as the save results give them. Only the FileName below
                    // passes the attachment ID through GetID18.
                    res.FTPAttachmentId = srAttachVersion.SFAttachSaveResult.id;
                    res.AttachmentVersionId = srAttachVersion.SFAttachVersionSaveResult.id;
                    res.FileName = string.Format("{0}~{1}~{2}", SFBusiness.GetID18(srAttachVersion.SFAttachSaveResult.id), attachment.Version, attachment.FileName);
                    if (settings != null)
                        res.Profile = CloneServerProfile(settings[attachment.ServerProfile]);
                }
                else
                {
                    res.Error = FTPAttachmentErrors.SFCreate;
                    if (srAttachVersion.SFAttachSaveResult != null && srAttachVersion.SFAttachSaveResult.errors != null)
                    {
                        foreach (Error error in srAttachVersion.SFAttachSaveResult.errors)
                            res.ErrorText = error.message + "<br/>";
                    }
                    if (srAttachVersion.SFAttachVersionSaveResult != null && srAttachVersion.SFAttachVersionSaveResult.errors != null)
                    {
                        foreach (Error error in srAttachVersion.SFAttachVersionSaveResult.errors)
                            res.ErrorText = error.message + "<br/>";
                    }
                }
            }
            catch (Exception ex)
            {
                res.Error = FTPAttachmentErrors.Exception;
                res.ErrorText = ex.Message;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Returns Generated Token after validating header.
        /// </summary>
        /// <param name="Attachment"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "GenerateTokenUsingHeader", Description = "This method is used to get TokenInfo object after validating SFUrl & SFSession through Header.", EnableSession = true)]
        [SoapHeader("Header")]
        public TokenResult GenerateToken(FTPAttachments Attachment)
        {
            // Checks the header fields and the URL format with IsValidSFURL, but does not check
            // the customer or subscription.
            code.sforce.SFService service = null;
            if (string.IsNullOrEmpty(Header.SFSessionID) || string.IsNullOrEmpty(Header.SFUrl) || !code.sforce.SFService.IsValidSFURL(Header.SFUrl))
                throw new Exception(Resources.FTPAttachmentsWebService10.InvalidHeader);

            service = code.sforce.SFService.GetServiceFromSession(Header.SFUrl, Header.SFSessionID);

            if (service == null)
                throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

            // The token keeps a business copy of the attachment plus the organization ID. Later
            // calls that present the GUID use this copy, so any IDs must be set on Attachment
            // before calling.
            code.business.FTPAttachment objAttachment = CloneFTPAttachment(Attachment);
            code.business.TokenInfo objTokenInfo = new code.business.TokenInfo(objAttachment);
            objTokenInfo.OrgID = service.OrgID;
            // The API URL and session ID are taken from the service's underlying binding when one
            // exists, so the stored token carries the session it was created with.
            if (service.Service != null)
            {
                objTokenInfo.SFAPIUrl = service.Service.Url;
                if (service.Service.SessionHeaderValue != null)
                    objTokenInfo.SFSessionID = service.Service.SessionHeaderValue.sessionId;
            }

            // A fresh GUID is the lookup key for the token. UploadChunk, GetChunkUploadStatus,
            // UploadFailed and UploadSuccess all find the token through it.
            string strUploadID = Guid.NewGuid().ToString();
            code.business.TokenInfo.setToken(strUploadID, objTokenInfo);

            return new TokenResult(strUploadID);
        }

        /// <summary>
        /// Returns Generated Token after validating from header parameter.
        /// </summary>
        /// <param name="Attachment"></param>
        /// <param name="wsHeader"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "GenerateToken", Description = "This method is used to get TokenInfo object after validating SFUrl and SFSession through Header Parameter passed to it.", EnableSession = true)]
        public TokenResult GenerateToken(FTPAttachments Attachment, WebServiceHeader wsHeader)
        {
            // Works the same way as the header overload, using the explicit wsHeader instead of
            // the SOAP header.
            code.sforce.SFService service = null;
            if (string.IsNullOrEmpty(wsHeader.SFSessionID) || string.IsNullOrEmpty(wsHeader.SFUrl) || !code.sforce.SFService.IsValidSFURL(wsHeader.SFUrl))
                throw new Exception(Resources.FTPAttachmentsWebService10.InvalidHeader);

            service = code.sforce.SFService.GetServiceFromSession(wsHeader.SFUrl, wsHeader.SFSessionID);

            if (service == null)
                throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

            code.business.FTPAttachment objAttachment = CloneFTPAttachment(Attachment);
            code.business.TokenInfo objTokenInfo = new code.business.TokenInfo(objAttachment);
            objTokenInfo.OrgID = service.OrgID;
            if (service.Service != null)
            {
                objTokenInfo.SFAPIUrl = service.Service.Url;
                if (service.Service.SessionHeaderValue != null)
                    objTokenInfo.SFSessionID = service.Service.SessionHeaderValue.sessionId;
            }

            string strUploadID = Guid.NewGuid().ToString();
            code.business.TokenInfo.setToken(strUploadID, objTokenInfo);

            return new TokenResult(strUploadID);
        }

        /// <summary>
        /// Gets Generated Token after validating Salesforce credentials.
        /// </summary>
        /// <param name="strLogin"></param>
        /// <param name="strPassword"></param>
        /// <param name="Attachment"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "GenerateTokenUsingSfCredentials", Description = "This method is used to get TokenInfo object after validating SFCreadentials.", EnableSession = true)]
        public TokenResult GenerateToken(string strLogin, string strPassword, FTPAttachments Attachment)
        {
            // Authenticates with a login and password instead of a session. Empty values and a
            // failed login each throw with their own message.
            if (string.IsNullOrEmpty(strLogin) || string.IsNullOrEmpty(strPassword))
                throw new Exception(Resources.Errors.NoSFCredentials);
            code.sforce.SFService service = code.sforce.SFService.GetServiceByLogin(strLogin,strPassword);

            if (service == null)
                throw new Exception(Resources.Errors.InvalidSFCredentials);

            code.business.FTPAttachment objAttachment = CloneFTPAttachment(Attachment);
            code.business.TokenInfo objTokenInfo = new code.business.TokenInfo(objAttachment);
            objTokenInfo.OrgID = service.OrgID;
            if (service.Service != null)
            {
                objTokenInfo.SFAPIUrl = service.Service.Url;
                if (service.Service.SessionHeaderValue != null)
                    objTokenInfo.SFSessionID = service.Service.SessionHeaderValue.sessionId;
            }

            string strUploadID = Guid.NewGuid().ToString();
            code.business.TokenInfo.setToken(strUploadID, objTokenInfo);

            return new TokenResult(strUploadID);
        }

        /// <summary>
        /// To register upload using header.
        /// </summary>
        /// <param name="Attachment"></param>
        /// <param name="ChunkInfo"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "RegisterUploadUsingHeader", Description = "This method is used to Register Upload using Header.", EnableSession = true)]
        [SoapHeader("Header")]
        public RegisterResult RegisterUpload(FTPAttachments Attachment, ChunkInfo ChunkInfo)
        {

            // Registering is a fixed sequence: create the Salesforce record, issue a token for it,
            // then register a chunk uploader under that token. A failure after the record exists
            // triggers deletion of that record in the catch block.
            RegisterResult Response = new RegisterResult();
            try
            {
                if (Header == null || string.IsNullOrEmpty(Header.SFSessionID) || string.IsNullOrEmpty(Header.SFUrl))
                    throw new Exception(Resources.Errors.NoHeader);

                if (Attachment == null)
                    throw new Exception(Resources.Errors.NoAttachmentObject);

                if (ChunkInfo == null)
                    ChunkInfo = new ChunkInfo();

                // The record is created with status Uploading. UploadSuccess later sets it to
                // Available.
                Attachment.Status = FtpAttachmentStatus.Uploading;

                // Uses the header overload of AddAttachment, so it relies on this instance's
                // Header.
                AttachResult registerResult = AddAttachment(Attachment);
                if (registerResult.Error != FTPAttachmentErrors.Success)
                {
                    // Turns the result into exception text. With an empty ErrorText, "E : "
                    // becomes "E :" after Trim and "E " after TrimEnd(':').
                    string strError = registerResult.Error + " : " + registerResult.ErrorText;
                    strError = strError.Trim().TrimEnd(':');
                    throw new Exception(strError);
                }

                // The new IDs and the "id~version~name" file name are copied onto Attachment so
                // the token generated next carries them. UploadFailed and UploadSuccess rely on
                // that stored ID.
                Response.AttachmentId = registerResult.FTPAttachmentId;
                Response.AttachmentVersionId = registerResult.AttachmentVersionId;
                Attachment.FileName = registerResult.FileName;
                Attachment.AttachmentID = registerResult.FTPAttachmentId;
                Attachment.AttachmentVersionId = registerResult.AttachmentVersionId;
                Attachment.ServerProfile = registerResult.Profile.Name;

                // Issues the token through the header overload; a missing GUID aborts and triggers
                // the rollback below.
                TokenResult registerTokenResult = GenerateToken(Attachment);
                if (registerTokenResult == null || registerTokenResult.Guid == null)
                    throw new Exception(Resources.Errors.UnableToGenerateToken);

                Response.Guid = registerTokenResult.Guid;

                // The total size comes from the attachment's Size and overrides any value the
                // caller put in ChunkInfo.
                ChunkInfo.TotalSize = Attachment.Size;

                // TotalChunks must be positive. It is checked only after the record and token
                // exist, so a zero value deletes the new record.
                if (ChunkInfo.TotalChunks <= 0)
                    throw new Exception(Resources.Errors.NoTotalChunkSpecified);

                // The uploader implementation is chosen by the chunk data type: Plain, Deflated or
                // GZip. Register receives the token GUID, and UploadChunk later reaches the
                // uploader through that token's ChunkUploader.
                code.business.ChunkUploader.IChunkUploader chunkUploader = code.business.ChunkUploader.IChunkUploader.GetInstance(CloneChunkDataType(ChunkInfo.ChunkDataType));
                chunkUploader.ChunkSize = ChunkInfo.ChunkSize;
                chunkUploader.TotalChunks = ChunkInfo.TotalChunks;
                chunkUploader.Register(registerTokenResult.Guid);

                Response.ServerProfile = registerResult.Profile;
                Response.FileName = registerResult.FileName;
                // The folder path is plain string concatenation with no separator added. For
                // example, "/files/" and "acct1" give "/files/acct1".
                Response.FolderPath = registerResult.Profile.DefaultFolder + Attachment.Folder;
                Response.Success = true;
            }
            catch (Exception ex)
            {
                // Rollback: if a record was created, it is deleted. Only when the delete reports
                // success are the returned IDs cleared and the delete's message kept as the start
                // of ErrorText.
                if (!string.IsNullOrEmpty(Response.AttachmentId))
                {
                    Result[] deleteResult = DeleteAttachment(new string[] { Response.AttachmentId });
                    if (deleteResult != null && deleteResult.Length > 0)
                    {
                        if (deleteResult[0].Success)
                        {
                            Response.AttachmentId = string.Empty;
                            Response.AttachmentVersionId = string.Empty;
                            Response.ErrorText = deleteResult[0].ErrorMsg;
                        }
                    }
                }
                Response.Success = false;
                // The exception message is appended after an HTML break, so with no rollback text
                // ErrorText starts with "<br/>".
                Response.ErrorText = Response.ErrorText + "<br/>" + ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// To register upload using session.
        /// </summary>
        /// <param name="Attachment"></param>
        /// <param name="ChunkInfo"></param>
        /// <param name="wsHeader"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "RegisterUpload", Description = "This method is used to Register Upload.", EnableSession = true)]
        public RegisterResult RegisterUpload(FTPAttachments Attachment, ChunkInfo ChunkInfo, WebServiceHeader wsHeader)
        {
            // Works the same way as the header overload, but AddAttachment, GenerateToken and the
            // rollback DeleteAttachment all use the session overloads with wsHeader.
            RegisterResult Response = new RegisterResult();
            try
            {
                if (wsHeader == null || string.IsNullOrEmpty(wsHeader.SFSessionID) || string.IsNullOrEmpty(wsHeader.SFUrl))
                    throw new Exception(Resources.Errors.NoHeader);

                if (Attachment == null)
                    throw new Exception(Resources.Errors.NoAttachmentObject);

                if (ChunkInfo == null)
                    ChunkInfo = new ChunkInfo();

                Attachment.Status = FtpAttachmentStatus.Uploading;

                AttachResult registerResult = AddAttachment(Attachment, wsHeader);
                if (registerResult.Error != FTPAttachmentErrors.Success)
                {
                    string strError = registerResult.Error + " : " + registerResult.ErrorText;
                    strError = strError.Trim().TrimEnd(':');
                    throw new Exception(strError);
                }

                Response.AttachmentId = registerResult.FTPAttachmentId;
                Response.AttachmentVersionId = registerResult.AttachmentVersionId;
                Attachment.FileName = registerResult.FileName;
                Attachment.AttachmentID = registerResult.FTPAttachmentId;
                Attachment.AttachmentVersionId = registerResult.AttachmentVersionId;
                Attachment.ServerProfile = registerResult.Profile.Name;

                TokenResult registerTokenResult = GenerateToken(Attachment, wsHeader);
                if (registerTokenResult == null || registerTokenResult.Guid == null)
                    throw new Exception(Resources.Errors.UnableToGenerateToken);

                Response.Guid = registerTokenResult.Guid;

                ChunkInfo.TotalSize = Attachment.Size;

                if (ChunkInfo.TotalChunks <= 0)
                    throw new Exception(Resources.Errors.NoTotalChunkSpecified);

                code.business.ChunkUploader.IChunkUploader chunkUploader = code.business.ChunkUploader.IChunkUploader.GetInstance(CloneChunkDataType(ChunkInfo.ChunkDataType));
                chunkUploader.TotalChunks = ChunkInfo.TotalChunks;
                chunkUploader.ChunkSize = ChunkInfo.ChunkSize;
                chunkUploader.TotalChunks = ChunkInfo.TotalChunks;
                chunkUploader.Register(registerTokenResult.Guid);

                Response.ServerProfile = registerResult.Profile;
                Response.FileName = registerResult.FileName;
                Response.FolderPath = registerResult.Profile.DefaultFolder + Attachment.Folder;
                Response.Success = true;
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(Response.AttachmentId))
                {
                    Result[] deleteResult = DeleteAttachment(new string[] { Response.AttachmentId }, wsHeader);
                    if (deleteResult != null && deleteResult.Length > 0)
                    {
                        if (deleteResult[0].Success)
                        {
                            Response.AttachmentId = string.Empty;
                            Response.AttachmentVersionId = string.Empty;
                            Response.ErrorText = deleteResult[0].ErrorMsg;
                        }
                    }
                }
                Response.Success = false;
                Response.ErrorText = Response.ErrorText + "<br/>" + ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Initiate part uploading using Amazon Multipart.
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "InitPartUpload", Description = "This method is used to initiate part uploading")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public InitPartUploadResult InitPartUpload(FilePartInfo fileInfo)
        {
            // The new upload ID, in "D" format (32 hex digits with hyphens), names both the temp
            // folder and the prefix of the storage key. The client must send it back as the Guid
            // in later part calls.
            string m_strUploadId = System.Guid.NewGuid().ToString("D");
            InitPartUploadResult objResult = new InitPartUploadResult(m_strUploadId);
            objResult.TotalPartNo = fileInfo.TotalPartNo;
            // Per-upload temp folder where UploadFilePart stores each part as a file named by its
            // part number.
            string strTempPath = Global.ApplicationTempPath + "/" + m_strUploadId;
            AmazonS3Profile objAmazonProfile = new AmazonS3Profile();
            ((IProfile)objAmazonProfile).Login = "YOUR_AWS_ACCESS_KEY_ID";
            objAmazonProfile.OrgID = "YOUR_S3_BUCKET_NAME";
            ((IProfile)objAmazonProfile).Password = "YOUR_AWS_SECRET_ACCESS_KEY";
            AmazonS3Storage objAmazon = new AmazonS3Storage(objAmazonProfile);
            string strFileName = m_strUploadId + "/" + fileInfo.FileName;
            try
            {
                if (!Directory.Exists(strTempPath))
                {
                    Directory.CreateDirectory(strTempPath);
                }
                // When Connect returns false, no exception is thrown; Success and Message keep
                // their defaults.
                if (((IStorage)objAmazon).Connect())
                {
                    InitPartUploadResult objResult1 = ((IStorage)objAmazon).InitiateMultipartUploadRequest(m_strUploadId, strFileName);
                    // Records the storage server's multipart upload ID under the local upload ID,
                    // so later part calls can find it through GetCurrentAmazonUploadStatus.
                    AmazonMultiPartInfo.InitiateMultipartUploadResponse(m_strUploadId, objResult1.ServerUploadId, objAmazon);
                    objResult.Message = "Successfully initiated.";
                    objResult.Success = true;
                }
            }
            catch (Exception exc)
            {
                objResult.Message = exc.Message;
                objResult.Success = false;
            }
            return objResult;
        }

        /// <summary>
        /// Uploads each file part in temp location.
        /// </summary>
        /// <param name="filePart"></param>
        /// <returns></returns>
        [WebMethod]
        public UploadPartResponse UploadFilePart(UploadPartRequest filePart)
        {
            BinaryWriter bWriter = null;
            string strFilepath = string.Empty;
            // The response echoes the GUID and part number so the client can match it to the part
            // it sent.
            UploadPartResponse objResult = new UploadPartResponse(filePart.Guid);
            objResult.PartNumber = filePart.PartNumber;
            try
            {
                // The GUID passes through GetTempPathPart, so it must be a single valid folder
                // name under the temp path.
                strFilepath = Global.ApplicationTempPath + "/" + GetTempPathPart(filePart.Guid);
                if (!Directory.Exists(strFilepath))
                {
                    Directory.CreateDirectory(strFilepath);
                }
                // Each part is stored as a file named after its number, which is what
                // ListMultiPartStatus and CompleteMultipartUplod look for.
                strFilepath = strFilepath + "\\" + filePart.PartNumber;
                Global.Log("File Path ::" + strFilepath);
                // OpenOrCreate writes from offset zero without truncating, so a re-sent part
                // replaces only as many bytes as it carries.
                using (bWriter = new BinaryWriter(new FileStream(strFilepath, FileMode.OpenOrCreate, FileAccess.Write)))
                {
                    bWriter.Write(Convert.FromBase64String(filePart.Base64Data));
                }
                string strFileName = filePart.Guid + "/" + filePart.FileName;
                byte[] fileContent;
                fileContent = File.ReadAllBytes(strFilepath);               
                // This provisional success is overwritten by the MD5 check below, which decides
                // the final outcome.
                objResult.Success = true;
                objResult.Message = "Successfully uploaded part.";
                // The multipart record created in InitPartUpload supplies the server upload ID,
                // which is sent back with the response list for this GUID.
                AmazonMultiPartInfo amazonobj = AmazonMultiPartInfo.GetCurrentAmazonUploadStatus(filePart.Guid);
                UploadPartResult response = null;
                ArrayList uploadResponses = new ArrayList();
                uploadResponses.Add(response);
                
                AmazonMultiPartInfo.UploadFilePartResponse(filePart.Guid, amazonobj.UploadId, uploadResponses);
                using (FileStream fs = File.Open(strFilepath, FileMode.Open))
                {
                    // Success means the MD5 of the stored part file matches the client's digest.
                    // The part length is read from the same stream, and the part checksum is
                    // computed from the base64 text.
                    objResult.Success = Global.VerifyMd5Hash(MD5.Create(), fs, filePart.MD5Digest);
                    objResult.m_iPartLength = fs.Length;
                    objResult.PartMD5Hash =Global.GenerateChecksumForContent(filePart.Base64Data,true);
                }
            }
            catch (Exception exc)
            {
                // Any failure, including an invalid GUID or bad base64, is returned as an
                // unsuccessful response rather than thrown.
                objResult.Message = exc.Message;
                objResult.Success = false;
            }
            return objResult;
        }

        /// <summary>
        /// Completes multipart upload.
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        [WebMethod]
        public CompleteFilePartResult CompleteMultipartUplod(CompletedFilePartRequest fileInfo)
        {
            // Joins the stored part files into one file inside the GUID's temp folder. The joined
            // file is kept only if its MD5 matches the hash the client sent.
            CompleteFilePartResult objResult = new CompleteFilePartResult(fileInfo.Guid);
            objResult.FileName = fileInfo.FileName;
            // Both the GUID and the file name are validated as single path segments before they
            // are combined into paths.
            string strTempPath = Global.ApplicationTempPath + "\\" + GetTempPathPart(fileInfo.Guid);
            string strFileName = strTempPath + "\\" + GetTempPathPart(fileInfo.FileName);
            try
            {
                // The copy buffer defaults to 6291456 bytes (6 × 1024 × 1024). A ChunkSize above 1
                // replaces it, so 0 or 1 keep the default. The size affects only copy granularity,
                // not the output.
                long i64FilePartSize = 6291456;
                if (fileInfo.ChunkSize != 0 && fileInfo.ChunkSize > 1)
                    i64FilePartSize = fileInfo.ChunkSize;
                byte[] buffer = new byte[i64FilePartSize];
                // File.Create replaces any earlier joined file of the same name.
                using (FileStream strmObj = File.Create(strFileName))
                {
                    // Parts are appended in PartETag's own sort order. A part whose file is
                    // missing is skipped silently, and the MD5 comparison below then fails.
                    fileInfo.PartETags.Sort();
                    foreach (PartETag partEtagObj in fileInfo.PartETags)
                    {
                        //partEtagObj.PartNumber should give the file number in that Guid
                        string strFilePath = strTempPath + "\\" + partEtagObj.PartNumber;
                        if (File.Exists(strFilePath))
                        {
                            using (FileStream stream = File.OpenRead(strFilePath))
                            {
                                int j;
                                while ((j = stream.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    strmObj.Write(buffer, 0, j);
                                }
                            }
                        }
                    }
                }

                AmazonMultiPartInfo objAmazonMultiPart = AmazonMultiPartInfo.GetCurrentAmazonUploadStatus(fileInfo.Guid);
                string strFileKey = fileInfo.Guid + "/" + fileInfo.FileName;
                using (FileStream fs = File.Open(strFileName, FileMode.Open))
                {
                    // The hash covers the whole joined file and decides Success.
                    objResult.Success = Global.VerifyMd5Hash(MD5.Create(), fs, fileInfo.MD5Hash);
                    objResult.Message = "Successfully completed multipart";
                }
                // On a hash mismatch, the joined file and the whole GUID folder, parts included,
                // are deleted. On success, the folder and its parts are left in place.
                if (!objResult.Success)
                {
                    objResult.Message = "Failed uploading multipart";
                    if (File.Exists(strFileName))
                        File.Delete(strFileName);
                    System.IO.Directory.Delete(strTempPath, true);
                }
            }
            catch (Exception exc)
            {
                objResult.Success = false;
                objResult.Message = exc.Message;
            }
            return objResult;
        }

        /// <summary>
        /// List Multipart status.
        /// </summary>
        /// <param name="uploadFailRequest"></param>
        /// <returns></returns>
        [WebMethod]
        public UploadFailedPartResponse ListMultiPartStatus(UploadFailedPartRequest uploadFailRequest)
        {
            // Only the existence of part files numbered 1 to TotalPart is checked, not their
            // content. For example, TotalPart 5 with parts 2 and 4 missing gives FailedParts
            // "2,4".
            string strTempPath = Global.ApplicationTempPath + "/" + GetTempPathPart(uploadFailRequest.UploadId);
            string failedFileParts = string.Empty;
            UploadFailedPartResponse result = new UploadFailedPartResponse();
            for (int i = 1; i <= uploadFailRequest.TotalPart; i++)
            {
                string strPath = strTempPath + "/" + i;
                //Check if this file is exists.. if noo push it as failed
                if (!File.Exists(strPath))
                {
                    if (failedFileParts == string.Empty)
                        failedFileParts = i + "";
                    else
                        failedFileParts += "," + i;
                }
            }
            // When no part is missing, only the message is set and the other response fields stay
            // at their defaults.
            if (failedFileParts == string.Empty)
                result.Message = "All parts uploaded Successfully.";
            else
            {
                result.Message = "Some parts upload Fails";
                result.FileName = uploadFailRequest.FileName;
                result.UploadId = uploadFailRequest.UploadId;
                result.TotalPart = uploadFailRequest.TotalPart;
                result.FailedParts = failedFileParts;
            }

            return result;
        }

        /// <summary>
        /// Aborts multipart upload if it fails.
        /// </summary>
        /// <param name="abordUpload"></param>
        [WebMethod]
        public void AbortMultipartUpload(AbordMultipartUpload abordUpload)
        {

            // Deletes the files directly inside the GUID folder and then the folder itself. The
            // final delete is non-recursive, so a subfolder would make it throw. A folder that
            // does not exist is a no-op.
            string strTempPath = Global.ApplicationTempPath + "\\" + GetTempPathPart(abordUpload.Guid);
            if (Directory.Exists(strTempPath))
            {
                DirectoryInfo d = new DirectoryInfo(strTempPath);
                foreach (FileInfo fileObj in d.GetFiles())
                {
                    fileObj.Delete();
                }
                Directory.Delete(strTempPath);
            }
        }

    /// <summary>
    /// Uploads chunks.
    /// </summary>
    /// <param name="strGUID"></param>
    /// <param name="objChunk"></param>
        [WebMethod]
        public void UploadChunk(string strGUID, Chunk objChunk)
        {
            // Finds the token and uploader registered by RegisterUpload. Failures are thrown as
            // SOAP faults because this method returns nothing.
            code.business.TokenInfo objTokenInfo = code.business.TokenInfo.getToken(strGUID);

            if (objTokenInfo == null || objTokenInfo.ChunkUploader == null)
                throw new Exception(Resources.Errors.NoUploader);

            if (objChunk == null)
                throw new Exception(Resources.Errors.NoChunk + " Guid : " + strGUID);

            // The chunk is handed over with the attachment stored in the token, so the uploader
            // knows the target file without further input from the caller.
            objTokenInfo.ChunkUploader.Upload(CloneChunk(objChunk), objTokenInfo.Attachment);
        }

        /// <summary>
        /// Get chunk upload status using SF Session and SF Url.
        /// </summary>
        /// <param name="GUID"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "GetChunkUploadStatusUsingHeader", Description = "This method is used to get chunk uploader status & will make attachment available if it is done.", EnableSession = true)]
        [SoapHeader("Header")]
        public ChunkUploadStatus GetChunkUploadStatus(string GUID)
        {
            // Errors are reported only through ErrorMessage; Success is set only when the upload
            // is complete.
            ChunkUploadStatus Response = new ChunkUploadStatus();
            try
            {
                if (Header == null || string.IsNullOrEmpty(Header.SFSessionID) || string.IsNullOrEmpty(Header.SFUrl))
                    throw new Exception(Resources.Errors.NoHeader);

                code.business.TokenInfo objTokenInfo = code.business.TokenInfo.getToken(GUID);

                if (objTokenInfo == null || objTokenInfo.ChunkUploader == null)
                    throw new Exception(Resources.Errors.NoUploader);


                // UploadComplete is called on every status request, before the counters are read.
                objTokenInfo.ChunkUploader.UploadComplete();

                Response.LastSuccessfulIndex = objTokenInfo.ChunkUploader.LastSuccessfulChunkIndex;

                Response.QueueContents = objTokenInfo.ChunkUploader.ChunkQueue.Keys as int[];

                Result result = null;
                // Completion means the last successful index plus one equals TotalChunks. With 4
                // chunks, indexes run 0 to 3, and index 3 gives 3 + 1 = 4, which counts as
                // complete. The attachment is then finalized through UploadSuccess.
                if (objTokenInfo.ChunkUploader.LastSuccessfulChunkIndex + 1 == objTokenInfo.ChunkUploader.TotalChunks)
                {
                    Response.IsComplete = true;
                    result = UploadSuccess(GUID);
                    Response.Success = result.Success;
                    Response.ErrorMessage = result.ErrorMsg;
                }
            }
            catch (Exception ex)
            {
                Response.ErrorMessage = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Get chunk upload status using wsheader.
        /// </summary>
        /// <param name="GUID"></param>
        /// <param name="wsHeader"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "GetChunkUploadStatus", Description = "This method is used to get chunk uploader status & will make attachment available if it is done.", EnableSession = true)]
        public ChunkUploadStatus GetChunkUploadStatus(string GUID, WebServiceHeader wsHeader)
        {
            // Works the same way as the header overload, but checks wsHeader and finalizes through
            // the session overload of UploadSuccess.
            ChunkUploadStatus Response = new ChunkUploadStatus();
            try
            {
                if (wsHeader == null || string.IsNullOrEmpty(wsHeader.SFSessionID) || string.IsNullOrEmpty(wsHeader.SFUrl))
                    throw new Exception(Resources.Errors.NoHeader);

                code.business.TokenInfo objTokenInfo = code.business.TokenInfo.getToken(GUID);

                if (objTokenInfo == null || objTokenInfo.ChunkUploader == null)
                    throw new Exception(Resources.Errors.NoUploader);


                objTokenInfo.ChunkUploader.UploadComplete();

                Response.LastSuccessfulIndex = objTokenInfo.ChunkUploader.LastSuccessfulChunkIndex;

                Response.QueueContents = objTokenInfo.ChunkUploader.ChunkQueue.Keys as int[];

                Result result = null;
                if (objTokenInfo.ChunkUploader.LastSuccessfulChunkIndex + 1 == objTokenInfo.ChunkUploader.TotalChunks)
                {
                    Response.IsComplete = true;
                    result = UploadSuccess(GUID, wsHeader);
                    Response.Success = result.Success;
                    Response.ErrorMessage = result.ErrorMsg;
                }
            }
            catch (Exception ex)
            {
                Response.ErrorMessage = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// If upload failed to revert that operation on Via SF session.
        /// </summary>
        /// <param name="GUID"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "UploadFailedUsingHeader", Description = "This method is used to revert operation on Salesforce & storage server using Header.", EnableSession = true)]
        [SoapHeader("Header")]
        public Result UploadFailed(string GUID)
        {
            // Rolls back a registered upload by deleting its Salesforce record through the header
            // overload of DeleteAttachment.
            Result objResult=null;
            try
            {
                if (Header == null || string.IsNullOrEmpty(Header.SFSessionID) || string.IsNullOrEmpty(Header.SFUrl))
                    throw new Exception(Resources.Errors.NoHeader);

                // The token is fetched with OperationType.Insert; its Attachment.ID was set by
                // RegisterUpload before the token was created.
                code.business.TokenInfo objTokenInfo = code.business.TokenInfo.getToken(GUID, OperationType.Insert);

                if (objTokenInfo == null)
                    throw new Exception(Resources.Errors.NoUploader);

                // With no attachment ID on the token, nothing was created, so Success is returned
                // without deleting anything.
                if (string.IsNullOrEmpty(objTokenInfo.Attachment.ID))
                {
                    objResult = new Result();
                    objResult.ErrorCode = ErrorCode.Success;
                    //No need to revert nothing much should have happened.
                }
                else
                {
                    // A single ID is sent, so the first result is the whole outcome.
                    objResult = DeleteAttachment(new string[] { objTokenInfo.Attachment.ID })[0];
                }
            }
            catch (Exception ex)
            {
                objResult = new Result();
                objResult.ErrorCode = ErrorCode.Exception;
                objResult.ErrorMsg = ex.Message;
            }
            return objResult;
        }

        /// <summary>
        /// If upload failed to revert that operation on Via wsheader session.
        /// </summary>
        /// <param name="GUID"></param>
        /// <param name="wsHeader"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "UploadFailed", Description = "This method is used to revert operation on Salesforce & storage server.", EnableSession = true)]
        public Result UploadFailed(string GUID, WebServiceHeader wsHeader)
        {
            // Works the same way as the header overload, but checks wsHeader and deletes through
            // the session overload.
            Result objResult = null;
            try
            {
                if (wsHeader == null || string.IsNullOrEmpty(wsHeader.SFSessionID) || string.IsNullOrEmpty(wsHeader.SFUrl))
                    throw new Exception(Resources.Errors.NoHeader);

                code.business.TokenInfo objTokenInfo = code.business.TokenInfo.getToken(GUID, OperationType.Insert);

                if (objTokenInfo == null)
                    throw new Exception(Resources.Errors.NoUploader);

                if (string.IsNullOrEmpty(objTokenInfo.Attachment.ID))
                {
                    objResult = new Result();
                    objResult.ErrorCode = ErrorCode.Success;
                    //No need to revert nothing much should have happened.
                }
                else
                {
                    objResult = DeleteAttachment(new string[] { objTokenInfo.Attachment.ID }, wsHeader)[0];
                }
            }
            catch (Exception ex)
            {
                objResult = new Result();
                objResult.ErrorCode = ErrorCode.Exception;
                objResult.ErrorMsg = ex.Message;
            }
            return objResult;
        }
        /// <summary>
        /// All upload done call this to make it available or do a final operation using session.
        /// </summary>
        /// <param name="GUID"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "UploadSuccessUsingHeader", Description = "This method is used to final operation on Salesforce & storage server using Header.", EnableSession = true)]
        [SoapHeader("Header")]
        public Result UploadSuccess(string GUID)
        {
            // Finalizes an upload: marks the token's attachment Available and saves it to
            // Salesforce again with the session from the header.
            Result objResult = new Result();
            try
            {
                if (Header == null || string.IsNullOrEmpty(Header.SFSessionID) || string.IsNullOrEmpty(Header.SFUrl))
                    throw new Exception(Resources.Errors.NoHeader);

                // The token is fetched with OperationType.Update, unlike UploadFailed, which uses
                // Insert.
                code.business.TokenInfo objTokenInfo = code.business.TokenInfo.getToken(GUID, OperationType.Update);

                if (objTokenInfo == null)
                    throw new Exception(Resources.Errors.NoUploader);

                objTokenInfo.Attachment.Status = FtpAttachmentStatus.Available.ToString();

                code.sforce.SFService SFService = code.sforce.SFService.GetServiceFromSession(Header.SFUrl, Header.SFSessionID);
                // Without the attachment ID stored at registration, nothing is saved and
                // NoIDSpecified is returned.
                if (string.IsNullOrEmpty(objTokenInfo.Attachment.ID))
                    objResult.ErrorCode = ErrorCode.NoIDSpecified;
                else
                {
                    SaveResult saveResult = objTokenInfo.Attachment.AddAttachment(SFService);
                    // Success needs both the attachment save and the version save to succeed. On
                    // failure, the attachment errors are assigned first and the version errors are
                    // appended after them.
                    if (saveResult.SFAttachSaveResult.success && saveResult.SFAttachVersionSaveResult.success)
                    {
                        objResult.ErrorCode = ErrorCode.Success;
                    }
                    else
                    {
                        objResult.ErrorCode = ErrorCode.Unknown;
                        if (saveResult.SFAttachSaveResult != null && saveResult.SFAttachSaveResult.errors != null)
                        {
                            foreach (Error error in saveResult.SFAttachSaveResult.errors)
                                objResult.ErrorMsg = error.message + "<br/>";
                        }
                        if (saveResult.SFAttachVersionSaveResult != null && saveResult.SFAttachVersionSaveResult.errors != null)
                        {
                            foreach (Error error in saveResult.SFAttachVersionSaveResult.errors)
                                objResult.ErrorMsg += error.message + "<br/>";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception replaces the result with a fresh Exception result carrying the
                // message.
                objResult = new Result();
                objResult.ErrorCode = ErrorCode.Exception;
                objResult.ErrorMsg = ex.Message;
            }
            return objResult;
        }

        /// <summary>
        /// All upload done call this to make it available or do a final operation using session.
        /// </summary>
        /// <param name="GUID"></param>
        /// <param name="wsHeader"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "UploadSuccess", Description = "This method is used to final operation on Salesforce & storage server.", EnableSession = true)]
        public Result UploadSuccess(string GUID, WebServiceHeader wsHeader)
        {
            // Works the same way as the header overload, but the credentials and the session come
            // from the wsHeader argument.
            Result objResult = new Result();
            try
            {
                if (wsHeader == null || string.IsNullOrEmpty(wsHeader.SFSessionID) || string.IsNullOrEmpty(wsHeader.SFUrl))
                    throw new Exception(Resources.Errors.NoHeader);

                code.business.TokenInfo objTokenInfo = code.business.TokenInfo.getToken(GUID, OperationType.Update);

                if (objTokenInfo == null)
                    throw new Exception(Resources.Errors.NoUploader);

                objTokenInfo.Attachment.Status = FtpAttachmentStatus.Available.ToString();

                code.sforce.SFService SFService = code.sforce.SFService.GetServiceFromSession(wsHeader.SFUrl, wsHeader.SFSessionID);
                if (string.IsNullOrEmpty(objTokenInfo.Attachment.ID))
                    objResult.ErrorCode = ErrorCode.NoIDSpecified;
                else
                {
                    SaveResult saveResult = objTokenInfo.Attachment.AddAttachment(SFService);
                    if (saveResult.SFAttachSaveResult.success && saveResult.SFAttachVersionSaveResult.success)
                    {
                        objResult.ErrorCode = ErrorCode.Success;
                    }
                    else
                    {
                        objResult.ErrorCode = ErrorCode.Unknown;
                        if (saveResult.SFAttachSaveResult != null && saveResult.SFAttachSaveResult.errors != null)
                        {
                            foreach (Error error in saveResult.SFAttachSaveResult.errors)
                                objResult.ErrorMsg = error.message + "<br/>";
                        }
                        if (saveResult.SFAttachVersionSaveResult != null && saveResult.SFAttachVersionSaveResult.errors != null)
                        {
                            foreach (Error error in saveResult.SFAttachVersionSaveResult.errors)
                                objResult.ErrorMsg += error.message + "<br/>";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                objResult = new Result();
                objResult.ErrorCode = ErrorCode.Exception;
                objResult.ErrorMsg = ex.Message;
            }
            return objResult;
        }

        #endregion
    }
}
