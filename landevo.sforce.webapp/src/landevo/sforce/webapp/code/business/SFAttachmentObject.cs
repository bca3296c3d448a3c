/*
 * Reads FTP attachment records from Salesforce with SOQL and maps them to SFAttachmentObject
 * instances through SFBusiness.GetEObjects. Object and field API names come from
 * Package.GetAPIName for the service's package, falling back to PackageName.Salesforce when none
 * is set. Each query escapes the values it quotes through EscapeSoqlValue, and each lookup returns
 * null rather than an empty array when nothing matches.
 */
using System;
using System.Web.UI.WebControls;

namespace landevo.sforce.webapp.code.business
{
    public class SFAttachmentObject : landevo.platform.eObject
    {
        private string m_strLastVersionID;
        private string m_strSize;
        private string m_strBytes;
        private string m_strStatus;
        private string m_strLocalUploadId;

        public string LastVersionID
        {
            get { return m_strLastVersionID; }
            set { m_strLastVersionID = value; }
        }

        public string Size
        {
            get { return m_strSize; }
            set { m_strSize = value; }
        }

        public string Bytes
        {
            get { return m_strBytes; }
            set { m_strBytes = value; }
        }

        public string Status
        {
            get { return m_strStatus; }
            set { m_strStatus = value; }
        }

        public string LocalUploadId
        {
            get { return m_strLocalUploadId; }
            set { m_strLocalUploadId = value; }
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped. In the other order, the backslash
        /// added before a quote would itself be doubled, turning \' into \\' and closing the string
        /// literal. For O'Brien the result is O\'Brien; null passes through.
        /// </summary>
        private static String EscapeSoqlValue(String strValue)
        {
            if (strValue == null)
                return null;
            return strValue.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Finds attachments whose strFieldName field equals strFieldValue and whose Name equals
        /// strFileName. The field name goes into the query unescaped, as an identifier, so it must
        /// be a real field API name; only the two values are escaped.
        /// </summary>
        public static SFAttachmentObject[] GetAttachment(global::landevo.sforce.webapp.code.sforce.SFService service, String strFieldName, String strFieldValue, String strFileName)
        {
            PackageName package = PackageName.Salesforce;
            if (service != null && service.Package != null)
                package = service.Package.Name;

            global::landevo.sforce.webapp.Sforce.sObject[] sfdcAttachments = SFBusiness.Query(service, String.Format("Select Id, {4}, {5} From {3} Where {0} = '{1}' AND Name = '{2}'", strFieldName, EscapeSoqlValue(strFieldValue), EscapeSoqlValue(strFileName), Package.GetAPIName(ObjectName.FTPAttachment, package), Package.GetAPIName(FieldName.Status, package), Package.GetAPIName(FieldName.LocalUploadId, package)));

            global::landevo.platform.eObject[] eObjs = null;
            if (sfdcAttachments != null && sfdcAttachments.Length > 0)
                eObjs = SFBusiness.GetEObjects(sfdcAttachments, typeof(SFAttachmentObject), package);

            if (eObjs != null && eObjs.Length > 0)
                return (SFAttachmentObject[])eObjs;
            else
                return null;
        }

        /// <summary>
        /// Looks up one attachment by Id, selecting Name, Status, LocalUploadId and LastVersionID.
        /// </summary>
        public static SFAttachmentObject[] GetAttachmentById(global::landevo.sforce.webapp.code.sforce.SFService service, String strAttachId)
        {
            PackageName package = PackageName.Salesforce;
            if (service != null && service.Package != null)
                package = service.Package.Name;

            global::landevo.sforce.webapp.Sforce.sObject[] sfdcAttachments = SFBusiness.Query(service, String.Format("Select Id, Name, {2}, {3},{4} From {1} Where Id = '{0}'", EscapeSoqlValue(strAttachId), Package.GetAPIName(ObjectName.FTPAttachment, package), Package.GetAPIName(FieldName.Status, package), Package.GetAPIName(FieldName.LocalUploadId, package), Package.GetAPIName(FieldName.LastVersionID, package)));

            global::landevo.platform.eObject[] eObjs = null;
            if (sfdcAttachments != null && sfdcAttachments.Length > 0)
                eObjs = SFBusiness.GetEObjects(sfdcAttachments, typeof(SFAttachmentObject), package);

            if (eObjs != null && eObjs.Length > 0)
            {
                SFAttachmentObject[] sfAttachObjs = (SFAttachmentObject[])eObjs;
                // LocalUploadId on the first result is set again from the first raw record's
                // field, read as a String; any other elements keep what GetEObjects gave them.
                sfAttachObjs[0].LocalUploadId = SFBusiness.GetValue(sfdcAttachments[0].Any, Package.GetAPIName(FieldName.LocalUploadId, package), "String").ToString();
                return sfAttachObjs;
            }
            else
                return null;
        }


        /// <summary>
        /// Lists every attachment on one parent record. GetRelatedObjectField finds the FTP
        /// attachment field that relates to strParentID, and its Value is used as the filter field.
        /// With no such field, or no rows, the result is null.
        /// </summary>
        public static SFAttachmentObject[] GetAttachments(String strSFUrl, String strSFSessionID, PackageName ePackageName, String strParentID)
        {
            global::landevo.sforce.webapp.code.sforce.SFService service = global::landevo.sforce.webapp.code.sforce.SFService.GetServiceFromSession(strSFUrl, strSFSessionID);
            ListItem parentField = SFBusiness.GetRelatedObjectField(service, Package.GetAPIName(ObjectName.FTPAttachment, ePackageName), strParentID);

            if (parentField != null)
            {
                String strQuery = string.Format("Select {2},{3},{4},{5},{6} From {7} Where {0} = '{1}'", parentField.Value, EscapeSoqlValue(strParentID), Package.GetAPIName(FieldName.Name, ePackageName), Package.GetAPIName(FieldName.Id, ePackageName), Package.GetAPIName(FieldName.LastVersionID, ePackageName), Package.GetAPIName(FieldName.Size, ePackageName), Package.GetAPIName(FieldName.Bytes, ePackageName), Package.GetAPIName(ObjectName.FTPAttachment, ePackageName));
                global::landevo.sforce.webapp.Sforce.sObject[] sdfcAttachs = SFBusiness.Query(service, strQuery);
                global::landevo.platform.eObject[] attachs = null;
                if (sdfcAttachs != null && sdfcAttachs.Length > 0)
                    attachs = SFBusiness.GetEObjects(sdfcAttachs, typeof(SFAttachmentObject), ePackageName);

                if (attachs != null && attachs.Length > 0)
                    return (SFAttachmentObject[])attachs;
            }

            return null;
        }
    }
}
