/*
 * Provides SOAP web methods that upload, replace, download and delete attachment files, plus one
 * that expands merge fields in a folder path. Every call bound to the Header SOAP header first
 * runs GetServiceFromHeader. That method turns the header's URL and session ID into a service
 * object and refuses the call unless it finds a user, an organization, a customer and an
 * FTPAttachment subscription. Batch methods return one Result per input item in input order. Each
 * maps platform eError codes through GetWebServiceErrorCode and catches exceptions per item, so
 * one bad item does not stop the rest. Uploads pass through a temporary local file that is deleted
 * after each item.
 */
using System;
using System.Collections;

using System.Web.Services;
using System.Web.Services.Protocols;

using System.Web;

using landevo.platform;

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v10
{
    /// <summary>
    /// AttachFile does the work for both Attach and UpdateAttachment, and DownloadFTPAttachments
    /// does it for both download methods. The public web methods are thin wrappers that either pick
    /// the mode or build the input array.
    /// </summary>
    [WebService(Namespace = "http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10")]
    [System.Web.Services.WebServiceBindingAttribute(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    public class FTPAttachmentsWebService10 : WebService
    {
        /// <summary>
        /// The SoapHeaderAttribute("Header") on the web methods binds the incoming SOAP header to
        /// this property, so GetServiceFromHeader reads the credentials sent with the current call.
        /// </summary>
        public WebServiceHeader Header
        {
            get
            {
                return m_Header;
            }
            set
            {
                m_Header = value;
            }
        }

        /// <summary>
        /// Starts as a header whose URL and session ID are empty strings, which
        /// GetServiceFromHeader rejects with InvalidHeader.
        /// </summary>
        private WebServiceHeader m_Header = new WebServiceHeader();

        public FTPAttachmentsWebService10()
        {

        }

        /// <summary>
        /// Lets code supply credentials directly instead of through a SOAP header. Both values are
        /// URL-decoded first, so "abc%21" is stored as "abc!" and a plus sign becomes a space.
        /// </summary>
        public FTPAttachmentsWebService10(string strSFUrl, string strSFSessionID)
        {
            this.Header.SFUrl = System.Web.HttpUtility.UrlDecode(strSFUrl);
            this.Header.SFSessionID = System.Web.HttpUtility.UrlDecode(strSFSessionID);
        }

        /// <summary>
        /// Checks the caller step by step and throws a resource-message exception at the first
        /// failed check. The order is: empty or missing header values, no service for the session,
        /// no user ID, no organization ID, no customer for the organization, and finally no
        /// FTPAttachment subscription for that customer. It returns only a non-null service, and
        /// every failure surfaces as an exception.
        /// </summary>
        protected sforce.SFService GetServiceFromHeader()
        {
            sforce.SFService objSFService = null;

            if (Header == null || Header.SFSessionID == null || Header.SFSessionID == "" || Header.SFUrl == null || Header.SFUrl == "") throw new Exception(Resources.FTPAttachmentsWebService10.InvalidHeader);

            objSFService = sforce.SFService.GetServiceFromSession(Header.SFUrl, Header.SFSessionID);

            if (objSFService == null) throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

            webapp.Sforce.GetUserInfoResult userInfo = objSFService.UserInfo;

            if (userInfo == null || userInfo.userId == null || userInfo.userId == "") throw new Exception(Resources.FTPAttachmentsWebService10.UserInfoNotAvailable);
            if (userInfo.organizationId == null || userInfo.organizationId == "") throw new Exception(Resources.FTPAttachmentsWebService10.InvalidOrgID); ;

            // The customer is looked up by the organization ID from the session's user info.
            webapps.Customer objCustomer = Global.User(userInfo.organizationId);

            if (objCustomer == null) throw new Exception(Resources.FTPAttachmentsWebService10.InvalidCustomer);

            // The subscription is only tested for existence, using the FTPAttachment subscription
            // type; none of its properties are read here.
            webapps.Subscription objFTPSubscription = Business.GetSubscription(objCustomer, (int)(webapps.SubscriptionTypes.FTPAttachment));
            if (objFTPSubscription == null) throw new Exception(Resources.FTPAttachmentsWebService10.SubscriptionNotAvailable);

            return objSFService;
        }

        /// <summary>
        /// Translates a platform eError into the service's ErrorCode. Notification is folded into
        /// Success, so callers that copy ErrorMessage can return Success together with a non-empty
        /// message. Any platform code not listed maps to Unknown.
        /// </summary>
        protected ErrorCode GetWebServiceErrorCode(eError err)
        {
            switch (err.ErrorCode)
            {
                case landevo.platform.ErrorCode.Success:
                case landevo.platform.ErrorCode.Notification:
                    {
                        return ErrorCode.Success;
                    }

                case landevo.platform.ErrorCode.DuplicateValue:
                    {
                        return ErrorCode.AlreadyExists;
                    }

                case landevo.platform.ErrorCode.NoDataFound:
                    {
                        return ErrorCode.DoesNotExist;
                    }

                case landevo.platform.ErrorCode.ErrorDeleting:
                    {
                        return ErrorCode.ErrorDeleting;
                    }

                case landevo.platform.ErrorCode.IDNotAvailableForOperation:
                    {
                        return ErrorCode.NoIDSpecified;
                    }

                // This mapping and the SObjectNotAvailable one below are not name for name:
                // MandatoryError reaches clients as NoSuchField, and SObjectNotAvailable as
                // NullValueNotAllowed.
                case landevo.platform.ErrorCode.MandatoryError:
                    {
                        return ErrorCode.NoSuchField;
                    }

                case landevo.platform.ErrorCode.ObjectNotFound:
                    {
                        return ErrorCode.NoSuchObject;
                    }

                case landevo.platform.ErrorCode.SObjectNotAvailable:
                    {
                        return ErrorCode.NullValueNotAllowed;
                    }

                default:
                    {
                        return ErrorCode.Unknown;
                    }

            }

        }

        /// <summary>
        /// Downloads each requested attachment version to a local file and returns its contents
        /// Base64-encoded in the matching Result; null or empty input returns null. Results are
        /// created up front so every slot is non-null even if an item throws. Header validation
        /// runs outside the per-item try, so an invalid header throws out of the method instead of
        /// filling the results.
        /// </summary>
        protected Result[] DownloadFTPAttachments(FTPAttachments[] arrFTPAttachments)
        {
            if (arrFTPAttachments != null && arrFTPAttachments.Length > 0)
            {
                Result[] arrResult;

                arrResult = new Result[arrFTPAttachments.Length];

                for (int i = 0; i < arrFTPAttachments.Length; i++) arrResult[i] = new Result();

                sforce.SFService objSFService = GetServiceFromHeader();

                if (objSFService == null) throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

                business.FileDownloadInfo[] arrDownloadInfo;
                string strGuid;
                arrDownloadInfo = new business.FileDownloadInfo[arrFTPAttachments.Length];
                for (int i = 0; i < arrFTPAttachments.Length; i++)
                {
                    try
                    {
                        Result o = arrResult[i];
                        // Each item gets a fresh GUID, passed to the download call along with the
                        // trimmed ID and the version as a string.
                        strGuid = Guid.NewGuid().ToString();
                        business.FTPAttachment objFTPAttachment = new business.FTPAttachment();
                        // AttachmentID is trimmed before use, so a null ID throws here and that
                        // item comes back as an Exception result through the catch.
                        arrDownloadInfo[i] = objFTPAttachment.DownloadAttachment(objSFService, arrFTPAttachments[i].AttachmentID.Trim(), arrFTPAttachments[i].Version.ToString(), strGuid);

                        if (arrDownloadInfo != null && arrDownloadInfo.Length > 0)
                        {

                            o.ErrorCode = this.GetWebServiceErrorCode(arrDownloadInfo[i].eError);
                            o.ErrorMsg = arrDownloadInfo[i].eError.ErrorMessage;

                            // Body, FileName and ID are filled only on Success. Other codes keep
                            // the default empty attachment and carry just the mapped code and
                            // message.
                            if (o.ErrorCode == ErrorCode.Success)
                            {
                                o.ID = arrFTPAttachments[i].AttachmentID;
                                // The whole file is read into memory and Base64-encoded, so the
                                // response carries about four thirds of the file size per item.
                                o.FTPAttachments.Body = Convert.ToBase64String(System.IO.File.ReadAllBytes(arrDownloadInfo[i].LocalFileName));

                                // The client file name is the part after the last backslash, then
                                // after the last tilde. For example, a local file
                                // 638100~report.pdf gives report.pdf, and 638100~a~b.txt gives
                                // b.txt.
                                string[] arrFileName = arrDownloadInfo[i].LocalFileName.Split('\\');
                                arrFileName = arrFileName[arrFileName.Length - 1].Split('~');
                                o.FTPAttachments.FileName = arrFileName[arrFileName.Length - 1];
                            }

                        }

                    }
                    catch (Exception e)
                    {
                        // The text Global.Log returns becomes the client-facing message, and ID is
                        // cleared, so a failed item is marked Exception and carries no ID.
                        arrResult[i].ErrorMsg = Global.Log(e, true);
                        arrResult[i].ErrorCode = ErrorCode.Exception;
                        arrResult[i].ID = null;
                    }
                }

                return arrResult;
            }
            else return null;
        }


        /// <summary>
        /// Not a web method. It returns a full sentence built from the request's UserHostAddress
        /// rather than the bare address, and AttachFile writes that sentence to the log.
        /// </summary>
        public string GetVisitorIpAddress()
        {
            string stringIpAddress;
            stringIpAddress = Context.Request.UserHostAddress;
            return "Visitor ip address is " + stringIpAddress;
        }


        /// <summary>
        /// Shared by Attach (bAttach true) and UpdateAttachment (bAttach false). Each item's Base64
        /// Body is written to a temp file, then handed to business.FTPAttachment.AttachFile
        /// together with the customer and the service. Returns one Result per input item in order,
        /// or null for null or empty input. An item whose Result is left untouched counts as
        /// success, because a new Result defaults to Success with an empty ID.
        /// </summary>
        protected Result[] AttachFile(FTPAttachments[] arrFtpAttachments, bool bAttach)
        {
            string ipaddress = GetVisitorIpAddress();
            Global.Log("IP Address ::" + ipaddress);
            // The upload ID comes from the HTTP request through the HttpRequest indexer (query
            // string, form, cookies or server variables), not from the SOAP message, and it may be
            // absent.
            string strUploadID = Context.Request["UploadID"];

            if (arrFtpAttachments != null && arrFtpAttachments.Length > 0)
            {
                Result[] arrResult;

                arrResult = new Result[arrFtpAttachments.Length];

                string strFile;

                int i = 0;

                strFile = "";

                // The outer try covers setup shared by all items. If setup throws, the outer catch
                // marks every item from the current index onward with the same logged error.
                try
                {

                    sforce.SFService objSFService = GetServiceFromHeader();
                    if (objSFService == null) throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

                    landevo.cache.UploadInfo info = new cache.UploadInfo();
                    // With no UploadID the attachments get an empty UploadInfo; otherwise every
                    // item in the batch shares the current progress record for that ID.
                    if (strUploadID != null && strUploadID.Length > 0) info = this.GetUploadStatus(strUploadID);
                    Global.Log("OrgID ::" + objSFService.OrgID);
                    // Looked up once for the whole batch and passed to every AttachFile call
                    // below.
                    webapps.Customer objCustomer = Global.User(objSFService.OrgID);

                    // A while loop with an explicit i++ on every path (normal end, empty body,
                    // catch), so the outer catch knows which items still lack a Result.
                    while (i < arrFtpAttachments.Length)
                    {
                        try
                        {
                        Result res = new Result();
                        arrResult[i] = res;

                        // The name is the temp path, the DateTime ticks, "~" and the client file
                        // name, the pattern DownloadFTPAttachments later splits. GetFileName drops
                        // any directory the client sent, so "..\x\a.txt" becomes "a.txt".
                        strFile = Global.ApplicationTempPath + System.DateTime.Now.Ticks + "~" + System.IO.Path.GetFileName(arrFtpAttachments[i].FileName);
                        business.FTPAttachment objAttachment = new business.FTPAttachment();

                        // Comment is trimmed, so a null Comment throws and the item becomes an
                        // Exception result.
                        objAttachment.Comment = arrFtpAttachments[i].Comment.Trim();
                        objAttachment.File = strFile;
                        objAttachment.Folder = arrFtpAttachments[i].Folder;
                        objAttachment.ServerProfile = arrFtpAttachments[i].ServerProfile;
                        objAttachment.IsPublic = arrFtpAttachments[i].IsPublic;
                        objAttachment.UploadInfo = info;
                        // Uploads through this service are never flagged as self-service portal
                        // uploads and carry no portal user.
                        objAttachment.SSPUser = "";
                        objAttachment.IsSelfServicePortal = false;

                        objAttachment.CreatedById = arrFtpAttachments[i].CreatedById;
                        objAttachment.LastModifiedById = arrFtpAttachments[i].LastModifiedById;
                        objAttachment.CreatedDate = arrFtpAttachments[i].CreatedDate;
                        objAttachment.LastModifiedDate = arrFtpAttachments[i].LastModifiedDate;


                        // A null or empty Body never reaches the attach call. The item gets
                        // NullValueNotAllowed with the NoFileToUpload message, and continue still
                        // runs the inner finally.
                        if (arrFtpAttachments[i].Body != null && arrFtpAttachments[i].Body != string.Empty)
                            System.IO.File.WriteAllBytes(strFile, Convert.FromBase64String(arrFtpAttachments[i].Body));
                        else
                        {
                            res.ErrorCode = ErrorCode.NullValueNotAllowed;
                            res.ErrorMsg = Resources.Errors.NoFileToUpload;
                            i++;
                            continue;
                        }
                        // Attach uses the caller's parent list and optional owner. Update ignores
                        // any Parents sent and links the new file to the existing record with a
                        // single Parent__c parent set to AttachmentID.
                        if (bAttach)
                        {
                            objAttachment.Parents = arrFtpAttachments[i].Parents;
                            // A null or empty OwnerID leaves OwnerID unassigned by this method.
                            if (arrFtpAttachments[i].OwnerID != null && arrFtpAttachments[i].OwnerID.Length > 0)
                                objAttachment.OwnerID = arrFtpAttachments[i].OwnerID;
                        }
                        else
                        {
                            objAttachment.Parents = new business.FTPAttachmentParent[] { new business.FTPAttachmentParent("Parent__c", arrFtpAttachments[i].AttachmentID) };
                        }

                        // A null error leaves the Result at its Success defaults. A non-null
                        // error, including a Notification that maps to Success, sets the
                        // attachment to null, copies the message and takes the ID of the object
                        // the error carries, if any.
                        eError err = objAttachment.AttachFile(objCustomer, objSFService, objSFService.OrgID);
                        if (err != null)
                        {
                            res.ErrorMsg = err.ErrorMessage;
                            res.ErrorCode = this.GetWebServiceErrorCode(err);
                            res.FTPAttachments = null;
                            if (err.Object != null) res.ID = err.Object.ID;
                        }

                        i++;
                        }
                        catch (Exception ex)
                        {
                            // The Result is rebuilt rather than reused, because the exception may
                            // have been thrown before arrResult[i] was assigned.
                            arrResult[i] = new Result();
                            arrResult[i].ErrorMsg = Global.Log(ex, true);
                            arrResult[i].ErrorCode = ErrorCode.Exception;
                            arrResult[i].ID = null;
                            i++;
                        }
                        finally
                        {
                            // The inner finally runs for every item, including the empty-body
                            // continue and the catch path, so each temp file is removed right
                            // after its item; a failed delete is only logged.
                            try
                            {
                                if (System.IO.File.Exists(strFile))
                                    System.IO.File.Delete(strFile);
                            }
                            catch (Exception e)
                            {
                                Global.Log("Exception occured while deleteing the file from temp. ");
                                Global.Log(e, true);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Items already processed keep their results, and every slot from the failing
                    // index to the end gets this same message, so the returned array holds no null
                    // entries.
                    string strError = Global.Log(ex, true);
                    for (; i < arrResult.Length; i++)
                    {
                        arrResult[i] = new Result();
                        arrResult[i].ErrorMsg = strError;
                        arrResult[i].ErrorCode = ErrorCode.Exception;
                        arrResult[i].ID = null;
                    }
                }
                finally
                {
                    // Removes a temp file left behind when the loop is left through the outer
                    // catch; on the normal path the inner finally has already deleted it.
                    try
                    {
                        if (System.IO.File.Exists(strFile))
                            System.IO.File.Delete(strFile);
                    }
                    catch (Exception e)
                    {
                        Global.Log("Exception occured while deleteing the file from temp. ");
                        Global.Log(e, true);
                    }
                }


                return arrResult;
            }
            else return null;

        }

        /// <summary>
        /// Attaches new files to the parents and optional owner given in each item.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("Header")]
        public Result[] Attach(FTPAttachments[] arrFtpAttachments)
        {
            return AttachFile(arrFtpAttachments, true);
        }

        /// <summary>
        /// Deletes each ID through business.FTPAttachment and returns one Result per ID in order;
        /// null or empty input returns null. A header failure throws before any deletion.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("Header")]
        public Result[] DeleteAttachment(string[] arrIDs)
        {
            if (arrIDs != null && arrIDs.Length > 0)
            {

                int iLength = arrIDs.Length;
                Result[] arrResult = new Result[iLength];

                for (int i = 0; i < iLength; i++)
                {
                    arrResult[i] = new Result();
                    // Pre-filled with Unknown, but the loop below overwrites every slot, either
                    // with a fresh Success Result or with an Exception Result.
                    arrResult[i].ErrorCode = ErrorCode.Unknown;
                }

                sforce.SFService objSFService = GetServiceFromHeader();

                for (int i = 0; i < iLength; i++)
                {
                    try
                    {
                        business.FTPAttachment objAttachment = new business.FTPAttachment();
                        eError err = objAttachment.DeleteAttachment(objSFService, arrIDs[i]);
                        Result res = new Result();
                        // ID is set, trimmed, only when an error comes back; a plain success
                        // leaves ID empty.
                        if (err != null)
                        {
                            res.ErrorMsg = err.ErrorMessage;
                            res.ErrorCode = this.GetWebServiceErrorCode(err);
                            res.ID = arrIDs[i].Trim();
                        }

                        arrResult[i] = res;

                    }
                    catch (Exception e)
                    {
                        arrResult[i] = new Result();
                        // Unlike the other batch methods, the client sees the raw exception
                        // message here rather than the text Global.Log returns.
                        arrResult[i].ErrorMsg = e.Message;
                        arrResult[i].ErrorCode = ErrorCode.Exception;
                        arrResult[i].ID = null;
                        Global.Log(e, true);
                    }
                }


                return arrResult;
            }
            else return null;
        }

        /// <summary>
        /// Expands a folder template's merge fields for each record ID and returns the result at
        /// the same index as that ID. Null or empty IDs give null, and so does every ID when the
        /// template has no merge fields. For example, "/acct/{!Name}/" with a record whose Name is
        /// "Acme" gives "/acct/Acme/".
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("Header")]
        public string[] RetreiveMergeFields(string strFolder, string strObject, string[] arrId)
        {
            // arrId is read before any check, so a null array throws here.
            string[] arrMergeFieldsValues = new string[arrId.Length];
            string[] arrMergeFields = SFBusiness.GetSFMergeFields(strFolder);
            Hashtable htblMergeFieldValues = new Hashtable();
            sforce.SFService objSFService = GetServiceFromHeader();
            if (objSFService == null) throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

            int iLength = arrMergeFields.Length;
            if (iLength > 0)
            {
                foreach (string strItem in arrId)
                {
                    // Records are keyed by the value GetID18 returns, so two input IDs with the
                    // same key share one entry and get the same folder.
                    if (!string.IsNullOrEmpty(strItem)) htblMergeFieldValues[SFBusiness.GetID18(strItem)] = new Hashtable();
                }
                // Fills each inner Hashtable in place with field-name-to-value pairs, which the
                // loop below reads back.
                SFBusiness.RetreiveMergeFields(objSFService, htblMergeFieldValues, arrMergeFields, strObject);

                foreach (string strItem in htblMergeFieldValues.Keys)
                {
                    string strFolderValue = strFolder;
                    Hashtable htblFieldValue = ((Hashtable)htblMergeFieldValues[strItem]);
                    if (iLength > 0)
                    {
                        // Each "{!field}" placeholder is replaced by its value; a null value
                        // deletes the placeholder, since String.Replace with null removes the
                        // matches.
                        foreach (string strKey in htblFieldValue.Keys)
                            strFolderValue = strFolderValue.Replace("{!" + strKey + "}", ((string)htblFieldValue[strKey]));
                    }
                    // The expanded folder is stored under a reserved key in the record's own
                    // table, and the final loop reads it back by input index.
                    htblFieldValue["__IXROVIK__Folder"] = strFolderValue;
                }
                for (int iIndex = 0; iIndex < arrId.Length; iIndex++) if (!string.IsNullOrEmpty(arrId[iIndex])) arrMergeFieldsValues[iIndex] = (string)((Hashtable)htblMergeFieldValues[SFBusiness.GetID18(arrId[iIndex])])["__IXROVIK__Folder"];
            }

            return arrMergeFieldsValues;
        }

        /// <summary>
        /// Takes no SOAP header and returns the current progress record for an upload ID;
        /// AttachFile calls it directly.
        /// </summary>
        [WebMethod]
        public landevo.cache.UploadInfo GetUploadStatus(string strUploadID)
        {
            return landevo.cache.UploadInfo.GetCurrent(strUploadID);
        }

        /// <summary>
        /// Builds one request per ID with Version -1 and hands them to DownloadFTPAttachments.
        /// Every exception, including header failures, is logged and turned into a null return.
        /// Null or empty input also returns null, so the return value alone cannot tell these cases
        /// apart.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("Header")]
        public Result[] DownloadLatest(string[] arrIDs)
        {
            try
            {
                if (arrIDs != null && arrIDs.Length > 0)
                {
                    FTPAttachments[] arrFtpAttachments = new FTPAttachments[arrIDs.Length];

                    for (int i = 0; i < arrIDs.Length; i++)
                    {
                        FTPAttachments ftpAttachment = new FTPAttachments();
                        ftpAttachment.AttachmentID = arrIDs[i];
                        ftpAttachment.Version = -1;
                        arrFtpAttachments[i] = ftpAttachment;

                    }

                    return this.DownloadFTPAttachments(arrFtpAttachments);
                }

            }
            catch (Exception e)
            {
                Global.Log(e, true);
            }

            return null;
        }

        /// <summary>
        /// Downloads the exact versions the caller lists. Unlike DownloadLatest, header-validation
        /// exceptions are not caught here and reach the client as SOAP faults.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("Header")]
        public Result[] DownloadVersions(FTPAttachments[] arrFtpAttachments)
        {
            return this.DownloadFTPAttachments(arrFtpAttachments);
        }

        /// <summary>
        /// Uploads a new file for each existing AttachmentID through AttachFile's update path,
        /// which sets Parent__c to that ID.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("Header")]
        public Result[] UpdateAttachment(FTPAttachments[] arrFtpAttachments)
        {
            return this.AttachFile(arrFtpAttachments, false);
        }

    }


    /// <summary>
    /// Request and result shape for one attachment. Strings default to "", Version to 0 and Parents
    /// to an empty array, so an unset field is empty rather than null unless null is assigned.
    /// </summary>
    public class FTPAttachments
    {
        private DateTime m_timeCreatedDate;
        private string m_strCreatedById;
        private DateTime m_timeLastModifiedDate;
        private string m_strLastModifiedById;
        private bool m_bIsPublic = false;
        private string m_strFile = "";
        private string m_strFolder = "";
        private string m_strComment = "";
        private string m_strServerProfile = "";
        private string m_strAttachmentID = "";
        private string m_strBody = "";
        private int m_iVersion = 0;
        private string m_strOwnerID = "";
        private business.FTPAttachmentParent[] m_arrParent = new business.FTPAttachmentParent[] { };

        public FTPAttachments()
        {

        }

        public bool IsPublic
        {
            get
            {
                return m_bIsPublic;
            }
            set
            {
                m_bIsPublic = value;
            }
        }
        public string FileName
        {
            get
            {
                return m_strFile;
            }
            set
            {
                m_strFile = value;
            }
        }
        public string Folder
        {
            get
            {
                return m_strFolder;
            }
            set
            {
                // Folder is trimmed on set, and null stays null.
                m_strFolder = value != null ? value.Trim() : null;
            }
        }
        public string Comment
        {
            get
            {
                return m_strComment;
            }
            set
            {
                m_strComment = value;
            }
        }
        public string ServerProfile
        {
            get
            {
                return m_strServerProfile;
            }
            set
            {
                m_strServerProfile = value;
            }
        }
        public string AttachmentID
        {
            get
            {
                return m_strAttachmentID;
            }
            set
            {
                m_strAttachmentID = value;
            }
        }
        public string Body
        {
            get
            {
                return m_strBody;
            }
            set
            {
                m_strBody = value;
            }
        }
        public int Version
        {
            get
            {
                return m_iVersion;
            }
            set
            {
                m_iVersion = value;
            }
        }
        public string OwnerID
        {
            get
            {
                return m_strOwnerID;
            }
            set
            {
                m_strOwnerID = value;
            }
        }
        public business.FTPAttachmentParent[] Parents
        {
            get
            {
                return m_arrParent;
            }
            set
            {
                m_arrParent = value;
            }
        }
        public DateTime CreatedDate
        {
            get
            {
                return m_timeCreatedDate;
            }
            set
            {
                m_timeCreatedDate = value;
            }
        }
        public string CreatedById
        {
            get
            {
                return m_strCreatedById;
            }
            set
            {
                m_strCreatedById = value;
            }
        }
        public DateTime LastModifiedDate
        {
            get
            {
                return m_timeLastModifiedDate;
            }
            set
            {
                m_timeLastModifiedDate = value;
            }
        }
        public string LastModifiedById
        {
            get
            {
                return m_strLastModifiedById;
            }
            set
            {
                m_strLastModifiedById = value;
            }
        }
    }

}
