using System;
using System.IO;
using landevo.net.storage;
using landevo.sforce.webapp;
using landevo.sforce.webapp.code;

namespace landevo.sforce.webapp.code
{
    /// <summary>
    /// Summary description for ManageMultiPartUploadCleaner
    /// </summary>
    public class ManageMultiPartUploadCleaner
    {
        //Auto Cleaner of the Multi Parts Uploader
        //delete respective blob on sf and cached directory
        public static void ClearExpiredMulripart(ServiceMember serviceMember)
        {
            // Unused in this method; the package name is resolved again in
            // DeleteAttachmentVersions, where field names depend on it.
            business.PackageName packageName = business.PackageName.Salesforce;
            if (serviceMember.service != null && serviceMember.service.Package != null)
                packageName = serviceMember.service.Package.Name;

            //try to get the settings for no to cleanup
            DateTime dtExpiredDate = DateTime.Now.AddDays(-7);
            // The default window is seven days; it applies when the setting is missing, empty, not
            // a number, zero or negative.
            string strDaysToCleanUp = "7";
            try
            {
                if (serviceMember.settings.NoOFDaysCleanUpSettings != null &&
                    serviceMember.settings.NoOFDaysCleanUpSettings.NoDaysToCleanUp != string.Empty)
                    strDaysToCleanUp = serviceMember.settings.NoOFDaysCleanUpSettings.NoDaysToCleanUp;

                // A non-numeric setting throws here, is logged, and the cutoff stays at the
                // seven-day default set above.
                int iNoOfDays = int.Parse(strDaysToCleanUp);
                if (iNoOfDays <= 0) iNoOfDays = 7;

                // The cutoff is that many days back from now, so a setting of "3" selects uploads
                // still in progress that are older than three days.
                dtExpiredDate = DateTime.Now.AddDays(-iNoOfDays);
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }

            // Only attachment versions still marked in progress and older than the cutoff are
            // returned, so recent uploads are not touched.
            Sforce.sObject[] arrAttachmentVersion = business.FTPAttachment.GetInProgressAttachmentVersion
                (serviceMember.service, dtExpiredDate);
            // Forced, so both the local temp folder and the attachment version record are deleted.
            DeleteAttachmentVersions(arrAttachmentVersion,serviceMember,true);           
        }

        //remove single attachment  which is cached
        public static void RemoveAttachmentVersions(ServiceMember serviceMember, string strAttachmentId)
        {
            // The versions are not forced for deletion: only the local temp folder is cleared and
            // the attachment records stay.
            Sforce.sObject[] arrAttachmentVersion = business.FTPAttachment.RetrieveAttachmentVersions
                (serviceMember.service,strAttachmentId);

            DeleteAttachmentVersions(arrAttachmentVersion, serviceMember, false);
        }

        //delete the cached contends of the TempFolder of the video, and blob version
        public static void DeleteAttachmentVersions(Sforce.sObject[] arrAttachmentVersion,ServiceMember serviceMember, bool bForce)
        {
            // The upload id field's API name differs per package, so the package must be known
            // before the fields are read.
            business.PackageName packageName = business.PackageName.Salesforce;
            if (serviceMember.service != null && serviceMember.service.Package != null)
                packageName = serviceMember.service.Package.Name;

            if (arrAttachmentVersion != null && arrAttachmentVersion.Length > 0)
            {
                foreach (Sforce.sObject attachmentVersion in arrAttachmentVersion)
                {
                    string strAttachmentVersionId = attachmentVersion.Id;
                    string strResuploadId = string.Empty;

                    // The upload id is taken from the extra XML fields of each record; if the
                    // field is absent the id stays empty.
                    foreach(System.Xml.XmlElement elem in attachmentVersion.Any)
                    {
                        if (elem.LocalName == business.Package.GetAPIName
                            (business.FieldName.Local_UploadId, packageName))
                            strResuploadId = elem.InnerText;
                    }

                    // The upload id starts as an empty string and is never null here, so a record
                    // without the field still reaches this block, but an empty id clears no folder.
                    if (strResuploadId != null && strAttachmentVersionId != null)
                    {
                        // The local temp folder is cleared before the record is deleted, so a
                        // failed record delete still leaves no temp files behind.
                        if (!string.IsNullOrEmpty(strResuploadId))
                            RemoveCachedMultiPart(strResuploadId);

                        //delete the attachment version only when force is true
                        if (bForce)
                        {
                            // The delete result is not checked; a failed delete leaves the record
                            // to be picked up on a later run.
                            Sforce.DeleteResult delResult = SFBusiness.DeleteObject
                                (serviceMember.service, strAttachmentVersionId);
                        }
                    }
                }
            }
        }

        //remvove cached multipart and directory
        //delete the cached contends of the directory
        public static void RemoveCachedMultiPart(string strLocalUploadId)
        {
            // The temp folder for an upload is named after its local upload id under the
            // application temp path.
            string strPath = Global.ApplicationTempPath + "/" + strLocalUploadId;
            try
            {
                if (Directory.Exists(strPath))
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(strPath);
                    // Only files at the top level are deleted; Directory.Delete without recursion
                    // throws if subfolders remain, and that error is only logged.
                    FileInfo[] fileList = dirInfo.GetFiles();
                    if (fileList != null && fileList.Length > 0)
                    {
                        for (int i = 0; fileList.Length > i; i++)
                        {
                            string delFilePath = strPath + "/" + fileList[i].Name;
                            if (File.Exists(delFilePath))
                                File.Delete(delFilePath);
                        }
                    }

                    //delete the directory
                    Directory.Delete(strPath);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so one bad folder does not stop the loop over
                // the remaining versions.
                Global.Log(ex, true);
            }
        }

    }
}
