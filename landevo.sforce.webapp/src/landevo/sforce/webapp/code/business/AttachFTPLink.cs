/*
 * Builds, reads and manages Salesforce WebLink records whose URLs open the application's ftp pages
 * for attaching, deleting, downloading and emailing files. Queries load WebLink rows through
 * SFBusiness.Query, and SObject2Record turns each row back into a record by parsing its stored URL
 * into Action, Server and query parameters. Record2SObject does the reverse for CreateLink and
 * UpdateLink: it composes the URL with merge fields and sets the fixed WebLink field set. Both
 * directions pick the URL layout from the installed package version and read the static
 * controls_SalesforceLogin.SfService, so a login session must exist before converting. Other
 * helpers describe objects to fill drop-downs with their fields and reference fields.
 */
using System;
using System.Web.UI.WebControls;
using System.Xml;
using landevo.sforce.webapp.code.sforce;

namespace landevo.sforce.webapp.code.business
{
	/// <summary>
	/// One WebLink as the web pages edit it, with its URL broken down into Action, Server and
	/// parameters instead of kept as one string.
	/// </summary>
	public class AttachFTPLink
	{
        /// <summary>
        /// Every managed link name starts with this prefix. NameSuffix, GetLinkName and the
        /// blank-keyword query in GetAllFTPAttachmentsLinks all rely on it.
        /// </summary>
        protected static string s_strLinkPrefix = "IXROVIK_AttachFTP_";
        /// <summary>
        /// A new record starts as "Attach", so Record2SObject builds the Attach.aspx URL unless
        /// Action is changed.
        /// </summary>
        private string m_strAction = "Attach";
        private string m_strID = null; 
        private string m_strName = null;
        /// <summary>
        /// The address fields start as "" so the Send Mail URL leaves out their parameters.
        /// SObject2Record sets them to null when the stored URL lacks them, and the URL builder
        /// treats null the same as "".
        /// </summary>
        private string m_strToAddress = "";
        private string m_strCcAddress = "";
        private string m_strBccAddress = "";
        private string m_strFromAddress = "";
        private string m_strLabel = null;
        private string m_strObject = null;
        private string m_strDisplayType = null;
        private string m_strServer = null;
        private string m_strFieldName = null;
        private string m_strFieldValue = null;
        private string m_strFolder = null;
        private string m_strServerProfile = null;
        public AttachFTPLink ()
        {
        }
        /// <summary>
        /// Doubles backslashes first and then escapes single quotes. In the other order, the
        /// backslash added before a quote would be doubled again. For example, O'Brien becomes
        /// O\'Brien.
        /// </summary>
        private static string EscapeSoql(string strValue) {
            if (strValue == null) return null;
            return strValue.Replace("\\", "\\\\").Replace("'", "\\'");
        }
        public static string GetLinkName(string strObjectName) {
            // Double underscores are collapsed, so a custom object such as "Doc__c" gives the name
            // "IXROVIK_AttachFTP_Doc_c".
            return s_strLinkPrefix + strObjectName.Replace("__", "_");
        }
        /// <summary>
        /// A blank keyword lists every link whose name starts with the prefix. Any other keyword
        /// must equal the Name, MasterLabel, DisplayType or PageOrSObjectType exactly. An empty
        /// result gives an empty array, never null.
        /// </summary>
        public AttachFTPLink[] GetAllFTPAttachmentsLinks(string strSFUrl, string strSFSessionID, string strKeyword) {
            SFService Service = SFService.GetServiceFromSession (strSFUrl, strSFSessionID);
            string strSelect = null;
            if (strKeyword == null || strKeyword.Trim().Length == 0) {
                strSelect = string.Format("Select Id, Url, MasterLabel, Name, DisplayType, PageOrSObjectType " +
                    " From WebLink Where Name Like '{0}%'", s_strLinkPrefix);
            } else {
                // DisplayType holds one-letter codes, so the three readable labels are turned into
                // L, M or B before the query. Other keywords go through as typed.
                if (strKeyword == "Detail Page Link" || strKeyword == "List Button" || strKeyword == "Detail Page Button") strKeyword = SearchDisplayTypeText(strKeyword);
                strSelect = string.Format("Select Id, Url, MasterLabel, Name, DisplayType, PageOrSObjectType " +
                    " From WebLink Where Name = '{0}' OR MasterLabel = '{0}' OR DisplayType = '{0}' OR PageOrSObjectType = '{0}'", EscapeSoql(strKeyword));
            }
            Sforce.sObject[] links = SFBusiness.Query(Service, strSelect);
            if (links != null && links.Length > 0) {
                AttachFTPLink[] items = new AttachFTPLink[links.Length];
                int anIndex = 0;
                // Each row fills a fresh instance. SObject2Record returns that instance, so it can
                // be stored directly.
                foreach (Sforce.sObject link in links) items[anIndex++] = new AttachFTPLink().SObject2Record(link);
                return items;
            } else return new AttachFTPLink[0];
        }
        /// <summary>
        /// Looks up one link by Id. Only the first row is used, and the method returns null when
        /// nothing matches.
        /// </summary>
        public static AttachFTPLink GetFTPAttachmentLink(SFService service, string strID) {
            string strSelect = string.Format("Select Id, Url, MasterLabel, Name, DisplayType, PageOrSObjectType " +
                " From WebLink Where Id = '{0}'", EscapeSoql(strID));
            Sforce.sObject[] links = SFBusiness.Query(service, strSelect);
            if (links != null && links.Length > 0) {
                return new AttachFTPLink().SObject2Record(links[0]);
            } else return null;
        }
        public AttachFTPLink GetFTPAttachmentsLink(string strSFUrl, string strSFSessionID, string strID) {
            SFService Service = SFService.GetServiceFromSession (strSFUrl, strSFSessionID);
            return GetFTPAttachmentLink(Service, strID);
        }
        /// <summary>
        /// Lists every object type SFBusiness returns, with each name used as both text and value.
        /// A null list gives an empty array.
        /// </summary>
        public ListItem[] GetObjectsList(string strSFUrl, string strSFSessionID) {
            SFService Service = SFService.GetServiceFromSession(strSFUrl, strSFSessionID);
            System.Collections.ArrayList list = new System.Collections.ArrayList();                                
            string[] ObjectTypes = SFBusiness.GetObjectList(Service);
            if (ObjectTypes != null) {
                foreach (string strObjectType in ObjectTypes) list.Add(new ListItem(strObjectType, strObjectType));
            }
            return list.ToArray(typeof(ListItem)) as ListItem[];
        }
        /// <summary>
        /// Returns null when the URL or session id is null or empty; otherwise it defers to the
        /// service overload.
        /// </summary>
        public ListItem[] GetSearchableObjects(string strSFUrl, string strSFSessionID, string strObjectType) {
            if (strSFSessionID != null && strSFUrl != null && strSFSessionID != "" && strSFUrl != "") {
                SFService Service = SFService.GetServiceFromSession(strSFUrl, strSFSessionID);
                return GetSearchableObjects(Service, strObjectType);
            } else return null;
        }
        /// <summary>
        /// Collects the reference fields of strObjectType as the objects it can be linked to. A
        /// null service gives an empty array.
        /// </summary>
        public ListItem[] GetSearchableObjects(SFService Service, string strObjectType) {
            System.Collections.ArrayList aFields = new System.Collections.ArrayList();
            if (Service != null) {
                Sforce.DescribeSObjectResult objModel = SFBusiness.GetObjectModel(Service, strObjectType, false).Model;
                if (objModel == null) return new ListItem[0];
                foreach (Sforce.Field obField in objModel.fields) {
                    if (obField.type == Sforce.fieldType.reference) {                    
                        // Check first for Lookup Field Type
                        // Lookup Type returns exactly one element reference
                        // Master Details either returns one element as well
                        // or more reference i.e Owner (Group + User) / Account (Account + Person Account) etc..
                        string strReferenceTo = obField.referenceTo[0];
                        // References whose first target is Group, User or RecordType are skipped.
                        // Only referenceTo[0] is checked, so a field with several targets is
                        // judged by its first one.
                        if (strReferenceTo == "Group" || strReferenceTo == "User" || strReferenceTo == "RecordType") {
                        } else {
                            ListItem aFieldInfo = new ListItem(obField.referenceTo[0], obField.name);
                            aFields.Add(aFieldInfo);
                        }
                    } // end if type is reference
                } // end for each field
            }
            ListItem[] fieldsInfo = aFields.ToArray(typeof(ListItem)) as ListItem[];
            // This overwrites the field name set as Value, so Text and Value both end up as the
            // referenced object. For example, a field AccountId that points to Account gives the
            // item Account/Account.
            foreach (ListItem item in fieldsInfo) item.Value = item.Text;
            return fieldsInfo;
        }
        /// <summary>
        /// Each item uses the field label as text and the API name as value. A null service or a
        /// null or empty name returns null.
        /// </summary>
        public static ListItem[] GetAllFields(SFService Service, string strObjectName) {
            if (Service != null && strObjectName != null && strObjectName != "") {
                SFBusiness.ObjectModel model = SFBusiness.GetObjectModel(Service, strObjectName, false);
                ListItem[] fieldsInfo = new ListItem[model.Model.fields.Length];
                for (int anIndex = 0; anIndex < model.Model.fields.Length; anIndex++) fieldsInfo[anIndex] = new ListItem(model.Model.fields[anIndex].label, model.Model.fields[anIndex].name);
                return fieldsInfo;
            } else return null;
        }
        /// <summary>
        /// Falls back to the string type when no field has strFieldName. Otherwise it returns the
        /// type of the matching field, and the loop keeps the last match.
        /// </summary>
        public static Sforce.fieldType GetFieldType(SFService Service, string strOrgID, string strObjectName, string strFieldName) {
            Sforce.fieldType aReturnType = Sforce.fieldType.@string;
            SFBusiness.ObjectModel model = SFBusiness.GetObjectModel(Service, strObjectName);
            for (int anIndex = 0; anIndex < model.Model.fields.Length; anIndex++) if (model.Model.fields[anIndex].name == strFieldName) aReturnType = model.Model.fields[anIndex].type;
            return aReturnType;
        }
        public static ListItem[] GetAllFields(string strSFUrl, string strSFSessionID, string strObjectName) {
            SFService Service = SFService.GetServiceFromSession(strSFUrl, strSFSessionID);
            if (Service != null) return GetAllFields(Service, strObjectName);
            else return null;
        }
        /// <summary>
        /// The result always has length one. Its only element stays null unless both arguments are
        /// non-null.
        /// </summary>
        public static SearchLayoutFields[] GetSearchFields(string strObjectName, string strSearchFields) {
            SearchLayoutFields[] aFields = new SearchLayoutFields[1];
            if (strSearchFields != null && strObjectName != null) {
                SearchLayoutFields aField = new SearchLayoutFields();
                aField.Name = strObjectName ;
                aField.Fields = strSearchFields;
                aFields[0] = aField;
            }
            return aFields;
        }
        /// <summary>
        /// Returns the first reference field whose first target type equals strRelatedObject. It
        /// returns null when the model is missing or no field matches.
        /// </summary>
        public static string GetRelatedField(SFService service, string strOrgID, string strObject, string strRelatedObject) {
        SFBusiness.ObjectModel model = SFBusiness.GetObjectModel(service, strObject);
            if (model == null) return null;
            Sforce.DescribeSObjectResult aResult = model.Model;
            foreach (Sforce.Field aField in aResult.fields) {
                if (aField.type == Sforce.fieldType.reference) {
                    if (strRelatedObject == aField.referenceTo[0]) return aField.name;
                }
            }
        return null;
        }
        public ListItem[] GetLinkableObjects(string strSFUrl, string strSFSessionID, string strObjectType) {
            SFService Service = SFService.GetServiceFromSession (strSFUrl, strSFSessionID);
            return SFBusiness.GetLinkableObjects(Service, strObjectType);
        }
        /// <summary>
        /// Wraps the record in a one-element array and returns the single result. Passing false
        /// leaves out the Id and adds PageOrSObjectType, which the create call needs.
        /// </summary>
        public static Sforce.SaveResult CreateLink(SFService service, AttachFTPLink link) {
            return service.Service.create(new Sforce.sObject[] { link.Record2SObject(false) })[0];
        }
        /// <summary>
        /// Passing true sets the Id and leaves out PageOrSObjectType, so the update does not touch
        /// the object the link belongs to.
        /// </summary>
        public static Sforce.SaveResult UpdateLink(SFService service, AttachFTPLink link) {
            return service.Service.update(new Sforce.sObject[] { link.Record2SObject(true) })[0];
        }
        public static Sforce.DeleteResult DeleteLink(SFService service, string strID) {
            return service.Service.delete(new string[] { strID })[0];
        }

     /// <summary>
     /// Compares version components numerically, so "2.10" counts as newer than "2.6". A bare major
     /// number such as "3" becomes "3.0" first, because System.Version needs at least major and
     /// minor.
     /// </summary>
     public static Boolean IsLightningCompatiblePackageInstalled(String packageVersion)
     {
            Version lightningCompatibleVersion = new Version("2.6");            
            
            if(!packageVersion.Contains("."))
            {
                packageVersion += ".0";
            }
            
            Version packageInstalledVersion = new Version(packageVersion);
            
            if (packageInstalledVersion >= lightningCompatibleVersion)
                return true;
            else
                return false;
     }

        /// <summary>
        /// Builds the WebLink sObject. The first part composes the URL; the second adds the fixed
        /// window and display settings. The URL is left as "" unless
        /// controls_SalesforceLogin.SfService is set.
        /// </summary>
        public Sforce.sObject Record2SObject(bool bUpdate) {
            XmlElement[] aProperties = new XmlElement[19]; int anIndex = 0;
            Sforce.sObject aLink = new Sforce.sObject();
            // These become the Width and Height of the window the link opens.
            int WINDOW_WIDTH = 800; int WINDOW_HEIGHT = 600;
            string strFolder = "";
            // Folder and ServerProfile are used only by the default Attach URL, each appended as
            // its own parameter when it is non-empty.
            if (Folder != null && Folder.Length > 0) strFolder = "&Folder=" + Folder;
            string strServerProfile = "";
            if (ServerProfile != null && ServerProfile.Length > 0) strServerProfile = "&ServerProfile=" + ServerProfile;
            // Looks for the service on the current HttpContext first and then on the session. The
            // package name decides the API names placed in the merge fields, and it stays
            // Salesforce when no package is known.
            SFService service = SFService.GetService(System.Web.HttpContext.Current);
            if (service == null) service = SFService.GetService(System.Web.HttpContext.Current.Session);
            PackageName packageName = PackageName.Salesforce;
            if (service != null && service.Package != null) packageName = service.Package.Name;
            string url = "";
            String sfSalesforceUrl = service.Service.Url;
            if (sfSalesforceUrl.Length > 0 && sfSalesforceUrl != null)
            {
                if (controls_SalesforceLogin.SfService != null)
                {
                    // In the 2.6+ branch the target page is wrapped in the IXROVIK__LightningEval
                    // redirect and no SFSessionID is embedded. The older branch below links to the
                    // page directly and passes {!API.Session_ID}.
                    if (IsLightningCompatiblePackageInstalled(SFBusiness.GetInstalledPackageVersion(controls_SalesforceLogin.SfService)))
                    {
                        // Keeps only the scheme and authority of the API endpoint, so the path to
                        // the Apex page can be appended.
                        string salesforceUrl = (new Uri(sfSalesforceUrl)).Scheme + "://" + (new Uri(sfSalesforceUrl)).Authority.ToString().Split('/')[0];

                        // Doubled braces in the format strings come out as literal Salesforce
                        // merge fields, which are filled in when the link is clicked. For example,
                        // {{!{2}.Id}} with an API name X becomes {!X.Id}. The target page's
                        // parameters follow URLToBeRedirect with "&", so they sit in the outer
                        // query string. That is where SObject2Record reads them.
                        switch (Action)
                        {
                            case "Delete":
                                // Delete.aspx receives the Id of the FTP attachment record the
                                // link is shown on.
                                url = string.Format("{0}/apex/IXROVIK__LightningEval?URLToBeRedirect={1}ftp/Delete.aspx&ID={{!{2}.Id}}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}"
                                , salesforceUrl, Server, Package.GetAPIName(ObjectName.FTPAttachment, packageName)) ;
                            break;
                            case "Update":
                                // Update reuses Attach.aspx with FieldName fixed to Parent__c.
                                // SObject2Record relies on that pair to tell Update apart from a
                                // plain Attach.
                                url = string.Format("{0}/apex/IXROVIK__LightningEval?URLToBeRedirect={1}ftp/Attach.aspx&FieldName=Parent__c&FieldValue={{!{2}.Id}}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}"
                                , salesforceUrl, Server, Package.GetAPIName(ObjectName.FTPAttachment, packageName));
                            break;
                            case "View":
                                // Download.aspx receives both the record Id and the value of its
                                // last-version field, each as a merge field.
                                url = string.Format("{0}/apex/IXROVIK__LightningEval?URLToBeRedirect={1}ftp/Download.aspx&ID={{!{2}.Id}}&VersionID={{!{2}.{3}}}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}"
                                , salesforceUrl, Server, Package.GetAPIName(ObjectName.FTPAttachment, packageName)
                                , Package.GetAPIName(landevo.sforce.webapp.code.business.FieldName.LastVersionID, packageName));
                            break;
                            case "Send Mail":
                                // For a List Button there is no single record to merge. The ID
                                // comes from this link's FieldValue, not from its Object.
                                if (DisplayTypeText == "List Button") url = string.Format("{0}/apex/IXROVIK__LightningEval?URLToBeRedirect={1}ftp/SendEMail.aspx&ID={2}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}{3}{4}{5}{6}"
                                , salesforceUrl, Server, FieldValue
                                    , (ToAddress != null && ToAddress != "") ? "&To=" + ToAddress : ""
                                    , (CcAddress != null && CcAddress != "") ? "&Cc=" + CcAddress : ""
                                    , (BccAddress != null && BccAddress != "") ? "&Bcc=" + BccAddress : ""
                                    , (FromAddress != null && FromAddress != "") ? "&From=" + FromAddress : ""); else url = string.Format("{0}/apex/IXROVIK__LightningEval?URLToBeRedirect={1}ftp/SendEMail.aspx&ID={{!{2}.Id}}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}{3}{4}{5}{6}"
                                , salesforceUrl, Server, Object
                                    , (ToAddress != null && ToAddress != "") ? "&To=" + ToAddress : ""
                                    , (CcAddress != null && CcAddress != "") ? "&Cc=" + CcAddress : ""
                                    , (BccAddress != null && BccAddress != "") ? "&Bcc=" + BccAddress : ""
                                    , (FromAddress != null && FromAddress != "") ? "&From=" + FromAddress : "");
                            break;
                            default:
                                // Every other Action, including the default "Attach", opens
                                // Attach.aspx. FieldName and FieldValue are placed as they stand,
                                // followed by the optional Folder and ServerProfile parameters.
                                url = string.Format("{0}/apex/IXROVIK__LightningEval?URLToBeRedirect={1}ftp/Attach.aspx&FieldName={2}&FieldValue={3}{4}{5}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}"
                                , salesforceUrl, Server, FieldName, FieldValue, strFolder, strServerProfile);
                            break;
                        }
                    }
                    else
                    {
                        // Older packages link to the ftp pages directly. The query starts with "?"
                        // and also carries the session id merge field.
                        switch (Action) 
                        {
                            case "Delete":
                                // Same ID merge as the 2.6+ Delete URL, without the Apex redirect.
                                url = string.Format("{0}ftp/Delete.aspx?ID={{!{1}.Id}}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}&SFSessionID={{!API.Session_ID}}"
                                , Server, Package.GetAPIName(ObjectName.FTPAttachment, packageName));
                            break;
                            case "Update":
                                // Parent__c again marks an Update link so it can be read back.
                                url = string.Format("{0}ftp/Attach.aspx?FieldName=Parent__c&FieldValue={{!{1}.Id}}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}&SFSessionID={{!API.Session_ID}}"
                                , Server, Package.GetAPIName(ObjectName.FTPAttachment, packageName));
                            break;
                            case "View":
                                url = string.Format("{0}ftp/Download.aspx?ID={{!{1}.Id}}&VersionID={{!{1}.{2}}}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}&SFSessionID={{!API.Session_ID}}"
                                , Server, Package.GetAPIName(ObjectName.FTPAttachment, packageName)
                                , Package.GetAPIName(landevo.sforce.webapp.code.business.FieldName.LastVersionID, packageName));
                            break;
                            case "Send Mail":
                                // As in the 2.6+ branch, a List Button takes its ID from
                                // FieldValue, while the other display types merge the Id of the
                                // link's Object. Empty addresses are left out.
                                if (DisplayTypeText == "List Button") url = string.Format("{0}ftp/SendEMail.aspx?ID={1}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}&SFSessionID={{!API.Session_ID}}{2}{3}{4}{5}"
                                , Server, FieldValue
                                    , (ToAddress != null && ToAddress != "") ? "&To=" + ToAddress : ""
                                    , (CcAddress != null && CcAddress != "") ? "&Cc=" + CcAddress : ""
                                    , (BccAddress != null && BccAddress != "") ? "&Bcc=" + BccAddress : ""
                                    , (FromAddress != null && FromAddress != "") ? "&From=" + FromAddress : ""); else url = string.Format("{0}ftp/SendEMail.aspx?ID={{!{1}.Id}}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}&SFSessionID={{!API.Session_ID}}{2}{3}{4}{5}"
                                , Server, Object
                                    , (ToAddress != null && ToAddress != "") ? "&To=" + ToAddress : ""
                                    , (CcAddress != null && CcAddress != "") ? "&Cc=" + CcAddress : ""
                                    , (BccAddress != null && BccAddress != "") ? "&Bcc=" + BccAddress : ""
                                    , (FromAddress != null && FromAddress != "") ? "&From=" + FromAddress : "");
                            break;
                            default:
                                // The default Attach URL in direct form. Folder and ServerProfile
                                // come before OrgID, as in the redirect form.
                                url = string.Format("{0}ftp/Attach.aspx?FieldName={1}&FieldValue={2}{3}{4}&OrgID={{!Organization.Id}}&SFUrl={{!API.Partner_Server_URL_510}}&SFSessionID={{!API.Session_ID}}"
                                , Server, FieldName, FieldValue, strFolder, strServerProfile);
                            break;
            }
                    }          
                    }
                    }
                    
            // A URL link that replaces the current page rather than opening a new window.
            string aLinkType = "url"; 
            string aOpenType = "replace";
            // The 17 settings below are always written. A create adds PageOrSObjectType as the
            // 18th.
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("Name", Name);
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("DisplayType", DisplayType);
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("EncodingKey", "UTF-8");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("HasMenubar", "false");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("HasScrollbars", "true");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("HasToolbar", "false");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("Height", WINDOW_HEIGHT.ToString ());
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("IsResizable", "true");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("LinkType", aLinkType);
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("MasterLabel", Label);
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("OpenType", aOpenType);
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("Position", "none");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("RequireRowSelection", "false");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("ShowsLocation", "false");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("ShowsStatus", "true");
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("Url", url);
            aProperties[anIndex++] = SFBusiness.GetNewXmlElement("Width", WINDOW_WIDTH.ToString ());
            // Only an update carries the Id. PageOrSObjectType is sent only on create.
            if (bUpdate) aLink.Id = ID; 
            else {
                aProperties[anIndex++] = SFBusiness.GetNewXmlElement("PageOrSObjectType", Object);
            }
            // Marks the sObject as a WebLink. Its fields travel as loose XML elements in Any.
            aLink.type = "WebLink";
            aLink.Any = aProperties;
            return aLink;
        }
        /// <summary>
        /// Finds the link for an object by the name GetLinkName derives, and returns its Url or ""
        /// when none exists.
        /// </summary>
        public static string GetLinkUrl(SFService service, string strObject) {
            string strLinkName = GetLinkName(strObject);
            string strSelect = string.Format("Select Id, Url From WebLink Where Name = '{0}'", EscapeSoql(strLinkName));
            Sforce.sObject[] Links = SFBusiness.Query(service, strSelect);
            if (Links.Length > 0)
                return SFBusiness.GetValue(Links[0].Any, "Url");
            else return "";
        }
        /// <summary>
        /// Fills this instance from a queried WebLink and returns it, so callers can chain it after
        /// new. Fields are matched by the XML element's local name.
        /// </summary>
        public AttachFTPLink SObject2Record(Sforce.sObject objSforce) {
            ID = objSforce.Id;
            string strURL = null;
            foreach (XmlElement aProperty in objSforce.Any) {
                if (aProperty.LocalName == "Name") Name = SFBusiness.GetValue(aProperty);
                else if (aProperty.LocalName == "MasterLabel") Label = SFBusiness.GetValue(aProperty);
                else if (aProperty.LocalName == "DisplayType") DisplayType = SFBusiness.GetValue(aProperty);
                else if (aProperty.LocalName == "PageOrSobjectType") Object = SFBusiness.GetValue(aProperty);
                else if (aProperty.LocalName == "Url") strURL = SFBusiness.GetValue(aProperty);
            }
            // Any parse failure is logged, and the record is still returned with whatever fields
            // were set before the error.
            try {  
            if (strURL != null && strURL.Length > 0) {
                    Uri linkURL = new Uri(strURL);
                    System.Collections.Specialized.NameValueCollection queryString = System.Web.HttpUtility.ParseQueryString(linkURL.Query);
                    string strFileName = null;
                    // Decides which URL names the target page. For 2.6+ packages it is the
                    // URLToBeRedirect value; otherwise it is the link itself. For example, a
                    // redirect ending in ftp/SendEMail.aspx gives "SendEMail".
                    if (IsLightningCompatiblePackageInstalled(SFBusiness.GetInstalledPackageVersion(controls_SalesforceLogin.SfService)))
                    {
                        string strRedirecUrl = queryString["URLToBeRedirect"];

                        Uri redirectURL = new Uri(strRedirecUrl);

                        strFileName = System.IO.Path.GetFileNameWithoutExtension(redirectURL.AbsolutePath);
                    }
                    else strFileName = System.IO.Path.GetFileNameWithoutExtension(linkURL.AbsolutePath);
            
                    // With the 2.6+ layout the target page's parameters are unencoded siblings of
                    // URLToBeRedirect, so one parse of the outer query yields them all. A missing
                    // parameter comes back as null.
                    Folder = queryString["Folder"];
                    ServerProfile = queryString["ServerProfile"];
                    FieldName = queryString["FieldName"];
                    FieldValue = queryString["FieldValue"];
                    ToAddress = queryString["To"];
                    CcAddress = queryString["Cc"];
                    BccAddress = queryString["Bcc"];
                    FromAddress = queryString["From"];
                    
                    if (queryString["URLToBeRedirect"] != null) Server = queryString["URLToBeRedirect"].Substring(0, queryString["URLToBeRedirect"].ToLower().IndexOf("/ftp/") + 1);
                    else Server = strURL.Substring(0, strURL.ToLower().IndexOf("/ftp/") + 1);
                    if (strFileName != null) {
                        // Maps the page name back to the Action that produced it. An unknown page
                        // name leaves Action at its current value, "Attach" for a new instance.
                        switch (strFileName.ToLower()) {
                            case "sendemail":
                            Action = "Send Mail";
                            break;
                            case "attach":
                            Action = FieldName != null && FieldName == "Parent__c" ? "Update" : "Attach";
                            break;
                            case "download":
                            Action = "View";
                            break;
                            case "delete":
                            Action = "Delete";		
                            break;
                        } // end switch
                    } // end if strFileName is not null
                }
            } catch (Exception e) {
                Global.Log (e, true);
            }
            return this;
        } // end of SObject2Entity

        /// <summary>
        /// Selects the URL Record2SObject builds: "Delete", "Update", "View", "Send Mail" or
        /// anything else for Attach.
        /// </summary>
        public string Action 
        {
            get { return m_strAction; }
            set { m_strAction = value;}
        }
        public string ID 
        {
            get { return m_strID; }
            set { m_strID = value;}
        }
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value;}
        }
        public string ToAddress
        {
            get { return m_strToAddress; }
            set { m_strToAddress = value;}
        }
        public string CcAddress
        {
            get { return m_strCcAddress; }
            set { m_strCcAddress = value;}
        }
        public string BccAddress
        {
            get { return m_strBccAddress; }
            set { m_strBccAddress = value;}
        }
        public string FromAddress
        {
            get { return m_strFromAddress; }
            set { m_strFromAddress = value;}
        }
        public string Label
        {
            get { return m_strLabel; }
            set { m_strLabel = value;}
        }
        public string Object
        {
            get { return m_strObject; }
            set { m_strObject = value;}
        }
        /// <summary>
        /// The getter drops as many leading characters as the prefix has, and returns "" when the
        /// name is no longer than the prefix. The setter stores the prefix plus the value and
        /// throws on null.
        /// </summary>
        public string NameSuffix
        {
            get
            {
                if (m_strName.Length > s_strLinkPrefix.Length) return m_strName.Substring(s_strLinkPrefix.Length);
                else return "";
            }
            set
            {
                if (value != null) m_strName = s_strLinkPrefix + value;
                else throw new NullReferenceException();
            }
        }
        public string DisplayType
        {
            get { return m_strDisplayType; }
            set { m_strDisplayType = value;}
        }
        /// <summary>
        /// Turns the stored DisplayType code into a readable label. Any other code, including null,
        /// reads as "Link".
        /// </summary>
        public string DisplayTypeText {
            get
            {
                switch (m_strDisplayType)
                {
                    case "L": return "Detail Page Link";
                    case "M": return "List Button";
                    case "B": return "Detail Page Button";
                    default: return "Link";
                }
            }
        }
        /// <summary>
        /// Reverse of DisplayTypeText for the three labels. Anything else returns the word "Link",
        /// not a code.
        /// </summary>
        public string SearchDisplayTypeText(string strKeyword) {
            switch (strKeyword)
            {
                case "Detail Page Link": return "L";
                case "List Button": return "M";
                case "Detail Page Button": return "B";
                default: return "Link";
            }
        }
        /// <summary>
        /// The application base URL up to and including the slash before "ftp/", as derived in
        /// SObject2Record.
        /// </summary>
        public string Server
        {
            get { return m_strServer; }
            set { m_strServer = value;}
        }
        /// <summary>
        /// The field and value that Attach.aspx fills. In Update links FieldName is always
        /// Parent__c.
        /// </summary>
        public string FieldName
        {
            get { return m_strFieldName; }
            set { m_strFieldName = value;}
        }
        public string FieldValue
        {
            get { return m_strFieldValue; }
            set { m_strFieldValue = value;}
        }
        public string Folder
        {
            get { return m_strFolder; }
            set { m_strFolder = value;}
        }
        public string ServerProfile
        {
            get { return m_strServerProfile; }
            set { m_strServerProfile = value;}
        }
    } // end of class AttachFTPLink
} // end of namespace
