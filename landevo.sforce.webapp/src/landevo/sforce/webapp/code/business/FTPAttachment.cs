/*
 * Keeps file attachments for Salesforce records on an external store (FTP, FTPS, SFTP, a local
 * folder or Amazon S3), and describes each one in the org with an attachment row plus one version
 * row per upload, written through the SOAP API. An instance holds one upload or download: callers
 * set File, Parents, Folder and related properties, then AttachFile validates the file, writes the
 * rows, uploads the bytes under a name of the form ID18~version~name, and deletes the row again if
 * the upload does not finish. The download methods read the rows, resolve the version, find the
 * stored file by that name pattern and report a view. DeleteAttachment removes the row and the
 * stored files. Static helpers build storage profiles, clean folder names, escape query values and
 * write access logs and case comments, while progress flows into the UploadInfo or DownloadInfo
 * the instance holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;

using landevo.cache;
using landevo.objects;
using landevo.net.storage;
using landevo.platform;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapps;
using Resources;
using landevo.utils;
using Thread = System.Threading.Thread;
using landevo.sforce.webapp.code.business;

namespace landevo.sforce.webapp.code.business
{
	/// <summary>
	/// One instance carries the state of a single operation. AttachFile, FileValidation and the
	/// download methods read and write the m_ fields directly, and the progress handlers write into
	/// m_uploadInfo and m_downloadInfo, so two operations running on one instance at the same time
	/// would mix their progress and folder values.
	/// </summary>
	[ DataContract(Namespace = "http://vendor.example/") ]
	public class FTPAttachment
	{
        /// <summary>
        /// Audit values a caller may supply for a new attachment row. The Add methods send them
        /// only when the org's attachment object marks the matching field createable, and they send
        /// the dates only when those are later than DateTime.MinValue, which is the unset value of
        /// these members.
        /// </summary>
        private DateTime m_timeCreatedDate;
        private string m_strCreatedById;
        private DateTime m_timeLastModifiedDate;
        private string m_strLastModifiedById;

        #region "Members"
        bool m_bIsPublic = false;
		/// <summary>
		/// An empty owner id means no OwnerId element is sent, so the new row keeps the platform's
		/// default owner.
		/// </summary>
		string m_strOwnerID = "";
		string m_strFile = "";
		/// <summary>
		/// Portal user named in access logs and case comments in place of the API user's full name
		/// when it is non-empty.
		/// </summary>
		string m_strSSPUser = "";
		/// <summary>
		/// When true, AttachFile replaces the folder with the portal's default folder if one is
		/// set, and passes portal mode to the OrganizeFolders feature check.
		/// </summary>
		bool m_bIsSelfServicePortal = false;
		bool m_bDoNotDeleteLocalFile = false;
        /// <summary>
        /// Extra field name/value pairs for the attachment row. Each key is sent only if the
        /// attachment object's model has a field of that name, so unknown keys are dropped without
        /// an error.
        /// </summary>
        NameValueCollection m_nvAdditionalFields = null;
		/// <summary>
		/// Each parent becomes one lookup field on a new attachment row. The first entry also
		/// selects the mode: a FieldName of Parent__c, in any case, means the upload is a new
		/// version of the attachment whose Id that entry holds, and FileValidation checks for
		/// duplicates under this entry only.
		/// </summary>
		FTPAttachmentParent[] m_arrParents = null;
		public static string[] statArrExtensions = new string[0];
		/// <summary>
		/// Relative folder under the server profile's default folder. The Folder setter normalizes
		/// it, but AttachFile and InitPartUpload also assign it directly, including through the out
		/// argument of AddAttachmentVersion, which replaces it with the folder of the stored path.
		/// </summary>
		string m_strFolder = "";
		/// <summary>
		/// Name of the server profile stored on the attachment row; an empty value makes AttachFile
		/// use the settings' main FTPProfile.
		/// </summary>
		string m_strServerProfile = "";
		/// <summary>
		/// Sent as the Comment field on both the attachment row and its version row.
		/// </summary>
		string m_strComment = "";
		/// <summary>
		/// Progress object for the current upload. AttachFile checks it for null only once at its
		/// start, and FileValidation and the later steps write its status and percent directly, so
		/// it has to be set before those methods run.
		/// </summary>
		protected UploadInfo m_uploadInfo = null;
		/// <summary>
		/// Replaced at the start of each download method by the DownloadInfo registered under the
		/// download id, and written by StatusInfo_OnDownload while the storage transfers data.
		/// </summary>
		protected DownloadInfo m_downloadInfo = null;
        #endregion
		/// <summary>
		/// String members start as empty strings and the arrays as null, so Parents must be set
		/// before any method that reads Parents[0].
		/// </summary>
		public FTPAttachment() { }
		#region "Properties"
		/// <summary>
		/// Decides create or update in AddAttachment(SFService): empty creates a new attachment
		/// row, a value updates the row with that id.
		/// </summary>
		public string ID { get; set; }
		/// <summary>
		/// Same switch for the version row in AddAttachment(SFService): empty creates a version
		/// linked to the attachment, a value updates that version.
		/// </summary>
		public string AttachmentVersionId { get; set; }
		/// <summary>
		/// Written to the attachment and version rows by AddAttachment(SFService) and
		/// InitPartUpload; CompleteMultipartUpload later sets both rows to Completed.
		/// </summary>
		public string Status { get; set; }
		/// <summary>
		/// Written to the LocalUploadId field of the attachment row and the Local_UploadId field of
		/// the version row that InitPartUpload and the second AddAttachmentVersion create.
		/// </summary>
		public string LocalUploadId { get; set; }
		/// <summary>
		/// Read only by AddAttachment(SFService), which writes it to the Bytes field and as display
		/// text to the Size field; the other Add methods take the size as an argument.
		/// </summary>
		public long Size { get; set; }
		/// <summary>
		/// Written as LastVersionID on the attachment row and VersionID on the version row by
		/// AddAttachment(SFService); the other Add paths compute the number themselves.
		/// </summary>
		public int Version { get; set; }
		/// <summary>
		/// Sent to the IsPublic field only when the org's attachment object has that field.
		/// </summary>
		public bool IsPublic { get { return m_bIsPublic; } set { m_bIsPublic = value; } }
		public string OwnerID { get { return m_strOwnerID; } set { m_strOwnerID = value; } }
		/// <summary>
		/// Path of the local file. Its file name may carry ~-separated prefixes; FileValidation and
		/// AttachFile use only the part after the last ~ as the attachment name.
		/// </summary>
		public string File { get { return m_strFile; } set { m_strFile = value; } }
		public string SSPUser { get { return m_strSSPUser; } set { m_strSSPUser = value; } }
		public bool IsSelfServicePortal { get { return m_bIsSelfServicePortal; } set { m_bIsSelfServicePortal = value; } }
		public bool DoNotDeleteLocalFile { get { return m_bDoNotDeleteLocalFile; } set { m_bDoNotDeleteLocalFile = value; } }
        public NameValueCollection AdditionalFields { get { return m_nvAdditionalFields; } set { m_nvAdditionalFields = value; } }
		public FTPAttachmentParent[] Parents { get { return m_arrParents; } set { m_arrParents = value; } }
		public string Folder { get { return m_strFolder; } 
			set 
			{ 
				// Normalizes to a relative folder with one trailing slash. Example: " docs\ "
				// trims to docs\, loses every trailing backslash to become docs, and then gets
				// docs/. Null or blank becomes an empty string, which stands for the profile's
				// default folder, and no slash is added to it.
				m_strFolder = (value == null) ? "" : value.Trim();
				m_strFolder = m_strFolder.TrimEnd('\\');
				if ( m_strFolder != "" && ! m_strFolder.EndsWith("/") )  
					m_strFolder += "/";
			} 
		}
		public string ServerProfile { get { return m_strServerProfile; } set { m_strServerProfile = value; } }
		public string Comment { get { return m_strComment; } set { m_strComment = value; } }
		public UploadInfo UploadInfo { get { return m_uploadInfo; } set { m_uploadInfo = value; } } // Latest the UploadInfo of the object
		public DownloadInfo DownloadInfo { get { return m_downloadInfo; } set { m_downloadInfo = value; } } // Latest DownloadInfo of the object
        public DateTime CreatedDate { get { return m_timeCreatedDate; } set { m_timeCreatedDate = value; } }// Latest CreatedDate of the object
        public string CreatedById { get { return m_strCreatedById; } set { m_strCreatedById = value; } }// Latest CreatedById of the object
        public DateTime LastModifiedDate { get { return m_timeLastModifiedDate; } set { m_timeLastModifiedDate = value; } }// Latest LastModifiedDate of the object
        public string LastModifiedById { get { return m_strLastModifiedById; } set { m_strLastModifiedById = value; } }// Latest LastModifiedById of the object
		#endregion
        #region "DeepClone"
        /// <summary>
        /// Wrapper method to get a deep clone of this object
        /// </summary>
        /// <returns></returns>
        public FTPAttachment DeepClone()
        {
            // Copies each property value into a new instance. Reference-typed values such as
            // AdditionalFields, Parents, UploadInfo and DownloadInfo end up shared, so changing
            // their contents through one object is seen through the other. Folder passes through
            // its setter again, which leaves an already normalized value such as docs/ unchanged.
            FTPAttachment attachment = new FTPAttachment();

            attachment.AdditionalFields = this.AdditionalFields;
            attachment.Comment = this.Comment;
            attachment.CreatedById = this.CreatedById;
            attachment.DoNotDeleteLocalFile = this.DoNotDeleteLocalFile;
            attachment.DownloadInfo = this.DownloadInfo;
            attachment.File = this.File;
            attachment.Folder = this.Folder;

            attachment.IsPublic = this.IsPublic;
            attachment.IsSelfServicePortal =  this.IsSelfServicePortal;
            attachment.LastModifiedById =  this.LastModifiedById;
            attachment.LastModifiedDate =  this.LastModifiedDate;
            attachment.OwnerID =  this.OwnerID;
            attachment.Parents =  this.Parents;
            attachment.ServerProfile = this.ServerProfile;
            attachment.SSPUser = this.SSPUser;
            attachment.UploadInfo = this.UploadInfo;
            attachment.Version = this.Version;

            attachment.ID = this.ID;
            attachment.Status = this.Status;
            attachment.AttachmentVersionId = this.AttachmentVersionId;
            return attachment;
        }
        #endregion
        #region "Methods"
        #region "Helper Methods"
		public static string GetAttachmentFolder(HttpContext Context, bool bForceUpdate)
		{
			string strFolder = null;
			
			// HttpRequest.Params searches the query string, form, cookies and server variables, so
			// the Folder value may come from any of them; a missing value becomes an empty string
			// in GetValidFolderName.
			strFolder = Context.Request.Params["Folder"];

			return GetValidFolderName(strFolder);
		}
        /// <summary>
        /// Turns a folder into a relative S3 key prefix with forward slashes and one trailing
        /// slash. Example: \Docs\Q1 gets a trailing slash, loses the leading backslash, and has its
        /// backslashes replaced, giving Docs/Q1/. Null or empty gives an empty prefix, so keys are
        /// built directly under the default folder.
        /// </summary>
        public static string GetAmazonValidFolderName(string strFolder)
        {
            if (strFolder != null && strFolder.Length > 0)
            {
                // The slash is added before backslashes are converted, so an input ending in a
                // backslash such as Docs\ becomes Docs\/, then Docs//, and the // replacement
                // below brings it back to Docs/.
                if (!strFolder.EndsWith("/"))
                    strFolder += "/";

                strFolder = strFolder.TrimStart('\\');
                strFolder = strFolder.Replace('\\', '/');
                strFolder = strFolder.Replace("//", "/");
                // Leading slashes are removed last, so an input such as /Docs, or one whose
                // leading backslash turned into a slash, still ends up relative.
                strFolder = strFolder.TrimStart('/');

                return strFolder;
            }
            else
                return "";
        }
		public static string GetValidFolderName(string strFolder)
		{
			if ( strFolder != null && strFolder.Length > 0 )
			{
				// Removes every character other than space, dot, backslash, ampersand, forward
				// slash, ASCII letters, digits, underscore and hyphen.
				strFolder = System.Text.RegularExpressions.Regex.Replace (strFolder, @"[^ .\\&/a-zA-Z0-9_\\-]", "");
				// Runs of two or more dots are deleted. Example: " ../Sales#Q1 " becomes "
				// ../SalesQ1 " after the previous step, " /SalesQ1 " here, /SalesQ1 after
				// trimming, /SalesQ1/ once the slash is added, and SalesQ1/ once the leading slash
				// is stripped.
				strFolder = System.Text.RegularExpressions.Regex.Replace (strFolder, @"\.{2,}", "");
				strFolder = strFolder.Trim();
				if ( strFolder.Length > 0 )
				{
					string strValidFolder = strFolder;
					
					strValidFolder += (strValidFolder.EndsWith("/")) ? "" : "/";
					// Leading separators are stripped after the trailing slash is added, so an
					// input of just / stays / and then becomes an empty string, the same as no
					// folder.
					strValidFolder = strValidFolder.TrimStart('\\','/');

					return strValidFolder;
				}
			}
			
			return "";
		}
        private static string EscapeSoqlValue(string strValue)
        {
            // Prepares a value for a single-quoted SOQL literal. Backslashes are doubled before
            // quotes are escaped; in the other order the backslash just added before each quote
            // would be doubled as well. Example: O'Brien becomes O\'Brien and a\b becomes a\\b.
            // Null passes through as null, which string.Format later renders as an empty literal.
            return (strValue == null) ? null : strValue.Replace("\\", "\\\\").Replace("'", "\\'");
        }
		#endregion
		#region "GetProfile()"
		/// <summary>
		/// Turns a stored ServerProfile into the storage library's IProfile, with one profile class
		/// per StorageType. FTP takes passive mode and encryption, FTPS takes TLS, passive and SSL
		/// with a fixed TimeOut, and Local on hosted installs gets the hosted base folder. Default
		/// folder and credentials are then set on whichever profile was made. A null serverProfile
		/// returns null, and callers then build no storage.
		/// </summary>
		public static IProfile GetProfile(ServerProfile serverProfile)
		{
			IProfile profile = null;
			if (serverProfile != null)
			{
				switch (serverProfile.StorageType)
				{
					case StorageType.AmazonS3:
						profile = new AmazonS3Profile();
						break;
					case StorageType.FTP:
						FTPProfile ftpProfile = new FTPProfile();
						ftpProfile.Passive = serverProfile.Passive; ftpProfile.Encryptdata = serverProfile.EncryptData;
						profile = ftpProfile;
						break;
					case StorageType.Local:
                        // Hosted installs keep local files under Global.HostedBaseFolder; the
                        // upload and download paths add the same prefix to their folder names when
                        // the storage is Local.
                        if (Global.ApplicationType == ApplicationType.Hosted)
                            profile = new LocalProfile(Global.HostedBaseFolder);
                        else
                            profile = new LocalProfile();						
						break;
					case StorageType.FTPS:
						FTPSProfile ftpsProfile = new FTPSProfile();
						// TimeOut is fixed at 60000 for every FTPS profile; the TLS flag, passive
						// mode and SSL come from the stored profile.
						ftpsProfile.AuthSsl = serverProfile.AuthTLS; ftpsProfile.Passive = serverProfile.Passive; ftpsProfile.Ssl = serverProfile.SSL; ftpsProfile.TimeOut = 60000;
						profile = ftpsProfile;
						break;
					case StorageType.SFTP:
						profile = new SFTPProfile();
						break;
				}

				// Set after the switch so each storage type gets the same default folder and the
				// same server, port, login and password from the stored profile.
				profile.DefaultFolder = serverProfile.DefaultFolder;
				
				profile.SetCredentials(serverProfile.Server, serverProfile.Port, serverProfile.Login, serverProfile.Password);
			}
			
			return profile;
		}
        /// <summary>
        /// Copies the customer's OrgID into an S3 profile. Other storage types, a null customer, a
        /// null profile or an empty OrgID return the profile unchanged. The profile object is
        /// changed in place and also returned.
        /// </summary>
        public static IProfile SetCustomerInfo(IProfile profile, Customer cust)
        {
            if (cust != null && profile != null)
            {
                switch (profile.StorageType)
                {
                    case landevo.net.storage.StorageType.AmazonS3:
                        if (!string.IsNullOrEmpty(cust.OrgID))
                        {
                            AmazonS3Profile amazonProfile = profile as AmazonS3Profile;
                            amazonProfile.OrgID = cust.OrgID;
                            profile = amazonProfile;
                        }
                        break;
                }
            }
            
            return profile;
        }
		#endregion
		#region "GetAttachmentLink()"
		/// <summary>
		/// Builds a view link for one attachment version. The parameters are joined as
		/// OrgID=...&amp;AttachmentID=...&amp;VersionID=...&amp;ExpiryDate=..., the whole text is
		/// encrypted with Global.arrKey and Global.arrIV, and the result is passed as the seed
		/// parameter of /ftp/view.aspx, so the ids are not readable in the link.
		/// </summary>
		public static string GetAttachmentLink(string strFtpAttachmentID, string strVersionID, string strOrgID, string strExpiryDate )
		{
			string strLink, strEncrpt;
			string strString = "OrgID=" + strOrgID + "&AttachmentID=" + strFtpAttachmentID + "&VersionID=" + strVersionID + "&ExpiryDate=" + strExpiryDate;

			strEncrpt = landevo.utils.EncryptDecrypt.Encrypt(strString, Global.arrKey, Global.arrIV);			
			EmailDefaultSettings eSetting = EmailDefaultSettings.GetSettings(strOrgID);
			
			// The org's email BaseUrl wins when it is non-empty; otherwise the application-wide
			// live URL is the base of the link.
			string strWebApplication = (eSetting != null && eSetting.BaseUrl != null && eSetting.BaseUrl != "") ? eSetting.BaseUrl : Global.LiveWebApplication;

            strLink = strWebApplication + "/ftp/view.aspx?seed=" + strEncrpt;

			return strLink;
		}
		#endregion
		#region "GetAttachments()"
		/// <summary>
		/// Returns attachment rows whose strFieldName equals strFieldValue, selecting strFields.
		/// With self-service settings and a Case or Solution field, the portal's view setting
		/// applies: Public adds an IsPublic = true filter and None returns null without querying.
		/// Null is also returned when no service can be built from the API URL and session id.
		/// </summary>
		public static sObject[] GetAttachments (string strSFAPIUrl, string strSFSessionID, string strFieldName, string strFieldValue, string strFields, FTPAttachmentsSettings ftpAttachmentsSettings )
		{
            landevo.sforce.webapp.code.sforce.SFService service = SFService.GetServiceFromSession(strSFAPIUrl, strSFSessionID);

            if (service != null)
            {
                string strQuery = null;
                string strExtension = null;
                bool bNeedToAddAttachments = true;

				if ( ftpAttachmentsSettings != null )
				{
                    if (strFieldName == Package.GetAPIName(FieldName.Case, service.Package.Name))
                    {
						switch ( ftpAttachmentsSettings.SSPSetting.ViewCase )
						{
							case AttachmentList.Public:
                                strExtension = string.Format(" AND {0} = true ", Package.GetAPIName(FieldName.IsPublic, service.Package.Name));
								break;
							case AttachmentList.None:
								bNeedToAddAttachments = false;
								break;
						}
					}
                    else if (strFieldName == Package.GetAPIName(FieldName.Solution, service.Package.Name)) 
					{
						switch ( ftpAttachmentsSettings.SSPSetting.ViewSolution )
						{
							case AttachmentList.Public:
                                strExtension = string.Format(" AND {0} = true ", Package.GetAPIName(FieldName.IsPublic, service.Package.Name));
								break;
							case AttachmentList.None:
								bNeedToAddAttachments = false;
								break;
						}
					}
				}

				// strExtension stays null for any other view setting or field, and string.Format
				// renders null as nothing, so the query then has no extra filter.
				if ( bNeedToAddAttachments )
				{
                    // The {3} slot holds the optional IsPublic filter, which already starts with
                    // AND, and {4} is the attachment object's API name for the package in use.
                    strQuery = string.Format("Select {2} From {4} Where {0} = '{1}' {3}", strFieldName, EscapeSoqlValue(strFieldValue), strFields, strExtension, Package.GetAPIName(ObjectName.FTPAttachment, service.Package.Name));
                    return SFBusiness.Query(service, strQuery);
				}
			}
			
			return null;
		}
        /// <summary>
        /// Gets the attachment.
        /// </summary>
        /// <param name="strFieldName">Name of the STR field.</param>
        /// <param name="strFieldValue">The STR field value.</param>
        /// <param name="strFileName">Name of the STR file.</param>
        /// <returns></returns>
        public static sObject[] GetAttachment(SFService service, string strFieldName, string strFieldValue, string strFileName)
        {
            // Defaults to the Salesforce package names when the service or its package is missing;
            // most methods here open with the same fallback. The query looks for an attachment
            // with this file name under one parent, and FileValidation treats any row returned as
            // a duplicate.
            PackageName packageName = PackageName.Salesforce;
            if (service != null && service.Package != null)
                packageName = service.Package.Name;
           
            return SFBusiness.Query(service, string.Format("Select Id From {3} Where {0} = '{1}' AND Name = '{2}'", strFieldName, EscapeSoqlValue(strFieldValue), EscapeSoqlValue(strFileName), Package.GetAPIName(ObjectName.FTPAttachment, packageName)));
        }

        public static sObject[] GetAttachment(HttpRequest Request, string strFieldName, string strFieldValue, string strFileName)
        {
            PackageName packageName = PackageName.Salesforce;
            // Same lookup as the SFService overload, with the service and the query both taken
            // from the current request.
            SFService service = SFService.GetService(Request);
            if (service != null && service.Package != null)
                packageName = service.Package.Name;

            return SFBusiness.Query(Request, string.Format("Select Id From {3} Where {0} = '{1}' AND Name = '{2}'", strFieldName, EscapeSoqlValue(strFieldValue), EscapeSoqlValue(strFileName), Package.GetAPIName(ObjectName.FTPAttachment, packageName)));
        }

        public static sObject[] GetAttachment(HttpContext Context, string strFieldName, string strFieldValue, string strFileName)
        {
            PackageName packageName = PackageName.Salesforce;
            // Same lookup again, driven by the HttpContext.
            SFService service = SFService.GetService(Context);
            if (service != null && service.Package != null)
                packageName = service.Package.Name;

            return SFBusiness.Query(Context, string.Format("Select Id From {3} Where {0} = '{1}' AND Name = '{2}'", strFieldName, EscapeSoqlValue(strFieldValue), EscapeSoqlValue(strFileName), Package.GetAPIName(ObjectName.FTPAttachment, packageName)));
        }

        public static sObject[] GetAttachmentByID (HttpContext Context, string strID)
        {
            PackageName packageName = PackageName.Salesforce;
            SFService service = SFService.GetService(Context);
            if (service != null && service.Package != null)
                packageName = service.Package.Name;


            // The object model's queryable field list becomes the select list, so the query reads
            // every queryable field the org's attachment object has. A null id returns null,
            // though the object model is still fetched first.
            SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(SFService.GetService(Context), Package.GetAPIName(ObjectName.FTPAttachment, packageName), false);

            if ( strID != null )
			    return SFBusiness.Query(Context, string.Format("Select {1} From {2} Where ID = '{0}'", EscapeSoqlValue(strID), objectModel.QueryableFieldsList,Package.GetAPIName(ObjectName.FTPAttachment,packageName)));
            else
                return null;
		}
        public static sObject[] GetAttachments(SFService service, string strID, string strObjectType)
        {
            PackageName packageName = PackageName.Salesforce;
            if (service != null && service.Package != null)
                packageName = service.Package.Name;

            // Lists Name, Id and the last version number of attachments whose lookup field named
            // by strObjectType equals strID; strObjectType holds a field name, not an object name.
            string strQuery = string.Format("Select Name,Id,{3} From {2} Where {0} = '{1}'", strObjectType, EscapeSoqlValue(strID), Package.GetAPIName(ObjectName.FTPAttachment, packageName), Package.GetAPIName(FieldName.LastVersionID, packageName));
            return SFBusiness.Query(service, strQuery);
        }

        public static sObject[] GetAttachmentByID(SFService service, string strID)
        {
            PackageName packageName = PackageName.Salesforce;
            if (service != null && service.Package != null)
                packageName = service.Package.Name;

            // Same full-field read as the HttpContext overload; the download and delete methods
            // call this one and use only the first row.
            SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(service, Package.GetAPIName(ObjectName.FTPAttachment, packageName), false);

            if (strID != null)
                return SFBusiness.Query(service, string.Format("Select {1} From {2} Where ID = '{0}'", EscapeSoqlValue(strID), objectModel.QueryableFieldsList, Package.GetAPIName(ObjectName.FTPAttachment, packageName)));
            else
                return null;
        }

        public static sObject[] GetVersionID(SFService service, string IXROVIK__LastVersionID__c, string strAttachmentID)
        {
            PackageName packageName = PackageName.Salesforce;
            if (service != null && service.Package != null)
                packageName = service.Package.Name;

            // The first argument is a field name placed in the select list, and strAttachmentID is
            // the compared value; a null field name returns null.
            SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(service, Package.GetAPIName(ObjectName.FTPAttachment, packageName), false);
            if (IXROVIK__LastVersionID__c != null) // The names and case of the custom field will differ depending on the organization. But getting it from the object model will make things easier
                return SFBusiness.Query(service, string.Format("Select Id, {0} From {1} Where ID = '{2}'", IXROVIK__LastVersionID__c, Package.GetAPIName(ObjectName.FTPAttachment, packageName), EscapeSoqlValue(strAttachmentID)));
            else
                return null;
        }
		public static sObject[] GetAllAttachmentByID (SFService service, string strFieldName, string strFieldValue)
		{
            PackageName packageName = PackageName.Salesforce;
            if (service != null && service.Package != null)
                packageName = service.Package.Name;

            SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(service, Package.GetAPIName(ObjectName.FTPAttachment, packageName), false);
            // Queries when either argument is non-null, so a null value is compared as an empty
            // literal and a null field name leaves the field slots empty.
            if (strFieldName != null || strFieldValue != null)
                return SFBusiness.Query(service, string.Format("Select Id, {0} From {1} where {0} = '{2}'", strFieldName, Package.GetAPIName(ObjectName.FTPAttachment, packageName), EscapeSoqlValue(strFieldValue)));
            else
                return null;
		}
		#endregion
		#region "Audit Methods"
        /// <summary>
        /// Records one access to an attachment version and keeps counters and the case in step. It
        /// finds the version row, writes an access log when auditing is enabled, raises view counts
        /// or last-viewed dates, then posts a case comment from the template for the access type.
        /// It returns the first result of the last Salesforce call made, which may be the log, an
        /// update or the comment; an exception is logged and the last stored result is returned.
        /// </summary>
        public static Sforce.SaveResult ReportAttachmentAccess(SFService service, string strOrgID, string strAttachmentID, string strVersionID, AccessType eAccessType, FTPAttachmentsSettings ftpAttachSettings, string strSSPUser)
        {
            Sforce.SaveResult[] saveResult = null;
            string strAttachmentCaseField = null;
            PackageName packageName = PackageName.Salesforce;
            if (service != null && service.Package != null)
                packageName = service.Package.Name;

            try
            {
                strOrgID = strOrgID ?? SFBusiness.GetOrgID(service);
                sObject insObject = new sObject();

                // Finds the version row by parent attachment id and version number; the version is
                // compared unquoted as a number. CreatedDate is selected only for Updated, where
                // it later becomes the attachment's LastViewedOn.
                sObject[] arrAttachment = SFBusiness.Query(service, string.Format("Select Id, {3}, {4}{2} From {5} Where {6} = '{0}' AND {7} = {1}",
                                                                                        EscapeSoqlValue(strAttachmentID),
                                                                                        strVersionID,
                                                                                        (eAccessType == AccessType.Updated) ? ", CreatedDate" : "",
                                                                                        Package.GetAPIName(FieldName.ViewCount, packageName),
                                                                                        Package.GetAPIName(FieldName.LastViewedOn, packageName),
                                                                                        Package.GetAPIName(ObjectName.FTPAttachmentVersion, packageName),
                                                                                        Package.GetAPIName(FieldName.Parent, packageName),
                                                                                        Package.GetAPIName(FieldName.VersionID, packageName)));

                sObject objAttachmentVersion = null;

                // Nothing is logged, counted or commented when no version row matches, for example
                // for a version number above any that was uploaded.
                if (arrAttachment != null && arrAttachment.Length >= 1)
                {
                    objAttachmentVersion = arrAttachment[0];

                    SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(service, Package.GetAPIName(ObjectName.FTPAttachmentAccessLog, packageName), false);
                    
                    int intCnt = 0;
                    // Six slots: five fixed log fields plus the portal user when the access log
                    // object has that field; otherwise the last slot stays null.
                    XmlElement[] arrTemp = new XmlElement[6];
                    arrTemp[intCnt++] = SFBusiness.GetNewXmlElement("Name", service.UserInfo.userFullName);
                    arrTemp[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.AccessType, packageName), eAccessType.ToString());
                    arrTemp[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Parent, packageName), strAttachmentID);
                    arrTemp[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.ParentVersion, packageName), objAttachmentVersion.Id);
                    arrTemp[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Version, packageName), strVersionID);

                    // Orgs whose access log object lacks the portal user field still get a log,
                    // without that element.
                    if (objectModel.Contains(Package.GetAPIName(FieldName.SelfServicePortalUser,packageName)))
                        arrTemp[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.SelfServicePortalUser, packageName), strSSPUser);

                    insObject.type = Package.GetAPIName(ObjectName.FTPAttachmentAccessLog, packageName);
                    insObject.Any = arrTemp;
                    // The log is created only when auditing is on; with auditing off the create is
                    // skipped and saveResult stays null.
                    if (ftpAttachSettings.AuditSettings.AuditEnable)
                        saveResult = service.Service.create(new sObject[] { insObject });

                    // && binds tighter than ||, so this reads as (log created successfully) or
                    // (auditing off). A failed log stops every counter and comment below, while
                    // auditing off goes straight to them.
                    if (saveResult != null && saveResult[0].success == true || !ftpAttachSettings.AuditSettings.AuditEnable)
                    {
                        sObject[] objAttachmentS;
                        // For the Force package the case lookup field is found by scanning the
                        // fields of that attachment object for a name containing a fixed fragment,
                        // and the last match wins. Other packages use the mapped Case API name.
                        if (packageName == PackageName.Force)
                        {
                            SFBusiness.ObjectModel attachmentModel = SFBusiness.GetObjectModel(service, "IXROVIK_Attach__Attachment__c");

                            foreach (Field field in attachmentModel.Model.fields)
                                if (field.name.Contains("IXROVIK_Attach_Case"))
                                    strAttachmentCaseField = field.name;

                            objAttachmentS = SFBusiness.Query(service, string.Format("Select {0}, {1},{2}, {3}, {4}, {5}, {6}, {7} From {8} Where {0} = '{9}'", Package.GetAPIName(FieldName.Id, packageName),
                                                                                                                                Package.GetAPIName(FieldName.Name, packageName),
                                                                                                                                Package.GetAPIName(FieldName.Size, packageName),
                                                                                                                                Package.GetAPIName(FieldName.ViewCount, packageName),
                                                                                                                                Package.GetAPIName(FieldName.LastViewedOn, packageName),
                                                                                                                                Package.GetAPIName(FieldName.LastUpdatedOn, packageName),
                                                                                                                                strAttachmentCaseField,
                                                                                                                                Package.GetAPIName(FieldName.File, packageName),
                                                                                                                                Package.GetAPIName(ObjectName.FTPAttachment, packageName),
                                                                                                                                EscapeSoqlValue(strAttachmentID)));
                        }
                        else
                            objAttachmentS = SFBusiness.Query(service, string.Format("Select {0}, {1},{2}, {3}, {4}, {5}, {6}, {7} From {8} Where {0} = '{9}'", Package.GetAPIName(FieldName.Id, packageName),
                                                                                                                                Package.GetAPIName(FieldName.Name, packageName),
                                                                                                                                Package.GetAPIName(FieldName.Size, packageName),
                                                                                                                                Package.GetAPIName(FieldName.ViewCount, packageName),
                                                                                                                                Package.GetAPIName(FieldName.LastViewedOn, packageName),
                                                                                                                                Package.GetAPIName(FieldName.LastUpdatedOn, packageName),
                                                                                                                                Package.GetAPIName(FieldName.Case, packageName),
                                                                                                                                Package.GetAPIName(FieldName.File, packageName),
                                                                                                                                Package.GetAPIName(ObjectName.FTPAttachment, packageName),
                                                                                                                                EscapeSoqlValue(strAttachmentID)));

                        // The attachment row, when found, supplies the current view count, the
                        // case id and the name and size used in case comments.
                        sObject objAttachment = null;
                        if (objAttachmentS != null && objAttachmentS.Length > 0)
                            objAttachment = objAttachmentS[0];

                        if (eAccessType == AccessType.Viewed)
                        {
                            string strViewedDate = null;

                            // Get the date to save as LastViewedOn
                            // The query below will make things slow. So do it only if the user has enabled auditing
                            if(ftpAttachSettings.AuditSettings.AuditEnable)
                            {
                                objAttachmentS = SFBusiness.Query(service, string.Format("Select Id, CreatedDate From {1} Where Id = '{0}'", saveResult[0].id, Package.GetAPIName(ObjectName.FTPAttachmentAccessLog, packageName)));
                                insObject = objAttachmentS[0];

                                strViewedDate = SFBusiness.GetValue(insObject.Any, "CreatedDate");
                            }else{
                                // Without auditing there is no log CreatedDate to reuse, so the
                                // server's local time is formatted in the same pattern ending in
                                // Z.
                                strViewedDate = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                            }

                            sObject objUpdObject = new sObject();
                            intCnt = 0;
                            XmlElement[] arrUpdateFields = new XmlElement[2];

                            // ViewCount is read as text and parsed as a double before truncating,
                            // so a stored 3.0 reads as 3 and is written back as 4.
                            int intCurrentAttachmentVersionCount = (int)(double.Parse(SFBusiness.GetValue(objAttachmentVersion.Any, Package.GetAPIName(FieldName.ViewCount, packageName), "int").ToString()));
                            intCurrentAttachmentVersionCount++;
                            arrUpdateFields[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.ViewCount, packageName), intCurrentAttachmentVersionCount.ToString());
                            arrUpdateFields[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastViewedOn, packageName), strViewedDate);

                            objUpdObject.Any = arrUpdateFields;
                            objUpdObject.type = Package.GetAPIName(ObjectName.FTPAttachmentVersion,packageName);
                            objUpdObject.Id = objAttachmentVersion.Id;

                            // The attachment's own counter is written only after the version
                            // update succeeds, and it carries the same LastViewedOn value as the
                            // version row.
                            saveResult = service.Service.update(new sObject[] { objUpdObject });
                            if (saveResult != null && saveResult[0].success == true)
                            {
                                if (objAttachment != null)
                                {
                                    intCnt = 0;
                                    arrUpdateFields = new XmlElement[2];
                                    // The attachment counter is parsed the same way from the row
                                    // read earlier, so a stored 10.0 is written back as 11.
                                    int intAttachmentCount = (int)(double.Parse(SFBusiness.GetValue(objAttachment.Any, Package.GetAPIName(FieldName.ViewCount, packageName), "int").ToString()));
                                    intAttachmentCount++;
                                    arrUpdateFields[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.ViewCount, packageName), intAttachmentCount.ToString());
                                    arrUpdateFields[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastViewedOn, packageName), strViewedDate);
                                    sObject objUpdateAttachment = new sObject();
                                    objUpdateAttachment.Any = arrUpdateFields;
                                    objUpdateAttachment.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                                    objUpdateAttachment.Id = objAttachment.Id;

                                    saveResult = service.Service.update(new sObject[] { objUpdateAttachment });
                                }
                            }
                        }
                        else if ((AccessType.Updated == eAccessType || AccessType.Created == eAccessType) && ftpAttachSettings.AuditSettings.AuditEnable)
                        {
                            intCnt = 0;
                            XmlElement[] arrUpdateFields = new XmlElement[2];
                            sObject objUpdAttachment = new sObject();

                            // CreatedDate is selected only for Updated; when it is missing or
                            // empty the update is sent with no field values.
                            string strCreatedDate = SFBusiness.GetValue(objAttachmentVersion.Any, "CreatedDate");
                            if (strCreatedDate != null && strCreatedDate != "")
                                arrUpdateFields[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastViewedOn, packageName), SFBusiness.GetValue(objAttachmentVersion.Any, "CreatedDate"));

                            objUpdAttachment.Any = arrUpdateFields;
                            objUpdAttachment.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                            objUpdAttachment.Id = strAttachmentID;

                            saveResult = service.Service.update(new sObject[] { objUpdAttachment });
                        }

                        if (objAttachment != null)
                        {
                            // The case id comes from the Force-package field found above or from
                            // the mapped Case field. An id shorter than the 15 characters of a
                            // Salesforce id, including an empty one, means no comment is posted.
                            string strCaserId = null;
                            if (packageName == PackageName.Force)
                                strCaserId = SFBusiness.GetValue(objAttachment.Any, strAttachmentCaseField);
                            else
                                strCaserId = SFBusiness.GetValue(objAttachment.Any, Package.GetAPIName(FieldName.Case, packageName));
                            //Proseed with the case creation only if the strCaseId is there. If everything was setup to audit , it would have been there.
                            //If it was not setup, the method would have returned before this point
                            if (strCaserId != null && strCaserId.Length >= 15)
                            {
                                intCnt = 0;
                                XmlElement[] arrUpdataFields = new XmlElement[3];
                                string strCommentToAddToCase = null;
                                string strName = SFBusiness.GetValue(objAttachment.Any, "Name");
                                string strSize = SFBusiness.GetValue(objAttachment.Any, Package.GetAPIName(FieldName.Size, packageName));
                                // Comments name the portal user when one is given, else the API
                                // user's full name.
                                string strUser = (string.IsNullOrEmpty(strSSPUser)) ? service.UserInfo.userFullName : strSSPUser;
                                try
                                {
                                    // Each template is a string.Format pattern with {0} as name,
                                    // {1} as size and {2} as user; for example "{0} ({1}) viewed
                                    // by {2}" gives "plan.pdf (2 KB) viewed by Support User". An
                                    // empty template leaves no comment for that access type.
                                    switch (eAccessType)
                                    {
                                        case AccessType.Created:
                                            if (ftpAttachSettings.CaseCommentsSettings.OnAttachmentCreated != null && ftpAttachSettings.CaseCommentsSettings.OnAttachmentCreated != "")
                                                strCommentToAddToCase = string.Format(ftpAttachSettings.CaseCommentsSettings.OnAttachmentCreated, strName, strSize, strUser);
                                            break;
                                        case AccessType.Updated:
                                            if (ftpAttachSettings.CaseCommentsSettings.OnAttachmentUpdated != null && ftpAttachSettings.CaseCommentsSettings.OnAttachmentUpdated != "")
                                                strCommentToAddToCase = string.Format(ftpAttachSettings.CaseCommentsSettings.OnAttachmentUpdated, strName, strSize, strUser);
                                            break;
                                        case AccessType.Deleted:
                                            if (ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted != null && ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted != "")
                                                strCommentToAddToCase = string.Format(ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted, strName, strSize, strUser);
                                            break;
                                        case AccessType.Viewed:
                                            if (ftpAttachSettings.CaseCommentsSettings.OnAttachmentViewed != null && ftpAttachSettings.CaseCommentsSettings.OnAttachmentViewed != "")
                                                strCommentToAddToCase = string.Format(ftpAttachSettings.CaseCommentsSettings.OnAttachmentViewed, strName, strSize, strUser);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A malformed template throws FormatException; it is logged
                                    // and the method goes on with no comment.
                                    Global.Log(ex, true);
                                }

                                if (strCommentToAddToCase != null && strCommentToAddToCase.Length > 0)
                                {
                                    sObject objInsert = new sObject();
                                    arrUpdataFields[intCnt++] = SFBusiness.GetNewXmlElement("ParentId", strCaserId);
                                    arrUpdataFields[intCnt++] = SFBusiness.GetNewXmlElement("CommentBody", strCommentToAddToCase);

                                    // With auditing off the Viewed block above has already raised
                                    // the count from the same starting row, so this writes the
                                    // same incremented value again together with the current local
                                    // time.
                                    if (eAccessType == AccessType.Viewed && !ftpAttachSettings.AuditSettings.AuditEnable)
                                    {
                                        XmlElement[] arrUpdateFields = new XmlElement[2];

                                        int intAttachmentCount = (int)(double.Parse(SFBusiness.GetValue(objAttachment.Any, Package.GetAPIName(FieldName.ViewCount, packageName), "int").ToString()));
                                        intAttachmentCount++;
                                        arrUpdateFields[0] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.ViewCount, packageName), intAttachmentCount.ToString());
                                        arrUpdateFields[1] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastViewedOn, packageName), System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                                        sObject objUpdateAttachment = new sObject();
                                        objUpdateAttachment.Any = arrUpdateFields;
                                        objUpdateAttachment.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                                        objUpdateAttachment.Id = objAttachment.Id;

                                        saveResult = service.Service.update(new sObject[] { objUpdateAttachment });
                                    }
                                    // Updated with auditing off sets only LastViewedOn to the
                                    // current local time; the second slot stays null.
                                    if (AccessType.Updated == eAccessType && !ftpAttachSettings.AuditSettings.AuditEnable)
                                    {
                                        XmlElement[] arrUpdateFields = new XmlElement[2];
                                        arrUpdateFields[0] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastViewedOn, packageName), System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                                        sObject objUpdateAttachment = new sObject();
                                        objUpdateAttachment.Any = arrUpdateFields;
                                        objUpdateAttachment.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                                        objUpdateAttachment.Id = strAttachmentID;

                                        saveResult = service.Service.update(new sObject[] { objUpdateAttachment });
                                    }
                                    objInsert.Any = arrUpdataFields;
                                    // CaseComment is a standard object; ParentId ties the new
                                    // comment to the case found above.
                                    objInsert.type = "CaseComment";
                                    saveResult = service.Service.create(new sObject[] { objInsert });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }

            // Only the first element of the last result array is returned, and null when no call
            // was made.
            return (saveResult != null && saveResult.Length > 0) ? saveResult[0] : null;
        }

        public static Sforce.SaveResult ReportDeleteAttachmentAccess(HttpRequest Request, sObject attachment, string strAttachmentID, FTPAttachmentsSettings ftpAttachSettings)
        {
            Sforce.SaveResult[] saveResult=null;
            try
            {
                // Posts the OnAttachmentDeleted case comment for an attachment row passed in;
                // nothing is written to the access log. Only a null SSPUser parameter falls back
                // to the API user's name, so an empty parameter puts an empty user in the comment.
                // Errors are logged and null is returned.
                string strSSPUser = Request.Params["SSPUser"];
                SFService service = SFService.GetService(Request);

                // The case id is read from the row passed in, so that row must have been read with
                // the Case field.
                string strCaseId = SFBusiness.GetValue(attachment.Any, Package.GetAPIName(FieldName.Case, service.Package.Name));

                //Proseed with the case creation only if the strCaseId is there. If everything was setup to audit , it would have been there.
                //If it was not setup, the method would have returned before this point
                if (strCaseId != null && strCaseId.Length >= 15 && (ftpAttachSettings.AuditSettings.AuditEnable || !ftpAttachSettings.AuditSettings.AuditEnable))
                {
                    int intCnt = 0;
                    XmlElement[] arrColumns = new XmlElement[2];
                    string strCommentToAddToCase = null;

                    // Uses the same placeholders as ReportAttachmentAccess: {0} Name, {1} Size and
                    // {2} user.
                    if (ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted != null && ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted != "")
                        strCommentToAddToCase = string.Format(ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted, SFBusiness.GetValue(attachment.Any, Package.GetAPIName(FieldName.Name, service.Package.Name)), SFBusiness.GetValue(attachment.Any, Package.GetAPIName(FieldName.Size,service.Package.Name)), (strSSPUser == null) ? service.UserInfo.userFullName : strSSPUser);

                    if (strCommentToAddToCase != null && strCommentToAddToCase.Length > 0)
                    {
                        sObject objInsert = new sObject();
                        arrColumns[intCnt++] = SFBusiness.GetNewXmlElement("ParentId", strCaseId);
                        arrColumns[intCnt++] = SFBusiness.GetNewXmlElement("CommentBody", strCommentToAddToCase);

                        objInsert.Any = arrColumns;
                        objInsert.type = "CaseComment";
                        saveResult = service.Service.create(new sObject[] { objInsert });
                    }
                }
            }
            catch (Exception Ex)
            {
                Global.Log(Ex, true);
            }

            return (saveResult != null && saveResult.Length > 0) ? saveResult[0] : null;
        }
        /// <summary>
        /// Reports the delete attachment access.
        /// </summary>
        /// <param name="Service">The service.</param>
        /// <param name="attachment">The attachment.</param>
        /// <param name="strAttachmentID">The attachment ID.</param>
        /// <param name="ftpAttachSettings">The FTP attach settings.</param>
        /// <param name="strSSPUser">The SSP user.</param>
        /// <returns></returns>
        public static Sforce.SaveResult ReportDeleteAttachmentAccess(SFService Service, sObject attachment, string strAttachmentID, FTPAttachmentsSettings ftpAttachSettings, string strSSPUser)
        {
            // Same comment as the request overload, with the portal user passed in; here an empty
            // user also falls back to the API user's full name. DeleteAttachment calls this only
            // after at least one stored file was removed.
            Sforce.SaveResult[] saveResult=null;
            
            try
            {
                string strCaseId = SFBusiness.GetValue(attachment.Any, Package.GetAPIName(FieldName.Case, Service.Package.Name));

                //Proseed with the case creation only if the strCaseId is there. If everything was setup to audit , it would have been there.
                //If it was not setup, the method would have returned before this point
                if (strCaseId != null && strCaseId.Length >= 15)
                {
                    int intCnt = 0;
                    XmlElement[] arrColumns = new XmlElement[2];
                    string strCommentToAddToCase = null;

                    if (ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted != null && ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted != "")
                        strCommentToAddToCase = string.Format(ftpAttachSettings.CaseCommentsSettings.OnAttachmentDeleted, SFBusiness.GetValue(attachment.Any, Package.GetAPIName(FieldName.Name,Service.Package.Name)), SFBusiness.GetValue(attachment.Any, Package.GetAPIName(FieldName.Size, Service.Package.Name)), (string.IsNullOrEmpty(strSSPUser)) ? Service.UserInfo.userFullName : strSSPUser);

                    if (strCommentToAddToCase != null && strCommentToAddToCase.Length > 0)
                    {
                        sObject objInsert = new sObject();
                        arrColumns[intCnt++] = SFBusiness.GetNewXmlElement("ParentId", strCaseId);
                        arrColumns[intCnt++] = SFBusiness.GetNewXmlElement("CommentBody", strCommentToAddToCase);

                        objInsert.Any = arrColumns;
                        objInsert.type = "CaseComment";
                        saveResult = Service.Service.create(new sObject[] { objInsert });
                    }
                }
            }
            catch (Exception Ex)
            {
                Global.Log(Ex, true);
            }

            return (saveResult != null && saveResult.Length > 0) ? saveResult[0] : null;
        }
        #endregion
        #region "AddAttachmentVersion()"
        /// <summary>
        /// Adds version N+1 to an existing attachment. It reads name, stored path, last version and
        /// server profile from the row, rejects a file whose extension differs from the stored
        /// path, creates the version row and then updates the attachment's version, size, comment
        /// and public flag. On success the version result's errors[0].fields holds the new number
        /// and stored path, which AttachFile reads as the version id. strFolder receives the stored
        /// path's directory.
        /// </summary>
        public static landevo.objects.SaveResult AddAttachmentVersion(SFService Service, string strOrgID, string strAttachmentID, out string strFolder, string strVersionFileName, string strComment, long lSize, sObject attachment, bool bIsPublic)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                landevo.objects.SaveResult saveResults = new landevo.objects.SaveResult();
                // Profile starts empty and takes the attachment's server profile name when the row
                // carries one.
                saveResults.Profile = "";

                sObject insObject = new sObject();
                int num = 0;
                Sforce.SaveResult[] arrSaveResults = null;
                int intVersionID = 0;

                // A null org id is looked up from the session; DoesFieldExist below uses it.
                strOrgID = strOrgID ?? SFBusiness.GetOrgID(Service);

                if (attachment != null)
                {
                    string strName = "";
                    string strFullFileName = "";
                    // Local names are lower-cased and compared with lower-cased API names, so rows
                    // whose element names differ in case still match. The last version is parsed
                    // through double, so 3.0 reads as 3.
                    foreach (XmlElement xmlTemp in attachment.Any)
                    {
                        string local = xmlTemp.LocalName.ToLower();

                        if (local == Package.GetAPIName(FieldName.Name, Service.Package.Name).ToLower()) strName = xmlTemp.InnerText;
                        else if (local == Package.GetAPIName(FieldName.File, Service.Package.Name).ToLower()) strFullFileName = xmlTemp.InnerText;
                        else if (local == Package.GetAPIName(FieldName.LastVersionID, Service.Package.Name).ToLower()) intVersionID = (int)double.Parse(xmlTemp.InnerText);
                        else if (local == Package.GetAPIName(FieldName.ServerProfile, Service.Package.Name).ToLower()) saveResults.Profile = xmlTemp.InnerText;
                    }

                    string strOldFileExt = Path.GetExtension(strVersionFileName);
                    string strNewFileExt = Path.GetExtension(strFullFileName);

                    // Example: a stored path Docs/report.pdf gives Docs, which then gets the
                    // platform separator, a backslash on Windows; a path with no directory gives
                    // an empty folder. AttachFile passes its m_strFolder as this out argument, so
                    // the new version goes into the folder of the original file.
                    strFolder = Path.GetDirectoryName(strFullFileName);

                    if (strFolder != null && strFolder != string.Empty && !strFolder.EndsWith("\\") && !strFolder.EndsWith("/"))
                        strFolder += Path.DirectorySeparatorChar;

                    // The comparison ignores case, so .PDF and .pdf match. A mismatch returns
                    // before any row is written, with the error in SFAttachSaveResult and the out
                    // folder already set.
                    if (string.Compare(strOldFileExt, strNewFileExt, true) != 0)
                    {
                        Sforce.SaveResult saveResult = new Sforce.SaveResult();
                        saveResult.success = false;
                        saveResult.errors = new Sforce.Error[] { new Sforce.Error() };
                        saveResult.errors[0].fields = new string[0];
                        saveResult.errors[0].statusCode = StatusCode.UNKNOWN_EXCEPTION;
                        saveResult.errors[0].message = Errors.ExtensionMustMatch;
                        saveResults.SFAttachSaveResult = saveResult;
                        return saveResults;
                    }
                    // Example: LastVersionID 3 gives 4, which goes to both the new version row and
                    // the attachment's LastVersionID.
                    intVersionID++;
                    // FriendlySize turns the byte count into display text for the Size field,
                    // while Bytes keeps the raw number.
                    string strSizeString = landevo.utils.File.FriendlySize(lSize);
                    XmlElement[] arrColumns = new XmlElement[7];
                    arrColumns[num++] = SFBusiness.GetNewXmlElement("Name", strName);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName (FieldName.Parent, Service.Package.Name), strAttachmentID);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, Service.Package.Name), strFullFileName);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.VersionID, Service.Package.Name), intVersionID.ToString());
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, Service.Package.Name), lSize.ToString());
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, Service.Package.Name), strComment);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, Service.Package.Name), strSizeString);

                    insObject.type = Package.GetAPIName(ObjectName.FTPAttachmentVersion, Service.Package.Name);
                    insObject.Any = arrColumns;
                    arrSaveResults = Service.Service.create(new sObject[] { insObject });
                    // When the create fails the method falls through with only
                    // SFAttachVersionSaveResult set, leaving SFAttachSaveResult null.
                    if (arrSaveResults[0] != null && arrSaveResults.Length > 0)
                    {
                        saveResults.SFAttachVersionSaveResult = arrSaveResults[0];
                        if (arrSaveResults[0].success)
                        {
                            try
                            {
                                // errors is reused on a successful result to carry [version
                                // number, stored path]; AttachFile reads fields[0] as the version
                                // id, so this layout has to stay.
                                arrSaveResults[0].errors = new Sforce.Error[] { new Sforce.Error() };
                                arrSaveResults[0].errors[0].fields = new string[] { intVersionID.ToString(), strFullFileName };
                                XmlElement[] arrObject = new XmlElement[6];
                                num = 0;
                                // The attachment row to update is named by an Id element in Any
                                // rather than through the sObject Id property.
                                arrObject[num++] = SFBusiness.GetNewXmlElement("Id", strAttachmentID);
                                arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastVersionID, Service.Package.Name), intVersionID.ToString());
                                arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, Service.Package.Name), lSize.ToString());
                                arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, Service.Package.Name), strComment);
                                arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, Service.Package.Name), strSizeString);
                                // IsPublic is sent only when the org's attachment object has that
                                // field; otherwise the sixth slot stays null.
                                if (SFBusiness.DoesFieldExist(Service,strOrgID,Package.GetAPIName(ObjectName.FTPAttachment,Service.Package.Name),Package.GetAPIName(FieldName.IsPublic,Service.Package.Name)))
                                    arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.IsPublic, Service.Package.Name), (bIsPublic) ? "true" : "false");

                                insObject.type = Package.GetAPIName(ObjectName.FTPAttachment, Service.Package.Name);
                                insObject.Any = arrObject;

                                // The update result becomes SFAttachSaveResult; a failed update is
                                // returned as it is, with the version row already created.
                                Sforce.SaveResult[] updateResult = Service.Service.update(new sObject[] { insObject });
                                saveResults.SFAttachSaveResult = updateResult[0];
                                return saveResults;

                            }
                            catch (Exception ex)
                            {
                                // If building or sending the attachment update throws, the new
                                // version row is deleted so it is not left beside an attachment
                                // that still names the old version, and the exception is rethrown.
                                if (!string.IsNullOrEmpty(arrSaveResults[0].id))
                                    SFBusiness.DeleteObject(Service, arrSaveResults[0].id);
                                throw ex;
                            }
                        }
                    }
                }
                else
                {
                    // A null row sets the out folder to empty, since every return path must assign
                    // it, and reports AttachmentDoesNotExist in SFAttachVersionSaveResult.
                    strFolder = "";
                    Sforce.SaveResult saveResult = new Sforce.SaveResult();
                    saveResult.success = false;
                    saveResult.errors = new Sforce.Error[] { new Sforce.Error() };
                    saveResult.errors[0].fields = new string[0];
                    saveResult.errors[0].statusCode = StatusCode.INVALID_ID_FIELD;
                    saveResult.errors[0].message = Errors.AttachmentDoesNotExist;
                    saveResults.SFAttachVersionSaveResult = saveResult;
                    return saveResults;
                }

                return saveResults;
            }
            finally
            {
                if (culture != null)
                    Thread.CurrentThread.CurrentCulture = culture;
            }
        }
        #endregion
        #region "AddAttachment()"
        /// <summary>
        /// Creates a new attachment at version 1 under the given parents, then its first version
        /// row; if the version create fails the attachment is deleted again. Optional fields go in
        /// only when the org's object model has them or, for the audit fields, marks them
        /// createable. The result carries both SaveResults, and on success the version result's
        /// errors[0].fields holds [1, stored path].
        /// </summary>
        public landevo.objects.SaveResult AddAttachment(SFService Service, string strOrgID, FTPAttachmentParent[] Parents, string strFileName, long lSize)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                PackageName packageName = PackageName.Salesforce ;
                if (Service != null && Service.Package != null)
                    packageName = Service.Package.Name;
            
                // Pinned to en-US for the calls below and restored in finally. In the
                // yyyy-MM-ddTHH:mm:sszzz patterns ':' is the culture's time separator, so a
                // culture with another separator would change the timestamps sent.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                sObject insObject = new sObject();

                int num = 0;
                int intVersionID = 1;
                landevo.objects.SaveResult Results = new landevo.objects.SaveResult();
                Results.SFAttachVersionSaveResult = null;
                Sforce.SaveResult[] saveResults = null;
                string strSizeString = landevo.utils.File.FriendlySize(lSize);

                // A null org id is looked up from the session, the same as in the other Add
                // methods.
                strOrgID = strOrgID ?? SFBusiness.GetOrgID(Service);

                SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(Service, Package.GetAPIName(ObjectName.FTPAttachment, packageName));
                ArrayList arrTemp = new ArrayList();
                // Name is the file part of strFileName, so Docs/report.pdf gives report.pdf, while
                // the File field keeps the whole relative path.
                arrTemp.Add(SFBusiness.GetNewXmlElement("Name", Path.GetFileName(strFileName)));
                // Each parent adds one lookup field named by its FieldName; a null Parents throws
                // here.
                foreach (FTPAttachmentParent parent in Parents)
                    arrTemp.Add(SFBusiness.GetNewXmlElement(parent.FieldName, parent.ID));
                arrTemp.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, packageName), strFileName));
                arrTemp.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastVersionID, packageName), intVersionID.ToString()));
                arrTemp.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, packageName), lSize.ToString()));
                arrTemp.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, packageName), Comment));
                arrTemp.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, packageName), strSizeString));

                // OwnerId is sent only when set; otherwise the platform's default owner applies.
                if (m_strOwnerID != null && m_strOwnerID.Length > 0)
                    arrTemp.Add(SFBusiness.GetNewXmlElement("OwnerId", OwnerID));

                if (objectModel != null)
                {
                    if (objectModel.Contains(Package.GetAPIName(FieldName.IsPublic,packageName)))
                        arrTemp.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.IsPublic,packageName), (m_bIsPublic) ? "true" : "false"));

                    if (objectModel.Contains(Package.GetAPIName(FieldName.ServerProfile, packageName)))
                        arrTemp.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.ServerProfile,packageName), ServerProfile));

                    if (AdditionalFields != null)
                    {
                        // Keys the object model does not contain are skipped without an error.
                        foreach (string strFieldName in AdditionalFields.Keys)
                        {
                           if (objectModel.Contains(strFieldName))
                               arrTemp.Add(SFBusiness.GetNewXmlElement(strFieldName, AdditionalFields[strFieldName]));
                        }
                    }

                    // Audit fields are sent only when the field is createable, so an org that does
                    // not allow setting them still accepts the create.
                    if (m_strCreatedById != null && m_strCreatedById.Length > 0)
                    {
                        Field fieldCreatedById = objectModel["CreatedById"];
                        if(fieldCreatedById != null && fieldCreatedById.createable)
                            arrTemp.Add(SFBusiness.GetNewXmlElement("CreatedById", m_strCreatedById));
                    }
                    if (m_strLastModifiedById != null && m_strLastModifiedById.Length > 0)
                    {
                        Field fieldLastModifiedById = objectModel["LastModifiedById"];
                        if (fieldLastModifiedById != null && fieldLastModifiedById.createable)
                            arrTemp.Add(SFBusiness.GetNewXmlElement("LastModifiedById", m_strLastModifiedById));
                    }
                   
                    // DateTime.MinValue is the unset value of these members, so only dates a
                    // caller supplied are sent; the zzz part adds the local offset such as +01:00.
                    if (m_timeCreatedDate > DateTime.MinValue)
                    {
                        Field fieldCreatedDate = objectModel["CreatedDate"];
                        if (fieldCreatedDate != null && fieldCreatedDate.createable)
                            arrTemp.Add(SFBusiness.GetNewXmlElement("CreatedDate", m_timeCreatedDate.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                    }
                    if (m_timeLastModifiedDate > DateTime.MinValue)
                    {
                        Field fieldLastModifiedDate = objectModel["LastModifiedDate"];
                        if (fieldLastModifiedDate != null && fieldLastModifiedDate.createable)
                        {
                            // Keeps LastModifiedDate from preceding CreatedDate: created at 10:00
                            // and modified at 09:00 both send 10:00. The member itself is changed,
                            // so the instance keeps the raised value.
                            if (m_timeCreatedDate >= m_timeLastModifiedDate)
                                m_timeLastModifiedDate = m_timeCreatedDate;
                            arrTemp.Add(SFBusiness.GetNewXmlElement("LastModifiedDate", m_timeLastModifiedDate.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                        }
                    }
                }
                
                insObject.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                insObject.Any = (XmlElement[])arrTemp.ToArray(typeof(XmlElement));

                saveResults = Service.Service.create(new sObject[] { insObject });
                // Exactly one row is created, so only element 0 of the result is read.
                Results.SFAttachSaveResult = saveResults[0];
                if (saveResults[0] != null && saveResults[0].success)
                {
                    XmlElement[] arrColumns = new XmlElement[7];
                    num = 0;
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Name, packageName), Path.GetFileName(strFileName));
                    // Parent ties the version row to the attachment row just created.
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Parent, packageName), saveResults[0].id);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, packageName), strFileName);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.VersionID, packageName), intVersionID.ToString());
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, packageName), lSize.ToString());
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, packageName), m_strComment);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, packageName), strSizeString);

                    insObject.type = Package.GetAPIName(ObjectName.FTPAttachmentVersion,packageName);
                    insObject.Any = arrColumns;
                    Sforce.SaveResult[] Results1 = Service.Service.create(new sObject[] { insObject });
                    Results.SFAttachVersionSaveResult = Results1[0];
                    // On success the version result's errors are replaced to carry the version
                    // number and path for the caller; on failure the attachment just created is
                    // deleted so it is not left without a version.
                    if (Results1[0].success)
                    {
                        Results1[0].errors = new Sforce.Error[] { new Sforce.Error() };
                        Results1[0].errors[0].fields = new string[] { intVersionID.ToString(), strFileName };
                    }
                    else
                        SFBusiness.DeleteObject(Service, saveResults[0].id);
                }

                return Results;
            }
            finally
            {
                if (culture != null)
                    Thread.CurrentThread.CurrentCulture = culture;
            }
        }
        /// <summary>
        /// Adds the attachment.
        /// </summary>
        /// <param name="Service">The service.</param>
        /// <returns></returns>
        public landevo.objects.SaveResult AddAttachment(SFService Service)
        {
            // Creates or updates the attachment and its version from the instance's properties
            // instead of arguments: empty ID and AttachmentVersionId create new rows, set ones
            // update those rows. Failures and exceptions turn into a failed SFAttachSaveResult
            // after deleting any row whose id is known, and the culture is restored in finally.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            landevo.objects.SaveResult Results = new landevo.objects.SaveResult();
            Results.SFAttachSaveResult = new Sforce.SaveResult();
            Sforce.SaveResult[] result = null;
            Sforce.SaveResult[] Results1 = null;
            try
            {
                PackageName packageName = PackageName.Salesforce;
                if (Service != null && Service.Package != null)
                    packageName = Service.Package.Name;

                // en-US fixes the time separator in the date patterns below, as in the other Add
                // method.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                sObject insObject = new sObject();

                int num = 0;
                Results.SFAttachSaveResult = null;
                string strSizeString = landevo.utils.File.FriendlySize(Size);

                SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(Service, Package.GetAPIName(ObjectName.FTPAttachment, packageName));
                ArrayList arrFilelds = new ArrayList();
                string strFilePath = File;
                // A File containing ~ must have at least three ~-separated parts, and the third is
                // used, so ID~2~report.pdf is stored as report.pdf. A value with a single ~
                // throws, and the catch below turns that into a failed result.
                if (File.Contains("~"))
                    strFilePath = strFilePath.Split('~')[2];

                arrFilelds.Add(SFBusiness.GetNewXmlElement("Name", Path.GetFileName(strFilePath)));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Parents[0].FieldName, Parents[0].ID));
                // The attachment's File field gets Folder in front of the name, while the version
                // row below gets the name without Folder.
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, packageName), Folder + strFilePath));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastVersionID, packageName), Version.ToString()));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, packageName), Size.ToString()));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, packageName), Comment));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, packageName), strSizeString));

                if (m_strOwnerID != null && m_strOwnerID.Length > 0)
                    arrFilelds.Add(SFBusiness.GetNewXmlElement("OwnerId", OwnerID));

                if (objectModel != null)
                {
                    if (objectModel.Contains(Package.GetAPIName(FieldName.IsPublic, packageName)))
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.IsPublic, packageName), (m_bIsPublic) ? "true" : "false"));

                    if (objectModel.Contains(Package.GetAPIName(FieldName.ServerProfile, packageName)))
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.ServerProfile, packageName), ServerProfile));

                    if (AdditionalFields != null)
                    {
                        foreach (string strFieldName in AdditionalFields.Keys)
                        {
                            if (objectModel.Contains(strFieldName))
                                arrFilelds.Add(SFBusiness.GetNewXmlElement(strFieldName, AdditionalFields[strFieldName]));
                        }
                    }
                    if (m_strCreatedById != null && m_strCreatedById.Length > 0)
                    {
                        Field fieldCreatedById = objectModel["CreatedById"];
                        if (fieldCreatedById != null && fieldCreatedById.createable)
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("CreatedById", m_strCreatedById));
                    }
                    if (m_strLastModifiedById != null && m_strLastModifiedById.Length > 0)
                    {
                        Field fieldLastModifiedById = objectModel["LastModifiedById"];
                        if (fieldLastModifiedById != null && fieldLastModifiedById.createable)
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("LastModifiedById", m_strLastModifiedById));
                    }

                    if (m_timeCreatedDate > DateTime.MinValue)
                    {
                        Field fieldCreatedDate = objectModel["CreatedDate"];
                        if (fieldCreatedDate != null && fieldCreatedDate.createable)
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("CreatedDate", m_timeCreatedDate.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                    }
                    if (m_timeLastModifiedDate > DateTime.MinValue)
                    {
                        Field fieldLastModifiedDate = objectModel["LastModifiedDate"];
                        if (fieldLastModifiedDate != null && fieldLastModifiedDate.createable)
                        {
                            if (m_timeCreatedDate >= m_timeLastModifiedDate)
                                m_timeLastModifiedDate = m_timeCreatedDate;
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("LastModifiedDate", m_timeLastModifiedDate.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                        }
                    }
                }

                insObject.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                insObject.Any = (XmlElement[])arrFilelds.ToArray(typeof(XmlElement));
                // An update may come back with an empty id, so it is filled from ID; the version
                // row and any rollback below rely on result[0].id.
                if (String.IsNullOrEmpty(ID))
                    result = Service.Service.create(new sObject[] { insObject });
                else
                {
                    insObject.Id = ID;
                    result = Service.Service.update(new sObject[] { insObject });
                    if (result != null && result.Length > 0)
                    {
                        if (String.IsNullOrEmpty(result[0].id))
                            result[0].id = insObject.Id;
                    }
                }
                Results.SFAttachSaveResult = result[0];
                if (result[0] != null && result[0].success)
                {
                    XmlElement[] arrColumns = new XmlElement[8];
                    num = 0;
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Name, packageName), Path.GetFileName(File));
                    // Parent is set only for a new version row, and an updated version keeps its
                    // existing parent; the eighth slot then stays null.
                    if (String.IsNullOrEmpty(AttachmentVersionId))
                        arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Parent, packageName), result[0].id);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, packageName), strFilePath);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.VersionID, packageName), Version.ToString());
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, packageName), Size.ToString());
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment,packageName), m_strComment);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, packageName), strSizeString);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Status, packageName), Status);

                    insObject.type = Package.GetAPIName(ObjectName.FTPAttachmentVersion, packageName);
                    insObject.Any = arrColumns;
                    if (String.IsNullOrEmpty(AttachmentVersionId))
                        Results1 = Service.Service.create(new sObject[] { insObject });
                    else
                    {
                        insObject.Id = AttachmentVersionId;
                        Results1 = Service.Service.update(new sObject[] { insObject });
                    }
                    Results.SFAttachVersionSaveResult = Results1[0];
                    // A failed version save deletes the attachment row by result[0].id, which on
                    // the update path is the existing ID.
                    if (Results1[0].success)
                    {
                        Results1[0].errors = new Sforce.Error[] { new Sforce.Error() };
                        Results1[0].errors[0].fields = new string[] { Version.ToString(), File };
                    }
                    else
                        SFBusiness.DeleteObject(Service, result[0].id);
                }
                else
                {
                    if (result != null && result.Length > 0)
                    {
                        if (!String.IsNullOrEmpty(result[0].id))
                            SFBusiness.DeleteObject(Service, result[0].id);
                    }
                    // Failure without an exception: the row is removed if it got an id, and
                    // success is set to false.
                    Results.SFAttachSaveResult.success = false;
                }
            }
            catch (Exception ex)
            {
                // Rows are deleted by whatever ids were returned before the exception; the version
                // row is deleted separately so one created before the failure is removed as well.
                if (result != null && result.Length > 0)
                {
                    if (!String.IsNullOrEmpty(result[0].id))
                        SFBusiness.DeleteObject(Service, result[0].id);
                }

                if (Results1 != null && Results1.Length > 0)
                {
                    if (!String.IsNullOrEmpty(Results1[0].id))
                        SFBusiness.DeleteObject(Service, Results1[0].id);
                }
                if (Results.SFAttachSaveResult == null)
                    Results.SFAttachSaveResult = new Sforce.SaveResult();
                Results.SFAttachSaveResult.success = false;
                Results.SFAttachSaveResult.errors = new Sforce.Error[] { new Sforce.Error() };
                // The exception text becomes the message of the failed attachment result, which is
                // what callers read.
                Results.SFAttachSaveResult.errors[0].message = ex.Message;
            }
            finally
            {
                if (culture != null)
                    Thread.CurrentThread.CurrentCulture = culture;
            }

            return Results;
        }
        #endregion
        #region "FileValidation()"
        public landevo.platform.eError FileValidation(bool bIsParent, string strOrgID, SFService Service, FTPAttachmentsSettings settings)
        {
            // Checks a file before any row is written, in this order: non-zero local size, a name
            // of at most 80 characters, no duplicate name under the first parent for new
            // attachments when duplicates are disallowed, allowed characters, allowed extension.
            // The first failure returns its eError and, after the size check, updates
            // m_uploadInfo; passing every check returns a fresh eError.
            landevo.platform.eError error = new landevo.platform.eError();
            long size = landevo.utils.File.GetSize(m_strFile);
            // The size check comes first and does not touch m_uploadInfo; everything after it
            // writes progress through that object.
            if (size <= 0)
            {
                error.ErrorCode = ErrorCode.Invalid;
                error.ErrorMessage = Errors.ZeroFileSize;
                return error;
            }

            string strFileName = Path.GetFileName(m_strFile);
            if (strFileName.Contains("~"))
            {
                // Only the part after the last ~ is the user's file name; a local name such as
                // ID~2~report.pdf is checked as report.pdf.
                string[] split = strFileName.Split('~');
                strFileName = split[split.Length - 1];
            }
            // If the size of the file name is greater than 80; Account.Name field will be overflowed
            if (strFileName != null && strFileName.Length > 80)
            {
                m_uploadInfo.ProgressStatus = Resources.ProgressStatus.FileNameExceeded;
                m_uploadInfo.Progress = 100;
                error.ErrorCode = ErrorCode.Invalid;
                error.ErrorMessage = Errors.FileNameLengthExceeded;
                return error;
            }

            FileNameSettings FTPFileNameSettings = settings.FileNameSettings;
            //If duplicate file name is not allowed check if there is already an attachment in this account/contact/opportunity
            if (!FTPFileNameSettings.IsDuplicateFileNameAllowed && !bIsParent) // If IsParent is true; it doesn't matter if it is duplicate or not. It will become the latest version
            {
                // The duplicate lookup uses the first parent's field and id with the cleaned name.
                m_uploadInfo.ProgressStatus = Resources.ProgressStatus.CheckingIfAlreadyExists;
                sObject[] attachments = GetAttachment(Service, Parents[0].FieldName, Parents[0].ID, strFileName);
                if (attachments != null && attachments.Length > 0)
                {
                    error.ErrorCode = ErrorCode.Duplicate;
                    error.ErrorMessage = Errors.AttachmentAlreadyExists;
                    m_uploadInfo.ProgressStatus = Resources.ProgressStatus.FileAlreadyExists;
                    return error;
                }
            }

            InternalFTPAttachmentsService ftpAttachmentsService = new InternalFTPAttachmentsService();

            // Both checks return true when the name is not permitted. The message says whether the
            // setting denies or allows the listed characters, comparing the setting with deny in
            // lower case.
            if (ftpAttachmentsService.CheckIfFileNameAllowed(strOrgID, strFileName, FTPFileNameSettings))
            {
                m_uploadInfo.ProgressStatus = Resources.ProgressStatus.InvalidCharactersInFileName;
                m_uploadInfo.Progress = 100;
                error.ErrorCode = ErrorCode.Error;
                error.ErrorMessage = string.Format(Resources.Messages.CharactersNotAllowed, ((settings.FileNameSettings.CharacterAllowDeny.ToLower() == "deny") ? "denied" : "allowed"), settings.FileNameSettings.Characters);
                return error;
            }

			if (ftpAttachmentsService.CheckIfExtensionAllowed(strOrgID,strFileName,FTPFileNameSettings))
			{
				m_uploadInfo.ProgressStatus = Resources.ProgressStatus.ExtensionNotAllowed;
				m_uploadInfo.Progress = 100;
				error.ErrorCode = ErrorCode.Invalid;
				error.ErrorMessage = string.Format(Resources.Messages.ExtensionNotAllowed, (settings.FileNameSettings.ExtensionAccess.ToLower() == "deny") ? "denied" : "allowed", settings.FileNameSettings.Extensions);
				return error;
			}

            return new landevo.platform.eError();
        }
        #endregion	
        #region "CheckMD5Sum()"
        /// <summary>
        /// Gets the MD5 hash from file.
        /// </summary>
        /// <param name="fileStream">The file stream.</param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(Stream fileStream)
        {
            // Hashes from the stream's current position to its end and writes each of the 16
            // digest bytes as two lower-case hex digits, giving 32 characters; a byte 0x0A becomes
            // 0a.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(fileStream);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Gets the MD5 hash from file.
        /// </summary>
        /// <param name="filebytes">The filebytes.</param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(byte[] filebytes)
        {
            // Same encoding for an in-memory buffer, so both overloads give the same text for the
            // same bytes.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(filebytes);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }
        #endregion
        #region "InitializeFileUpload()"
        /// <summary>
        /// Initializes the file upload.
        /// </summary>
        /// <param name="strOrgID">The org ID.</param>
        /// <returns></returns>
        public static string InitializeFileUpload(string strOrgID)
        {
            // Starts an upload session: checks that the org has an activated customer, a
            // subscription to the product and saved settings, logging and returning null at the
            // first gap.
            Global.Log("Org Id :" + strOrgID);
            Customer User = Global.User(strOrgID);
            if (User == null)
            {
                Global.Log(Errors.UserNotActivated);
                return null;
            }
            Subscription subscription = Products.GetSubsription(User, Products.FTPAppCodes);
            if (subscription == null)
            {
                Global.Log(Resources.FTPAttachmentsWebService10.SubscriptionNotAvailable);
                return null;
            }
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
            if (settings == null)
            {
                Global.Log(Errors.SetupFTPSettings);
                return null;
            }
            UploadInfo uploadInfo = new UploadInfo();
            // A new GUID names the session; the empty UploadInfo and a Profile built from the
            // settings are registered under it, and later calls use the returned id to find both.
            string strUploadId = Guid.NewGuid().ToString();
            Global.Log("InitializeFileUpload Upload Id :" + strUploadId);
            UploadInfo.SetCurrent(strUploadId, uploadInfo);
            Profile.SetCurrent(strUploadId, new Profile(settings));
            return strUploadId;
        }
        #endregion
        #region "AttachFile()"
        public eError AttachFile(Customer User, SFService Service, string strOrgID)
        {
            // Uploads m_strFile for Parents and returns an eError whose Notification code means
            // success. Steps run in order: subscription and settings checks, file validation,
            // server profile and size limit, writing the attachment or version rows, uploading
            // under ID18~version~name, and reporting the access. If the upload does not finish,
            // the row written for it is deleted. A Parent__c first parent turns the upload into a
            // new version of that attachment.
            eError error = new eError();
            error.ErrorCode = ErrorCode.Error;
            // Starts as a generic error; success is signalled only by the Notification code set
            // after a completed upload.
            error.ErrorMessage = "Unknown error occurred";

            string strFileName = Path.GetFileName(m_strFile);
            if (strFileName.Contains("~"))
            {
                string[] split = strFileName.Split('~');
                strFileName = split[split.Length - 1];
            }
            long lSize = landevo.utils.File.GetSize(m_strFile);
            strOrgID = strOrgID ?? SFBusiness.GetOrgID(Service);
            if (m_uploadInfo != null)
            {
                // Upload progress runs from 50 to 100: this step sets 50, and StatusInfo_OnUpload
                // maps the storage percentage into the second half.
                m_uploadInfo.Progress = 50;
                m_uploadInfo.ProgressStatus = Resources.ProgressStatus.RetreivingSettings;
            }
            // The subscription is fetched before the try block; a null customer or subscription is
            // rejected inside it.
            Subscription subscription = Products.GetSubsription(User, Products.FTPAppCodes);

            try
            {
                if (User == null || subscription == null)
                {
                    error.ErrorMessage = Errors.UserNotActivated;
                    return error;
                }

                // Compared case-insensitively, so parent__c also selects the version path.
                bool isFileUpdate = string.Compare(Parents[0].FieldName, "Parent__c", true) == 0;

                //Check subscription and pull back saved settings
                if (isFileUpdate && !Global.IsPaidProduct(subscription.Code))
                {
                    error.ErrorMessage = Errors.FeatureNotAvailableInFTPAttachments;
                    return error;
                }

                sObject[] attachments = null;

                if (isFileUpdate)
                {
                    string strAttachmentName = Package.GetAPIName(ObjectName.FTPAttachment, Service.Package.Name);

                    //Get the latest name of the attachments when loading the file version 
                    attachments = SFBusiness.Query(Service, string.Format("Select {1} From {2} Where Id = '{0}'", EscapeSoqlValue(Parents[0].ID), SFBusiness.GetQueryableFieldsList(Service, strOrgID, strAttachmentName),strAttachmentName));
                    if (attachments == null || attachments.Length == 0)
                    {
                        error.ErrorMessage = Errors.AttachmentDoesNotExist;
                        Global.Log(error.ErrorMessage);
                        return error;
                    }
                }

                // Both the settings and a main FTPProfile are required even when the upload names
                // another server profile.
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                if (settings == null || settings.FTPProfile == null)
                {
                    error.ErrorMessage = Errors.SetupFTPSettings;
                    return error;
                }

                StackTrace stackTrace = new StackTrace();
                StackFrame[] stackFrames = stackTrace.GetFrames();
                // Frame 1 is the direct caller, so the branch below depends on that method's name:
                // StartMigrationProcess gets only the extension and character checks,
                // MigrateAttachments validates against the administration subscription's settings,
                // and other callers get FileValidation with this org's settings. Renaming those
                // callers or putting a wrapper between them changes the branch.
                StackFrame stackFrame = stackFrames[1];
                MethodInfo methodInfo = stackFrame.GetMethod() as MethodInfo;

                if (methodInfo.Name != "StartMigrationProcess")
                {
                    // To check what is being passed
                    if (methodInfo.Name == "MigrateAttachments")
                    {
                        // Get the subscription details of the customer
                        Subscription admSubscription = Business.GetSubscription(User, SubscriptionType.Administration);

                        // Get the Setting of the customer
                        FTPAttachmentsSettings adminSettings = (FTPAttachmentsSettings)Business.GetSettings(admSubscription, typeof(FTPAttachmentsSettings));

                        error = FileValidation(isFileUpdate, strOrgID, Service, adminSettings);
                    }
                    else
                        error = FileValidation(isFileUpdate, strOrgID, Service, settings);
                    if (!error.Success)
                    {
                        // A failed validation sets progress to 100 so it shows as finished.
                        m_uploadInfo.Progress = 100;
                        return error;
                    }
                }
                else
                {
                    InternalFTPAttachmentsService ftpAttachmentsService = new InternalFTPAttachmentsService();

                    if (ftpAttachmentsService.CheckIfExtensionAllowed(strOrgID, strFileName, settings.FileNameSettings))
                    {
                        error.ErrorMessage = "Extension of the file you have selected is not allowed in the File Name Settings. All files with one of the following extensions " + settings.FileNameSettings.Extensions +" are "+ settings.FileNameSettings.ExtensionAccess??"";
                        error.ErrorCode = ErrorCode.FileNameExtensionNotAllowed;
                        return error;
                    }

                    if (ftpAttachmentsService.CheckIfFileNameAllowed(strOrgID, strFileName, settings.FileNameSettings))
                    {
                        error.ErrorMessage = "Character of the file name you have selected is not allowed in the File Name Settings. All file with one of the following characters are [" + settings.FileNameSettings.Characters + "] are " + settings.FileNameSettings.CharacterAllowDeny??"";
                        error.ErrorCode = ErrorCode.FileNameExtensionNotAllowed;
                        return error;
                    }
                }

                m_uploadInfo.ProgressStatus = Resources.ProgressStatus.DeterminingProfile;
                // A portal upload with a configured default folder replaces the requested folder
                // with that setting, its merge fields filled from the case in the first parent.
                if (IsSelfServicePortal && settings.SSPSetting.DefaultFolder != "")
                {
                    SendEmail objSendEmail = new SendEmail();
                    m_strFolder = objSendEmail.ReplaceMergeFields(Service, settings.SSPSetting.DefaultFolder, Parents[0].ID, "Case");
                }
                ServerProfile serverProfile = null;

                // Created unless the version path below changes it; the value goes to
                // ReportAttachmentAccess after the upload.
                AccessType eAccessType = AccessType.Created;

                landevo.objects.SaveResult objResult = null;
                if (isFileUpdate)
                {
                    string strServerProfile = null;
                    if (attachments != null)
                    {
                        // The stored Name replaces the uploaded file name, so a new version keeps
                        // the attachment's original name.
                        strServerProfile = (string)SFBusiness.GetFields(attachments[0].Any)[Package.GetAPIName(FieldName.ServerProfile, Service.Package.Name)];
                        strFileName = SFBusiness.GetValue(attachments[0].Any, "Name");
                    }

                    // An empty profile name or Default, in any case, uses the main FTPProfile;
                    // other names look up a named profile, and an unknown name stops with
                    // ServerProfileNotFound.
                    if (strServerProfile != null && strServerProfile != "" && string.Compare(strServerProfile,"Default",true) != 0)
                        serverProfile = settings[strServerProfile];
                    else
                        serverProfile = settings.FTPProfile;

                    if (serverProfile == null)
                    {
                        error.ErrorMessage = Errors.ServerProfileNotFound;
                        error.ErrorCode = ErrorCode.Error;
                        return error;
                    }

                    // MaxFileSize is multiplied by 1024 before comparing with lSize, so a
                    // MaxFileSize of 2048 allows an lSize of at most 2,097,152.
                    if (lSize > (serverProfile.MaxFileSize * 1024))
                    {
                        m_uploadInfo.ProgressStatus = Resources.ProgressStatus.FileSizeExceedsMaxSize;
                        error.ErrorMessage = Errors.FileSizeExceedsMaxSize;
                        error.ErrorCode = ErrorCode.Invalid;
                        return error;
                    }

                    eAccessType = AccessType.Updated;

                    string strNewFullName = m_strFolder + strFileName;
                    // The version path needs a combined name shorter than 255 characters, while
                    // the new-attachment path below rejects only names longer than 255, so exactly
                    // 255 passes there but not here.
                    if (Service != null && strNewFullName != null && strNewFullName.Length < 255)
                        objResult = AddAttachmentVersion(Service, strOrgID, Parents[0].ID, out m_strFolder, Path.GetFileName(m_strFile), m_strComment, lSize, attachments[0], IsPublic);
                    else
                    {
                        m_uploadInfo.ProgressStatus = Resources.ProgressStatus.NameLengthExceeded;
                        m_uploadInfo.Progress = 100;
                        error.ErrorMessage = Errors.NameLengthExceeded;
                        error.ErrorCode = ErrorCode.Invalid;
                        return error;
                    }
                }
                else
                {
                    // A new attachment uses the profile named on this instance, or the main
                    // FTPProfile when none is named.
                    if (m_strServerProfile != null && m_strServerProfile.Length > 0)
                        serverProfile = settings[m_strServerProfile];
                    else
                        serverProfile = settings.FTPProfile;

                    if (lSize > (serverProfile.MaxFileSize * 1024))
                    {
                        m_uploadInfo.ProgressStatus = Resources.ProgressStatus.FileSizeExceedsMaxSize;
                        error.ErrorMessage = Errors.FileSizeExceedsMaxSize;
                        error.ErrorCode = ErrorCode.Invalid;
                        return error;
                    }

                    // The requested folder is cleaned before it goes into the row and the storage
                    // path; a non-empty folder also needs the OrganizeFolders feature, checked in
                    // portal mode for portal uploads.
                    m_strFolder = GetValidFolderName(m_strFolder);
                    string strError = null;
                    if (m_strFolder != null && m_strFolder.Length > 0)
                    {
                        if (!Features.IsFeatureAvailable(subscription, Features.Feature.OrganizeFolders, out strError, IsSelfServicePortal))
                        {
                            error.ErrorMessage = strError;
                            return error;
                        }
                    }

                    string strFullName = m_strFolder + strFileName;
                    if (strFullName != null && strFullName.Length > 255)
                    {
                        m_uploadInfo.ProgressStatus = Resources.ProgressStatus.NameLengthExceeded;
                        m_uploadInfo.Progress = 100;
                        error.ErrorMessage = Errors.NameLengthExceeded;
                        return error;
                    }

                    // The chosen profile's name is stored on the row, so downloads and deletes
                    // later pick the same server.
                    ServerProfile = serverProfile.Name;
                    objResult = AddAttachment(Service, strOrgID, Parents, m_strFolder + strFileName, lSize);
                }

                string strID = null;
                string strVersionID = null;
                bool bUploadComplete = false;
                // The upload is attempted only when the attachment save succeeded; otherwise its
                // errors become the message.
                if (objResult.SFAttachSaveResult != null && objResult.SFAttachSaveResult.success)
                {
                    try
                    {
                        // The id is the existing attachment for a new version and the new
                        // attachment otherwise.
                        strID =(isFileUpdate ? Parents[0].ID : objResult.SFAttachSaveResult.id);
                        // Reads the version number that AddAttachmentVersion or AddAttachment put
                        // in errors[0].fields[0] on success.
                        strVersionID = objResult.SFAttachVersionSaveResult.errors[0].fields[0];

                        // The relative folder is kept for S3, whose keys use it without the
                        // profile's default folder.
                        string strTempFolderName = m_strFolder;

                        // Other stores get DefaultFolder plus the relative folder, with
                        // HostedBaseFolder in front for local storage on hosted installs.
                        m_strFolder = serverProfile.DefaultFolder + m_strFolder;
                        if(Global.ApplicationType == ApplicationType.Hosted && serverProfile.StorageType == StorageType.Local) 
                            m_strFolder = Global.HostedBaseFolder+m_strFolder;

                        // Stored name: 18-character id, version and original name joined by ~, for
                        // example ID18~4~report.pdf; the download and delete searches look for
                        // this pattern and split on ~ to check the id and version.
                        strFileName = SFBusiness.GetID18(strID)+"~"+strVersionID+"~"+strFileName;

                        IProfile iProfile = null;
                        IStorage storage = null;
                        if (serverProfile != null)
                        {
                            iProfile = GetProfile(serverProfile);

                            // Only S3 profiles get the customer's org id.
                            if (serverProfile.StorageType == StorageType.AmazonS3)
                                iProfile = SetCustomerInfo(iProfile, User);
                            
                            storage = IStorage.CreateInstance(iProfile);
                        }

                        if (storage != null)
                        {
                            try
                            {
                                // Storage progress reaches m_uploadInfo through
                                // StatusInfo_OnUpload while the upload runs.
                                storage.StatusInfo.OnStatusUpdated += new StatusInfo.OnStatusUpdatedDelegate(StatusInfo_OnUpload);
                                m_uploadInfo.ProgressStatus = Resources.ProgressStatus.ConnectingServer + " " + storage.Profile.StorageType;
                                if (storage.Connect())
                                {
                                    m_uploadInfo.ProgressStatus = Resources.ProgressStatus.Uploading2Server + " : " + storage.Profile.StorageType;

                                    // S3 uploads use the S3-normalized relative folder as the key
                                    // prefix; the other stores get the full path built above.
                                    if (iProfile.StorageType!=landevo.net.storage.StorageType.AmazonS3)
                                        strFileName = m_strFolder + strFileName;
                                    else
                                        strFileName = GetAmazonValidFolderName(strTempFolderName) + strFileName;
                                    
                                    // A false result from the storage is reported as a time-out.
                                    if (storage.UploadFiles(m_strFile, strFileName, true, settings.AmazonS3ModeSettings.Mode))
                                    {
                                        bUploadComplete = true;
                                        m_uploadInfo.Progress = 100;
                                        m_uploadInfo.ProgressStatus = Resources.ProgressStatus.Uploading2ServerCompleted + " : " + storage.Profile.StorageType;
                                        m_uploadInfo.EndTime = DateTime.Now;
                                        Global.LogDebug(string.Format("File successfully uploaded '{0}' to {1} Server. StartTime :{2} EndTime : {3}", m_uploadInfo.FileName, iProfile.StorageType, m_uploadInfo.StartTime, m_uploadInfo.EndTime));
                                    }
                                    else
                                    {
                                        error.ErrorCode = ErrorCode.Error;
                                        error.ErrorMessage = Errors.UploadTimedOut;
                                    }
                                }
                                else
                                {
                                    error.ErrorCode = ErrorCode.Error;
                                    error.ErrorMessage = Errors.UnableToConnect + " " + serverProfile.StorageType;
                                }
                            }
                            catch (Exception ex)
                            {
                                error.ErrorCode = ErrorCode.Error;
                                error.ErrorMessage = Global.Log(ex, true);
                            }
                            finally
                            {
                                // Disconnect runs after success, failure or an exception, before
                                // the outcome below is decided.
                                storage.Disconnect();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        error.ErrorCode = ErrorCode.Error;
                        error.ErrorMessage = Global.Log(ex, true);
                    }

                    if (bUploadComplete)
                    {
                        error.ErrorCode = ErrorCode.Notification;
                        error.ErrorMessage = Errors.SuccessAttached;
                        landevo.platform.eObject eObject = new landevo.platform.eObject();
                        eObject.ID = strID;
                        error.Object = eObject;
                        m_uploadInfo.ProgressStatus = Resources.ProgressStatus.SuccessfullyAttached;
                        // Access is reported as Created or Updated only after the bytes are
                        // stored, so the log and case comment follow a completed upload.
                        ReportAttachmentAccess(Service, strOrgID, strID, strVersionID, eAccessType, settings, SSPUser);
                    }
                    else
                    {
                        // An unfinished upload deletes the row written for it: the new version row
                        // on the version path, the new attachment row otherwise. A failed delete
                        // adds its errors to the message on a new line.
                        DeleteResult deleteResult = SFBusiness.DeleteObject(Service, isFileUpdate ? objResult.SFAttachVersionSaveResult.id : objResult.SFAttachSaveResult.id);
                        if (!deleteResult.success)
                            error.ErrorMessage = error.ErrorMessage + "\n" +SFBusiness.GetErrorMessage(deleteResult.errors);
                    }
                }
                else
                    error.ErrorMessage = SFBusiness.GetErrorMessage(objResult.SFAttachSaveResult.errors);
            }
            catch (Exception ex)
            {
                error.ErrorMessage = Global.Log(ex, true);
            }

            return error;
        }
        #endregion
        public static landevo.objects.SaveResult AddAttachmentVersion(SFService Service, string strOrgID, string strAttachmentID, out string strFolder, string strVersionFileName, string strComment, long lSize, sObject attachment, bool bIsPublic, string strLocalUploadId)
        {
            // Same as the other AddAttachmentVersion, plus the local upload id: the version row
            // gets it and Status InProgress when the version object has those fields, and the
            // attachment row gets it when its object has LocalUploadId. InitPartUpload uses this
            // overload for a new version, and CompleteMultipartUpload later marks the rows
            // Completed.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                landevo.objects.SaveResult saveResult = new landevo.objects.SaveResult();
                saveResult.Profile = "";

                sObject insObject = new sObject();
                int num = 0;
                Sforce.SaveResult[] arrSaveResult = null;
                int intVersionID = 0;

                strOrgID = strOrgID ?? SFBusiness.GetOrgID(Service);

                if (attachment != null)
                {
                    string strName = "";
                    string strFullFileName = "";

                    foreach (XmlElement xmlTemp in attachment.Any)
                    {
                        string strLower = xmlTemp.LocalName.ToLower();

                        if (strLower == Package.GetAPIName(FieldName.Name, Service.Package.Name).ToLower()) strName = xmlTemp.InnerText;
                        else if (strLower == Package.GetAPIName(FieldName.File, Service.Package.Name).ToLower()) strFullFileName = xmlTemp.InnerText;
                        else if (strLower == Package.GetAPIName(FieldName.LastVersionID, Service.Package.Name).ToLower()) intVersionID = (int)double.Parse(xmlTemp.InnerText);
                        else if (strLower == Package.GetAPIName(FieldName.ServerProfile, Service.Package.Name).ToLower()) saveResult.Profile = xmlTemp.InnerText;
                    }

                    string strOldFileExt = Path.GetExtension(strVersionFileName);
                    string strNewFileExt = Path.GetExtension(strFullFileName);

                    strFolder = Path.GetDirectoryName(strFullFileName);

                    if (strFolder != null && strFolder != string.Empty && !strFolder.EndsWith("\\") && !strFolder.EndsWith("/"))
                        strFolder += Path.DirectorySeparatorChar;

                    if (string.Compare(strOldFileExt, strNewFileExt, true) != 0)
                    {
                        Sforce.SaveResult saveResult1 = new Sforce.SaveResult();
                        saveResult1.success = false;
                        saveResult1.errors = new Sforce.Error[] { new Sforce.Error() };
                        saveResult1.errors[0].fields = new string[0];
                        saveResult1.errors[0].statusCode = StatusCode.UNKNOWN_EXCEPTION;
                        saveResult1.errors[0].message = Errors.ExtensionMustMatch;
                        saveResult.SFAttachSaveResult = saveResult1;
                        return saveResult;
                    }
                    intVersionID++;
                    string strSizeString = landevo.utils.File.FriendlySize(lSize);
                    // Nine slots: seven fixed fields plus up to two optional ones; unused slots
                    // stay null.
                    XmlElement[] arrElement = new XmlElement[9];
                    arrElement[num++] = SFBusiness.GetNewXmlElement("Name", strName);
                    arrElement[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Parent, Service.Package.Name), strAttachmentID);
                    arrElement[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, Service.Package.Name), strFullFileName);
                    arrElement[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.VersionID, Service.Package.Name), intVersionID.ToString());
                    arrElement[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, Service.Package.Name), lSize.ToString());
                    arrElement[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, Service.Package.Name), strComment);
                    arrElement[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, Service.Package.Name), strSizeString);
                    // The version object's model decides whether the two optional fields are sent.
                    SFBusiness.ObjectModel objFTPAttachmentModel = SFBusiness.GetObjectModel(Service, Package.GetAPIName(ObjectName.FTPAttachmentVersion, Service.Package.Name));
                    if (objFTPAttachmentModel.Contains(Package.GetAPIName(FieldName.Local_UploadId, Service.Package.Name)))
                    {
                        arrElement[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Local_UploadId, Service.Package.Name), strLocalUploadId);
                    }
                    if (objFTPAttachmentModel.Contains(Package.GetAPIName(FieldName.Status, Service.Package.Name)))
                    {
                        // The row stays InProgress until CompleteMultipartUpload sets Completed;
                        // GetInProgressAttachmentVersion finds rows left in this state.
                        arrElement[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Status, Service.Package.Name), "InProgress");
                    }
                    insObject.type = Package.GetAPIName(ObjectName.FTPAttachmentVersion, Service.Package.Name);
                    insObject.Any = arrElement;

                    arrSaveResult = Service.Service.create(new sObject[] { insObject });
                    if (arrSaveResult[0] != null && arrSaveResult.Length > 0)
                    {
                        saveResult.SFAttachVersionSaveResult = arrSaveResult[0];
                        if (arrSaveResult[0].success)
                        {
                            try
                            {
                                arrSaveResult[0].errors = new Sforce.Error[] { new Sforce.Error() };
                                arrSaveResult[0].errors[0].fields = new string[] { intVersionID.ToString(), strFullFileName };
                                // Seven slots: the Id element, four fixed fields and the two
                                // optional ones.
                                XmlElement[] arrObject = new XmlElement[7];
                                num = 0;
                                arrObject[num++] = SFBusiness.GetNewXmlElement("Id", strAttachmentID);
                                arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastVersionID, Service.Package.Name), intVersionID.ToString());
                                arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, Service.Package.Name), lSize.ToString());
                                arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, Service.Package.Name), strComment);
                                arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, Service.Package.Name), strSizeString);

                                if (SFBusiness.DoesFieldExist(Service, strOrgID, Package.GetAPIName(ObjectName.FTPAttachment, Service.Package.Name), Package.GetAPIName(FieldName.IsPublic, Service.Package.Name)))
                                    arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.IsPublic, Service.Package.Name), (bIsPublic) ? "true" : "false");
                                if (SFBusiness.DoesFieldExist(Service, strOrgID, Package.GetAPIName(ObjectName.FTPAttachment, Service.Package.Name), Package.GetAPIName(FieldName.LocalUploadId, Service.Package.Name)))
                                    arrObject[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LocalUploadId, Service.Package.Name), strLocalUploadId);

                                insObject.type = Package.GetAPIName(ObjectName.FTPAttachment, Service.Package.Name);
                                insObject.Any = arrObject;

                                Sforce.SaveResult[] arrSaveResultUpdate = Service.Service.update(new sObject[] { insObject });
                                saveResult.SFAttachSaveResult = arrSaveResultUpdate[0];
                                return saveResult;
                            }
                            catch (Exception ex)
                            {
                                // Same rollback as the other overload: the version row is deleted
                                // and the exception rethrown.
                                if (!string.IsNullOrEmpty(arrSaveResult[0].id))
                                    SFBusiness.DeleteObject(Service, arrSaveResult[0].id);
                                throw ex;
                            }

                        }
                    }
                }
                else
                {
                    // A null row sets the out folder to empty and reports AttachmentDoesNotExist
                    // in SFAttachVersionSaveResult.
                    strFolder = "";
                    Sforce.SaveResult saveResult1 = new Sforce.SaveResult();
                    saveResult1.success = false;
                    saveResult1.errors = new Sforce.Error[] { new Sforce.Error() };
                    saveResult1.errors[0].fields = new string[0];
                    saveResult1.errors[0].statusCode = StatusCode.INVALID_ID_FIELD;
                    saveResult1.errors[0].message = Errors.AttachmentDoesNotExist;
                    saveResult.SFAttachVersionSaveResult = saveResult1;
                    return saveResult;
                }

                return saveResult;
            }
            finally
            {
                if (culture != null)
                    Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        public static sObject[] GetInProgressAttachmentVersion(SFService Service, DateTime dtExpireDate)
        {
            
            // Lists version rows still InProgress that were created at or before dtExpireDate,
            // with every queryable field. The date is sent with its UTC offset, for example
            // 10:00:00+02:00. Exceptions are logged and give null.
            Sforce.sObject[] arrAttachmentVersion = null;
            try
            {
                string strOrgID = string.Empty;
                PackageName packageName = PackageName.Salesforce;
                if (Service != null && Service.Package != null)
                {
                    packageName = Service.Package.Name;
                    strOrgID = Service.OrgID;
                }

                string strObjectName = Package.GetAPIName(ObjectName.FTPAttachmentVersion, Service.Package.Name);
                string strQuery = string.Format("Select {1} From {3} Where {0} = 'InProgress' and CreatedDate <= {2}", Package.GetAPIName(FieldName.Status,packageName), 
                    SFBusiness.GetQueryableFieldsList(Service,strOrgID,strObjectName),
                    dtExpireDate.ToString("yyyy-MM-ddTHH:mm:sszzz"),
                    strObjectName);
                
                arrAttachmentVersion = SFBusiness.Query(Service, strQuery);
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }
            
            return arrAttachmentVersion;
        }


        public static Sforce.sObject[] RetrieveAttachmentVersions(SFService Service, string strAttachmentId)
        {

            // Reads every version row whose Parent is the given attachment, with every queryable
            // field; null on any exception.
            Sforce.sObject[] arrAttachmentVersion = null;
            try
            {
                string strOrgID = string.Empty;
                PackageName packageName = PackageName.Salesforce;
                if (Service != null && Service.Package != null)
                {
                    packageName = Service.Package.Name;
                    strOrgID = Service.OrgID;
                }
                
                string strObjectName = Package.GetAPIName(ObjectName.FTPAttachmentVersion, Service.Package.Name);
                string strQuery = string.Format("Select {1} From {3} Where {0} ='{2}'", Package.GetAPIName(FieldName.Parent, packageName),
                    SFBusiness.GetQueryableFieldsList(Service, strOrgID, strObjectName),
                    EscapeSoqlValue(strAttachmentId),
                    strObjectName);

                arrAttachmentVersion = SFBusiness.Query(Service, strQuery);
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }

            return arrAttachmentVersion;
        }

        public landevo.objects.SaveResult InitPartUpload(SFService Service, string strOrgID, FTPAttachmentParent[] Parents, string strFileName, long lSize)
        {
            // Writes the rows for an upload whose bytes arrive separately, tracked by Status and
            // LocalUploadId. With parents, a Parent__c first parent adds a version through
            // AddAttachmentVersion; otherwise a new attachment and first version are created with
            // the parent lookups, and the attachment is deleted again if the version fails.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            if (Parents != null)
            {
                try
                {
                    landevo.objects.SaveResult Results = new landevo.objects.SaveResult();
                    Results.SFAttachVersionSaveResult = null;
                    Sforce.SaveResult[] result = null;
                    PackageName packageName = PackageName.Salesforce;
                    if (Service != null && Service.Package != null)
                        packageName = Service.Package.Name;

                    // Compared case-insensitively, as in AttachFile.
                    bool bIsParent = string.Compare(Parents[0].FieldName, "Parent__c", true) == 0;
                    sObject[] attachments = null;

                    if (bIsParent)
                    {
                        string strAttachmentName = Package.GetAPIName(ObjectName.FTPAttachment, Service.Package.Name);
                        attachments = SFBusiness.Query(Service, string.Format("Select {1} From {2} Where Id = '{0}'", EscapeSoqlValue(Parents[0].ID), SFBusiness.GetQueryableFieldsList(Service, strOrgID, strAttachmentName), strAttachmentName));
                        // A missing parent attachment returns a result with only Message set.
                        if (attachments == null || attachments.Length == 0)
                        {
                            Results.Message = Errors.AttachmentDoesNotExist;
                            Global.Log(Results.Message);
                            return Results;
                        }
                    }

                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    sObject insObject = new sObject();
                    int num = 0, intVersionID = 1;
                    string strSizeString = landevo.utils.File.FriendlySize(lSize);

                    strOrgID = strOrgID ?? SFBusiness.GetOrgID(Service);

                    SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(Service, Package.GetAPIName(ObjectName.FTPAttachment, packageName));
                    ArrayList arrFilelds = new ArrayList();

                    if (bIsParent)
                    {
                        string strFullName = m_strFolder + strFileName;
                        // Names of 255 characters or more skip the version write and return the
                        // result created above, with no save results set.
                        if (Service != null && strFullName != null && strFullName.Length < 255)
                            Results = AddAttachmentVersion(Service, strOrgID, Parents[0].ID, out m_strFolder, Path.GetFileName(m_strFile), m_strComment, lSize, attachments[0], IsPublic, LocalUploadId);
                    }
                    else
                    {
                        arrFilelds.Add(SFBusiness.GetNewXmlElement("Name", Path.GetFileName(strFileName)));
                        foreach (FTPAttachmentParent parent in Parents)
                            arrFilelds.Add(SFBusiness.GetNewXmlElement(parent.FieldName, parent.ID));
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, packageName), strFileName));
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastVersionID, packageName), intVersionID.ToString()));
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, packageName), lSize.ToString()));
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, packageName), Comment));
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, packageName), strSizeString));
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Status, packageName), Status));
                        // Status and LocalUploadId are sent on the attachment row without checking
                        // the object model, unlike the optional fields below.
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LocalUploadId, packageName), LocalUploadId));

                        if (m_strOwnerID != null && m_strOwnerID.Length > 0)
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("OwnerId", OwnerID));

                        if (objectModel != null)
                        {
                            if (objectModel.Contains(Package.GetAPIName(FieldName.IsPublic, packageName)))
                                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.IsPublic, packageName), (m_bIsPublic) ? "true" : "false"));

                            if (objectModel.Contains(Package.GetAPIName(FieldName.ServerProfile, packageName)))
                                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.ServerProfile, packageName), ServerProfile));

                            if (AdditionalFields != null)
                            {
                                foreach (string strFieldName in AdditionalFields.Keys)
                                {
                                    if (objectModel.Contains(strFieldName))
                                        arrFilelds.Add(SFBusiness.GetNewXmlElement(strFieldName, AdditionalFields[strFieldName]));
                                }
                            }
                            if (m_strCreatedById != null && m_strCreatedById.Length > 0)
                            {
                                Field fieldCreatedById = objectModel["CreatedById"];
                                if (fieldCreatedById != null && fieldCreatedById.createable)
                                    arrFilelds.Add(SFBusiness.GetNewXmlElement("CreatedById", m_strCreatedById));
                            }
                            if (m_strLastModifiedById != null && m_strLastModifiedById.Length > 0)
                            {
                                Field fieldLastModifiedById = objectModel["LastModifiedById"];
                                if (fieldLastModifiedById != null && fieldLastModifiedById.createable)
                                    arrFilelds.Add(SFBusiness.GetNewXmlElement("LastModifiedById", m_strLastModifiedById));
                            }

                            if (m_timeCreatedDate > DateTime.MinValue)
                            {
                                Field fieldCreatedDate = objectModel["CreatedDate"];
                                if (fieldCreatedDate != null && fieldCreatedDate.createable)
                                    arrFilelds.Add(SFBusiness.GetNewXmlElement("CreatedDate", m_timeCreatedDate.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                            }
                            if (m_timeLastModifiedDate > DateTime.MinValue)
                            {
                                Field fieldLastModifiedDate = objectModel["LastModifiedDate"];
                                if (fieldLastModifiedDate != null && fieldLastModifiedDate.createable)
                                {
                                    if (m_timeCreatedDate >= m_timeLastModifiedDate)
                                        m_timeLastModifiedDate = m_timeCreatedDate;
                                    arrFilelds.Add(SFBusiness.GetNewXmlElement("LastModifiedDate", m_timeLastModifiedDate.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                                }
                            }
                        }

                        insObject.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                        insObject.Any = (XmlElement[])arrFilelds.ToArray(typeof(XmlElement));
                        result = Service.Service.create(new sObject[] { insObject });
                        Results.SFAttachSaveResult = result[0];
                        if (result[0] != null && result[0].success)
                        {
                            XmlElement[] arrColumns = new XmlElement[9];
                            num = 0;
                            arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Name, packageName), Path.GetFileName(strFileName));
                            arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Parent, packageName), result[0].id);
                            arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, packageName), strFileName);
                            arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.VersionID, packageName), intVersionID.ToString());
                            arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, packageName), lSize.ToString());
                            arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, packageName), m_strComment);
                            arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, packageName), strSizeString);

                            // The version object's model decides whether Local_UploadId and Status
                            // are sent on the version row.
                            SFBusiness.ObjectModel objFTPAttachmentModel = SFBusiness.GetObjectModel(Service, Package.GetAPIName(ObjectName.FTPAttachmentVersion, packageName));
                            if (objFTPAttachmentModel.Contains(Package.GetAPIName(FieldName.Local_UploadId, packageName)))
                            {
                                arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Local_UploadId, packageName), LocalUploadId);
                            }
                            if (objFTPAttachmentModel.Contains(Package.GetAPIName(FieldName.Status, packageName)))
                            {
                                arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Status, packageName), Status);
                            }
                            insObject.type = Package.GetAPIName(ObjectName.FTPAttachmentVersion, packageName);
                            insObject.Any = arrColumns;
                            Sforce.SaveResult[] Results1 = Service.Service.create(new sObject[] { insObject });
                            Results.SFAttachVersionSaveResult = Results1[0];
                            // On success the version result carries [1, stored path] for the
                            // caller; on failure the new attachment is deleted.
                            if (Results1[0].success)
                            {
                                Results1[0].errors = new Sforce.Error[] { new Sforce.Error() };
                                Results1[0].errors[0].fields = new string[] { intVersionID.ToString(), strFileName };
                            }
                            else
                                SFBusiness.DeleteObject(Service, result[0].id);
                        }
                    }
                    
                    return Results;
                }
                finally
                {
                    if (culture != null)
                        Thread.CurrentThread.CurrentCulture = culture;
                }
            }
            else
            {
                // Without parents the attachment is created with no lookup field and no IsPublic
                // value; the rest follows the path above.
                landevo.objects.SaveResult Results = new landevo.objects.SaveResult();
                Results.SFAttachVersionSaveResult = null;
                Sforce.SaveResult[] result = null;
                string strSizeString = landevo.utils.File.FriendlySize(lSize);

                strOrgID = strOrgID ?? SFBusiness.GetOrgID(Service);

                SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(Service, Package.GetAPIName(ObjectName.FTPAttachment, Service.Package.Name));
                PackageName packageName = PackageName.Salesforce;
                if (Service != null && Service.Package != null)
                    packageName = Service.Package.Name;

                ArrayList arrFilelds = new ArrayList();
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                sObject insObject = new sObject();
                int num = 0, intVersionID = 1;

                arrFilelds.Add(SFBusiness.GetNewXmlElement("Name", Path.GetFileName(strFileName)));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, packageName), strFileName));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LastVersionID, packageName), intVersionID.ToString()));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, packageName), lSize.ToString()));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, packageName), Comment));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, packageName), strSizeString));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Status, packageName), Status));
                arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.LocalUploadId, packageName), LocalUploadId));

                if (m_strOwnerID != null && m_strOwnerID.Length > 0)
                    arrFilelds.Add(SFBusiness.GetNewXmlElement("OwnerId", OwnerID));

                if (objectModel != null)
                {
                    if (objectModel.Contains(Package.GetAPIName(FieldName.ServerProfile, packageName)))
                        arrFilelds.Add(SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.ServerProfile, packageName), ServerProfile));

                    if (AdditionalFields != null)
                    {
                        foreach (string strFieldName in AdditionalFields.Keys)
                        {
                            if (objectModel.Contains(strFieldName))
                                arrFilelds.Add(SFBusiness.GetNewXmlElement(strFieldName, AdditionalFields[strFieldName]));
                        }
                    }

                    if (m_strCreatedById != null && m_strCreatedById.Length > 0)
                    {
                        Field fieldCreatedById = objectModel["CreatedById"];
                        if (fieldCreatedById != null && fieldCreatedById.createable)
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("CreatedById", m_strCreatedById));
                    }
                    if (m_strLastModifiedById != null && m_strLastModifiedById.Length > 0)
                    {
                        Field fieldLastModifiedById = objectModel["LastModifiedById"];
                        if (fieldLastModifiedById != null && fieldLastModifiedById.createable)
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("LastModifiedById", m_strLastModifiedById));
                    }

                    if (m_timeCreatedDate > DateTime.MinValue)
                    {
                        Field fieldCreatedDate = objectModel["CreatedDate"];
                        if (fieldCreatedDate != null && fieldCreatedDate.createable)
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("CreatedDate", m_timeCreatedDate.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                    }
                    if (m_timeLastModifiedDate > DateTime.MinValue)
                    {
                        Field fieldLastModifiedDate = objectModel["LastModifiedDate"];
                        if (fieldLastModifiedDate != null && fieldLastModifiedDate.createable)
                        {
                            if (m_timeCreatedDate >= m_timeLastModifiedDate)
                                m_timeLastModifiedDate = m_timeCreatedDate;
                            arrFilelds.Add(SFBusiness.GetNewXmlElement("LastModifiedDate", m_timeLastModifiedDate.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                        }
                    }
                }

                insObject.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                insObject.Any = (XmlElement[])arrFilelds.ToArray(typeof(XmlElement));
                result = Service.Service.create(new sObject[] { insObject });
                Results.SFAttachSaveResult = result[0];
                // Same version row and rollback as the path with parents.
                if (result[0] != null && result[0].success)
                {
                    XmlElement[] arrColumns = new XmlElement[9];
                    num = 0;
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Name, packageName), Path.GetFileName(strFileName));
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Parent, packageName), result[0].id);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.File, packageName), strFileName);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.VersionID, packageName), intVersionID.ToString());
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Bytes, packageName), lSize.ToString());
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Comment, packageName), m_strComment);
                    arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Size, packageName), strSizeString);
                    SFBusiness.ObjectModel objFTPAttachmentModel = SFBusiness.GetObjectModel(Service, Package.GetAPIName(ObjectName.FTPAttachmentVersion, packageName));
                    if (objFTPAttachmentModel.Contains(Package.GetAPIName(FieldName.Local_UploadId, packageName)))
                    {
                        arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Local_UploadId, packageName), LocalUploadId);
                    }
                    if (objFTPAttachmentModel.Contains(Package.GetAPIName(FieldName.Status, packageName)))
                    {
                        arrColumns[num++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Status, packageName), Status);
                    }
                    insObject.type = Package.GetAPIName(ObjectName.FTPAttachmentVersion, packageName);
                    insObject.Any = arrColumns;
                    Sforce.SaveResult[] Results1 = Service.Service.create(new sObject[] { insObject });
                    Results.SFAttachVersionSaveResult = Results1[0];
                    if (Results1[0].success)
                    {
                        Results1[0].errors = new Sforce.Error[] { new Sforce.Error() };
                        Results1[0].errors[0].fields = new string[] { intVersionID.ToString(), strFileName };
                    }
                    else
                        SFBusiness.DeleteObject(Service, result[0].id);
                }

                return Results;
            }
        }

        public static bool CompleteMultipartUpload(SFService service, string strAttachmentID, string strAttachmentVersionId)
        {
            // Sets Status to Completed on the attachment and then on the version. The update
            // results are not examined: true means only that a service with a package was given,
            // and false means nothing was sent. Each field array has two slots with the second
            // left null.
            PackageName packageName = PackageName.Salesforce;
            if (service != null && service.Package != null)
            {
                packageName = service.Package.Name;

                sObject objUpdObject = new sObject();
                int intCnt = 0;
                XmlElement[] arrUpdateFields = new XmlElement[2];

                arrUpdateFields[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Status, packageName), "Completed");

                objUpdObject.Any = arrUpdateFields;
                objUpdObject.type = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                objUpdObject.Id = strAttachmentID;

                Sforce.SaveResult[] saveResult = service.Service.update(new sObject[] { objUpdObject });

                sObject objUpdObjectVersion = new sObject();
                intCnt = 0;
                XmlElement[] arrUpdateFieldsVer = new XmlElement[2];

                arrUpdateFieldsVer[intCnt++] = SFBusiness.GetNewXmlElement(Package.GetAPIName(FieldName.Status, packageName), "Completed");

                objUpdObjectVersion.Any = arrUpdateFieldsVer;
                objUpdObjectVersion.type = Package.GetAPIName(ObjectName.FTPAttachmentVersion, packageName);
                objUpdObjectVersion.Id = strAttachmentVersionId;

                Sforce.SaveResult[] saveResultVer = service.Service.update(new sObject[] { objUpdObjectVersion });
                return true;
            }
            else
                return false;
        }

        #region "GenrateDownloadAttachmentLink()"
        public FileDownloadInfo GenrateDownloadAttachmentLink(ServiceMember serviceMember, string strAttachmentID, string strVersionID, string strDownloadID, bool bForceDownload)
        {
            // Finds and fetches one stored version for a ServiceMember, which supplies the
            // session, customer, settings and subscription. It checks the stored name, resolves
            // the version, uses a cached local copy when there is one, and otherwise searches the
            // storage for ID18~version~ names. Any success reports a Viewed access; the returned
            // FileDownloadInfo carries the local path or S3 result, the display name and an
            // eError.
            Global.Log("GenrateDownloadAttachmentLink Method Called", Global.ShowDebugLog);
            Global.Log(string.Format(" Version : [{0}]", strVersionID), Global.ShowDebugLog);
            Global.Log(string.Format(" Attachment ID : [{0}]", strAttachmentID), Global.ShowDebugLog);
            // Substring(0, 15) runs before the try block, so an id shorter than 15 characters
            // throws to the caller.
            Global.Log(string.Format(" File Search ID : [{0}*]", strAttachmentID.Substring(0, 15)), Global.ShowDebugLog);

            FileDownloadInfo fileDownloadInfo = new FileDownloadInfo();
            // Progress goes to the DownloadInfo registered under the download id; it is used below
            // without a null check, so the id must be registered first.
            m_downloadInfo = DownloadInfo.GetCurrent(strDownloadID);
            
            eError errs = new eError();
            fileDownloadInfo.eError = errs;
            errs.ErrorCode = ErrorCode.Error;

            string strFileName = null;
            // LocalFileName starts as the temp folder and has the search name appended once the
            // version is known.
            fileDownloadInfo.LocalFileName = Global.ApplicationTempPath;
            string strOrgID = SFBusiness.GetOrgID(serviceMember.service);
            Global.Log(string.Format("LocalFileName :[{0}], OrgId :[{1}], Customer :[{2}] ", fileDownloadInfo.LocalFileName, strOrgID, serviceMember.user), Global.ShowDebugLog);
            bool bRedirect = false;
            bool bIsCached = false;
            try
            {
                Global.Log(Resources.ProgressStatus.RetreivingSettings, Global.ShowDebugLog);
                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.RetreivingSettings;
                m_downloadInfo.Progress = 0;

                m_downloadInfo.StartTime = DateTime.Now;

                sObject[] attachments = GetAttachmentByID(serviceMember.service, strAttachmentID);

                if (attachments != null && attachments.Length > 0)
                {
                    Global.Log(string.Format("[{0}] FTP Attachments Found ", attachments.Length), Global.ShowDebugLog);
                    // The row's Name is the display name and the last part of the stored file
                    // name.
                    fileDownloadInfo.FileName = (string)SFBusiness.GetFields(attachments[0].Any)["Name"];

                    FileNameSettings fileNameSettings = FileNameSettings.GetSettings(strOrgID);

                    Global.Log(string.Format("FileName & FileNameSettings retrived, removing invalid file name characters."), Global.ShowDebugLog);

                    // The check runs unless the setting is Deny. The pattern matches any run of
                    // characters other than space, colon, letters, digits, underscore, comma, dot,
                    // hyphen, parentheses, square brackets, the À-ÿ range and the configured
                    // characters, and the first such run is shown in the error; plan#2.pdf fails
                    // with #.
                    if (fileNameSettings.CharacterAllowDeny != "Deny" && fileNameSettings.Characters != null)
                    {
                        string strPattern;
                        if (fileNameSettings != null || fileNameSettings.Characters != "")
                        {
                            strPattern = @"[^ :a-zA-Z0-9_,.\-)(À-ÿ\[\]" + fileNameSettings.Characters + "]+";
                            Global.Log(string.Format("FileNameSettings found."), Global.ShowDebugLog);
                        }
                        else
                        {
                            strPattern = @"[^ :a-zA-Z0-9_,.\-)(À-ÿ\[\]]+";
                        }
                            
                        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(fileDownloadInfo.FileName, strPattern);
                        if (match.Success)
                        {
                            m_downloadInfo.ProgressStatus = Resources.ProgressStatus.InvalidCharactersInFileName;
                            m_downloadInfo.Progress = 100;
                            errs.ErrorCode = ErrorCode.Error;
                            errs.ErrorMessage = Errors.InvalidCharactersFoundInFileName + match.Value;
                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                            return fileDownloadInfo;
                        }
                    }
                }
                else
                {
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.AttachmentDoesNotExist;
                    fileDownloadInfo.eError = errs;
                    Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                    return fileDownloadInfo;
                }

                // The stored last version is parsed through double, so 3.0 reads as 3.
                string strLastVersionId = SFBusiness.GetValue(attachments[0].Any, Package.GetAPIName(FieldName.LastVersionID, serviceMember.service.Package.Name) , "int").ToString();
                Global.Log(string.Format("LastVersionId found as [{0}]", strLastVersionId), Global.ShowDebugLog);
                int intLastVersionId = -1;
                try
                {
                    intLastVersionId = (int)double.Parse(strLastVersionId);
                }
                catch (Exception)
                {
                    throw new Exception("Last Version specified in the attachment is not a valid integer.");
                }

                // Version rules: empty means the last version, zero or negative also means the
                // last, and anything above the last fails. With a last version of 5, 0 gives 5, 2
                // gives 2 and 7 gives VersionDoesNotExist.
                if (String.IsNullOrEmpty(strVersionID))
                    strVersionID = strLastVersionId;

                int intVersionID = -1;
                try
                {
                    intVersionID = (int)double.Parse(strVersionID);
                }
                catch (Exception)
                {
                    throw new Exception("Version specified in the attachment is not a valid integer.");
                }

                if (intVersionID <= 0)
                    intVersionID = intLastVersionId;

                if (intVersionID > intLastVersionId)
                {
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.VersionDoesNotExist;
                    fileDownloadInfo.eError = errs;
                    Global.Log(errs.ErrorMessage, Global.ShowDebugLog);
                    return fileDownloadInfo;
                }
                // The version text is rebuilt from the number, so 2.0 becomes 2 before it is
                // compared with the second ~ part of stored names.
                strVersionID = intVersionID.ToString();
                // Cache key and local name: temp folder plus ID18~version~display name, the same
                // layout as the stored file.
                string strSearchFileName = SFBusiness.GetID18(strAttachmentID) + "~" + intVersionID + "~" + fileDownloadInfo.FileName;
                fileDownloadInfo.LocalFileName += strSearchFileName;
                Global.Log(string.Format("LocalFileName formed as [{0}]", fileDownloadInfo.LocalFileName), Global.ShowDebugLog);

                object obj = Global.LocalFileCache[fileDownloadInfo.LocalFileName];
                // A hit needs a cache entry whose value equals the key itself and a file still on
                // disk; otherwise the file is fetched again.
                if (obj != null && (string)obj == fileDownloadInfo.LocalFileName && System.IO.File.Exists(fileDownloadInfo.LocalFileName))
                {
                    Global.Log(Resources.Status.FoundCachedFile, Global.ShowDebugLog);
                    bIsCached = true;
                    m_downloadInfo.ProgressStatus = Resources.Status.FoundCachedFile;
                    m_downloadInfo.Progress = 100;

                    m_downloadInfo.EndTime = DateTime.Now;
                    m_downloadInfo.HasCompleted = true;
                    m_downloadInfo.IsCached = true;
                }
                else
                {
                    Global.Log(Resources.ProgressStatus.DeterminingProfile, Global.ShowDebugLog);
                    m_downloadInfo.ProgressStatus = Resources.ProgressStatus.DeterminingProfile;
                    m_downloadInfo.Progress = 1;
                    ServerProfile ftpProfile = null;
                    string strServerProfile = (string)SFBusiness.GetFields(attachments[0].Any)[Package.GetAPIName(FieldName.ServerProfile, serviceMember.service.Package.Name)];

                    // An empty name or Default, compared here with exact case, uses the main
                    // profile; other names look up a named profile.
                    if (strServerProfile == null || strServerProfile == "" || strServerProfile == "Default")
                        ftpProfile = serviceMember.settings.FTPProfile;
                    else
                    {
                        if (!Global.IsPaidProduct(serviceMember.subscription.Code))
                        {
                            errs.ErrorCode = ErrorCode.NotFound;
                            errs.ErrorMessage = Errors.FeatureNotAvailableInFTPAttachments;
                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        }

                        ftpProfile = serviceMember.settings[strServerProfile];
                    }
                    // An unknown profile name stops here with ServerProfileNotFound.
                    if (ftpProfile == null)
                    {
                        errs.ErrorCode = ErrorCode.NotFound;
                        errs.ErrorMessage = Errors.ServerProfileNotFound;
                        fileDownloadInfo.eError = errs;
                        Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        return fileDownloadInfo;
                    }

                    // The attachment folder is read twice: once with DefaultFolder in front as the
                    // search root, once alone as the S3 key prefix.
                    string strFolderName = ftpProfile.DefaultFolder + SFBusiness.GetAttachmentFolder(serviceMember.service, strAttachmentID);
                    string strTempFolderName = SFBusiness.GetAttachmentFolder(serviceMember.service, strAttachmentID);

                    if (Global.ApplicationType == ApplicationType.Hosted && ftpProfile.StorageType == StorageType.Local)
                        strFolderName = Global.HostedBaseFolder + strFolderName;

                    Global.Log(string.Format("Server Profile found"), Global.ShowDebugLog);
                    Global.Log(string.Format("FolderName retrived as [{0}]", strFolderName), Global.ShowDebugLog);

                    //Validate for invalid characters in folder. Else attackers can
                    //specify the folder as ..\ and access other data
                    if (strFolderName.Contains(@"..\") || strFolderName.Contains("../"))
                    {
                        m_downloadInfo.Progress = 100;
                        errs.ErrorCode = ErrorCode.Error;
                        errs.ErrorMessage = "Invalid Characters in Folder Name";
                        Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        return fileDownloadInfo;
                    }

                    IProfile iProfile = null;
                    IStorage storage = null;
                    if (ftpProfile != null)
                    {
                        iProfile = GetProfile(ftpProfile);

                        if (ftpProfile.StorageType == StorageType.AmazonS3)
                        {
                            // For S3 the search root is the profile's default folder and the
                            // relative folder moves into the key pattern, normalized by
                            // GetAmazonValidFolderName.
                            strFolderName = ftpProfile.DefaultFolder;
                            strTempFolderName = GetAmazonValidFolderName(strTempFolderName);
                            iProfile = SetCustomerInfo(iProfile, serviceMember.user);

                            AmazonS3Profile amaProfile = iProfile as AmazonS3Profile;
                            // The caller's flag is passed to the S3 profile as ForceDownload.
                            amaProfile.ForceDownload = bForceDownload;
                            iProfile = amaProfile;
                        }

                        storage = IStorage.CreateInstance(iProfile);
                    }

                    if (storage != null)
                    {
                        try
                        {
                            // Storage progress flows into m_downloadInfo through
                            // StatusInfo_OnDownload.
                            storage.StatusInfo.OnStatusUpdated += new StatusInfo.OnStatusUpdatedDelegate(StatusInfo_OnDownload);
                            m_downloadInfo.ProgressStatus = Resources.ProgressStatus.ConnectingServer + " " + storage.Profile.StorageType;
                            Global.Log(m_downloadInfo.ProgressStatus, Global.ShowDebugLog);
                            //To determine appropriate DefaultFolder in the case of the AmazonS3 case
                            //Retrieving the orignal DefaultFolder without a bucket name
                            //appended
                            if (storage.Connect())
                            {
                                // Every search below looks for ID18~version~*, with the version
                                // number already resolved above.
                                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.LookingUpFile;
                                Global.LogDebug(string.Format("Processing file : [{0}]", strSearchFileName));
                                Global.LogDebug("Retriving files.");
                                string[] files = null;
                                //AmazonS3 case
                                if (ftpProfile.StorageType == StorageType.AmazonS3)
                                {
                                    //In AmazonS3, finding with the "*" wild card produces an unsatisfactory result and we cannot use 
                                    //a specific character in the search pattern as that figures in all the files irrespective
                                    //of directories ending with an underscore.
                                    files = storage.FindFiles(strFolderName, strTempFolderName + string.Format("{0}~{1}~*", SFBusiness.GetID18(strAttachmentID), intVersionID), true);

                                    // A second search with the first 15 characters and a wildcard
                                    // finds files stored under a 15-character id; ids shorter than
                                    // 15 skip it.
                                    if (files.Length == 0)
                                    {
                                        if (strAttachmentID.Length >= 15)
                                            files = storage.FindFiles(strFolderName, strTempFolderName + string.Format("{0}*~{1}~*", strAttachmentID.Substring(0, 15), intVersionID), true);
                                    }
                                }
                                else
                                {
                                    files = storage.FindFiles(strFolderName, string.Format("{0}~{1}~*", SFBusiness.GetID18(strAttachmentID), intVersionID), true);

                                    if (files.Length == 0)
                                    {
                                        if (strAttachmentID.Length >= 15)
                                            files = storage.FindFiles(strFolderName, string.Format("{0}*~{1}~*", strAttachmentID.Substring(0, 15), intVersionID), true);
                                    }
                                }

                                if (files.Length == 0)
                                {
                                    errs.ErrorCode = ErrorCode.NotFound;
                                    errs.ErrorMessage = Errors.NoFile + " on " + iProfile.StorageType;
                                    Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                                }
                                else
                                {
                                    Global.Log(string.Format("{0} Attachments has [{1}] files", iProfile.StorageType, files.Length), Global.ShowDebugLog);
                                    strFileName = null;
                                    foreach (string strFilePath in files)
                                    {
                                        bool bIsFound = false;
                                        // Each result is split on ~. The first part must equal the
                                        // 18-character id ignoring case, or the 15-character id
                                        // exactly, and the second must equal the version text; the
                                        // first match wins. A result with no ~ throws
                                        // InvalidAttachmentId.
                                        string[] strFiles = strFilePath.Split('~');

                                        if (strFiles != null && strFiles.Length > 1)
                                        {
                                            string strAttachmentId18 = SFBusiness.GetID18(strAttachmentID).ToLower();
                                            string strAttachmentId15 = strAttachmentID.Substring(0, 15);
                                            if (ftpProfile.StorageType == StorageType.AmazonS3)
                                            {
                                                //To be appended to all AmazonS3 key names
                                                if (strTempFolderName != null && strTempFolderName.Length > 0)
                                                {
                                                    // S3 keys include the folder prefix, so the expected
                                                    // ids get the same prefix before comparing.
                                                    strAttachmentId18 = strTempFolderName + strAttachmentId18;
                                                    strAttachmentId15 = strTempFolderName + strAttachmentId15;
                                                }

                                                bIsFound = strFiles[0].ToLower().Equals(strAttachmentId18.ToLower());
                                                if (!bIsFound)
                                                    bIsFound = strFiles[0].Equals(strAttachmentId15);

                                                if (bIsFound)
                                                    bIsFound = strFiles[1].Equals(strVersionID);

                                                if (bIsFound)
                                                {
                                                    // S3 keeps the whole key for the download call.
                                                    strFileName = strFilePath;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                bIsFound = strFiles[0].ToLower().Equals(strAttachmentId18.ToLower());
                                                if (!bIsFound)
                                                    bIsFound = strFiles[0].Equals(strAttachmentId15);

                                                if (bIsFound)
                                                    bIsFound = strFiles[1].Equals(strVersionID);

                                                if (bIsFound)
                                                {
                                                    // Other stores keep only the file name, as the
                                                    // folder is already part of the search.
                                                    strFileName = Path.GetFileName(strFilePath);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            throw new Exception(string.Format("{0} : {1}", Errors.InvalidAttachmentId, strAttachmentID));
                                        }
                                    }

                                    if (strFileName == null)
                                    {
                                        errs.ErrorCode = ErrorCode.NotFound;
                                        errs.ErrorMessage = Errors.NoFile + " on " + iProfile.StorageType;
                                        Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                                    }
                                    else
                                    {
                                        m_downloadInfo.ProgressStatus = Resources.ProgressStatus.Downloading;
                                        if (ftpProfile.StorageType == StorageType.AmazonS3)
                                        {
                                            //In the case of Amazon S3, we will redirect to the Amazon
                                            //server with a Key name. The key name will be serverinstancename/FolderDetail/FileName
                                            string tempLocal = storage.Download(strFileName);
                                            Global.LocalFileCache[fileDownloadInfo.LocalFileName] = tempLocal;
                                            fileDownloadInfo.LocalFileName = tempLocal;

                                            Global.LogDebug(string.Format("File successfully downloaded to : [{0}] from {1} Server. StartTime : {2} EndTime : {3} IsCathed : {4}", fileDownloadInfo.LocalFileName, iProfile.StorageType, m_downloadInfo.StartTime, m_downloadInfo.EndTime, m_downloadInfo.IsCached));
                                            bRedirect = true;
                                        }
                                        else if (storage.Download(fileDownloadInfo.LocalFileName, strFileName, false))
                                        {
                                            // Completion is marked only when the storage reports
                                            // the download succeeded.
                                            m_downloadInfo.Progress = 100;
                                            m_downloadInfo.HasCompleted = true;
                                            m_downloadInfo.ProgressStatus = Resources.ProgressStatus.DownloadComplete;
                                            m_downloadInfo.EndTime = DateTime.Now;

                                            //We will set the fileDownloadInfo.LocalFileName for FTP,LocalServer and SFTP  only
                                            //In the case of FTP and LocalServer set FileDownloadInfo.LocalFileName to Fully qualified
                                            //Local file name 
                                            if (iProfile.StorageType == landevo.net.storage.StorageType.Local)
                                                fileDownloadInfo.LocalFileName = strFolderName + strFileName; // Setting the fileDownloadInfo.LocalFileName to the local file's name
                                            // In FTP and SFTP case just set the local file name as the full FTP url 
                                            else
                                                Global.LocalFileCache[fileDownloadInfo.LocalFileName] = fileDownloadInfo.LocalFileName;

                                            Global.LogDebug(string.Format("File successfully downloaded to : [{0}] from {1} Server. StartTime : {2} EndTime : {3} IsCathed : {4}", fileDownloadInfo.LocalFileName, iProfile.StorageType, m_downloadInfo.StartTime, m_downloadInfo.EndTime, m_downloadInfo.IsCached));
                                            bRedirect = true;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A storage error keeps only the exception message and is logged;
                            // Disconnect still runs.
                            errs.ErrorCode = ErrorCode.Error;
                            errs.ErrorMessage = ex.Message;
                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        }
                        finally
                        {
                            storage.Disconnect();
                        }
                    }
                }

                if (bRedirect || bIsCached)
                {
                    // FileName is normally the row's Name; only if that was null is it taken from
                    // the third ~ part of the stored name.
                    if (fileDownloadInfo.FileName == null)
                    {
                        string[] temps = strFileName.Split(new char[] { '~' }, 3);
                        if (temps.Length == 3)
                            fileDownloadInfo.FileName = temps[2];
                        else
                            fileDownloadInfo.FileName = strFileName;
                    }
                    errs.ErrorCode = ErrorCode.Notification;
                    AccessType eAccessType = AccessType.Viewed;
                    // Cached copies also count as a view, and IsAccessReported tells the caller
                    // the view was reported.
                    ReportAttachmentAccess(serviceMember.service, strOrgID, strAttachmentID, strVersionID, eAccessType, serviceMember.settings, SSPUser);
                    m_downloadInfo.IsAccessReported = true;
                }
            }
            catch (Exception ex)
            {
                errs.ErrorCode = ErrorCode.Error;
                errs.ErrorMessage = Global.Log(ex, true);
            }
            fileDownloadInfo.eError = errs;
            return fileDownloadInfo;
        }
        #endregion
        #region "DownloadAttachment()"
        public FileDownloadInfo DownloadAttachment(SFService Service,string strAttachmentID, string strVersionID, string strDownloadID)
        {
            // Defaults bForceDownload to true.
            return DownloadAttachment(Service, strAttachmentID, strVersionID, strDownloadID, true);
        }
        public FileDownloadInfo DownloadAttachment(SFService Service, string strAttachmentID, string strVersionID, string strDownloadID, bool bForceDownload)
        {
            // Same flow as GenrateDownloadAttachmentLink, but the customer, subscription and
            // settings are looked up from the session's org, the name check rejects a fixed set of
            // characters, and an S3 file is both copied to the temp folder and returned as
            // RedirectUrl with IsRedirected set.
            Global.Log("DownloadAttachment Method Called", Global.ShowDebugLog);
            Global.Log(string.Format(" Version : [{0}]", strVersionID), Global.ShowDebugLog);
            Global.Log(string.Format(" Attachment ID : [{0}]", strAttachmentID), Global.ShowDebugLog);
            // Substring(0, 15) runs before the try block, so an id shorter than 15 characters
            // throws to the caller.
            Global.Log(string.Format(" File Search ID : [{0}*]", strAttachmentID.Substring(0, 15)), Global.ShowDebugLog);
            FileDownloadInfo fileDownloadInfo = new FileDownloadInfo();

            m_downloadInfo = DownloadInfo.GetCurrent(strDownloadID);

            eError errs = new eError();
            fileDownloadInfo.eError = errs;
            errs.ErrorCode = ErrorCode.Error;

            string strFileName = null;
            fileDownloadInfo.LocalFileName = Global.ApplicationTempPath;
            string strOrgID = SFBusiness.GetOrgID(Service);
            // The customer is found by the session's org id and is used for the subscription and
            // for the S3 org id.
            Customer User = Business.GetCustomerByOrgID(strOrgID);
            Global.Log(string.Format("LocalFileName :[{0}], OrgId :[{1}], Customer :[{2}] ", fileDownloadInfo.LocalFileName, strOrgID, User), Global.ShowDebugLog);
            bool bRedirect = false;
            bool bIsCached = false;
            try
            {
                Global.Log(Resources.ProgressStatus.RetreivingSettings, Global.ShowDebugLog);
                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.RetreivingSettings;
                m_downloadInfo.Progress = 0;
                
                m_downloadInfo.StartTime = DateTime.Now;

                Global.Log("Checking Subscription", Global.ShowDebugLog);
                Subscription subscription = Products.GetSubsription(User, Products.FTPAppCodes);

                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                if (settings == null)
                {
                    Global.Log("FTP Attachments Settings not found ! ", Global.ShowDebugLog);
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.SetupFTPSettings;
                    Global.Log(string.Format("ErrorMessage:[{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                }

                // Only the first row is used, and every queryable field is read so Name,
                // LastVersionID and the server profile are at hand.
                sObject[] attachments = GetAttachmentByID(Service,strAttachmentID);

                if (attachments != null && attachments.Length > 0)
                {
                    Global.Log(string.Format("[{0}] FTP Attachments Found ", attachments.Length), Global.ShowDebugLog);
                    fileDownloadInfo.FileName = (string)SFBusiness.GetFields(attachments[0].Any)["Name"];

                    FileNameSettings fileNameSettings = FileNameSettings.GetSettings(strOrgID);
                    Global.Log(string.Format("FileName & FileNameSettings retrived, removing invalid file name characters."), Global.ShowDebugLog);
                    if (fileNameSettings.CharacterAllowDeny != "Deny" && fileNameSettings.Characters != null)
                    {
                        string strPattern;
                        if (fileNameSettings != null || fileNameSettings.Characters != "")
                        {
                            strPattern = @"[^ :a-zA-Z0-9_,.\-)(À-ÿ\[\]" + fileNameSettings.Characters + "]+";
                            Global.Log(string.Format("FileNameSettings found."), Global.ShowDebugLog);
                        }
                        else
                        {
                            strPattern = @"[^ :a-zA-Z0-9_,.\-)(À-ÿ\[\]]+";
                        }
                         
                        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(fileDownloadInfo.FileName, strPattern);

                        // Any of the characters - ~ / : * ? " < > | in the stored name is
                        // rejected, and the error lists each one found in this order, so
                        // plan:v2?.pdf reports :?.
                        string name = "-~/:*?\"<>|";
                        string strCharactersFound = "";
                        List<bool> containsName = new List<bool>();
                        foreach (char c in name)
                        {
                            bool contains = fileDownloadInfo.FileName.Contains(c.ToString());
                            containsName.Add(contains);
                            if (contains)
                            {
                                strCharactersFound = strCharactersFound + c.ToString();
                            }
                        }

                        if (containsName.Contains(true))
                        {
                            m_downloadInfo.ProgressStatus = Resources.ProgressStatus.InvalidCharactersInFileName;
                            m_downloadInfo.Progress = 100;
                            errs.ErrorCode = ErrorCode.Error;
                            errs.ErrorMessage = Errors.InvalidCharactersFoundInFileName + strCharactersFound;
                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                            return fileDownloadInfo;
                        }
                    }
                }
                else
                {
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.AttachmentDoesNotExist;
                    fileDownloadInfo.eError = errs;
                    Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                    return fileDownloadInfo;
                }

                // Same version rules as the link method: empty or non-positive means the last
                // version, and a higher number fails.
                string strLastVersionId = SFBusiness.GetValue(attachments[0].Any, Package.GetAPIName(FieldName.LastVersionID, Service.Package.Name), "int").ToString();
                Global.Log(string.Format("LastVersionId found as [{0}]", strLastVersionId), Global.ShowDebugLog);
                int intLastVersionId = -1;
                try
                {
                    intLastVersionId = (int)double.Parse(strLastVersionId);
                }
                catch (Exception)
                {
                    throw new Exception("Last Version specified in the attachment is not a valid integer.");
                }

                if (String.IsNullOrEmpty(strVersionID))
                    strVersionID = strLastVersionId;

                int intVersionID = -1;
                try
                {
                    intVersionID = (int)double.Parse(strVersionID);
                }
                catch (Exception)
                {
                    throw new Exception("Version specified in the attachment is not a valid integer.");
                }

                if (intVersionID <= 0)
                    intVersionID = intLastVersionId;

                if (intVersionID > intLastVersionId)
                {
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.VersionDoesNotExist;
                    fileDownloadInfo.eError = errs;
                    Global.Log(errs.ErrorMessage, Global.ShowDebugLog);
                    return fileDownloadInfo;
                }
                strVersionID = intVersionID.ToString();
                // The local name follows the stored layout, ID18~version~name, under the temp
                // folder.
                string strSearchFileName = SFBusiness.GetID18(strAttachmentID) + "~" + intVersionID + "~" + fileDownloadInfo.FileName;
                fileDownloadInfo.LocalFileName += strSearchFileName;
                Global.Log(string.Format("LocalFileName formed as [{0}]", fileDownloadInfo.LocalFileName), Global.ShowDebugLog);

                object obj = Global.LocalFileCache[fileDownloadInfo.LocalFileName];
                // A hit needs the cache value to equal the key and the file to exist.
                if (obj != null && (string)obj == fileDownloadInfo.LocalFileName && System.IO.File.Exists(fileDownloadInfo.LocalFileName))
                {
                    Global.Log(Resources.Status.FoundCachedFile, Global.ShowDebugLog);
                    bIsCached = true;
                    m_downloadInfo.ProgressStatus = Resources.Status.FoundCachedFile;
                    m_downloadInfo.Progress = 100;
                   
                    m_downloadInfo.EndTime = DateTime.Now;
                    m_downloadInfo.HasCompleted = true;
                    m_downloadInfo.IsCached = true;
                }
                else
                {
                    Global.Log(Resources.ProgressStatus.DeterminingProfile, Global.ShowDebugLog);
                    m_downloadInfo.ProgressStatus = Resources.ProgressStatus.DeterminingProfile;
                    m_downloadInfo.Progress = 1;
                    ServerProfile ftpProfile = null;
                    string strServerProfile = (string)SFBusiness.GetFields(attachments[0].Any)[Package.GetAPIName(FieldName.ServerProfile, Service.Package.Name)];

                    // An empty name or Default, with exact case, uses the main profile; other
                    // names look up a named profile.
                    if (strServerProfile == null || strServerProfile == "" || strServerProfile == "Default")
                        ftpProfile = settings.FTPProfile;
                    else
                    {
                        if (!Global.IsPaidProduct(subscription.Code))
                        {
                            errs.ErrorCode = ErrorCode.NotFound;
                            errs.ErrorMessage = Errors.FeatureNotAvailableInFTPAttachments;
                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        }

                        ftpProfile = settings[strServerProfile];
                    }
                    if (ftpProfile == null)
                    {
                        errs.ErrorCode = ErrorCode.NotFound;
                        errs.ErrorMessage = Errors.ServerProfileNotFound;
                        fileDownloadInfo.eError = errs;
                        Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        return fileDownloadInfo;
                    }

                    // Search root and key prefix come from the same folder lookup, with the hosted
                    // prefix added for Local storage.
                    string strFolderName = ftpProfile.DefaultFolder + SFBusiness.GetAttachmentFolder(Service, strAttachmentID);
                    string strTempFolderName = SFBusiness.GetAttachmentFolder(Service, strAttachmentID);

                    if (Global.ApplicationType == ApplicationType.Hosted && ftpProfile.StorageType == StorageType.Local) 
                        strFolderName = Global.HostedBaseFolder + strFolderName;

                    Global.Log(string.Format("Server Profile found"), Global.ShowDebugLog);
                    Global.Log(string.Format("FolderName retrived as [{0}]", strFolderName), Global.ShowDebugLog);

                    //Validate for invalid characters in folder. Else attackers can
                    //specify the folder as ..\ and access other data
                    if (strFolderName.Contains(@"..\") || strFolderName.Contains("../"))
                    {
                        m_downloadInfo.Progress = 100;
                        errs.ErrorCode = ErrorCode.Error;
                        errs.ErrorMessage = "Invalid Characters in Folder Name";
                        Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        return fileDownloadInfo;
                    }

                    IProfile iProfile = null;
                    IStorage storage = null;
                    if (ftpProfile != null)
                    {
                        iProfile = GetProfile(ftpProfile);

                        if (ftpProfile.StorageType == StorageType.AmazonS3)
                        {
                            // For S3 the search root is the default folder and the normalized
                            // relative folder becomes part of the key pattern.
                            strFolderName = ftpProfile.DefaultFolder;
                            strTempFolderName = GetAmazonValidFolderName(strTempFolderName);
                            iProfile = SetCustomerInfo(iProfile, User);

                            AmazonS3Profile amaProfile = iProfile as AmazonS3Profile;
                            amaProfile.ForceDownload = bForceDownload;
                            iProfile = amaProfile;
                        }

                        storage = IStorage.CreateInstance(iProfile);
                    }

                    string[] strTemps = null;
                    // strTemps[0] is the 18-character id from the search name, used in the non-S3
                    // pattern.
                    strTemps = strSearchFileName.Split('~');
                    if (storage != null)
                    {
                        try
                        {
                            storage.StatusInfo.OnStatusUpdated += new StatusInfo.OnStatusUpdatedDelegate(StatusInfo_OnDownload);
                            m_downloadInfo.ProgressStatus = Resources.ProgressStatus.ConnectingServer + " " + storage.Profile.StorageType;
                            Global.Log(m_downloadInfo.ProgressStatus, Global.ShowDebugLog);
                            //To determine appropriate DefaultFolder in the case of the AmazonS3 case
                            //Retrieving the orignal DefaultFolder without a bucket name
                            //appended
                            if (storage.Connect())
                            {
                                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.LookingUpFile;
                                Global.LogDebug(string.Format("Processing file : [{0}]", strSearchFileName));
                                Global.LogDebug("Retriving files.");
                                string[] files = null;
                                //AmazonS3 case
                                if (ftpProfile.StorageType == StorageType.AmazonS3)
                                {
                                    //In AmazonS3, finding with the "*" wild card produces an unsatisfactory result and we cannot use 
                                    //a specific character in the search pattern as that figures in all the files irrespective
                                    //of directories ending with an underscore.
                                    files = storage.FindFiles(strFolderName, strTempFolderName + string.Format("{0}~{1}~*", SFBusiness.GetID18(strAttachmentID), intVersionID), true);
                                    
                                    // Falls back to the 15-character id with a wildcard when the
                                    // 18-character search finds nothing.
                                    if (files.Length == 0)
                                    {
                                        if(strAttachmentID.Length >= 15)
                                            files = storage.FindFiles(strFolderName, strTempFolderName + string.Format("{0}*~{1}~*", strAttachmentID.Substring(0,15),intVersionID), true);
                                    }
                                }
                                else
                                {
                                    files = storage.FindFiles(strFolderName, string.Format("{0}~{1}~*", strTemps[0], intVersionID), true);

                                    if (files.Length == 0)
                                    {
                                        //Retrieving old files that were uploaded with the
                                        //15 character id instead of the 18 character one.
                                        if (strAttachmentID.Length >= 15)
                                            files = storage.FindFiles(strFolderName, string.Format("{0}*~{1}~*", strAttachmentID.Substring(0, 15), intVersionID), true);
                                    }
                                }

                                if (files.Length == 0)
                                {
                                    errs.ErrorCode = ErrorCode.NotFound;
                                    errs.ErrorMessage = Errors.NoFile + " on " + iProfile.StorageType;
                                    Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                                }
                                else
                                {
                                    Global.Log(string.Format("{0} Attachments has [{1}] files", iProfile.StorageType, files.Length), Global.ShowDebugLog);
                                    strFileName = null;
                                    // Same matching as the link method: first ~ part equals the
                                    // 18-character id ignoring case or the 15-character id
                                    // exactly, second part equals the version text, and the first
                                    // match wins.
                                    foreach (string strFilePath in files)
                                    {
                                        bool bIsFound = false;
                                        string[] strFiles = strFilePath.Split('~');

                                        if (strFiles != null && strFiles.Length > 1)
                                        {
                                            string strAttachmentId18 = SFBusiness.GetID18(strAttachmentID).ToLower();
                                            string strAttachmentId15 = strAttachmentID.Substring(0,15);
                                            if (ftpProfile.StorageType == StorageType.AmazonS3)
                                            {
                                                //To be appended to all AmazonS3 key names
                                                if (strTempFolderName != null && strTempFolderName.Length > 0)
                                                {
                                                    strAttachmentId18 = strTempFolderName + strAttachmentId18;
                                                    strAttachmentId15 = strTempFolderName + strAttachmentId15;
                                                }

                                                bIsFound = strFiles[0].ToLower().Equals(strAttachmentId18.ToLower());
                                                if (!bIsFound)
                                                    bIsFound = strFiles[0].Equals(strAttachmentId15);

                                                if (bIsFound)
                                                    bIsFound = strFiles[1].Equals(strVersionID);
                                                
                                                if (bIsFound)
                                                {
                                                    strFileName = strFilePath;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                bIsFound = strFiles[0].ToLower().Equals(strAttachmentId18.ToLower());
                                                if (!bIsFound)
                                                    bIsFound = strFiles[0].Equals(strAttachmentId15);

                                                if (bIsFound)
                                                    bIsFound = strFiles[1].Equals(strVersionID);
                                                
                                                if (bIsFound)
                                                {
                                                    strFileName = Path.GetFileName(strFilePath);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            throw new Exception(string.Format("{0} : {1}", Errors.InvalidAttachmentId, strAttachmentID));
                                        }
                                    }

                                    if (strFileName == null)
                                    {
                                        errs.ErrorCode = ErrorCode.NotFound;
                                        errs.ErrorMessage = Errors.NoFile + " on " + iProfile.StorageType;
                                        Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                                    }
                                    else
                                    {
                                        if (ftpProfile.StorageType == StorageType.AmazonS3)
                                        {
                                            //In the case of Amazon S3, we will redirect to the Amazon
                                            //server with a Key name. The key name will be serverinstancename/FolderDetail/FileName
                                            string tempLocal = storage.Download(strFileName);

                                            if (storage.Download(fileDownloadInfo.LocalFileName, strFileName, false))
                                                Global.LocalFileCache[fileDownloadInfo.LocalFileName] = fileDownloadInfo.LocalFileName;
                                            fileDownloadInfo.RedirectUrl = tempLocal;
                                            fileDownloadInfo.IsRedirected = true;
                                            m_downloadInfo.Progress = 100;
                                            m_downloadInfo.HasCompleted = true;
                                            m_downloadInfo.ProgressStatus = Resources.ProgressStatus.DownloadComplete;
                                            m_downloadInfo.EndTime = DateTime.Now;

                                            Global.LogDebug(string.Format("File successfully downloaded to : [{0}] from {1} Server. StartTime : {2} EndTime : {3} IsCathed : {4}", fileDownloadInfo.LocalFileName, iProfile.StorageType, m_downloadInfo.StartTime, m_downloadInfo.EndTime, m_downloadInfo.IsCached));
                                            bRedirect = true;
                                        }
                                        else
                                        {
                                            m_downloadInfo.ProgressStatus = Resources.ProgressStatus.Downloading;
                                            // Other stores copy into the temp folder; only a
                                            // successful copy marks completion.
                                            if (storage.Download(fileDownloadInfo.LocalFileName, strFileName, false))
                                            {
                                                m_downloadInfo.Progress = 100;
                                                m_downloadInfo.HasCompleted = true;
                                                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.DownloadComplete;
                                                m_downloadInfo.EndTime = DateTime.Now;

                                                //We will set the fileDownloadInfo.LocalFileName for FTP,LocalServer and SFTP  only
                                                //In the case of FTP and LocalServer set FileDownloadInfo.LocalFileName to Fully qualified
                                                //Local file name 
                                                if (iProfile.StorageType == landevo.net.storage.StorageType.Local)
                                                    fileDownloadInfo.LocalFileName = strFolderName + strFileName; // Setting the fileDownloadInfo.LocalFileName to the local file's name
                                                // In FTP and SFTP case just set the local file name as the full FTP url 
                                                else
                                                    Global.LocalFileCache[fileDownloadInfo.LocalFileName] = fileDownloadInfo.LocalFileName;

                                                Global.LogDebug(string.Format("File successfully downloaded to : [{0}] from {1} Server. StartTime : {2} EndTime : {3} IsCathed : {4}", fileDownloadInfo.LocalFileName, iProfile.StorageType, m_downloadInfo.StartTime, m_downloadInfo.EndTime, m_downloadInfo.IsCached));
                                                bRedirect = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            errs.ErrorCode = ErrorCode.Error;
                            errs.ErrorMessage = ex.Message; 
                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        }
                        finally
                        {
                            storage.Disconnect();
                        }
                    }
                }

                if (bRedirect || bIsCached)
                {
                    if (fileDownloadInfo.FileName == null)
                    {
                        string[] temps = strFileName.Split(new char[] { '~' }, 3);
                        if (temps.Length == 3)
                            fileDownloadInfo.FileName = temps[2];
                        else
                            fileDownloadInfo.FileName = strFileName;
                    }
                    errs.ErrorCode = ErrorCode.Notification;
                    AccessType eAccessType = AccessType.Viewed;
                    // A cached or fetched file is reported as a Viewed access.
                    ReportAttachmentAccess(Service, strOrgID, strAttachmentID, strVersionID, eAccessType, settings, SSPUser);
                    m_downloadInfo.IsAccessReported = true;
                }
            }
            catch (Exception ex)
            {
                errs.ErrorCode = ErrorCode.Error;
                errs.ErrorMessage = Global.Log(ex, true);
            }
            fileDownloadInfo.eError = errs;
            return fileDownloadInfo;
        }

        public List<string> DownloadAllAttachment(SFService Service, string strVersionID, string strFieldName, string strFieldValue, string strDownloadID )
        {
            // Defaults bForceDownload to true.
            return DownloadAllAttachment(Service, strVersionID, strFieldName, strFieldValue, strDownloadID, true);
        }

        public List<string> DownloadAllAttachment(SFService Service, string strVersionID, string strFieldName, string strFieldValue, string strDownloadID, bool bForceDownload)
        {
            // Fetches the latest version of each attachment in a comma-separated id list and
            // returns one entry per id: the local path on success, or "name : error" otherwise.
            // Some failures, such as a missing attachment or a name with disallowed characters,
            // return null for the whole list. Each id goes through the lookup, cache and storage
            // steps of DownloadAttachment, and LocalFileName is reset to the temp folder after
            // each item.
            string[] strAttachs = strFieldValue.Split(',');
            FileDownloadInfo fileDownloadInfo = new FileDownloadInfo();
            m_downloadInfo = DownloadInfo.GetCurrent(strDownloadID);

            eError errs = new eError();
            fileDownloadInfo.eError = errs;
            errs.ErrorCode = ErrorCode.Error;

            string strFileName = null;
            fileDownloadInfo.LocalFileName = Global.ApplicationTempPath;
            string strOrgID = SFBusiness.GetOrgID(Service);
            Customer User = Business.GetCustomerByOrgID(strOrgID);
            Global.Log(string.Format("LocalFileName :[{0}], OrgId :[{1}], Customer :[{2}] ", fileDownloadInfo.LocalFileName, strOrgID, User), Global.ShowDebugLog);
            bool bRedirect = false;
            bool bIsCached = false;

            // Collects one entry per id in list order.
            List<string> items = new List<string>();
            try
            {
                Global.Log(Resources.ProgressStatus.RetreivingSettings, Global.ShowDebugLog);
                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.RetreivingSettings;
                m_downloadInfo.Progress = 0;

                m_downloadInfo.StartTime = DateTime.Now;

                Global.Log("Checking Subscription", Global.ShowDebugLog);
                Subscription subscription = Products.GetSubsription(User, Products.FTPAppCodes);

                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                if (settings == null)
                {
                    Global.Log("FTP Attachments Settings not found ! ", Global.ShowDebugLog);
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.SetupFTPSettings;
                    Global.Log(string.Format("ErrorMessage:[{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                }

                for (int i = 0; i < strAttachs.Length; i++)
                {
                    // Ids are used exactly as split, so a space after a comma stays part of the
                    // next id.
                    string strAttachmentID = strAttachs[i].ToString();

                    sObject[] attachments = GetAttachmentByID(Service, strAttachmentID);

                    if (attachments != null && attachments.Length > 0)
                    {
                        Global.Log(string.Format("[{0}] FTP Attachments Found ", attachments.Length), Global.ShowDebugLog);
                        fileDownloadInfo.FileName = (string)SFBusiness.GetFields(attachments[0].Any)["Name"];

                        FileNameSettings fileNameSettings = FileNameSettings.GetSettings(strOrgID);
                        Global.Log(string.Format("FileName & FileNameSettings retrived, removing invalid file name characters."), Global.ShowDebugLog);
                        if (fileNameSettings.CharacterAllowDeny != "Deny" && fileNameSettings.Characters != null)
                        {
                            string strPattern;
                            if (fileNameSettings != null || fileNameSettings.Characters != "")
                            {
                                strPattern = @"[^ :a-zA-Z0-9_,.\-)(À-ÿ\[\]" + fileNameSettings.Characters + "]+";
                                Global.Log(string.Format("FileNameSettings found."), Global.ShowDebugLog);
                            }
                            else
                            {
                                strPattern = @"[^ :a-zA-Z0-9_,.\-)(À-ÿ\[\]]+";
                            }
                             
                            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(fileDownloadInfo.FileName, strPattern);
                            if (match.Success)
                            {
                                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.InvalidCharactersInFileName;
                                m_downloadInfo.Progress = 100;
                                errs.ErrorCode = ErrorCode.Error;
                                errs.ErrorMessage = Errors.InvalidCharactersFoundInFileName + match.Value;
                                Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                                return null;
                            }
                        }
                    }
                    else
                    {
                        errs.ErrorCode = ErrorCode.NotFound;
                        errs.ErrorMessage = Errors.AttachmentDoesNotExist;
                        fileDownloadInfo.eError = errs;
                        Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                        return null;
                    }

                    string strLastVersionId = SFBusiness.GetValue(attachments[0].Any, Package.GetAPIName(FieldName.LastVersionID, Service.Package.Name), "int").ToString();
                    Global.Log(string.Format("LastVersionId found as [{0}]", strLastVersionId), Global.ShowDebugLog);
                    int intLastVersionId = -1;
                    try
                    {
                        intLastVersionId = (int)double.Parse(strLastVersionId);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Last Version specified in the attachment is not a valid integer.");
                    }

                    // The version argument is replaced by the stored last version for every id, so
                    // the list always holds the newest version of each attachment.
                    strVersionID = strLastVersionId;

                    int intVersionID = -1;
                    try
                    {
                        intVersionID = (int)double.Parse(strVersionID);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Version specified in the attachment is not a valid integer.");
                    }

                    if (intVersionID <= 0)
                        intVersionID = intLastVersionId;

                    if (intVersionID > intLastVersionId)
                    {
                        errs.ErrorCode = ErrorCode.NotFound;
                        errs.ErrorMessage = Errors.VersionDoesNotExist;
                        fileDownloadInfo.eError = errs;
                        Global.Log(errs.ErrorMessage, Global.ShowDebugLog);
                        return null;
                    }
                    strVersionID = intVersionID.ToString();
                    string strSearchFileName = SFBusiness.GetID18(strAttachmentID) + "~" + intVersionID + "~" + fileDownloadInfo.FileName;
                    // The local name is built from the temp folder for this id, which is why
                    // LocalFileName is reset after each item.
                    fileDownloadInfo.LocalFileName += strSearchFileName;
                    Global.Log(string.Format("LocalFileName formed as [{0}]", fileDownloadInfo.LocalFileName), Global.ShowDebugLog);

                    object obj = Global.LocalFileCache[fileDownloadInfo.LocalFileName];
                    // A hit needs the cache value to equal the key and the file to exist.
                    if (obj != null && (string)obj == fileDownloadInfo.LocalFileName && System.IO.File.Exists(fileDownloadInfo.LocalFileName))
                    {
                        Global.Log(Resources.Status.FoundCachedFile, Global.ShowDebugLog);
                        bIsCached = true;
                        m_downloadInfo.ProgressStatus = Resources.Status.FoundCachedFile;
                        m_downloadInfo.Progress = 100;

                        m_downloadInfo.EndTime = DateTime.Now;
                        m_downloadInfo.HasCompleted = true;
                        m_downloadInfo.IsCached = true;
                    }
                    else
                    {
                        Global.Log(Resources.ProgressStatus.DeterminingProfile, Global.ShowDebugLog);
                        m_downloadInfo.ProgressStatus = Resources.ProgressStatus.DeterminingProfile;
                        m_downloadInfo.Progress = 1;
                        ServerProfile ftpProfile = null;
                        string strServerProfile = (string)SFBusiness.GetFields(attachments[0].Any)[Package.GetAPIName(FieldName.ServerProfile, Service.Package.Name)];

                        if (strServerProfile == null || strServerProfile == "" || strServerProfile == "Default")
                            ftpProfile = settings.FTPProfile;
                        else
                        {
                            if (!Global.IsPaidProduct(subscription.Code))
                            {
                                errs.ErrorCode = ErrorCode.NotFound;
                                errs.ErrorMessage = Errors.FeatureNotAvailableInFTPAttachments;
                                Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                            }

                            ftpProfile = settings[strServerProfile];
                        }

                        if (ftpProfile == null)
                        {
                            errs.ErrorCode = ErrorCode.NotFound;
                            errs.ErrorMessage = Errors.ServerProfileNotFound;
                            fileDownloadInfo.eError = errs;
                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                            return null;
                        }

                        // Search root and key prefix come from the same folder lookup as in
                        // DownloadAttachment.
                        string strFolderName = ftpProfile.DefaultFolder + SFBusiness.GetAttachmentFolder(Service, strAttachmentID);
                        string strTempFolderName = SFBusiness.GetAttachmentFolder(Service, strAttachmentID);

                        if (Global.ApplicationType == ApplicationType.Hosted && ftpProfile.StorageType == StorageType.Local)
                            strFolderName = Global.HostedBaseFolder + strFolderName;

                        Global.Log(string.Format("Server Profile found"), Global.ShowDebugLog);
                        Global.Log(string.Format("FolderName retrived as [{0}]", strFolderName), Global.ShowDebugLog);

                        //Validate for invalid characters in folder. Else attackers can
                        //specify the folder as ..\ and access other data
                        if (strFolderName.Contains(@"..\") || strFolderName.Contains("../"))
                        {
                            m_downloadInfo.Progress = 100;
                            errs.ErrorCode = ErrorCode.Error;
                            errs.ErrorMessage = "Invalid Characters in Folder Name";
                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                            return null;
                        }

                        IProfile iProfile = null;
                        IStorage storage = null;
                        if (ftpProfile != null)
                        {
                            iProfile = GetProfile(ftpProfile);

                            if (ftpProfile.StorageType == StorageType.AmazonS3)
                            {
                                strFolderName = ftpProfile.DefaultFolder;
                                strTempFolderName = GetAmazonValidFolderName(strTempFolderName);
                                iProfile = SetCustomerInfo(iProfile, User);

                                AmazonS3Profile amaProfile = iProfile as AmazonS3Profile;
                                amaProfile.ForceDownload = bForceDownload;
                                iProfile = amaProfile;
                            }

                            storage = IStorage.CreateInstance(iProfile);
                        }

                        string[] strTemps = null;
                        strTemps = strSearchFileName.Split('~');
                        if (storage != null)
                        {
                            try
                            {
                                storage.StatusInfo.OnStatusUpdated += new StatusInfo.OnStatusUpdatedDelegate(StatusInfo_OnDownload);
                                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.ConnectingServer + " " + storage.Profile.StorageType;
                                Global.Log(m_downloadInfo.ProgressStatus, Global.ShowDebugLog);
                                //To determine appropriate DefaultFolder in the case of the AmazonS3 case
                                //Retrieving the orignal DefaultFolder without a bucket name
                                //appended
                                if (storage.Connect())
                                {
                                    m_downloadInfo.ProgressStatus = Resources.ProgressStatus.LookingUpFile;
                                    Global.LogDebug(string.Format("Processing file : [{0}]", strSearchFileName));
                                    Global.LogDebug("Retriving files.");
                                    string[] files = null;
                                    //AmazonS3 case
                                    if (ftpProfile.StorageType == StorageType.AmazonS3)
                                    {
                                        //In AmazonS3, finding with the "*" wild card produces an unsatisfactory result and we cannot use 
                                        //a specific character in the search pattern as that figures in all the files irrespective
                                        //of directories ending with an underscore.
                                        files = storage.FindFiles(strFolderName, strTempFolderName + string.Format("{0}~{1}~*", SFBusiness.GetID18(strAttachmentID), intVersionID), true);

                                        if (files.Length == 0)
                                        {
                                            if (strAttachmentID.Length >= 15)
                                                files = storage.FindFiles(strFolderName, strTempFolderName + string.Format("{0}*~{1}~*", strAttachmentID.Substring(0, 15), intVersionID), true);
                                        }
                                    }
                                    else
                                    {
                                        // strTemps[0] is the 18-character id from this item's
                                        // search name.
                                        files = storage.FindFiles(strFolderName, string.Format("{0}~{1}~*", strTemps[0], intVersionID), true);

                                        if (files.Length == 0)
                                        {
                                            if (strAttachmentID.Length >= 15)
                                                files = storage.FindFiles(strFolderName, string.Format("{0}*~{1}~*", strAttachmentID.Substring(0, 15), intVersionID), true);
                                        }
                                    }

                                    if (files.Length == 0)
                                    {
                                        errs.ErrorCode = ErrorCode.NotFound;
                                        errs.ErrorMessage = Errors.NoFile + " on " + iProfile.StorageType;
                                        Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                                    }
                                    else
                                    {
                                        Global.Log(string.Format("{0} Attachments has [{1}] files", iProfile.StorageType, files.Length), Global.ShowDebugLog);
                                        strFileName = null;
                                        foreach (string strFilePath in files)
                                        {
                                            bool bIsFound = false;
                                            string[] strFiles = strFilePath.Split('~');

                                            if (strFiles != null && strFiles.Length > 1)
                                            {
                                                string strAttachmentId18 = SFBusiness.GetID18(strAttachmentID).ToLower();
                                                string strAttachmentId15 = strAttachmentID.Substring(0, 15);
                                                if (ftpProfile.StorageType == StorageType.AmazonS3)
                                                {
                                                    //To be appended to all AmazonS3 key names
                                                    if (strTempFolderName != null && strTempFolderName.Length > 0)
                                                    {
                                                        strAttachmentId18 = strTempFolderName + strAttachmentId18;
                                                        strAttachmentId15 = strTempFolderName + strAttachmentId15;
                                                    }

                                                    bIsFound = strFiles[0].ToLower().Equals(strAttachmentId18.ToLower());
                                                    if (!bIsFound)
                                                        bIsFound = strFiles[0].Equals(strAttachmentId15);

                                                    if (bIsFound)
                                                        bIsFound = strFiles[1].Equals(strVersionID);

                                                    if (bIsFound)
                                                    {
                                                        strFileName = strFilePath;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    bIsFound = strFiles[0].ToLower().Equals(strAttachmentId18.ToLower());
                                                    if (!bIsFound)
                                                        bIsFound = strFiles[0].Equals(strAttachmentId15);

                                                    if (bIsFound)
                                                        bIsFound = strFiles[1].Equals(strVersionID);

                                                    if (bIsFound)
                                                    {
                                                        strFileName = Path.GetFileName(strFilePath);
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                throw new Exception(string.Format("{0} : {1}", Errors.InvalidAttachmentId, strAttachmentID));
                                            }
                                        }

                                        if (strFileName == null)
                                        {
                                            errs.ErrorCode = ErrorCode.NotFound;
                                            errs.ErrorMessage = Errors.NoFile + " on " + iProfile.StorageType;
                                            Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                                        }
                                        else
                                        {
                                            m_downloadInfo.ProgressStatus = Resources.ProgressStatus.Downloading;
                                            // Every store, S3 included, copies the file into the
                                            // temp folder here.
                                            if (storage.Download(fileDownloadInfo.LocalFileName, strFileName, false))
                                            {
                                                m_downloadInfo.Progress = 100;
                                                m_downloadInfo.HasCompleted = true;
                                                m_downloadInfo.ProgressStatus = Resources.ProgressStatus.DownloadComplete;
                                                m_downloadInfo.EndTime = DateTime.Now;

                                                //We will set the fileDownloadInfo.LocalFileName for FTP,LocalServer and SFTP  only
                                                //In the case of FTP and LocalServer set FileDownloadInfo.LocalFileName to Fully qualified
                                                //Local file name 
                                                if (iProfile.StorageType == landevo.net.storage.StorageType.Local)
                                                    fileDownloadInfo.LocalFileName = strFolderName + strFileName; // Setting the fileDownloadInfo.LocalFileName to the local file's name
                                                // In FTP and SFTP case just set the local file name as the full FTP url 
                                                else
                                                    Global.LocalFileCache[fileDownloadInfo.LocalFileName] = fileDownloadInfo.LocalFileName;

                                                Global.LogDebug(string.Format("File successfully downloaded to : [{0}] from {1} Server. StartTime : {2} EndTime : {3} IsCathed : {4}", fileDownloadInfo.LocalFileName, iProfile.StorageType, m_downloadInfo.StartTime, m_downloadInfo.EndTime, m_downloadInfo.IsCached));
                                                bRedirect = true;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                errs.ErrorCode = ErrorCode.Error;
                                errs.ErrorMessage = ex.Message; 
                                Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                            }
                            finally
                            {
                                storage.Disconnect();
                            }
                        }
                    }

                    if (bRedirect || bIsCached)
                    {
                        if (fileDownloadInfo.FileName == null)
                        {
                            string[] temps = strFileName.Split(new char[] { '~' }, 3);
                            if (temps.Length == 3)
                                fileDownloadInfo.FileName = temps[2];
                            else
                                fileDownloadInfo.FileName = strFileName;
                        }
                        errs.ErrorCode = ErrorCode.Notification;
                        AccessType eAccessType = AccessType.Viewed;
                        ReportAttachmentAccess(Service, strOrgID, strAttachmentID, strVersionID, eAccessType, settings, SSPUser);
                        m_downloadInfo.IsAccessReported = true;
                    }

                    // An empty message marks success for this item; after a failure the message is
                    // cleared so the next item starts from an empty message.
                    if (errs.ErrorMessage == "")
                    {
                        items.Add(fileDownloadInfo.LocalFileName);
                        fileDownloadInfo.LocalFileName = Global.ApplicationTempPath;
                    }
                    else
                    {
                        // A failed item is listed by its display name followed by the error text.
                        string name = fileDownloadInfo.FileName + " : " + errs.ErrorMessage;
                        items.Add(name);
                        fileDownloadInfo.LocalFileName = Global.ApplicationTempPath;
                        errs.ErrorMessage = "";
                        errs.ErrorCode = ErrorCode.Error;
                    }
                }
            }
            catch (Exception ex)
            {
                errs.ErrorCode = ErrorCode.Error;
                errs.ErrorMessage = Global.Log(ex, true);
            }

            // An exception after some items returns the entries gathered so far.
            return items;
        }
        #endregion
        #region "DeleteAttachment()"
        public eError DeleteAttachment(SFService Service, string strAttachmentID)
        {
            // Deletes an attachment row and then the stored files whose names start with its id,
            // and posts a delete case comment when at least one file was removed. The row is
            // deleted before the storage is touched, so a storage failure leaves the files in
            // place without the row. The result is Notification with SuccessDelete when any file
            // was deleted.
            sObject attachment = null;
            eError errs = new eError();

            string strOrgID = SFBusiness.GetOrgID(Service);
            Customer User = Business.GetCustomerByOrgID(strOrgID);

            try
            {
                // Settings are required before anything is deleted.
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(Products.GetSubsription(User, Products.FTPAppCodes), typeof(FTPAttachmentsSettings));
                if (settings == null)
                {
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.SetupFTPSettings;
                    return errs;
                }

                sObject[] arrAttachments = GetAttachmentByID(Service,strAttachmentID);
                if (arrAttachments == null || arrAttachments.Length == 0)
                {
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.AttachmentDoesNotExist;
                    return errs;
                }
                
                attachment = arrAttachments[0];

                // The row is deleted first; the profile and folder below come from the row read
                // just before.
                DeleteResult delResult = SFBusiness.DeleteObject(Service, attachment.Id);
                if ( ! delResult.success )
                {
                    errs.ErrorCode = ErrorCode.Error;
                    errs.ErrorMessage = SFBusiness.GetErrorMessage(delResult.errors);
                    return errs;
                }
                
                // Profile choice matches the download methods: empty or Default uses the main
                // profile.
                string strServerProfile = (string)SFBusiness.GetFields(arrAttachments[0].Any)[Package.GetAPIName(FieldName.ServerProfile, Service.Package.Name)];
                ServerProfile ftpProfile = null; 
                if(strServerProfile == null || strServerProfile == "" || strServerProfile == "Default" )
                    ftpProfile = settings.FTPProfile;
                else
                    ftpProfile = settings[strServerProfile];

                if ( ftpProfile == null )
                {
                    errs.ErrorCode = ErrorCode.NotFound;
                    errs.ErrorMessage = Errors.ServerProfileNotFound;
                    return errs;
                }

                // This GetAttachmentFolder overload works from the row read before the delete.
                string strFolderName = ftpProfile.DefaultFolder + SFBusiness.GetAttachmentFolder(attachment,Service);
                string strTempFolderName = SFBusiness.GetAttachmentFolder(attachment,Service);

                bool bIsSuccess = false;
                try
                {
                    IProfile iProfile = null;
                    IStorage storage = null;
                    if (ftpProfile != null)
                    {
                        iProfile = GetProfile(ftpProfile);

                        if (ftpProfile.StorageType == StorageType.AmazonS3)
                        {
                            // For S3 the search root is the default folder and the normalized
                            // relative folder goes into the key pattern.
                            strFolderName = ftpProfile.DefaultFolder;
                            strTempFolderName = GetAmazonValidFolderName(strTempFolderName);
                            iProfile = SetCustomerInfo(iProfile, User);
                        }
                        
                        storage = IStorage.CreateInstance(iProfile);
                    }

                    if (storage != null)
                    {
                        try
                        {
                            if (storage.Connect())
                            {
                                string[] arrFiles = null;
                                if (ftpProfile.StorageType == StorageType.AmazonS3)
                                {
                                    // The pattern has no version part, so every stored version
                                    // whose name starts with the id matches; the 15-character
                                    // search follows when none does.
                                    arrFiles = storage.FindFiles(strFolderName, strTempFolderName + SFBusiness.GetID18(strAttachmentID) + "*", false);
                                    if (arrFiles.Length == 0)
                                    {
                                        //Trying to retrieve 15 digit attachments that is uploaded in a
                                        //previous version
                                        if (strAttachmentID.Length >= 15)
                                            arrFiles = storage.FindFiles(strFolderName, strTempFolderName + strAttachmentID.Substring(0,15) + "*", false);
                                    }
                                }
                                else
                                {
                                    // Other stores search the folder for the id followed by
                                    // anything, again covering every version.
                                    arrFiles = storage.FindFiles(strFolderName, SFBusiness.GetID18(strAttachmentID) + "*", false);
                                    if (arrFiles.Length == 0)
                                    {
                                        //Trying to retrieve 15 digit attachments that is uploaded in a
                                        //previous version
                                        if (strAttachmentID.Length >= 15)
                                            arrFiles = storage.FindFiles(strFolderName, strAttachmentID.Substring(0, 15) + "*", false);
                                    }
                                }
                                    

                                if (arrFiles.Length == 0)
                                {
                                    errs.ErrorCode = ErrorCode.NotFound;
                                    errs.ErrorMessage = Errors.NoFile + " on " + iProfile.StorageType;
                                    Global.Log(string.Format("ErrorMessage [{0}]", errs.ErrorMessage), Global.ShowDebugLog);
                                }
                                else
                                {
                                    // Each file's outcome is recorded; one success makes the
                                    // result Notification, and a mix of successes and failures
                                    // sets PartialDeleted.
                                    Hashtable htTemp = new Hashtable();
                                    foreach (string file in arrFiles)
                                    {
                                        bool deleted = false;
                                        try
                                        {
                                            // A file whose delete throws is logged and counted as
                                            // not deleted, and the loop goes on with the rest.
                                            if (storage.Delete(file, false))
                                                deleted = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            Global.Log(ex, true);
                                        }

                                        htTemp.Add(file, deleted);
                                    }

                                    if (htTemp.ContainsValue(true))
                                    {
                                        bIsSuccess = true;
                                        errs.ErrorCode = ErrorCode.Notification;
                                        if (htTemp.ContainsValue(false))
                                        {
                                            errs.ErrorMessage = Errors.PartialDeleted;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            errs.ErrorCode = ErrorCode.Error;
                            errs.ErrorMessage = Global.Log(ex, true);
                        }
                        finally
                        {
                            // Disconnect runs after success, failure or an exception.
                            storage.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    errs.ErrorCode = ErrorCode.Error;
                    errs.ErrorMessage = Global.Log(ex, true);
                }

                if (bIsSuccess)
                {
                    // The case comment is posted only when at least one stored file was removed.
                    ReportDeleteAttachmentAccess(Service, attachment, strAttachmentID, settings, SSPUser);
                }
            }
            catch (Exception ex)
            {
                errs.ErrorCode = ErrorCode.Error;
                errs.ErrorMessage = Global.Log(ex, true);
            }

            // Any Notification result ends with the SuccessDelete message.
            if (errs.ErrorCode == ErrorCode.Notification)
                errs.ErrorMessage = Errors.SuccessDelete;

            return errs;
        }
        #endregion
        #region "Upload-Download Status"
        /// <summary>
        /// Maps storage progress into the upper half of the upload bar after the 50 set in
        /// AttachFile: 0 gives 50, 40 gives 70 and 100 gives 100.
        /// </summary>
        void StatusInfo_OnUpload(StatusInfo statusInfo)
        {
			try
			{
				if ( m_uploadInfo != null )
					m_uploadInfo.Progress = 50 + (statusInfo.PercentageDone / 2);
			}
			catch ( Exception ex )
			{
				// Errors are logged so they do not reach the storage library's event.
				Global.Log(ex,true);
			}
		}

        /// <summary>
        /// Passes the storage percentage straight into m_downloadInfo, so a download runs from 0 to
        /// 100 without the offset used for uploads.
        /// </summary>
        void StatusInfo_OnDownload(StatusInfo statusInfo)
        {
			try
			{
				if ( m_downloadInfo != null )
                {
					m_downloadInfo.Progress = statusInfo.PercentageDone;
				}
			}
			catch ( Exception ex )
			{
				// Errors are logged here instead of reaching the storage library's event.
				Global.Log(ex,true);
			}
		}
        #endregion
        #endregion
	}
}
