/*
 * Downloads a list of attachment records from Salesforce into a per-ID temp folder, uploads each
 * one through FTPAttachment and records the outcome, either on a background thread or
 * synchronously for a push-topic event. GetCurrent keeps one MigratorData per ID in
 * Global.ThreadCache together with its ThreadInfo, so requests that share an ID share its state.
 * SetData must run first to supply the records, user, comment and Salesforce session.
 * StartMigration then runs MigrateAttachments on a thread, while CancelMigration and
 * GetMigrationProgress flag or read the same instance. Both migration paths charge successful
 * records and their size to the subscription when they finish.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using landevo.platform;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using landevo.utils;
using System.Threading;
using System.Data;
using landevo.db;
using System.Web.UI.WebControls;
using landevo.cache;
using landevo.sforce.webapp.Sforce;
using System.Web;
using Salesforce.StreamingAPI;


namespace landevo.sforce.webapp.code.business
{
    public class MigratorData
    {
        /// <summary>
        /// Written by CancelMigration on a request thread and read by the worker only at the start
        /// of each record, so a cancel never interrupts a file that is already being moved.
        /// </summary>
        private bool m_bCancelled = false;
        private Customer m_custUser = null;
        private bool m_bInProgress = false;
        /// <summary>
        /// One instance for the object's lifetime; GetMigrationProgress and Progress return it
        /// directly, so pollers see the worker's updates as they are made.
        /// </summary>
        private MigrationProgress m_mpProgress = new MigrationProgress();
        /// <summary>
        /// Set only when a run fails outside the per-record handling; exposed through Last.
        /// </summary>
        private System.Exception m_exLast = null;

        private String m_strID = null;
        private SFAttachment[] m_arrSFAttachments = null;
        private String m_strComment = "";
        private String m_strSFUrl = "";
        /// <summary>
        /// Copied from the caller's service by SetData, so each record can rebuild its own service
        /// with SFService.GetServiceFromSession.
        /// </summary>
        private String m_strSFSessionID = "";
        private String m_strOrgID = null;
        /// <summary>
        /// The cache entry that owns this object; it also holds the Thread that StartMigration
        /// creates and reuses.
        /// </summary>
        private ThreadInfo m_tiThreadInfo = null;

        public MigratorData()
        {
        }

        public MigratorData(String strID, ThreadInfo threadInfo)
        {
            m_tiThreadInfo = threadInfo;
            m_strID = strID;
        }


        /// <summary>
        /// Returns the MigratorData cached under strID, creating a ThreadInfo and a MigratorData
        /// and storing them in Global.ThreadCache on first use. A null or empty ID returns null,
        /// and the static wrappers below use the result without a check, so they need a non-empty
        /// ID.
        /// </summary>
        public static MigratorData GetCurrent(String strID)
        {
            if (strID != null && strID.Length > 0)
            {
                ThreadInfo threadInfo = (ThreadInfo)Global.ThreadCache[strID];
                if(threadInfo == null)
                {
                    threadInfo = new ThreadInfo();
                    threadInfo.Data = new MigratorData(strID, threadInfo);
                    Global.ThreadCache[strID] = threadInfo;
                }
                return (MigratorData)threadInfo.Data;
            }
            else
                return null;
        }

        public bool Cancelled
        {
            get { return m_bCancelled; }
        }

        public Customer User
        {
            get { return m_custUser; }
            set { m_custUser = value; }
        }

        /// <summary>
        /// The static entry points look up the instance by ID through GetCurrent and delegate to
        /// it.
        /// </summary>
        public static eError StartMigration(String strID)
        {
            MigratorData mdCurrent = GetCurrent(strID);
            return mdCurrent.StartMigration();
        }

        public static eError CancelMigration(String strID)
        {
            MigratorData mdCurrent = GetCurrent(strID);
            return mdCurrent.CancelMigration();
        }

        public static MigrationProgress GetMigrationProgress(String strID)
        {
            MigratorData mdCurrent = GetCurrent(strID);
            return mdCurrent.m_mpProgress;
        }


        /// <summary>
        /// Starts MigrateAttachments on a thread when there are records. A missing or stopped
        /// thread is replaced with a new one and only an unstarted thread is started, so a call
        /// while a run is alive starts nothing. User must already be set, since its OrgID loads the
        /// file-name settings.
        /// </summary>
        public eError StartMigration()
        {
            eError err = new eError();
            FileNameSettings fns = FileNameSettings.GetSettings(User.OrgID) as FileNameSettings;
            if (SFAttachments != null && SFAttachments.Length > 0)
            {
                if (ThreadInfo.Thread == null || ThreadInfo.Thread.ThreadState == System.Threading.ThreadState.Stopped)
                    ThreadInfo.Thread = new Thread(new ThreadStart(MigrateAttachments));

                if (ThreadInfo.Thread.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    ThreadInfo.Thread.Start();
                    err.ErrorCode = ErrorCode.NoError;
                    err.ErrorMessage = String.Format(Resources.ProgressStatus.MigrationThreadStarted);
                }
                else if (!fns.IsDuplicateFileNameAllowed)
                {
                    // Reached when the thread exists but is not unstarted and duplicate names are
                    // not allowed; with duplicates allowed this branch is skipped and err comes
                    // back with no code or message set here.
                    err.ErrorCode = ErrorCode.AttachmentExists;
                    err.ErrorMessage = String.Format(Resources.ProgressStatus.ThreadState, ThreadInfo.Thread.ThreadState);
                }



            }
            else
            {
                // No records were supplied by SetData, so no thread is touched.
                err.ErrorCode = ErrorCode.MissingParameter;
                err.ErrorMessage = Resources.Errors.NoRecordsFoundForMigration;
            }

            return err;
        }

        /// <summary>
        /// Only raises the flag; the worker reads m_bCancelled before its next record. It reads
        /// ThreadInfo.Thread without a null check, so a thread must exist. A thread that is not
        /// alive gets MissingParameter, with its state in the message.
        /// </summary>
        public eError CancelMigration()
        {
            eError err = new eError();
            if (m_tiThreadInfo.Thread.IsAlive)
            {
                m_bCancelled = true;
                err.ErrorMessage = Resources.Status.CancelRequestSent;
            }
            else
            {

                err.ErrorCode = ErrorCode.MissingParameter;
                err.ErrorMessage = String.Format(Resources.Errors.CancelRequestOnlyForRunningThread, m_tiThreadInfo.Thread.ThreadState);
            }
            return err;
        }

        public bool InProgress
        {
            get { return m_bInProgress; }
        }

        /// <summary>
        /// Builds the local path for an attachment and keeps it inside the download folder.
        /// GetFullPath resolves any .. segments, and the result must start with the folder plus a
        /// separator (compared ignoring case) and be longer than it. For folder C:\tmp\abc, a.txt
        /// gives C:\tmp\abc\a.txt, ..\a.txt resolves to C:\tmp\a.txt and throws, and an empty name
        /// resolves to the folder itself and throws.
        /// </summary>
        private static String GetDownloadFilePath(String strDownloadFolder, String strFileName)
        {
            // Trimming and then adding one separator makes the base end in exactly one separator,
            // so a sibling folder such as C:\tmp\abc2 does not pass the prefix test.
            String strBase = System.IO.Path.GetFullPath(strDownloadFolder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            String strFile = System.IO.Path.GetFullPath(strDownloadFolder + System.IO.Path.DirectorySeparatorChar + strFileName);
            if (!strFile.StartsWith(strBase, StringComparison.OrdinalIgnoreCase) || strFile.Length == strBase.Length)
                throw new ArgumentException(Resources.Errors.InvalidCharactersFoundInFileName + strFileName);
            return strFile;
        }

        /// <summary>
        /// Thread body started by StartMigration. It processes SFAttachments in order, writes a
        /// status into each SFAttachment and progress into m_mpProgress, and catches failures per
        /// record so one bad attachment does not stop the rest.
        /// </summary>
        private void MigrateAttachments()
        {
            String strDownloadFolder = null;
            int iSuccessCount = 0;
            int iTotalKB = 0;

            Subscription subs = null;
            try
            {
                subs = Business.GetSubscription(User, PackageName.FTPAttachmentsTool);
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subs, typeof(FTPAttachmentsSettings));
                FileNameSettings fns = settings.FileNameSettings;

                // Resets the flags and counters for this run; clearing m_bCancelled here discards
                // any cancel requested before the thread reached this point.
                m_bInProgress = true;
                m_mpProgress.InProgress = true;
                m_mpProgress.Cancelled = false;
                m_bCancelled = false;
                m_mpProgress.TotalRecords = SFAttachments.Length;
                m_mpProgress.RecordsProcessed = 0;

                int iErrorCount = 0;
                // The ID is appended directly to Global.ApplicationTempPath, giving each ID its
                // own folder.
                strDownloadFolder = Global.ApplicationTempPath + this.ID;

                if (!Directory.Exists(strDownloadFolder))
                    Directory.CreateDirectory(strDownloadFolder);

                foreach (SFAttachment sfAttachment in SFAttachments)
                {
                    try
                    {
                        // Evaluation subscriptions stop once stored records plus this run's
                        // successes reach MaxRecords. With MaxRecords 10 and UsedRecords 8, two
                        // successes make 8 + 2 = 10, which is not below 10, so the loop ends
                        // before the third record. Failed records do not count.
                        if (subs.IsEval)
                        {
                            if (!((subs.UsedRecords + iSuccessCount) < subs.MaxRecords))
                            {
                                m_mpProgress.OverallStatus = UI.Text2HtmlError(Resources.ProgressStatus.ExceededMaxRecords);
                                // A break from inside try still runs the finally below, so this
                                // unprocessed record is counted in RecordsProcessed and
                                // OverallStatus is overwritten with the count message.
                                break;
                            }
                        }

                        //check if Cancel is requested
                        if (m_bCancelled)
                        {
                            // Appends to whatever status is current; the Cancelled flag on
                            // m_mpProgress lets pollers see the cancel.
                            m_mpProgress.OverallStatus += Resources.ProgressStatus.Cancelled;
                            m_mpProgress.Cancelled = true;
                            break;
                        }

                        // Per-record progress is one shared UploadInfo, reset to 0 here and set to
                        // 100 on every outcome below.
                        m_mpProgress.CurrentRecordProgress.Progress = 0;
                        m_mpProgress.CurrentRecordProgress.ProgressStatus = String.Format(Resources.ProgressStatus.StartedMigratingAttachment, sfAttachment.FileName, landevo.utils.File.FriendlySize(sfAttachment.FileSize));

                        // A fresh service is built from the stored URL and session for each
                        // record.
                        SFService service = SFService.GetServiceFromSession(SFUrl, SFSessionID);
                        eError err = new eError();
                        // Starts as GenericError, so the outcome is a failure unless AttachFile's
                        // result or the invalid-name branch replaces it.
                        err.ErrorCode = ErrorCode.GenericError;


                        sObject sfAttachmentObj = SFAttachment.GetAttachment(SFUrl, SFSessionID, sfAttachment.ID);

                        String strFileName = sfAttachment.FileName;
                        String characterSequence = "";

                        // When the allow/deny mode is not Deny and a character list exists, the
                        // pattern matches any run of characters outside the base set plus
                        // fns.Characters. That list is inserted into the character class as is, so
                        // regex-special characters in it keep their regex meaning. Otherwise the
                        // pattern is a single ~, so only names that contain a tilde are rejected.
                        if (fns.CharacterAllowDeny!="Deny" && fns.Characters != null)
                        {
                            if (fns != null || fns.Characters != "")
                                characterSequence = @"[^ :a-zA-Z0-9_,./\\\-)(Ä-Ý\[\]" + fns.Characters + @"]+";
                            else
                                characterSequence = @"[^ :a-zA-Z0-9_,./\\\-)(Ä-Ý\[\]]+";
                        }
                        else
                            characterSequence = "~";

                        // Any match rejects the file before download, and m.Value, the first
                        // offending run, is appended to the error message. For a#1.txt with an
                        // empty character list, # is outside the set, so the match is #.
                        Match m = Regex.Match(strFileName, characterSequence);

                        if (m.Success)
                        {
                            m_mpProgress.CurrentRecordProgress.ProgressStatus = Resources.ProgressStatus.InvalidCharactersInFileName;
                            m_mpProgress.CurrentRecordProgress.Progress = 100;
                            err.ErrorCode = ErrorCode.InvalidAttachFile;
                            err.ErrorMessage = Resources.Errors.InvalidCharactersFoundInFileName + m.Value;
                        }
                        else
                        {
                            // Throws for names that resolve outside the folder; the catch below
                            // records that as this record's error.
                            String strFile = GetDownloadFilePath(strDownloadFolder, strFileName);

                            // The Body field is read with the base64 type and cast to a byte
                            // array, so the whole file is held in memory before it is written to
                            // disk.
                            byte[] abBody = (byte[])SFBusiness.GetValue(sfAttachmentObj.Any, "Body", "base64");

                            System.IO.File.WriteAllBytes(strFile, abBody);

                            m_mpProgress.CurrentRecordProgress.ProgressStatus = Resources.ProgressStatus.DownloadedFromSalesforce;

                            //Upload the attachment from the local drive
                            FTPAttachment oFTPAttachment = new FTPAttachment();
                            oFTPAttachment.Comment = Comment;
                            // Links the uploaded file to the same parent record, through the field
                            // named on the source attachment.
                            oFTPAttachment.Parents = new FTPAttachmentParent[] { new FTPAttachmentParent(sfAttachment.FieldName, sfAttachment.ParentID) };
                            oFTPAttachment.File = strFile;
                            oFTPAttachment.Folder = sfAttachment.Folder;
                            oFTPAttachment.ServerProfile = sfAttachment.ServerProfile;
                            oFTPAttachment.IsPublic = false;

                            // With UseSalesforceDefaults, creator and creation date are copied
                            // from the source attachment; the last-modified date is copied only
                            // when it is later than the creation date.
                            if (settings != null && settings.MigratorSettings.SalesforceUserProfile.UseSalesforceDefaults)
                            {
                                DateTime dtCreatedDate = (DateTime)SFBusiness.GetValue(sfAttachmentObj.Any, "CreatedDate", "datetime");
                                DateTime dtLastModifiedDate = (DateTime)SFBusiness.GetValue(sfAttachmentObj.Any, "LastModifiedDate", "datetime");

                                oFTPAttachment.CreatedById = SFBusiness.GetValue(sfAttachmentObj.Any, "CreatedById");
                                oFTPAttachment.CreatedDate = dtCreatedDate;
                                oFTPAttachment.LastModifiedById = SFBusiness.GetValue(sfAttachmentObj.Any, "LastModifiedById");

                                if (dtCreatedDate < dtLastModifiedDate)
                                    oFTPAttachment.LastModifiedDate = dtLastModifiedDate;
                            }

                            // Sharing the UploadInfo makes anything AttachFile writes to it
                            // visible to pollers of m_mpProgress.
                            oFTPAttachment.UploadInfo = m_mpProgress.CurrentRecordProgress;
                            err = oFTPAttachment.AttachFile(User, service, OrgID);

                            // The local copy is removed whatever AttachFile returned; a failed
                            // delete is only logged and does not change the record's outcome.
                            try
                            {
                                System.IO.File.Delete(strFile);
                            }
                            catch (Exception ex)
                            {
                                Global.Log(ex, true);
                            }
                        }

                        if (err.Success || err.ErrorCode == ErrorCode.Notification) // an attach done reports a Notification
                        {
                            iSuccessCount++;
                            // Integer division rounds down per file: 2500 bytes adds 2 KB, and a
                            // 900-byte file adds 0.
                            iTotalKB += (int)sfAttachment.FileSize / 1024;
                            m_mpProgress.CurrentRecordProgress.Progress = 100;

                            //Delete the record from the Salesforce FTP Attachment
                            DeleteResult dr = SFBusiness.DeleteObject(service, sfAttachment.ID);
                            // The source record is deleted only after a successful attach; if that
                            // delete fails, the upload stands and the status shows the delete
                            // errors.
                            if (dr.success)
                                sfAttachment.Status = Resources.ProgressStatus.SuccessProcessing;
                            else
                            {
                                sfAttachment.Status = String.Format(Resources.ProgressStatus.ErrorProcessing, SFBusiness.GetErrorMessage(dr.errors));
                            }
                        }
                        else
                        {
                            m_mpProgress.CurrentRecordProgress.Progress = 100;
                            iErrorCount++;

                            // AttachmentExists gets its own status text; every other error message
                            // is HTML-encoded before it goes into the status.
                            switch (err.ErrorCode)
                            {
                                case ErrorCode.AttachmentExists:
                                    sfAttachment.Status = String.Format(Resources.ProgressStatus.AlreadyExists, err.ErrorMessage);
                                    break;
                                default:
                                    sfAttachment.Status = String.Format(Resources.ProgressStatus.ErrorProcessing, HttpUtility.HtmlEncode(err.ErrorMessage));
                                    break;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception in this record counts as an error; the logged text,
                        // prefixed with the current time, is HTML-encoded into the status.
                        iErrorCount++;
                        m_mpProgress.CurrentRecordProgress.Progress = 100;
                        m_mpProgress.CurrentRecordProgress.ProgressStatus = ex.Message;
                        sfAttachment.Status = String.Format(Resources.ProgressStatus.ErrorProcessing, "[" + DateTime.Now.ToString() + "] " + HttpUtility.HtmlEncode(Global.Log(ex, true)));
                    }
                    finally
                    {
                        // Runs for every record, including the one at which a break leaves the
                        // loop, and replaces OverallStatus with the running count.
                        m_mpProgress.RecordsProcessed++;
                        m_mpProgress.OverallStatus = String.Format(Resources.ProgressStatus.RecordsProcessed, m_mpProgress.RecordsProcessed, m_mpProgress.TotalRecords);
                    }
                }

                // The final summary replaces the count message only when the count has reached the
                // total.
                if (m_mpProgress.RecordsProcessed == m_mpProgress.TotalRecords)
                {
                    if (iErrorCount > 0)
                        m_mpProgress.OverallStatus = String.Format(Resources.ProgressStatus.ProcessingCompleteWithErrors, String.Format(Resources.ProgressStatus.CompleteWithErrorsMessage, iErrorCount, m_mpProgress.TotalRecords));
                    else
                        m_mpProgress.OverallStatus = Resources.ProgressStatus.SuccessProcessing;
                }
            }
            catch (System.Exception ex)
            {
                // A failure outside the per-record handling, such as loading the subscription or
                // creating the folder, ends the run; it is kept in m_exLast and shown as the
                // overall status.
                m_exLast = ex;
                m_mpProgress.OverallStatus = String.Format(Resources.ProgressStatus.ErrorProcessing, Global.Log(ex, true));
            }
            finally
            {
                try
                {
                    // Usage is charged even if the run ended early, but only for successful
                    // records: UsedRecords grows by the success count and UsedBandwidth by the
                    // summed KB. A failure saving the subscription is logged and swallowed, so the
                    // flags below are still cleared.
                    if (subs != null)
                    {
                        if (iSuccessCount > 0)
                        {
                            subs.UsedBandwidth += iTotalKB;
                            subs.UsedRecords += iSuccessCount;

                            Business.Update(subs, User);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Global.Log(ex, true);
                }

                // Cleared last, so SetData accepts new data only after the run has fully finished.
                m_bInProgress = false;
                m_mpProgress.InProgress = false;
            }
        }

        /// <summary>
        /// Runs the same download-and-attach steps synchronously for a push-topic background
        /// process and returns the result for the last attachment reached. Unlike
        /// MigrateAttachments it applies no file-name character check, does not check for cancel,
        /// does not reset the progress counters or flags and does not delete the source records. It
        /// reports through ThreadProgressPercent checkpoints and the push-topic record's Status and
        /// Comment.
        /// </summary>
        public eError StartMigrationProcess(landevo.sforce.webapp.tools.FTPAttachments.BackgroundProcess PushTopicObject)
        {
            String strDownloadFolder = null;
            int iSuccessCount = 0;
            int iTotalKB = 0;
            eError eResult = new eError();
            // Starts as GenericError, so an empty SFAttachments list returns GenericError with no
            // message.
            eResult.ErrorCode = ErrorCode.GenericError;
            Subscription subs = null;
            try
            {
                subs = Business.GetSubscription(User, PackageName.FTPAttachmentsTool);
                FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subs, typeof(FTPAttachmentsSettings));
                FileNameSettings fns = FileNameSettings.GetSettings(User.OrgID) as FileNameSettings;
                // Percentages are fixed strings set at checkpoints; each further record sets them
                // again from 45 up to 65, so the value can drop between records.
                PushTopicObject.ThreadProgressPercent = "32";

                int iErrorCount = 0;
                strDownloadFolder = Global.ApplicationTempPath + this.ID;

                if (!Directory.Exists(strDownloadFolder))
                    Directory.CreateDirectory(strDownloadFolder);
                PushTopicObject.ThreadProgressPercent = "38";
                foreach (SFAttachment sfAttachment in SFAttachments)
                {
                    try
                    {
                        // Same evaluation limit as MigrateAttachments, but here the run also
                        // returns BackupTooBig with a message.
                        if (subs.IsEval)
                        {
                            if (!((subs.UsedRecords + iSuccessCount) < subs.MaxRecords))
                            {
                                m_mpProgress.OverallStatus = UI.Text2HtmlError(Resources.ProgressStatus.ExceededMaxRecords);
                                eResult.ErrorMessage = "You have Execeeded maximum limits of attachments in evaluation period";
                                eResult.ErrorCode = ErrorCode.BackupTooBig;
                                break;
                            }
                        }
                        PushTopicObject.ThreadProgressPercent = "45";
                        SFService service = SFService.GetServiceFromSession(SFUrl, SFSessionID);

                        sObject sfAttachmentObj = SFAttachment.GetAttachment(SFUrl, SFSessionID, sfAttachment.ID);

                        String strFileName = sfAttachment.FileName;

                        // Still throws for names that resolve outside the download folder, which
                        // the per-record catch records as an error.
                        String strFile = GetDownloadFilePath(strDownloadFolder, strFileName);

                        byte[] abBody = (byte[])SFBusiness.GetValue(sfAttachmentObj.Any, "Body", "base64");

                        System.IO.File.WriteAllBytes(strFile, abBody);
                        PushTopicObject.ThreadProgressPercent = "49";
                        m_mpProgress.CurrentRecordProgress.ProgressStatus = Resources.ProgressStatus.DownloadedFromSalesforce;

                        //Upload the attachment from the local drive
                        FTPAttachment oFTPAttachment = new FTPAttachment();
                        oFTPAttachment.Comment = Comment;
                        oFTPAttachment.Parents = new FTPAttachmentParent[] { new FTPAttachmentParent(sfAttachment.FieldName, sfAttachment.ParentID) };
                        oFTPAttachment.File = strFile;
                        oFTPAttachment.Folder = sfAttachment.Folder;
                        oFTPAttachment.ServerProfile = sfAttachment.ServerProfile;
                        oFTPAttachment.IsPublic = false;

                        if (settings != null && settings.MigratorSettings.SalesforceUserProfile.UseSalesforceDefaults)
                        {
                            DateTime dtCreatedDate = (DateTime)SFBusiness.GetValue(sfAttachmentObj.Any, "CreatedDate", "datetime");
                            DateTime dtLastModifiedDate = (DateTime)SFBusiness.GetValue(sfAttachmentObj.Any, "LastModifiedDate", "datetime");

                            oFTPAttachment.CreatedById = SFBusiness.GetValue(sfAttachmentObj.Any, "CreatedById");
                            oFTPAttachment.CreatedDate = dtCreatedDate;
                            oFTPAttachment.LastModifiedById = SFBusiness.GetValue(sfAttachmentObj.Any, "LastModifiedById");

                            if (dtCreatedDate < dtLastModifiedDate)
                                oFTPAttachment.LastModifiedDate = dtLastModifiedDate;
                        }

                        oFTPAttachment.UploadInfo = m_mpProgress.CurrentRecordProgress;
                        // eResult is replaced on each record, so the value returned describes only
                        // the last attachment reached.
                        eResult = oFTPAttachment.AttachFile(User, service, OrgID);
                        // The push-topic record ID is added to StreamingAPIMain.recordIdToUpdate
                        // after every attach attempt, before its status is set below.
                        StreamingAPIMain.recordIdToUpdate.Add(PushTopicObject.pushTopicObject.RecordID);
                        if (eResult.Success == false && eResult.ErrorCode != ErrorCode.Notification) // an attach done reports a Notification
                        {
                            // InvalidCharactersInFileName marks the record Excluded and any other
                            // failure marks it Error, with the error message as its comment.
                            if (eResult.ErrorCode == ErrorCode.InvalidCharactersInFileName)
                                PushTopicObject.pushTopicObject.Status = "Excluded";
                            else
                                PushTopicObject.pushTopicObject.Status = "Error";
                            PushTopicObject.pushTopicObject.Comment = eResult.ErrorMessage;
                        }
                        else
                        {
                            PushTopicObject.pushTopicObject.Status = "Completed";
                            PushTopicObject.pushTopicObject.Comment = "Successfully Migrated";
                        }
                        PushTopicObject.ThreadProgressPercent = "50";
                        try
                        {
                            System.IO.File.Delete(strFile);
                        }
                        catch (Exception ex)
                        {
                            Global.Log(ex, true);
                        }

                        // Only successes and Notification results are charged to the subscription
                        // in the finally block.
                        if (eResult.Success || eResult.ErrorCode == ErrorCode.Notification)
                        {
                            iSuccessCount++;
                            iTotalKB += (int)sfAttachment.FileSize / 1024;
                            m_mpProgress.CurrentRecordProgress.Progress = 100;
                        }
                        else
                        {
                            PushTopicObject.ThreadProgressPercent = "60";
                            iErrorCount++;
                            sfAttachment.Status = String.Format(Resources.ProgressStatus.ErrorProcessing, HttpUtility.HtmlEncode(eResult.ErrorMessage));
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // An exception leaves eResult as it was, so the returned value does not
                        // show it; the status on the attachment records it instead.
                        iErrorCount++;
                        m_mpProgress.CurrentRecordProgress.Progress = 100;
                        m_mpProgress.CurrentRecordProgress.ProgressStatus = ex.Message;
 
                        sfAttachment.Status = String.Format(Resources.ProgressStatus.ErrorProcessing, "[" + DateTime.Now.ToString() + "] " + HttpUtility.HtmlEncode(Global.Log(ex, true)));
                    }
                    finally
                    {
                        m_mpProgress.RecordsProcessed++;
                        m_mpProgress.OverallStatus = String.Format(Resources.ProgressStatus.RecordsProcessed, m_mpProgress.RecordsProcessed, m_mpProgress.TotalRecords);
                    }
                    PushTopicObject.ThreadProgressPercent = "65";
                }

                // RecordsProcessed and TotalRecords are not reset in this method, so this
                // comparison uses whatever m_mpProgress held before, plus this run's increments.
                if (m_mpProgress.RecordsProcessed == m_mpProgress.TotalRecords)
                {
                    if (iErrorCount > 0)
                        m_mpProgress.OverallStatus = String.Format(Resources.ProgressStatus.ProcessingCompleteWithErrors, String.Format(Resources.ProgressStatus.CompleteWithErrorsMessage, iErrorCount, m_mpProgress.TotalRecords));
                    else
                        m_mpProgress.OverallStatus = Resources.ProgressStatus.SuccessProcessing;
                }
            }
            catch (System.Exception ex)
            {
                m_exLast = ex;
                m_mpProgress.OverallStatus = String.Format(Resources.ProgressStatus.ErrorProcessing, Global.Log(ex, true));
            }
            finally
            {
                try
                {
                    if (subs != null)
                    {
                        // Same charging rule as MigrateAttachments: only successful records and
                        // their summed KB are added.
                        if (iSuccessCount > 0)
                        {
                            subs.UsedBandwidth += iTotalKB;
                            subs.UsedRecords += iSuccessCount;

                            Business.Update(subs, User);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Global.Log(ex, true);
                }

                m_bInProgress = false;
                m_mpProgress.InProgress = false;
            }
            return eResult;
        }

        public MigrationProgress Progress
        {
            get { return m_mpProgress; }
        }

        public System.Exception Last
        {
            get { return m_exLast; }
        }

        public String ID
        {
            get { return m_strID; }
            set { m_strID = value; }
        }

        /// <summary>
        /// Loads the inputs for the next run and throws while a run is in progress. Only the
        /// session ID and URL are kept from the service, so a null service leaves the previous
        /// session in place.
        /// </summary>
        public void SetData(SFService service, String strOrgID, SFAttachment[] arrRecords, Customer custUser, String strComment)
        {
            if (m_bInProgress == false)
            {
                m_strComment = strComment;
                m_arrSFAttachments = arrRecords;

                if (service != null)
                {
                    m_strSFSessionID = service.Service.SessionHeaderValue.sessionId;
                    m_strSFUrl = service.Service.Url;
                }

                m_strOrgID = strOrgID;
                m_custUser = custUser;
            }
            else
                throw new Exception(Resources.Errors.CanUpdateOnlyWhenThreadStopped);
        }

        /// <summary>
        /// Returned as is; MigrateAttachments writes each item's Status, so callers that hold the
        /// array see the per-record results.
        /// </summary>
        public SFAttachment[] SFAttachments
        {
            get { return m_arrSFAttachments; }
        }

        public String Comment
        {
            get { return m_strComment; }
        }

        public String SFUrl
        {
            get { return m_strSFUrl; }
        }

        public String SFSessionID
        {
            get { return m_strSFSessionID; }
        }

        public String OrgID
        {
            get { return m_strOrgID; }
        }

        public landevo.cache.ThreadInfo ThreadInfo
        {
            get { return m_tiThreadInfo; }
            set { m_tiThreadInfo = value; }
        }
    }
}
