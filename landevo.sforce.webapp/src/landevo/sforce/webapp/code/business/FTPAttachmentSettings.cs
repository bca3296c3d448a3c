/*
 * Holds one subscription's settings for the attachments application and maps logical object and
 * field names to the API names of each package. FTPAttachmentsSettings bundles a default server
 * profile, a list of further named profiles and several sub-settings objects. Business.GetSettings
 * loads it, and SaveSettings writes it back whole as XML into the subscription's Data. Package and
 * AmazonS3ModeSettings read their values out of a stored FTPAttachmentsSettings. MigratorSettings
 * saves itself inside that object when the subscription already holds one. Named profiles are
 * found through a hash that is rebuilt from the list after each change this class makes.
 */
using System;
using System.Collections.Generic;
using landevo.sforce.webapp.code.business;
using System.Collections;
using StorageType = landevo.net.storage.StorageType;
namespace landevo.sforce.webapp.code.business
{
    /// <summary>
    /// Every public sub-settings field starts with a new instance, so a freshly built object holds
    /// no null sub-settings. Both profile-not-found actions start at Error.
    /// </summary>
    [Serializable()]
    public class FTPAttachmentsSettings: landevo.platform.eObject
    {
        /// <summary>
        /// Stays DateTime.MinValue until a time is assigned through LastPartUploadedCleanedOn.
        /// </summary>
        private DateTime m_lastPartUploadesCleanedOn=DateTime.MinValue;
        public ServerProfile FTPProfile;
        private ProfileNotFoundAction m_serverProfileNotFoundAction = ProfileNotFoundAction.Error;
        private ProfileNotFoundAction m_serverSSPProfileNotFoundAction = ProfileNotFoundAction.Error;
        /// <summary>
        /// m_arrFTPServers keeps the named profiles in insertion order and is the source of truth.
        /// m_hashFTPServers maps each lower-cased name to the same profile object; it is only
        /// refilled from the list by RefreshFTPServersHash and never edited on its own.
        /// </summary>
        private ArrayList m_arrFTPServers = new ArrayList();
        private Hashtable m_hashFTPServers = new Hashtable();
        public SelfServiceUserProfile SelfServiceProfile = new SelfServiceUserProfile();
        public SalesforceUserProfile SalesforceProfile = new SalesforceUserProfile();
        public SelfServicePortalSettings SSPSetting = new SelfServicePortalSettings();
        public CaseCommentsSettings CaseCommentsSettings = new CaseCommentsSettings();
        public FileNameSettings FileNameSettings = new FileNameSettings();
        public EmailSettings EmailSettings = new EmailSettings();
        public MigratorSettings MigratorSettings = new MigratorSettings();
        public Package Package = new Package();
        public AuditSettings AuditSettings = new AuditSettings();
        public NoOFDaysCleanUpSettings NoOFDaysCleanUpSettings = new NoOFDaysCleanUpSettings();
        public AmazonS3ModeSettings AmazonS3ModeSettings = new AmazonS3ModeSettings();
        /// <summary>
        /// Checks whether a server profile works by building its storage profile and running a test
        /// upload. The outcome comes back as an eError instead of an exception. Local profiles must
        /// first pass folder rules that depend on the customer's e-mail domain. On success, the
        /// message starts with the storage type name and is logged.
        /// </summary>
        public static landevo.platform.eError TestServerProfile(ServerProfile serverProfile, landevo.sforce.webapps.Customer cust)
        {
            landevo.platform.eError err = new landevo.platform.eError();
            landevo.net.storage.IProfile attachmentProfile = FTPAttachment.GetProfile(serverProfile);
            // The S3 customer info is attached before the try block, so an exception thrown here
            // reaches the caller instead of becoming an eError.
            if (serverProfile.StorageType == StorageType.AmazonS3) attachmentProfile = FTPAttachment.SetCustomerInfo(attachmentProfile,cust);
            try
            {
                if (attachmentProfile != null)
                {
                    // Only Local storage gets the folder checks below; other storage types go
                    // straight to the test upload.
                    if (serverProfile.StorageType == StorageType.Local)
                    { 
                        string strAppURL = Global.ApplicationUrl.ToLower();
                        net.storage.LocalProfile local = attachmentProfile as net.storage.LocalProfile;
                        bool isInternalMail=false;

                        // Customers whose e-mail ends with the internal domain checked here are
                        // held to the rooted-folder rule even when a hosted base folder is set.
                        // Other customers must give a folder relative to that base.
                        if (cust.Email.EndsWith("@internal.example"))
                        {
                            isInternalMail = true;
                        }
                        
                        // With a hosted base folder, the base must be rooted, such as C:\data. A
                        // non-internal DefaultFolder must then be relative: cases\open passes and
                        // C:\cases throws InvalidHostedDefaultFolder.
                        if (!string.IsNullOrEmpty(local.HostedBaseFolder))
                        {
                            if (!System.IO.Path.IsPathRooted(local.HostedBaseFolder))
                                throw new Exception(Resources.Messages.InvalidHostedBaseFolder + " : " + local.HostedBaseFolder);
                            if (isInternalMail)
                            {
                                // An internal customer's DefaultFolder, if given, must be rooted.
                                // An empty one skips the check.
                                if (!string.IsNullOrEmpty(((landevo.net.storage.IProfile)local).DefaultFolder) && !System.IO.Path.IsPathRooted(((landevo.net.storage.IProfile)local).DefaultFolder))
                                    throw new Exception(Resources.Messages.InvalidDefaultFolder);

                            }
                            else if (!string.IsNullOrEmpty(((landevo.net.storage.IProfile)local).DefaultFolder) && System.IO.Path.IsPathRooted(((landevo.net.storage.IProfile)local).DefaultFolder))
                                throw new Exception(Resources.Messages.InvalidHostedDefaultFolder + " : " + ((landevo.net.storage.IProfile)local).DefaultFolder);
                        }
                        else
                        {
                            // Without a hosted base folder, any DefaultFolder given must be
                            // rooted. For example, C:\cases passes and cases\open throws
                            // InvalidDefaultFolder.
                            if (!string.IsNullOrEmpty(((landevo.net.storage.IProfile)local).DefaultFolder) && !System.IO.Path.IsPathRooted(((landevo.net.storage.IProfile)local).DefaultFolder))
                                throw new Exception(Resources.Messages.InvalidDefaultFolder);
                        }
                    }
                    // TestUpload runs only after the folder checks pass. An exception from it or
                    // from a folder rule lands in the catch below.
                    attachmentProfile.TestUpload();
                    err.ErrorCode = landevo.platform.ErrorCode.Success;
                    err.ErrorMessage = serverProfile.StorageType.ToString() + " " + Resources.Errors.SuccessConnection;
                    Global.Log(serverProfile.StorageType.ToString() + " connection status : " + err.ErrorMessage);
                }
                else
                {
                    // A null profile from GetProfile is reported as NotFound, and no upload is
                    // attempted.
                    err.ErrorCode = landevo.platform.ErrorCode.NotFound;
                    err.ErrorMessage = Resources.Errors.NoRecordsFound;
                }
            }
            catch (Exception ex)
            {
                // Every caught failure, whether a broken folder rule or a connection problem, is
                // returned with ErrorCode.FileNotFound and the exception's message, and is logged.
                err.ErrorMessage = ex.Message;
                Global.Log(ex, true);
                err.ErrorCode = landevo.platform.ErrorCode.FileNotFound;
            }
            return err;
        }
        /// <summary>
        /// Uses the given profile as the default. The named profile list starts empty.
        /// </summary>
        public FTPAttachmentsSettings(ServerProfile ftpProfile)
        {
            FTPProfile = ftpProfile;
        }
        /// <summary>
        /// Builds a default FTP profile named Default on port 21 in passive mode, with a 2048 MB
        /// file size limit and an empty default folder. The named profile list starts empty.
        /// </summary>
        public FTPAttachmentsSettings()
        {
            FTPProfile = new ServerProfile();
            FTPProfile.Name = "Default";
            FTPProfile.Server = "ftp.drivehq.com";
            FTPProfile.Login = "<login>";
            FTPProfile.Password = "<password>";
            FTPProfile.DefaultFolder = "";
            FTPProfile.Port = 21;
            FTPProfile.Passive = true;
            FTPProfile.StorageType = StorageType.FTP;
            FTPProfile.MaxFileSize = 2048;//MB
        }
        /// <summary>
        /// Builds entries for a profile picker: a blank entry, then Default, then one entry per
        /// named profile, each using the profile name as both text and value.
        /// </summary>
        public System.Web.UI.WebControls.ListItem[] GetServerProfiles(string strCustomerID)
        {
            ArrayList arrServers = new ArrayList();
            arrServers.Add(new System.Web.UI.WebControls.ListItem("", ""));
            arrServers.Add(new System.Web.UI.WebControls.ListItem("Default", "Default"));
            // Profile names come from the settings stored for the customer's ManageAttachments
            // subscription, not from this instance's list. Without such a subscription, only the
            // blank and Default entries are returned.
            landevo.sforce.webapps.Subscription subscription = Business.GetSubscription(strCustomerID, landevo.sforce.webapps.ProductType.ManageAttachments);
            if (subscription != null)
            {
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                foreach (ServerProfile profile in settings.FTPServers)
                    arrServers.Add(new System.Web.UI.WebControls.ListItem(profile.Name, profile.Name));
            }
            return (System.Web.UI.WebControls.ListItem[])arrServers.ToArray(typeof(System.Web.UI.WebControls.ListItem));
        }
        /// <summary>
        /// Looks up the subscription by ID and defers to the overload below, which handles a
        /// missing subscription.
        /// </summary>
        public landevo.platform.eError SaveSettings(string strID, landevo.sforce.webapps.Customer User)
        {
            landevo.sforce.webapps.Subscription subscription = Business.GetSubscriptionByID(strID);
            return SaveSettings(subscription, User);
        }
        /// <summary>
        /// A missing subscription gives a Warning with SubscriptionNotFound, and nothing is
        /// written.
        /// </summary>
        public landevo.platform.eError SaveSettings(landevo.sforce.webapps.Subscription subscription, landevo.sforce.webapps.Customer User)
        {
            if (subscription == null) 
            {
                landevo.platform.eError err = new landevo.platform.eError();
                err.ErrorCode = landevo.platform.ErrorCode.Warning;
                err.ErrorMessage = Resources.Errors.SubscriptionNotFound;
                return err;
            }
            // The whole object, including every sub-settings field, replaces the subscription's
            // Data. Anything stored there before is overwritten, and Business.Update's result is
            // returned.
            subscription.Data = landevo.utils.Serialize.ConvertToXML(this);
            return Business.Update(subscription, User);
        }
        public DateTime LastPartUploadedCleanedOn
        {
            get {return m_lastPartUploadesCleanedOn;
            }
            set {
                m_lastPartUploadesCleanedOn = value;
            }
        }
        /// <summary>
        /// Both not-found actions start at ProfileNotFoundAction.Error. This class only stores
        /// them.
        /// </summary>
        public ProfileNotFoundAction ServerProfileNotFoundAction
        {
            get
            {
                return m_serverProfileNotFoundAction;
            }
            set
            {
                m_serverProfileNotFoundAction = value;
            }
        }
        public ProfileNotFoundAction SSPServerProfileNotFoundAction
        {
            get
            {
                return m_serverSSPProfileNotFoundAction;
            }
            set
            {
                m_serverSSPProfileNotFoundAction = value;
            }
        }
        /// <summary>
        /// Exposes the named profiles as an array, in list order.
        /// </summary>
        public ServerProfile[] FTPServers
        {
            get 
            {
                // ToArray builds a new array on each read, so replacing entries in the returned
                // array does not change the list. Changes must go through the setter, the indexer
                // or the Add, Update and Remove methods.
                return (ServerProfile[])m_arrFTPServers.ToArray(typeof(ServerProfile));
            }
            set 
            {
                // Replaces the whole list. A null value throws in AddRange, and two profiles whose
                // names match ignoring case make RefreshFTPServersHash throw.
                m_arrFTPServers.Clear();
                m_arrFTPServers.AddRange(value);
                RefreshFTPServersHash();
            }
        }
        /// <summary>
        /// Looks up a profile by name, ignoring case.
        /// </summary>
        public ServerProfile this[string strName]
        {
            get
            {
                // A null name, and the name default in any casing, both return FTPProfile. A
                // listed profile named Default is therefore not reachable through this getter, and
                // an unknown name gives null.
                if (strName == null) return FTPProfile;

                strName = strName.ToLower();

                if (strName == "default") return FTPProfile;
                else if (m_hashFTPServers.Contains(strName)) return (ServerProfile)m_hashFTPServers[strName];
                else return null;
            }
            set
            {
                // strName only decides between update and add; an add is keyed by value.Name. The
                // eError results are discarded, so a duplicate or conflicting name leaves the list
                // unchanged without any report to the caller.
                if (m_hashFTPServers.Contains(strName.ToLower())) UpdateFTPServer(strName, value);
                else AddFTPServer(value);
            }
        }
        /// <summary>
        /// Appends the profile and rebuilds the hash unless another profile already has its name
        /// ignoring case. For example, adding BACKUP when Backup exists returns Duplicate and
        /// leaves the list as it was. The profile keeps its own casing; only the lookup key is
        /// lower-cased.
        /// </summary>
        public landevo.platform.eError AddFTPServer(ServerProfile profile)
        {
            landevo.platform.eError err = new landevo.platform.eError();

            if (m_hashFTPServers.ContainsKey(profile.Name.ToLower()))
            {
                err.ErrorCode = landevo.platform.ErrorCode.Duplicate;
                err.ErrorMessage = Resources.Errors.FTPServerAlreadyExists;
            }
            else
            {
                m_arrFTPServers.Add(profile);
                RefreshFTPServersHash();
            }

            return err;
        }
        /// <summary>
        /// Returns a Warning when no profile has the name ignoring case; otherwise the profile is
        /// removed.
        /// </summary>
        public landevo.platform.eError RemoveFTPServer(string strName)
        {
            landevo.platform.eError err = new landevo.platform.eError();

            if (!m_hashFTPServers.ContainsKey(strName.ToLower()))
            {
                err.ErrorCode = landevo.platform.ErrorCode.Warning;
                err.ErrorMessage = Resources.Errors.FTPServerDoesNotExist;
            }
            else
            {   m_arrFTPServers.Remove(m_hashFTPServers[strName.ToLower()]);
                // The removed name must leave the hash too, or the indexer would still return the
                // dropped profile.
                RefreshFTPServersHash();
            }

            return err;
        }
        /// <summary>
        /// Replaces the profile stored under strProfileName with the given one. A rename is allowed
        /// as long as the new name is not held by another profile. A missing name gives a Warning
        /// and a conflicting rename gives Duplicate; in both cases the list stays unchanged.
        /// </summary>
        public landevo.platform.eError UpdateFTPServer(string strProfileName, ServerProfile profile)
        {
            landevo.platform.eError err = new landevo.platform.eError();

            if (!m_hashFTPServers.ContainsKey(strProfileName.ToLower()))
            {
                err.ErrorCode = landevo.platform.ErrorCode.Warning;
                err.ErrorMessage = Resources.Errors.FTPServerDoesNotExist;
            }
            else if (string.Compare(strProfileName, profile.Name, true) != 0 && m_hashFTPServers.ContainsKey(profile.Name.ToLower()))
            {
                // Reached only when the name changes to one another profile holds. Renaming Backup
                // to BACKUP passes, because the two match ignoring case.
                err.ErrorCode = landevo.platform.ErrorCode.Duplicate;
                err.ErrorMessage = Resources.Errors.FTPServerAlreadyExists;
            }
            else
            {
                ServerProfile p = null;

                // Replaces the first entry whose name matches ignoring case, keeping its position
                // in the list. The hash is then rebuilt so a renamed profile resolves under its
                // new name.
                for (int i = 0; i < m_arrFTPServers.Count; i++)
                {
                    p = (ServerProfile)m_arrFTPServers[i];

                    if (string.Compare(strProfileName, p.Name, true) == 0)
                    {
                        m_arrFTPServers[i] = profile;
                        RefreshFTPServersHash();
                        break;
                    } 
                }
            }

            return err;
        }
        /// <summary>
        /// Hashtable.Add throws ArgumentException on a repeated key, so the list must never hold
        /// two names that match ignoring case. AddFTPServer and UpdateFTPServer check this before
        /// changing the list.
        /// </summary>
        private void RefreshFTPServersHash()
        {
            m_hashFTPServers.Clear();
            foreach (ServerProfile profile in m_arrFTPServers)
                m_hashFTPServers.Add(profile.Name.ToLower(), profile);
        }
        
    }
    /// <summary>
    /// Records which package's API names apply; Name starts as Salesforce.
    /// </summary>
    public class Package
    {
        public PackageName Name { get; set; }
        public Package()
        {
            Name = PackageName.Salesforce;
        }
        /// <summary>
        /// Reads the Package stored for the subscription with this ID and ignores this instance.
        /// Returns null when no FTPAttachmentsSettings are stored.
        /// </summary>
        public Package GetSettingsByID(string strID)
        {
            FTPAttachmentsSettings fatSettings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));
            if(fatSettings!=null)
                return fatSettings.Package;
            return null;
        }
        /// <summary>
        /// Goes from org ID to customer, then to the subscription for one of Products.FTPAppCodes,
        /// and returns the Package held in its stored settings. Returns null when the subscription
        /// or settings are missing.
        /// </summary>
        public static Package GetSettings(string strOrgID)
        { 
            landevo.sforce.webapps.Customer customer = Business.GetCustomerByOrgID(strOrgID);
            landevo.sforce.webapps.Subscription subscription = Products.GetSubsription(customer, Products.FTPAppCodes);
            if (subscription != null)
            {
                FTPAttachmentsSettings fatSettings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                if (fatSettings != null)
                    return fatSettings.Package;
            }
            return null;        
        }
        public static string[] GetPackageNames()
        {
            return System.Enum.GetNames(typeof(PackageName));
        }
        /// <summary>
        /// Example: "Size" gives "IXROVIK__Size__c" for Salesforce and "IXROVIK_Attach__Size__c" for Force;
        /// any other package value gives "Size__c" with no prefix.
        /// </summary>
        public static string GetAPIName(string Name, PackageName packageName)
        {
            string returnValue = string.Empty;
            switch (packageName)
            { 
                case PackageName.Salesforce:
                    returnValue += "IXROVIK__";
                    break;
                case PackageName.Force:
                    returnValue += "IXROVIK_Attach__";
                    break;
            }
            return returnValue+Name+"__c";
        }
        /// <summary>
        /// Reverses GetAPIName(string, PackageName): with Salesforce, IXROVIK__Size__c gives Size.
        /// Replace strips every occurrence of the prefix and of __c, and any other package value
        /// gives an empty string.
        /// </summary>
        public static string GetPropertyName(string strAPIName, PackageName packageName)
        {
            string propName=string.Empty;
            switch (packageName)
            { 
                case PackageName.Salesforce:
                    propName = strAPIName.Replace("IXROVIK__","").Replace("__c","");
                    break;
                case PackageName.Force:
                    propName = strAPIName.Replace("IXROVIK_Attach__", "").Replace("__c", "");
                    break;
            }
            return propName;
        }
        /// <summary>
        /// Object names differ between the packages beyond their prefix: FTPAttachment maps to
        /// FTPAttachment__c under Salesforce and Attachment__c under Force. FTPAttachmentsLicense
        /// has no Force entry, so it yields an empty string, as does any other unmatched
        /// combination.
        /// </summary>
        public static string GetAPIName(ObjectName objectName, PackageName packageName)
        {
            string strObjectName = string.Empty;
            switch (packageName)
            { 
                case PackageName.Salesforce:
                    string strNameSpacePrefix = "IXROVIK__";
                    switch (objectName)
                    { 
                        case ObjectName.FTPAttachment:
                            strObjectName = strNameSpacePrefix + "FTPAttachment__c";
                            break;
                        case ObjectName.FTPAttachmentAccessLog:
                            strObjectName = strNameSpacePrefix + "FTPAttachmentAccessLog__c";
                            break;
                        case ObjectName.FTPAttachmentVersion:
                            strObjectName = strNameSpacePrefix + "FTPAttachmentVersion__c"; 
                            break;
                        case ObjectName.FTPAttachmentsLicense:
                            strObjectName = strNameSpacePrefix + "FTPAttachmentsLicense__c";
                            break;
                    }
                    break;
                case PackageName.Force:
                    string strNameSpace = "IXROVIK_Attach__";
                    switch (objectName)
                    { 
                        case ObjectName.FTPAttachment:
                            strObjectName = strNameSpace + "Attachment__c";
                            break;
                        case ObjectName.FTPAttachmentAccessLog:
                            strObjectName = strNameSpace + "AttachmentAcessLog__c";
                            break;
                        case ObjectName.FTPAttachmentVersion:
                            strObjectName = strNameSpace + "AttacmentVersion__c";
                            break;
                    }
                    break;
            }
            return strObjectName;
        }
        /// <summary>
        /// Id and Name come back without a prefix in both packages. Under Force several fields are
        /// spelled differently, such as Is_Public__c, Last_Updated_On__c, Server_Profile__c and
        /// PortalUser__c. Case and Solution have no Force entry and yield an empty string, as does
        /// any unlisted package.
        /// </summary>
        public static string GetAPIName(FieldName fieldName, PackageName packageName)
        { 
            string strFieldName = string.Empty;
            switch (packageName)
            { 
                case PackageName.Salesforce:
                    string prefix = "IXROVIK__";
                    switch (fieldName)
                    { 
                        case FieldName.Id:
                            strFieldName = "Id";
                            break;
                        case FieldName.Name:
                            strFieldName = "Name";
                            break;
                        case FieldName.AccessType:
                            strFieldName = prefix + "AccessType__c";
                            break;
                        case FieldName.AuditInformation:
                            strFieldName = prefix + "AuditInformation__c";
                            break;
                        case FieldName.Bytes:
                            strFieldName = prefix + "Bytes__c";
                            break;
                        case FieldName.Case:
                            strFieldName = prefix + "Case__c";
                            break;
                        case FieldName.Comment:
                            strFieldName = prefix + "Comment__c";
                            break;
                        case FieldName.File:
                            strFieldName = prefix + "File__c";
                            break;
                        case FieldName.IsPublic:
                            strFieldName = prefix + "IsPublic__c";
                            break;
                        case FieldName.LastUpdatedOn:
                            strFieldName = prefix + "LastUpdatedOn__c";
                            break;
                        case FieldName.LastVersionID:
                            strFieldName = prefix + "LastVersionID__c";
                            break;
                        case FieldName.LastViewedOn:
                            strFieldName = prefix + "LastViewedOn__c";
                            break;
                        case FieldName.Parent:
                            strFieldName = prefix + "Parent__c";
                            break;
                        case FieldName.ParentVersion:
                            strFieldName = prefix + "ParentVersion__c";
                            break;
                        case FieldName.ServerProfile:
                            strFieldName = prefix + "ServerProfile__c";
                            break;
                        case FieldName.Size:
                            strFieldName = prefix + "Size__c";
                            break;
                        case FieldName.Version:
                            strFieldName = prefix + "Version__c";
                            break;
                        case FieldName.VersionID:
                            strFieldName = prefix + "VersionID__c";
                            break;
                        case FieldName.ViewCount:
                            strFieldName = prefix + "ViewCount__c";
                            break;
                        case FieldName.SelfServicePortalUser:
                            strFieldName = prefix + "SelfServicePortalUser__c";
                            break;
                        case FieldName.Solution:
                            strFieldName = prefix + "Solution__c";
                            break;
                        case FieldName.Status:
                            strFieldName = prefix + "Status__c";
                            break;
                        case FieldName.LocalUploadId:
                            strFieldName = prefix + "LocalUploadId__c";
                            break;
                        case FieldName.Local_UploadId:
                            strFieldName = prefix + "Local_Upload_Id__c";
                            break;
                    }
                    break;
                case PackageName.Force:
                    string forcePrefix = "IXROVIK_Attach__";
                    switch (fieldName)
                    {
                        case FieldName.Id:
                            strFieldName = "Id";
                            break;
                        case FieldName.Name:
                            strFieldName = "Name";
                            break;
                        case FieldName.AccessType:
                            strFieldName = forcePrefix + "AccessType__c";
                            break;
                        case FieldName.AuditInformation:
                            strFieldName = forcePrefix + "AuditInformation__c";
                            break;
                        case FieldName.Bytes:
                            strFieldName = forcePrefix + "Bytes__c";
                            break;
                        case FieldName.Comment:
                            strFieldName = forcePrefix + "Comment__c";
                            break;
                        case FieldName.File:
                            strFieldName = forcePrefix + "File__c";
                            break;
                        case FieldName.IsPublic:
                            strFieldName = forcePrefix + "Is_Public__c";
                            break;
                        case FieldName.LastUpdatedOn:
                            strFieldName = forcePrefix + "Last_Updated_On__c";
                            break;
                        case FieldName.LastVersionID:
                            strFieldName = forcePrefix + "LastVersionID__c";
                            break;
                        case FieldName.LastViewedOn:
                            strFieldName = forcePrefix + "LastViewedOn__c";
                            break;
                        case FieldName.Parent:
                            strFieldName = forcePrefix + "Parent__c";
                            break;
                        case FieldName.ParentVersion:
                            strFieldName = forcePrefix + "ParentVersion__c";
                            break;
                        case FieldName.ServerProfile:
                            strFieldName = forcePrefix + "Server_Profile__c";
                            break;
                        case FieldName.Size:
                            strFieldName = forcePrefix + "Size__c";
                            break;
                        case FieldName.Version:
                            strFieldName = forcePrefix + "Version__c";
                            break;
                        case FieldName.VersionID:
                            strFieldName = forcePrefix + "VersionID__c";
                            break;
                        case FieldName.ViewCount:
                            strFieldName = forcePrefix + "ViewCount__c";
                            break;
                        case FieldName.SelfServicePortalUser:
                            strFieldName = forcePrefix + "PortalUser__c";
                            break;
                        case FieldName.Status:
                            strFieldName = forcePrefix + "Status__c";
                            break;
                        case FieldName.LocalUploadId:
                            strFieldName = forcePrefix + "LocalUploadId__c";
                            break;
                        case FieldName.Local_UploadId:
                            strFieldName = forcePrefix + "Local_Upload_Id__c";
                            break;
                    }
                    break;
            }
            return strFieldName;
        }

        /// <summary>
        /// Takes the package of the current SFService, looked up first from the HTTP context and
        /// then from its session. This needs HttpContext.Current to be set whenever the first
        /// lookup returns null. If no service is found, it falls back to Salesforce.
        /// </summary>
        public static PackageName GetPackageName()
        {
            sforce.SFService service = sforce.SFService.GetService(System.Web.HttpContext.Current);
            if (service == null)
                service = sforce.SFService.GetService(System.Web.HttpContext.Current.Session);
            if (service != null)
                return service.Package.Name;
            return PackageName.Salesforce;
        } 
    }
    /// <summary>
    /// Holds an S3 storage class that starts at Standard. Its lookups read it out of the stored
    /// FTPAttachmentsSettings the same way Package does, returning null when nothing is stored.
    /// </summary>
    public class AmazonS3ModeSettings
    {
        public Amazon.S3.Model.S3StorageClass Mode { get; set; }
        public AmazonS3ModeSettings()
        {
            Mode = Amazon.S3.Model.S3StorageClass.Standard;
        }
        /// <summary>
        /// Reads the stored value for the subscription with this ID and ignores this instance.
        /// </summary>
        public AmazonS3ModeSettings GetSettingsByID(string strID)
        {
            FTPAttachmentsSettings fatSettings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));
            if (fatSettings != null)
                return fatSettings.AmazonS3ModeSettings;
            return null;
        }
        public static AmazonS3ModeSettings GetSettings(string strOrgID)
        {
            landevo.sforce.webapps.Customer customer = Business.GetCustomerByOrgID(strOrgID);
            landevo.sforce.webapps.Subscription subscription = Products.GetSubsription(customer, Products.FTPAppCodes);
            if (subscription != null)
            {
                FTPAttachmentsSettings fatSettings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                if (fatSettings != null)
                    return fatSettings.AmazonS3ModeSettings;
            }
            return null;
        }
        public static string[] GetAmazonS3ModeNames()
        {
            return System.Enum.GetNames(typeof(Amazon.S3.Model.S3StorageClass));
        }  
    }
    /// <summary>
    /// Self-service portal options. The folder starts empty, solution viewing starts off, and both
    /// attachment lists start at AttachmentList.None.
    /// </summary>
    public class SelfServicePortalSettings
    {
        private string m_strDefaultFolder="";
        private bool m_bAllowViewAttachmentForSolution = false;
        public AttachmentList ViewCase = AttachmentList.None;
        public AttachmentList ViewSolution = AttachmentList.None;
        public SelfServicePortalSettings()
        { }

        public string DefaultFolder
        {
            get { return m_strDefaultFolder; }
            set { m_strDefaultFolder = value; }
        }

        public bool AllowViewAttachmentForSolution
        {
            get { return m_bAllowViewAttachmentForSolution; }
            set { m_bAllowViewAttachmentForSolution = value; }
        }
    }
    /// <summary>
    /// Defaults for one object, matched by exact ObjectName in MigratorSettings. Limit starts at
    /// 1000, and the strings start empty rather than null.
    /// </summary>
    public class ObjectMigrationDefaults
    {
        private string m_strComment="";
        private string m_strFolder="";
        private string m_strObjectName="";
        private int m_iLimit = 1000;
        public ObjectMigrationDefaults()
        { }

        public string Comment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        public string Folder
        {
            get { return m_strFolder; }
            set { m_strFolder = value; }
        }

        public string ObjectName
        {
            get { return m_strObjectName; }
            set { m_strObjectName = value; }
        }
        public int Limit
        {
            get { return m_iLimit; }
            set { m_iLimit = value; }
        }
    }
    public class MigratorSettings:Settings
    {
        /// <summary>
        /// Starts as an empty array, not null, so a new MigratorSettings yields no matches instead
        /// of failing in the loops below.
        /// </summary>
        private ObjectMigrationDefaults[] m_arrMigratorLayouts = new ObjectMigrationDefaults[0];
        private SalesforceUserProfile m_salesforceUserProfile = new SalesforceUserProfile();
        private bool m_bIsAdvanceMigratorStart = false;
        private string m_strSetThreadCount = string.Empty;
         private string m_strSetServerProfile = string.Empty;
        public MigratorSettings()
        { }

        public ObjectMigrationDefaults[] ObjectDefaults
        {
            get { return m_arrMigratorLayouts; }
            set { m_arrMigratorLayouts = value; }
        }
        public SalesforceUserProfile SalesforceUserProfile
        {
            get { return m_salesforceUserProfile; }
            set { m_salesforceUserProfile = value; }
        }
        public bool IsAdvanceMigratorStart
        {
            get { return m_bIsAdvanceMigratorStart; }
            set { m_bIsAdvanceMigratorStart = value; }
        }
        public string SetThreadCount
        {
            get { return m_strSetThreadCount; }
            set { m_strSetThreadCount = value; }
        }
        public string SetServerProfile
        {
            get { return m_strSetServerProfile; }
            set { m_strSetServerProfile = value; }
        }
        /// <summary>
        /// These lookups return null when no MigratorSettings are stored. The single-object
        /// overloads compare ObjectName with ==, so matching is case-sensitive and the first match
        /// wins.
        /// </summary>
        public static ObjectMigrationDefaults[] GetObjectDefaults(string strID)
        {
            MigratorSettings ms = (MigratorSettings)Business.GetSettingsByID(strID, typeof(MigratorSettings));
            if (ms != null) return ms.ObjectDefaults;
            else return null;
        }
        public static ObjectMigrationDefaults[] GetObjectDefaults(landevo.sforce.webapps.Subscription subscription)
        {
            MigratorSettings ms = (MigratorSettings)Business.GetSettings(subscription, typeof(MigratorSettings));
            if (ms != null) return ms.ObjectDefaults;
            else return null;
        }
        public static ObjectMigrationDefaults GetObjectDefaults(landevo.sforce.webapps.Subscription subscription,string  strObjectName)
        {
            ObjectMigrationDefaults[] layouts = GetObjectDefaults(subscription);
            if (layouts != null)
            {
                foreach (ObjectMigrationDefaults layout in layouts)
                {
                    if (layout.ObjectName == strObjectName) return layout;
                }
            }
            return null;
        }
        public static ObjectMigrationDefaults GetObjectDefaults(string strID,string strObjectName)
        {
            ObjectMigrationDefaults[] layouts = GetObjectDefaults(strID);
            if (layouts != null)
            {
                foreach (ObjectMigrationDefaults layout in layouts)
                {
                    if (layout.ObjectName == strObjectName) return layout;
                }
            }
            return null;
        }
        public static ObjectMigrationDefaults[] GetObjectDefaultsByOrgID(string strOrgID)
        {
            // Finds the subscription through the user for this org ID and the
            // FTPAttachmentsMigrator service, unlike the overloads above, which take a
            // subscription or its ID.
            landevo.sforce.webapps.Subscription subscription = Business.GetSubscription(Global.User(strOrgID), (int)SFServiceID.FTPAttachmentsMigrator);
            if (subscription != null)
            {
                MigratorSettings ms = (MigratorSettings)Business.GetSettings(subscription, typeof(MigratorSettings));
                if (ms != null) return ms.ObjectDefaults;
            }
            return null;
        }
        public static ObjectMigrationDefaults GetObjectDefaultsByOrgID(string strOrgID, string strObjectName)
        {
            ObjectMigrationDefaults[] layouts = GetObjectDefaultsByOrgID(strOrgID);
            if (layouts != null)
            {
                for (int i = 0; i < layouts.Length; i++)
                {
                    if (layouts[i].ObjectName == strObjectName) return layouts[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Falls back to the profile of a new MigratorSettings, so a missing record gives a default
        /// profile instead of null.
        /// </summary>
        public static SalesforceUserProfile GetSalesforceUserProfile(string strID)
        {
            MigratorSettings ms = (MigratorSettings)Business.GetSettingsByID(strID, typeof(MigratorSettings));
            if (ms != null) return ms.SalesforceUserProfile;
            else
            {
                ms = new MigratorSettings();
                return ms.SalesforceUserProfile;
            }
        }
        public landevo.platform.eError SaveSettings(string strID, landevo.sforce.webapps.Customer User)
        {
            landevo.sforce.webapps.Subscription subscription = Business.GetSubscriptionByID(strID);
            return SaveSettings(subscription, User);
        }
        /// <summary>
        /// A missing subscription gives a Warning with SubscriptionNotFound, and nothing is
        /// written.
        /// </summary>
        public landevo.platform.eError SaveSettings(landevo.sforce.webapps.Subscription subscription, landevo.sforce.webapps.Customer User)
        {
            if (subscription == null)
            {
                landevo.platform.eError err = new landevo.platform.eError();
                err.ErrorCode = landevo.platform.ErrorCode.Warning;
                err.ErrorMessage = Resources.Errors.SubscriptionNotFound;
                return err;
            }
            // Kept FTPAttachmentsSettings carry these settings: they are saved inside them.
            if (subscription.Data != null && subscription.Data.Contains("<FTPAttachmentsSettings"))
            {
                // Writing this object alone would replace the stored FTPAttachmentsSettings XML
                // and lose the rest of it. This branch therefore swaps in the new MigratorSettings
                // and saves the parent whole.
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                settings.MigratorSettings = this;
                return settings.SaveSettings(subscription, User);
            }
            // Without a stored FTPAttachmentsSettings, this object becomes the subscription's
            // entire Data.
            subscription.Data = landevo.utils.Serialize.ConvertToXML(this);
            return Business.Update(subscription, User);
        }
    }
}
