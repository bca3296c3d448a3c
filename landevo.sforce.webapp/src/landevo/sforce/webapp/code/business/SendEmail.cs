/*
 * Reads email templates and folders from Salesforce through SOQL queries, and fills merge fields
 * in template text with values from a target record. Every query goes through SFBusiness.Query,
 * and each value placed inside quotes is first passed through EscapeSOQL. GetTemplates and
 * GetTemplateByID store their raw query result in the arrSObjects field, so an instance keeps the
 * last such result until the next call. ReplaceMergeFields works out which fields to query from
 * the object description, reads the target record once and then replaces each placeholder, using
 * GetThreadId for the thread placeholders. EmailTemplate and Task are record classes filled from
 * or sent as such objects.
 */
using System;
using landevo.platform;
using System.Web.UI.WebControls;
using landevo.controls;
using System.Collections.Generic;
using landevo.sforce.webapp.code.sforce;

namespace landevo.sforce.webapp.code.business
{
    public class SendEmail
    {
        /// <summary>
        /// Holds the rows of the last GetTemplates or GetTemplateByID query. GetTemplate uses a
        /// local array instead and leaves this unchanged. It starts as an empty array, not null.
        /// </summary>
        protected Sforce.sObject[] arrSObjects = new Sforce.sObject[0];

        public SendEmail()
        {
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped; in the other order, the backslash
        /// added before each quote would itself be doubled. Example: O'Brien becomes O\'Brien, and
        /// a\b becomes a\\b. Null comes back as null, which String.Format renders as an empty
        /// value.
        /// </summary>
        private static String EscapeSOQL(String strValue)
        {
            if (strValue == null)
                return strValue;
            return strValue.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Reads only active templates of type custom in the given folder. A null or empty folder
        /// id returns null without running a query.
        /// </summary>
        public EmailTemplate[] GetTemplates(SFService service, String strFolderId)
        {
            EmailTemplate[] arrTemplates = null;

            if (strFolderId != null && strFolderId != "")
            {
                
                String strSQL = String.Format("Select e.Body, e.HtmlValue, e.Id, e.Name, e.Subject, " + 
                    "e.TemplateType from EmailTemplate e where " + " " +
                    " (e.TemplateType ='custom') " +
                    " and  e.FolderId='{0}' and IsActive = true", EscapeSOQL(strFolderId));
                arrSObjects = SFBusiness.Query(service, strSQL);
                eObject[] arrObjs = SFBusiness.GetEObjects(arrSObjects, typeof(EmailTemplate), service.Package.Name);
                // The cast needs GetEObjects to have built an actual EmailTemplate[]; an eObject[]
                // with another element type would throw InvalidCastException.
                arrTemplates = (EmailTemplate[])arrObjs;
            }
            
            return arrTemplates;
        }

        /// <summary>
        /// Returns every row that matches the id, as an array. Unlike GetTemplates, an empty id is
        /// still queried; only null skips the query and returns null. Name is not among the
        /// selected columns.
        /// </summary>
        public EmailTemplate[] GetTemplate(SFService service, String strTemplateID)
        {
            EmailTemplate[] arrTemplates = null;

            Sforce.sObject[] arrTempSObjects = null;
            
            if (strTemplateID != null)
            {
                String strSQL = String.Format("Select e.Body, e.HtmlValue, e.Id, e.Subject, " +
                    "e.TemplateType from EmailTemplate e where " + " "+
                    " e.Id='{0}'", EscapeSOQL(strTemplateID));
                arrTempSObjects = SFBusiness.Query(service, strSQL);
                eObject[] arrObjs = SFBusiness.GetEObjects(arrTempSObjects, typeof(EmailTemplate), service.Package.Name);
                arrTemplates = (EmailTemplate[])arrObjs;
            }
            return arrTemplates;
        }

        /// <summary>
        /// Returns the Id of the first folder whose name equals strFolderName, so with several
        /// folders of the same name the first row returned wins. The result is "" when the name is
        /// empty, the service is null or no folder matches.
        /// </summary>
        public String GetFolderId(SFService service, String strFolderName)
        {
            String strFolderId = "";
            Sforce.sObject[] arrFolderSObjs = null;
            if (strFolderName != "" && service != null)
            {
                String strSQL = String.Format("Select f.Id from Folder f where f.Name = '{0}'", EscapeSOQL(strFolderName));
                arrFolderSObjs = SFBusiness.Query(service, strSQL);
                if (arrFolderSObjs.Length > 0)
                {
                    strFolderId = SFBusiness.GetValue(arrFolderSObjs[0].Any, "Id");
                }
            }
            return strFolderId;
        }

        /// <summary>
        /// Lists the name and Id of every folder the query returns. The result is null only when
        /// the service is null.
        /// </summary>
        public Sforce.sObject[] GetFolders(SFService service)
        {
            Sforce.sObject[] arrTempSObjects = null;

            if (service != null)
            {
                String strSQL = "Select f.Name, f.Id from Folder f";
                arrTempSObjects = SFBusiness.Query(service, strSQL);
            }
            return arrTempSObjects;
        }

        /// <summary>
        /// Works like the overload above, but keeps only folders whose Type equals strFolderType.
        /// </summary>
        public Sforce.sObject[] GetFolders(SFService service, String strFolderType)
        {
            Sforce.sObject[] arrTempSObjects = null;

            if (service != null)
            {
                String strSQL = String.Format("Select f.Name, f.Id from Folder f Where Type = '{0}'", EscapeSOQL(strFolderType));
                arrTempSObjects = SFBusiness.Query(service, strSQL);
            }
            return arrTempSObjects;
        }

        /// <summary>
        /// Returns null if the id matches no template.
        /// </summary>
        public EmailTemplate GetTemplateByID(SFService service, String strTemplateID)
        {
            EmailTemplate template = null;

            // A null or empty id also returns null, without a query. Unlike GetTemplate, this
            // selects Name but not Id or TemplateType, and it keeps only the first row.
            if (strTemplateID != null && strTemplateID != "")
            {
                String strSQL = String.Format("Select e.Body, e.Name, e.HtmlValue, e.Subject from EmailTemplate e where e.Id='{0}'", EscapeSOQL(strTemplateID));
                arrSObjects = SFBusiness.Query(service, strSQL);
                eObject[] arrObjs = SFBusiness.GetEObjects(arrSObjects, typeof(EmailTemplate), service.Package.Name);
                if (arrObjs != null && arrObjs.Length > 0)
                    template = (EmailTemplate)arrObjs[0];
            }
            return template;
        }


        /// <summary>
        /// Both ids need at least 15 characters, or Substring throws ArgumentOutOfRangeException.
        /// Only the first 15 characters of each id are used, so an id and any longer form that
        /// starts with the same 15 characters give the same result.
        /// </summary>
        public string GetThreadId(String strObjectId, String strOrgId)
        {
            strOrgId = strOrgId.Substring(0, 15);
            String strId = strObjectId.Substring(0, 15);
            // The layout is: ref:_, then org characters 0-4, then org characters 5-14 with zeros
            // removed, then ._, then record characters 0-4, then record characters 5-9 with zeros
            // removed, then record characters 10-14 kept as they are, then :ref. The last part
            // starts at index 10 because the org id is exactly 15 long at this point.
            String strThreadId = String.Format("ref:_{0}{1}._{2}{3}{4}:ref", strOrgId.Substring(0, 5),
                strOrgId.Substring(strOrgId.Length - 10, 10).Replace("0", ""),
                strId.Substring(0, 5),
                strId.Substring(strId.Length - 10, 10).Substring(0, 5).Replace("0", ""),
                strId.Substring(strOrgId.Length - 5, 5));
            return strThreadId;
        }

        //Replaces all the merge fields present
        //in the content with the field values
        //of the target record
        public String ReplaceMergeFields(SFService service, String strContent, String strTargetID, String strObjectType)
        {
            // Null or empty content is returned unchanged. Otherwise the work runs in three
            // stages: collect the names to query, read the target record once, then replace each
            // {!name} placeholder, which is the form every Replace call below uses.
            if (strContent != null && strContent != "")
            {
                String[] lstMergeFields = SFBusiness.GetSFMergeFields(strContent);
                // Maps a merge field to the relationship path that is actually queried for it.
                // Only custom reference fields get an entry, and the replacement stage reads their
                // values through this path instead of the field name.
                Dictionary<String, String> hsTbl = new Dictionary<string, string>();
                SFBusiness.ObjectModel objModel = SFBusiness.GetObjectModel(service, strObjectType, false);
                
                String strFields = "";
                String strReferenceFields = "";

                for (int i = 0; lstMergeFields != null && i < lstMergeFields.Length; i++)
                {
                    // The object prefix is stripped, so for strObjectType Case the merge field
                    // Case.Subject is checked as Subject against the object's queryable fields.
                    String strField = lstMergeFields[i].Replace(strObjectType + ".", "");
                    if (objModel.QueryableFields.Contains(strField))
                    {
                        String strTempValue = lstMergeFields[i];
                        
                        // Field descriptions are keyed in lower case, so the name is lowercased
                        // for the lookup.
                        if (objModel.HashFields!=null && objModel.HashFields.ContainsKey(strField.ToLower()))
                        {
                            Sforce.Field field = (objModel.HashFields[strField.ToLower()] as Sforce.Field);
                            if (field.custom && field.type.Equals(landevo.sforce.webapp.Sforce.fieldType.reference))
                            {
                                // A custom reference to Case is read through its CaseNumber, and a
                                // reference to anything else through Name. For Parent__c, the
                                // queried path becomes Parent__r.CaseNumber or Parent__r.Name.
                                if (field.referenceTo[0].ToLower() == "case")
                                {
                                    strTempValue = strField.Replace("__c", "__r.CaseNumber");
                                    // The same merge field may appear twice in the content, so
                                    // the entry is set rather than added.
                                    hsTbl[lstMergeFields[i]] = strTempValue;
                                }
                                else if (!hsTbl.ContainsKey(strTempValue))
                                {
                                    // This branch runs only when the merge field has no entry yet.
                                    // That keeps Add from throwing ArgumentException when the same
                                    // merge field appears twice.
                                    strTempValue = strField.Replace("__c", "__r.Name");
                                    hsTbl.Add(lstMergeFields[i], strTempValue);
                                }
                            }
                        }
                        // Plain fields are queried under their full merge field name, and
                        // reference fields under the path chosen above. The names are joined with
                        // commas for the SELECT clause.
                        if (strFields == "")
                            strFields = strTempValue;
                        else
                            strFields = strFields + "," + strTempValue;
                    }
                    else if (Global.MergeFieldMappings.ContainsKey(lstMergeFields[i]))
                    {
                        // A merge field that is not a queryable field of the object can still be
                        // read when the global mapping gives a query path for it. Its value is
                        // later read back through the same mapping.
                        String strValue = Global.MergeFieldMappings[lstMergeFields[i]];
                        
                        if (strFields == "")
                            strFields = strValue;
                        else
                            strFields = strFields + "," + strValue; ;
                    }
                }

                Sforce.DescribeSObjectResult objModelFields = objModel.Model;
                String[] strReferenceFieldNames = strReferenceFields.Split(',');

                foreach (Sforce.Field field in objModelFields.fields)
                {
                    if (field.type == Sforce.fieldType.reference)
                    {
                        String strRelationObjName = field.referenceTo[0];
                        if (strRelationObjName != "Group" && strRelationObjName != "User" && strRelationObjName != "RecordType")
                        {
                            for (int i = 0; i < strReferenceFieldNames.Length; i++)
                            {
                                if (strRelationObjName == strReferenceFieldNames[i].Split('.')[0])
                                {
                                    if (strFields == "")
                                        strFields = strObjectType + "." + strReferenceFieldNames[i];
                                    else
                                        strFields = strFields + "," + strObjectType + "." + strReferenceFieldNames[i];
                                    strReferenceFieldNames[i] = "";
                                }
                            }
                        }
                    }
                }

                String strNotExisting = Resources.SendMail.ReplaceNotExisting;

                // With nothing to query, no record is read. Thread_Id and Email_Thread
                // placeholders, matched case-insensitively, get a thread reference built from the
                // target id and the org id, and every other placeholder is removed.
                if (strFields == null || strFields == "")
                {

                    for (int i = 0; lstMergeFields != null && i < lstMergeFields.Length; i++)
                    {
                        String strVal = "";
                        String strFld = lstMergeFields[i].Replace(strObjectType + ".", "");
                        if (String.Compare(strFld, "Thread_Id", true) == 0 || String.Compare(strFld, "Email_Thread", true) == 0)
                        {
                            String strOrgId = SFBusiness.GetOrgID(service);
                            strVal = GetThreadId(strTargetID, strOrgId);
                        }

                        strContent = strContent.Replace("{!" + lstMergeFields[i] + "}", strVal);
                    }

                    for (int i = 0; i < strReferenceFieldNames.Length; i++)
                    {
                        if (strReferenceFieldNames[i] != null && strReferenceFieldNames[i] != "")
                            strContent = strContent.Replace("{!" + strReferenceFieldNames[i] + "}", strNotExisting);

                    }
                }
                else
                {
                    // For object Case with merge fields Case.Subject and a custom reference
                    // Parent__c, this becomes Select Case.Subject,Parent__r.Name from Case where
                    // Id= followed by the quoted target id.
                    String strSQL = String.Format("Select {1} from {2} where Id='{0}'", EscapeSOQL(strTargetID), strFields, strObjectType);

                    Sforce.sObject[] arrDetails = SFBusiness.Query(service, strSQL);

                    // Values come from the first returned row only. Each placeholder is filled, in
                    // this order of precedence, from the hsTbl path, the plain field name, the
                    // global mapping or a thread reference. A merge field that matches none of
                    // these is removed.
                    if (arrDetails != null && arrDetails.Length != 0)
                    {
                        for (int i = 0; i < lstMergeFields.Length; i++)
                        {
                            String strVal = "";
                            String strFldName = lstMergeFields[i].Replace(strObjectType + ".", "");
                            if (objModel.QueryableFields.Contains(strFldName))
                            {
                                if (hsTbl.ContainsKey(lstMergeFields[i]))
                                {
                                    strVal = SFBusiness.GetValue(arrDetails[0].Any, hsTbl[lstMergeFields[i]]);
                                }
                                else
                                {
                                    strVal = SFBusiness.GetValue(arrDetails[0].Any, strFldName);
                                }
                            }
                            else if (Global.MergeFieldMappings.ContainsKey(lstMergeFields[i]))
                            {
                                strVal = SFBusiness.GetValue(arrDetails[0].Any, Global.MergeFieldMappings[lstMergeFields[i]]);
                            }
                            else if (String.Compare(strFldName, "Thread_Id", true) == 0 || String.Compare(strFldName, "Email_Thread", true) == 0)
                            {
                                String sOrgId = SFBusiness.GetOrgID(service);
                                strVal = GetThreadId(strTargetID, sOrgId);
                            }
                            strContent = strContent.Replace("{!" + lstMergeFields[i] + "}", strVal);
                        }
                        for (int i = 0; i < strReferenceFieldNames.Length; i++)
                        {
                            if (strReferenceFieldNames[i] != null && strReferenceFieldNames[i] != "")
                                strContent = strContent.Replace("{!" + strReferenceFieldNames[i] + "}", strNotExisting);

                        }
                    }
                    else if (lstMergeFields != null && lstMergeFields.Length != 0)
                    {
                        // No record matched the id, so every placeholder is removed and the rest
                        // of the text is kept.
                        for (int i = 0; i < lstMergeFields.Length; i++)
                            strContent = strContent.Replace("{!" + lstMergeFields[i] + "}", "");
                    }
                }
            }
            return strContent;
        }
    }

    /// <summary>
    /// Template record built by GetEObjects from query rows. Its property names match the selected
    /// columns Body, HtmlValue, Subject and TemplateType. Error is never selected by the queries
    /// here, so it stays empty unless something sets it.
    /// </summary>
    public class EmailTemplate : eObject
    {
        private String m_strHtmlValue = "";
        public String HtmlValue
        {
            get
            {
                return m_strHtmlValue;
            }
            set
            {
                m_strHtmlValue = value;
            }
        }

        private String m_strSubject = "";
        public String Subject
        {
            get
            {
                return m_strSubject;
            }
            set
            {
                m_strSubject = value;
            }
        }

        private String m_strTemplateType = "";
        public String TemplateType
        {
            get
            {
                return m_strTemplateType;
            }
            set
            {
                m_strTemplateType = value;
            }
        }

        private String m_strBody = "";
        public String Body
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

        private String m_strError = "";
        public String Error
        {
            get
            {
                return m_strError;
            }
            set
            {
                m_strError = value;
            }
        }

    }
    #region Task eObject

    /// <summary>
    /// Task record whose defaults matter when a new one is saved without setting them: ActivityDate
    /// is the date the object was created and Status is Completed. ReminderDateTime is held as a
    /// string, not a DateTime.
    /// </summary>
    public class Task : eObject
    {
        private String m_strAccountId = "";
        public String AccountId
        {
            get
            {
                return m_strAccountId;
            }
            set
            {
                m_strAccountId = value;
            }
        }

        private DateTime dt_strActivityDate = System.DateTime.Today;
        public DateTime ActivityDate
        {
            get
            {
                return dt_strActivityDate;
            }
            set
            {
                dt_strActivityDate = value;
            }
        }

        private String m_strCommentSummary__c = "";
        public String CommentSummary__c
        {
            get
            {
                return m_strCommentSummary__c;
            }
            set
            {
                m_strCommentSummary__c = value;
            }
        }

        private String m_strDescription = "";
        public String Description
        {
            get
            {
                return m_strDescription;
            }
            set
            {
                m_strDescription = value;
            }
        }

        private String m_strPriority = "";
        public String Priority
        {
            get
            {
                return m_strPriority;
            }
            set
            {
                m_strPriority = value;
            }
        }

        private String m_strReminderDateTime = "";
        public String ReminderDateTime
        {
            get
            {
                return m_strReminderDateTime;
            }
            set
            {
                m_strReminderDateTime = value;
            }
        }

        private String m_strStatus = "Completed";
        public String Status
        {
            get
            {
                return m_strStatus;
            }
            set
            {
                m_strStatus = value;
            }
        }

        private String m_strSubject = "";
        public String Subject
        {
            get
            {
                return m_strSubject;
            }
            set
            {
                m_strSubject = value;
            }
        }

        private String m_strWhoId = "";
        public String WhoId
        {
            get
            {
                return m_strWhoId;
            }
            set
            {
                m_strWhoId = value;
            }
        }

        private String m_strWhatId = "";
        public String WhatId
        {
            get
            {
                return m_strWhatId;
            }
            set
            {
                m_strWhatId = value;
            }
        }

    }

    #endregion
}
