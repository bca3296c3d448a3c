/*
 * Serves a page and session-enabled page methods that start, stop and monitor a background
 * migration of Salesforce migrator queue records, and that page through those records for display.
 * Session-backed static properties hold the logged-in customer, the migrator subscription, the
 * search state and a cached record list, while plain static fields such as the streaming object
 * and the display flag are shared by every request in the application. Page_Load or SetContextData
 * must fill the customer and subscription first, because the web methods read them from session
 * and dereference them. Starting checks the license, performs the Salesforce handshake, saves the
 * started state, enqueues pending and processing queue records and launches processors up to the
 * requested thread count; stopping ends the handshake and clears the shared thread and record
 * lists. Record reads log in with the credentials stored in the migrator settings, and list
 * queries follow queryMore until the result is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using Salesforce.StreamingAPI;
using Newtonsoft.Json;
using System.IO;

namespace landevo.sforce.webapp.tools.FTPAttachments
{
    public class FTPAutomatedMigratorTool : System.Web.UI.Page
    {
        /// <summary>
        /// Stored in session under its own key, so each browser session has its own customer even
        /// though the property is static; it reads back null until Page_Load or SetContextData sets
        /// it.
        /// </summary>
        public static landevo.sforce.webapps.Customer m_loggedinUser { get { return (landevo.sforce.webapps.Customer)HttpContext.Current.Session["MigratorToolUser"]; } set { HttpContext.Current.Session["MigratorToolUser"] = value; } }
        /// <summary>
        /// The FTP attachments migrator subscription for the session, reassigned by Page_Load,
        /// SetContextData and GetServerProfileAndMigratorStatus; the start and stop methods read
        /// its ID without a null check, so a missing value throws and lands in their catch blocks.
        /// </summary>
        public static landevo.sforce.webapps.Subscription subscription { get { return (landevo.sforce.webapps.Subscription)HttpContext.Current.Session["MigratorToolSubscription"]; } set { HttpContext.Current.Session["MigratorToolSubscription"] = value; } }
        /// <summary>
        /// Plain static field, so one instance is shared by all sessions; StartAdvanceMigrator and
        /// StopAdvanceMigrator each replace it with a new object built from the current settings.
        /// </summary>
        public static StreamingAPIMain objStreaming = null;
        public static int demo = 0;
        /// <summary>
        /// True while the last GetRecordsFromSForce call carried a non-empty search term; an empty
        /// session reads as false.
        /// </summary>
        public static bool isSearchContents { get { return (bool?)HttpContext.Current.Session["MigratorToolIsSearch"] ?? false; } set { HttpContext.Current.Session["MigratorToolIsSearch"] = value; } }
        /// <summary>
        /// The search term of the previous GetRecordsFromSForce call, compared with the new one so
        /// the cached record list is dropped when the term changes; an empty session reads as "".
        /// </summary>
        public static string oldSearch { get { return (string)HttpContext.Current.Session["MigratorToolSearch"] ?? ""; } set { HttpContext.Current.Session["MigratorToolSearch"] = value; } }
        /// <summary>
        /// Shared by all sessions: ValidateAutoAttachmentMigrator sets it false when a subscription
        /// is missing or the mode is not standalone, Page_Load sets it back to true only when
        /// stored credentials exist, and GetOffSetCountAndAdvanceMigratorFailureReason uses it to
        /// decide whether records may be shown.
        /// </summary>
        public static bool isValidForDisplayRec = true;
        /// <summary>
        /// Instance fields live only for one page request and, unlike the static members, are not
        /// shared across sessions.
        /// </summary>
        public string RecordID;
        public string ParentID;
        public string AttachmentID;
        public string FileName;
        public string AttachedFileObjectName;
        public string AttachmentStatus = "Incomplete";
        /// <summary>
        /// When the session holds no list, the getter returns a new empty list that is not stored,
        /// so results survive between calls only when they are assigned through the setter.
        /// </summary>
        public static List<landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c> lstRecords { get { return (List<landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c>)HttpContext.Current.Session["MigratorToolRecords"] ?? new List<landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c>(); } set { HttpContext.Current.Session["MigratorToolRecords"] = value; } }

        /// <summary>
        /// Runs the same license check as the web methods, using the customer currently held in
        /// session.
        /// </summary>
        public landevo.platform.eError ValidateAutoMigratorAfterHandshaking()
        {
            landevo.platform.eError err = new landevo.platform.eError();
            return ValidateAutoAttachmentMigrator(m_loggedinUser);
        }
        /// <summary>
        /// Each page request reloads the customer from the request context into session before any
        /// web method relies on it; with no logged-in customer the rest is skipped.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            m_loggedinUser = Global.User(Context);
            landevo.platform.eError err = new landevo.platform.eError();
            if (m_loggedinUser == null)

                return;

            subscription = landevo.sforce.webapp.code.Business.GetSubscription(m_loggedinUser, (short)landevo.sforce.webapp.code.business.SFServiceID.FTPAttachmentsMigrator);

            if (subscription != null)
            {
                FTPAttachmentsSettings setting = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                // Credentials count as present only when both login and password are non-empty;
                // the same test guards starting, stopping and the record count offset.
                if (setting != null && setting.MigratorSettings.SalesforceUserProfile.Login != "" && setting.MigratorSettings.SalesforceUserProfile.Password !="")
                {
                    isValidForDisplayRec = true;
                    StreamingAPIProcessor objProcessor = new StreamingAPIProcessor(m_loggedinUser, subscription);
                }

            }
        }
        /// <summary>
        /// Writes both values into session through the static properties, so it needs a current
        /// HTTP context with session state.
        /// </summary>
        public static void SetContextData(landevo.sforce.webapps.Subscription sub,landevo.sforce.webapps.Customer cust)
        {
            subscription = sub;
            m_loggedinUser = cust;
        }


        /// <summary>
        /// Requested thread count arrives as text and is parsed with Int16.Parse, so a non-numeric
        /// value throws, is caught below and comes back as the generic start failure.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static landevo.platform.eError StartAdvanceMigrator(string thrdCount, string serverProf)
        {
            landevo.platform.eError err = new landevo.platform.eError();
            try
            {
                FTPAttachmentsSettings setting = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                if (setting != null && setting.MigratorSettings.SalesforceUserProfile.Login != "" && setting.MigratorSettings.SalesforceUserProfile.Password != "")
                {
                    // The handshake object is rebuilt from the freshly loaded settings on every
                    // start.
                    objStreaming = new StreamingAPIMain(m_loggedinUser, setting);
                    StreamingAPIProcessor objProcessor = new StreamingAPIProcessor(m_loggedinUser, subscription);
                    StreamingAPIMain.noOfThreadToBeProceed = Int16.Parse(thrdCount);
                    // The license is checked before any handshake, so an expired or missing
                    // subscription never opens the Salesforce connection, and the shared started
                    // flag is cleared for all sessions.
                    err = ValidateAutoAttachmentMigrator(m_loggedinUser);
                    if (!err.Success)
                    {
                        StreamingAPIMain.isMigratorStart = false;
                        return err;
                    }
                    err = objStreaming.StartSalesforceHandshaking();

                    if (!err.Success)
                    {
                        StreamingAPIMain.isMigratorStart = false;
                        return err;
                    }
                    else
                    {
                        // Settings are written only on the first start; a repeated start while the
                        // flag is already saved keeps the earlier thread count and server profile
                        // in storage, while the in-memory thread count above still takes the new
                        // value.
                        if (!setting.MigratorSettings.IsAdvanceMigratorStart)
                        {
                            setting.MigratorSettings.IsAdvanceMigratorStart = true;
                            setting.MigratorSettings.SetThreadCount = thrdCount;
                            setting.MigratorSettings.SetServerProfile = serverProf;
                           
                            setting.SaveSettings(subscription.ID, m_loggedinUser);

                        }
                      
                        StreamingAPIMain.isMigratorStart = true;
                        // Queue records left in Pending or Processing status are put on the shared
                        // queue, so work unfinished from a previous run is picked up again by the
                        // new processors.
                        List<StreamingRequest> listRecords = GetPendingAndProcessingRecordsFromSForce(subscription);
                        if (listRecords != null && listRecords.Count > 0)
                        {
                            foreach (StreamingRequest objRequest in listRecords)
                            {
                                StreamingAPIMain.queuedResult.Enqueue(objRequest);
                            }

                        }

                        // Threads already in the shared list count toward the target, so only the
                        // shortfall is started: requesting 5 with 2 running starts 3, and
                        // requesting 2 with 4 running starts none because the loop bound is
                        // negative.
                        if (BackgroundProcess.lstThread != null && BackgroundProcess.lstThread.Count > 0)
                        {
                            for (int threadCount = 1; threadCount <= (StreamingAPIMain.noOfThreadToBeProceed - BackgroundProcess.lstThread.Count); threadCount++)
                            {
                                StreamingAPIProcessor objStreamingHandler = new StreamingAPIProcessor(m_loggedinUser, subscription);
                                objStreamingHandler.Start(false);
                            }

                        }
                        else
                        {
                            for (int threadCount = 1; threadCount <= (StreamingAPIMain.noOfThreadToBeProceed); threadCount++)
                            {
                                StreamingAPIProcessor objStreamingHandler = new StreamingAPIProcessor(m_loggedinUser, subscription);
                                objStreamingHandler.Start(false);
                            }
                        }
                    }
                }
                else
                {
                    err.ErrorMessage = "To start FTP Attachments Migrator Tool, Please save your salesforce credential on setting page of FTP Attachments Migrator.";
                    err.ErrorCode = ErrorCode.GENERIC;

                }
            }
            catch (Exception ex)
            {
                // Any exception during start, including parse failures and a null session
                // subscription, is logged and turned into one generic error message.
                Global.Log("Unable to handshake with PushTopic salesforce instance " + ex.ToString());
                err.ErrorMessage = "Unable to start FTP Attachments Migrator Tool, please try again.";
                err.ErrorCode = ErrorCode.GENERIC;
            }
            return err;
        }

        /// <summary>
        /// Mirrors StartAdvanceMigrator: the handshake is stopped first, and the saved settings and
        /// shared lists are reset only when that succeeds.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static landevo.platform.eError StopAdvanceMigrator()
        {
            landevo.platform.eError err = new landevo.platform.eError();
            try
            {
                FTPAttachmentsSettings setting = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                if (setting != null && setting.MigratorSettings.SalesforceUserProfile.Login != "" && setting.MigratorSettings.SalesforceUserProfile.Password != "")
                {
                    objStreaming = new StreamingAPIMain(m_loggedinUser, setting);
                    StreamingAPIProcessor objProcessor = new StreamingAPIProcessor(m_loggedinUser, subscription);
                    err = objStreaming.StopSalesforceHandshaking();
                    if (err.Success == true)
                    {
                        if (setting.MigratorSettings.IsAdvanceMigratorStart)
                        {
                            // Clearing the flag and the thread count lets the next start save new
                            // values; the saved server profile is kept.
                            setting.MigratorSettings.IsAdvanceMigratorStart = false;

                            setting.MigratorSettings.SetThreadCount = "";
                            setting.SaveSettings(subscription.ID, m_loggedinUser);
                        }

                     
                        // Clearing the shared thread list and the pending record ID list affects
                        // every session, since both are static.
                        BackgroundProcess.lstThread.Clear();
                        StreamingAPIMain.recordIdToUpdate.Clear();
                        StreamingAPIMain.isMigratorStart = false;
                    }
                    else
                    {
                        // On a failed stop the shared flag is set back to started, so status
                        // queries keep reporting the migrator as running.
                        StreamingAPIMain.isMigratorStart = true;
                        err.ErrorMessage = "Unable to Stop Advance Migrator Tool, please try again";
                    }
                }
                else
                    err.ErrorMessage = "Please save your salesforce credential on setting page of FTP Attachments Migrator.";


            }
            catch (Exception ex)
            {
                // Exceptions are only logged here, so the caller receives whatever error state had
                // been set before the failure.
                Global.Log("Unable to handshake with PushTopic salesforce instance " + ex.ToString());
            }
            return err;
        }



        /// <summary>
        /// Checks are applied in order: standalone mode, an ArchiveSFAttachments subscription that
        /// is not past its expiry, then an FTPAttachmentsMigrator subscription that exists, is not
        /// expired and, for evaluations, still has records left. The first failing check sets the
        /// returned message.
        /// </summary>
        public static landevo.platform.eError ValidateAutoAttachmentMigrator(landevo.sforce.webapps.Customer cust)
        {
            landevo.platform.eError err = new landevo.platform.eError();
            landevo.sforce.webapps.Customer customer = cust;
            if (landevo.sforce.webapp.code.Global.ApplicationType == ApplicationType.Standalone)
            {
                landevo.sforce.webapp.code.business.StandaloneLicense l = landevo.sforce.webapp.code.Global.StandaloneLicense;
                
                // Swaps the passed customer for the license's own customer object with the same
                // ID; if several match, the last one wins, and with no match the passed customer
                // is used unchanged.
                foreach (landevo.sforce.webapps.Customer cu in l.Customers)
                {
                    if (cu.ID == customer.ID)
                        customer = cu;
                }
              
                landevo.sforce.webapps.Subscription subscriptions = landevo.sforce.webapp.code.Business.GetSubscription(customer, (short)landevo.sforce.webapp.code.business.SFServiceID.ArchiveSFAttachments);
                if(subscriptions != null)
                {
                    // The expiry date itself still counts as valid, because the comparison is less
                    // than or equal to today.
                    if (DateTime.Today <= subscriptions.ExpiresOn)
                    {
                        landevo.sforce.webapps.Subscription FTPsub = landevo.sforce.webapp.code.Business.GetSubscription(customer, (short)landevo.sforce.webapp.code.business.SFServiceID.FTPAttachmentsMigrator);
                        if (FTPsub == null)
                        {
                            err.ErrorMessage = "You have not subscribed the FTP Attachments Migrator. To use this Tool kindly subscribe it soon.";
                            err.ErrorCode = ErrorCode.GENERIC;
                            // The shared display flag is cleared only when a subscription is
                            // missing or the mode is wrong, not when a subscription has merely
                            // expired.
                            isValidForDisplayRec = false;
                            return err;
                        }
                        if (DateTime.Today <= FTPsub.ExpiresOn)
                        {
                            if (FTPsub.IsEval)
                            {
                                // Evaluation usage is blocked once used records reach the maximum:
                                // with a maximum of 50, 49 used passes and 50 used fails.
                                if (FTPsub.MaxRecords <= FTPsub.UsedRecords)
                                {
                                    err.ErrorCode = ErrorCode.GENERIC;
                                    err.ErrorMessage = "You have already used this tool to migrate 50 records. Please renew the subscription for continued use.";
                                    return err;
                                }
                                else
                                {
                                    return err;
                                }
                            }
                            else
                                return err;
                        }
                        else
                        {
                            err.ErrorMessage = "Your FTP Attachments Migrator subscription has been expired. Please renew the subscription for continued use.";
                            err.ErrorCode = ErrorCode.GENERIC;
                        }
                    }
                    else
                    {
                        err.ErrorMessage = "Your Subscription for FTP Attachments Pro is expired. Please renew the subscription for continued use.";
                        err.ErrorCode = ErrorCode.GENERIC;
                    }
                }
                else
                {
                    err.ErrorMessage = "You have not subscribed the FTP Attachments Pro. To use this Tool kindly subscribe it soon.";
                    err.ErrorCode = ErrorCode.GENERIC;
                    isValidForDisplayRec = false;
                }
            }
            else
            {
                err.ErrorMessage = "Advance Migrator Tool is supported only in Standalone mode.";
                err.ErrorCode = ErrorCode.GENERIC;
                isValidForDisplayRec = false;
            }
            return err;
        }

        /// <summary>
        /// Returns the server profiles with a non-empty value under "serverProfile" (only when a
        /// migrator subscription exists), plus the shared thread count and started flag, so the
        /// page can restore its controls; it also refreshes the session subscription.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GetServerProfileAndMigratorStatus()
        {
            Dictionary<string, object> dictTestResult = new Dictionary<string, object>();
            subscription = landevo.sforce.webapp.code.Business.GetSubscription(m_loggedinUser, (short)landevo.sforce.webapp.code.business.SFServiceID.FTPAttachmentsMigrator);
            if (subscription != null)
            {
                System.Collections.ArrayList serverProflies = new System.Collections.ArrayList();
                FTPAttachmentsSettings setting=new FTPAttachmentsSettings();
                System.Web.UI.WebControls.ListItem[] serverprofiles = setting.GetServerProfiles(m_loggedinUser.ID);
                foreach (System.Web.UI.WebControls.ListItem item in serverprofiles)
                {
                    if (item.Value != "") serverProflies.Add(item);
                }
                dictTestResult.Add("serverProfile", serverProflies);
            }
            dictTestResult.Add("thCount", StreamingAPIMain.noOfThreadToBeProceed);
            dictTestResult.Add("migratorStatus", StreamingAPIMain.isMigratorStart);
           
            return dictTestResult;
        }
        /// <summary>
        /// Returns null when no customer is in session; otherwise the shared queue length, a usage
        /// message built from the subscription's used and maximum record counts, and the live
        /// thread list.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> BindThreadRecord()
        {
            Dictionary<string, object> dictTestResult = new Dictionary<string, object>();
            if (m_loggedinUser != null)
            {
                landevo.sforce.webapps.Subscription migratorSubscription = landevo.sforce.webapp.code.Business.GetSubscription(m_loggedinUser, (short)landevo.sforce.webapp.code.business.SFServiceID.FTPAttachmentsMigrator);
                dictTestResult.Add("queueCount", StreamingAPIMain.queuedResult.Count);
                // The subscription is dereferenced without a null check, so a customer without the
                // migrator subscription makes this call throw.
                dictTestResult.Add("warningMsg", string.Format(Resources.Status.EvaluateMigrator,migratorSubscription.UsedRecords,migratorSubscription.MaxRecords));

                if (BackgroundProcess.lstThread != null)
                {
                    foreach (BackgroundProcess objbackground in BackgroundProcess.lstThread)
                    {
                        if (objbackground.pushTopicObject != null)
                        {
                            // Each call overwrites the shared thread objects themselves, stamping
                            // the created date with the server's current date in yyyy-MM-dd form
                            // before they are serialized.
                            objbackground.pushTopicObject.CreatedDate = DateTime.Now.ToString("yyyy-MM-dd");

                            // Long names are shortened for display: a 40-character name ending in
                            // .pdf becomes its first 35 characters, then ".....", then ".pdf".
                            if (objbackground.pushTopicObject.FileName.Length >= 30)
                            {
                                objbackground.pushTopicObject.FileName = objbackground.pushTopicObject.FileName.Substring(0, Math.Min(objbackground.pushTopicObject.FileName.Length, 35)) + "....." + Path.GetExtension(objbackground.pushTopicObject.FileName);
                            }
                        }

                    }
                }

                dictTestResult.Add("thread", BackgroundProcess.lstThread);
                return dictTestResult;
            }
            else
                return null;

        }

        /// <summary>
        /// Returns at most two or three string entries telling the page either why records cannot
        /// be shown or how many records to page through, capped at 700.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, string> GetOffSetCountAndAdvanceMigratorFailureReason()
        {
            string record = "Note: To see the Log of Migrated attachments, Please save your salesforce credential on setting page of FTP Attachments Migrator";
            Dictionary<string, string> dictTestResult = new Dictionary<string, string>();
            landevo.platform.eError err = new landevo.platform.eError();
            int offsetCount = 700;
            
            err = ValidateAutoAttachmentMigrator(m_loggedinUser);
            // Both a failed check and a cleared display flag are needed to stop early; an expired
            // subscription fails the check but leaves the flag set, so its message is returned
            // alongside the offset.
            if (err.Success == false && isValidForDisplayRec == false )
            {
                dictTestResult.Add("adMigFailureMsg", err.ErrorMessage);
                dictTestResult.Add("isValidForDisplayRec", isValidForDisplayRec.ToString());
            }
            else
            {
                if (err.Success == false)
                    dictTestResult.Add("adMigFailureMsg", err.ErrorMessage);
                landevo.sforce.webapps.Subscription migratorSubscription = landevo.sforce.webapp.code.Business.GetSubscription(m_loggedinUser, (short)landevo.sforce.webapp.code.business.SFServiceID.FTPAttachmentsMigrator);                

                FTPAttachmentsSettings setting = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettingsByID(migratorSubscription.ID, typeof(FTPAttachmentsSettings));
                // Reads the shared display flag, which may have been cleared by another session's
                // earlier call.
                if (setting != null && setting.MigratorSettings.SalesforceUserProfile.Login != "" && setting.MigratorSettings.SalesforceUserProfile.Password != "" && isValidForDisplayRec == true )
                {
                    string attachmentCount = GetAttachmentRecordCount("");
                    // The offset is the record count capped at 700: a count of 1200 yields "700"
                    // and a count of 150 yields "150".
                    if (int.Parse(attachmentCount) > offsetCount)
                        dictTestResult.Add("offsetCount", offsetCount.ToString());
                    else
                        dictTestResult.Add("offsetCount", attachmentCount);
                }
                else
                {
                    dictTestResult.Add("adMigFailureMsg", record);
                    // Missing credentials clear the shared flag so later calls also treat records
                    // as not displayable until Page_Load sees saved credentials again.
                    isValidForDisplayRec = false ;
                    dictTestResult.Add("isValidForDisplayRec", isValidForDisplayRec.ToString());
                }
            }
            return dictTestResult;
        }
        /// <summary>
        /// Serves one page of queue records as "count" and "data". Page 0 is always queried
        /// directly with LIMIT pageSize; later pages are sliced from the session cache, which is
        /// filled with LIMIT offset when empty and refetched when it is too short for the requested
        /// page.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GetRecordsFromSForce(string objtype, string fields, string condition, string sortOrder, string search, string currentPage, string pageSize, string offset)
        {


            string query = "";
            List<landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c> lstRecord = new List<landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c>();

            Dictionary<string, object> data = new Dictionary<string, object>();
            try
            {
                {
                      
                    // A null search throws at the Length test and is caught below, returning an
                    // empty result dictionary.
                    string attachmentCount = GetAttachmentRecordCount("");
                    if (search != "" && search.Length > 0 )
                    {
                        attachmentCount = GetAttachmentRecordCount(search);
                        isSearchContents = true;

                        // A changed search term drops the cache so pages are not sliced from
                        // results of a different filter; this happens before the parameters are
                        // validated, so a rejected request still resets the search state.
                        if (oldSearch != search)
                            lstRecords.Clear();
                        oldSearch = search;

                    }
                    else
                    {
                        isSearchContents = false;
                        if (oldSearch != search)
                            lstRecords.Clear();
                        oldSearch = search;
                    }
                    string escapedSearch = EscapeSoqlValue(search);
                    // Field list and sort order must be plain comma-separated identifiers, and the
                    // object name must match the queue object, because all three are placed into
                    // the query text unescaped; the sort order is only checked when no search is
                    // given, since only the unsearched query uses it.
                    if (!IsSoqlFieldList(fields) || (search == "" && !IsSoqlFieldList(sortOrder)) || !string.Equals(objtype, "IXROVIK__MigratorQueue__c", StringComparison.OrdinalIgnoreCase))
                        throw new ArgumentException("Invalid query parameters.");
                    if (Int16.Parse(currentPage) == 0)
                    {
                        if (isSearchContents == true)
                            query = string.Format("SELECT {0} FROM {1} where NAME Like '%{2}%' OR IXROVIK__ObjectName__c LIKE '%{2}%' OR IXROVIK__Status__c LIKE  '%{2}%' OR IXROVIK__RecordId__c LIKE  '%{2}%' LIMIT {3}", fields, objtype, escapedSearch, int.Parse(pageSize));

                        else
                            query = string.Format("SELECT {0} FROM {1} order by {2} desc  LIMIT {3}", fields, objtype, sortOrder, int.Parse(pageSize));


                        // The page 0 result goes straight into the response and is not stored in
                        // the session cache.
                        lstRecord = GetSForceRecordsFromQueryString(query);
                    }
                    else
                    {
                        if (lstRecords.Count == 0)
                        {
                            if (isSearchContents == true)
                                query = string.Format("SELECT {0} FROM {1} where NAME Like '%{2}%' OR IXROVIK__ObjectName__c LIKE '%{2}%' OR IXROVIK__Status__c LIKE  '%{2}%' OR IXROVIK__RecordId__c LIKE  '%{2}%' LIMIT {3}", fields, objtype, escapedSearch, int.Parse(offset));
                            else
                                query = string.Format("SELECT {0} FROM {1} order by {2} desc LIMIT {3}", fields, objtype, sortOrder, int.Parse(offset));


                            lstRecords = GetSForceRecordsFromQueryString(query);
                        }
                        else
                        {

                            // Refetch when the cache cannot cover the end of the requested page:
                            // page 2 of size 10 needs 30 records, so 25 cached triggers it.
                            if ((Int16.Parse(currentPage) + 1) * Int16.Parse(pageSize) > lstRecords.Count)
                            {
                                // The new LIMIT is derived from page number plus page size: page 2
                                // with size 10 gives 12, so the LIMIT becomes (12 + 1) * 100 =
                                // 1300.
                                int searchKey = (Int16.Parse(currentPage) + Int16.Parse(pageSize)) % 100;


                                offset = ((searchKey + 1) * 100).ToString();

                                if (isSearchContents == true)
                                    query = string.Format("SELECT {0} FROM {1} where NAME Like '%{2}%' OR IXROVIK__ObjectName__c LIKE '%{2}%' OR IXROVIK__Status__c LIKE  '%{2}%' OR IXROVIK__RecordId__c LIKE  '%{2}%' LIMIT {3}", fields, objtype, escapedSearch, offset);
                                else
                                    query = string.Format("SELECT {0} FROM {1} order by {2} desc LIMIT {3}", fields, objtype, sortOrder, offset);


                                lstRecords = GetSForceRecordsFromQueryString(query);

                            }

                        }

                        // One-based bounds of the requested page: page 2 of size 10 covers records
                        // 21 to 30, read from indexes 20 to 29 and cut off at the total record
                        // count.
                        int minCount = Int16.Parse(currentPage) * Int16.Parse(pageSize) + 1;
                        int maxCount = (Int16.Parse(currentPage) + 1) * Int16.Parse(pageSize);

                        if (int.Parse(attachmentCount) < maxCount)
                            maxCount = int.Parse(attachmentCount);


                        for (int i = minCount - 1; i < maxCount; i++)
                        {
                            // Indexing the cache throws when it holds fewer records than maxCount,
                            // which ends the call through the catch block with whatever keys had
                            // been added so far.
                            lstRecord.Add(lstRecords[i]);
                        }
                        
                    }
                 
                       
                    if (data.ContainsKey("count"))
                        data["count"] = attachmentCount;
                    else
                        data.Add("count", attachmentCount);


                    foreach (landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c objRaw in lstRecord)
                        objRaw.CreatedDate = objRaw.CreatedDate.Substring(0, Math.Min(objRaw.CreatedDate.Length, 10));

                    if (data.ContainsKey("data"))
                        data["data"] = lstRecord;
                    else
                        data.Add("data", lstRecord);

                }

            }
            catch (Exception ex)
            {
                Global.Log(ex.ToString());
            }

            return data;
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped; in the other order the backslash
        /// added for a quote would itself be doubled. For example it's becomes it\'s, and null is
        /// returned unchanged.
        /// </summary>
        private static string EscapeSoqlValue(string value)
        {
            if (value == null)
                return value;
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Every comma-separated part must be non-empty after trimming and contain only letters,
        /// digits or underscores: "Id, Name" passes, while "Id,,Name" and "Name desc" fail.
        /// </summary>
        private static bool IsSoqlFieldList(string value)
        {
            if (value == null)
                return false;
            return value.Split(',').All(f => f.Trim().Length > 0 && f.Trim().All(c => char.IsLetterOrDigit(c) || c == '_'));
        }




        /// <summary>
        /// Runs any query against the migrator's Salesforce login and maps each row to a queue
        /// record, following queryMore until the result is done; on any exception it logs and
        /// returns the rows gathered so far, and with no settings it returns an empty list.
        /// </summary>
        private static List<landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c> GetSForceRecordsFromQueryString(string strQuery)
        {

            List<landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c> lstRecord = new List<landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c>();
            try
            {
                landevo.sforce.webapps.Subscription subscription = landevo.sforce.webapp.code.Business.GetSubscription(m_loggedinUser, (short)landevo.sforce.webapp.code.business.SFServiceID.FTPAttachmentsMigrator);
                FTPAttachmentsSettings setting = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                if (setting != null)
                {
                    landevo.sforce.webapp.code.sforce.SFService service = landevo.sforce.webapp.code.sforce.SFService.GetServiceByLogin(setting.MigratorSettings.SalesforceUserProfile.Login, setting.MigratorSettings.SalesforceUserProfile.Password);

                    landevo.sforce.webapp.Sforce.QueryResult res = service.Service.query(strQuery);
                    while (res.size > 0)
                    {
                        foreach (landevo.sforce.webapp.Sforce.sObject obj in res.records)
                        {


                            landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c objMig = new landevo.sforce.webapp.code.business.IXROVIK__MigratorQueue__c();
                            objMig.CreatedDate = SFBusiness.GetValue(obj.Any, "CreatedDate");
                            objMig.ID = SFBusiness.GetValue(obj.Any, "Id");
                            objMig.IXROVIK__ObjectName__c = SFBusiness.GetValue(obj.Any, "IXROVIK__ObjectName__c");
                            objMig.IXROVIK__Status__c = SFBusiness.GetValue(obj.Any, "IXROVIK__Status__c");
                            objMig.IXROVIK__Comment__c = SFBusiness.GetValue(obj.Any, "IXROVIK__Comment__c");
                            objMig.Name = SFBusiness.GetValue(obj.Any, "Name");
                            // Names of 30 characters or more are shortened with the same rule as
                            // the thread display: the first up to 35 characters, then ".....",
                            // then the extension.
                            if (objMig.Name.Length >= 30)
                                objMig.Name = objMig.Name.Substring(0, Math.Min(objMig.Name.Length, 35)) + "....." + Path.GetExtension(objMig.Name);
                            lstRecord.Add(objMig);


                        }
                        if (!res.done)
                            res = service.Service.queryMore(res.queryLocator);
                        else
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                Global.Log(ex.ToString());
            }
            return lstRecord;
        }


        /// <summary>
        /// Loads every queue record whose status is Processing or Pending, with the fields a
        /// processor needs, so StartAdvanceMigrator can requeue them; failures are logged and yield
        /// the rows read so far.
        /// </summary>
        protected static List<StreamingRequest> GetPendingAndProcessingRecordsFromSForce(landevo.sforce.webapps.Subscription subscription)
        {

            List<StreamingRequest> lstFTPMigratorQueueRecord = new List<StreamingRequest>();
            try
            {
                FTPAttachmentsSettings setting = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                if (setting != null)
                {
                    landevo.sforce.webapp.code.sforce.SFService service = landevo.sforce.webapp.code.sforce.SFService.GetServiceByLogin(setting.MigratorSettings.SalesforceUserProfile.Login, setting.MigratorSettings.SalesforceUserProfile.Password);


                   
                    string query = string.Format("SELECT Id, CreatedDate, IXROVIK__ParentID__c,IXROVIK__AttachmentID__c, IXROVIK__ObjectName__c ,IXROVIK__FieldValue__c,Name ,IXROVIK__Status__c, IXROVIK__Comment__c FROM IXROVIK__MigratorQueue__c WHERE  IXROVIK__Status__c IN ('Processing','Pending')");
                        
                    landevo.sforce.webapp.Sforce.QueryResult res = service.Service.query(query);
                    while (res.size > 0)
                    {
                        foreach (landevo.sforce.webapp.Sforce.sObject obj in res.records)
                        {
                            StreamingRequest objMig = new StreamingRequest();
                            objMig.RecordID = SFBusiness.GetValue(obj.Any, "Id");
                            objMig.CreatedDate = SFBusiness.GetValue(obj.Any, "CreatedDate");
                            objMig.ParentID = SFBusiness.GetValue(obj.Any, "IXROVIK__ParentID__c");
                            objMig.AttachmentID = SFBusiness.GetValue(obj.Any, "IXROVIK__AttachmentID__c");
                            objMig.AttachedFileObjectName = SFBusiness.GetValue(obj.Any, "IXROVIK__ObjectName__c");
                            objMig.FileName = SFBusiness.GetValue(obj.Any, "Name");
                            objMig.Status = SFBusiness.GetValue(obj.Any, "IXROVIK__Status__c");
                            objMig.Comment = SFBusiness.GetValue(obj.Any, "IXROVIK__Comment__c");
                            objMig.FieldName = SFBusiness.GetValue(obj.Any, "IXROVIK__FieldValue__c");

                            // Keeps the date part of the timestamp and turns its dashes into
                            // slashes, so yyyy-MM-dd becomes yyyy/MM/dd.
                            objMig.CreatedDate = objMig.CreatedDate.Substring(0, Math.Min(objMig.CreatedDate.Length, 10));
                            objMig.CreatedDate = objMig.CreatedDate.Replace('-', '/');
                            lstFTPMigratorQueueRecord.Add(objMig);


                        }
                        if (!res.done)
                            res = service.Service.queryMore(res.queryLocator);
                        else
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                Global.Log(ex.ToString());
            }
            return lstFTPMigratorQueueRecord;
        }





        /// <summary>
        /// Counts queue records, optionally filtered by the escaped search term across the name,
        /// object, status and record ID fields, and returns the count as text because callers parse
        /// it with int.Parse.
        /// </summary>
        public static string GetAttachmentRecordCount(string search = "")
        {
            landevo.sforce.webapp.Sforce.QueryResult lstRecord = null;
            string query = "";
            try
            {
                landevo.sforce.webapps.Subscription subscription = landevo.sforce.webapp.code.Business.GetSubscription(m_loggedinUser, (short)landevo.sforce.webapp.code.business.SFServiceID.FTPAttachmentsMigrator);
                FTPAttachmentsSettings setting = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                if (setting != null)
                {
                    landevo.sforce.webapp.code.sforce.SFService service = landevo.sforce.webapp.code.sforce.SFService.GetServiceByLogin(setting.MigratorSettings.SalesforceUserProfile.Login, setting.MigratorSettings.SalesforceUserProfile.Password);


                    if (search == "")
                        query = string.Format("SELECT count() FROM IXROVIK__MigratorQueue__c");
                    else
                        query = string.Format("SELECT count() FROM IXROVIK__MigratorQueue__c where IXROVIK__RecordID__c Like '%{0}%' OR NAME Like '%{0}%' OR IXROVIK__ObjectName__c LIKE '%{0}%' OR IXROVIK__Status__c LIKE  '%{0}%' OR IXROVIK__RecordId__c LIKE  '%{0}%'", EscapeSoqlValue(search));

                    // A count() query reports its result through the size of the query result
                    // rather than through returned records.
                    lstRecord = service.Service.query(query);


                }

            }
            catch (Exception ex)
            {
                Global.Log(ex.ToString());

            }
            // Any failure, or missing settings, reports "0" so callers parsing the count do not
            // throw.
            return lstRecord == null ? "0" : lstRecord.size.ToString();
        }

        /// <summary>
        /// Marks the value as UTC without shifting its clock fields, then formats it with literal T
        /// and Z: a value of 14:05:09 of any kind becomes yyyy-MM-ddT14:05:09Z, with no time-zone
        /// conversion applied.
        /// </summary>
        public static string ConvertToForceDateTime(DateTime dateTime)
        {
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
            return dateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }

         
    }
}
