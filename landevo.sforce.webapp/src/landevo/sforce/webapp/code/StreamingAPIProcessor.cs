/*
 * Drains a shared queue of streaming requests, migrates the attachment named by each request, and
 * writes the outcome back to the matching MigratorQueue record in Salesforce. BusinessProcess runs
 * while StreamingAPIMain reports the migrator as started: it dequeues each StreamingRequest,
 * stores it in pushTopicObject and calls PushTopicAttachmentsStoredProcess, which queries the
 * attachment and hands it to MigratorData. The queue record's status comes from the returned
 * eError. The customer-and-subscription constructor must be used first, because it loads the
 * settings and service that both methods read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using landevo.sforce.webapp;
using landevo.sforce.webapp.Sforce;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.tools.FTPAttachments;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using Salesforce.StreamingAPI;

namespace landevo.sforce.webapp.code
{
    public class StreamingAPIProcessor : BackgroundProcess
    {
        #region private members
        /// <summary>
        /// These static fields keep the customer and subscription of the last constructor call;
        /// each instance works with its own customer and subscription.
        /// </summary>
        public static Customer _customer;
        public static Subscription _subscription;
        /// <summary>
        /// Per-instance copies read by the customer and subscription properties, so a later
        /// constructor call cannot change this instance's values.
        /// </summary>
        private Customer _instanceCustomer;
        private Subscription _instanceSubscription;
        private FTPAutomatedMigratorTool _streamingData;
        public FTPAttachmentsSettings _settings;
        private SFService _service;

        #region properties

        Customer customer
        {
            get { return _instanceCustomer; }
        }

        Subscription subscription
        {
            get { return _instanceSubscription; }
        }

        #endregion

        #endregion

        #region constructors
        public StreamingAPIProcessor()
        {
        }
        public StreamingAPIProcessor(Customer customer, Subscription subscription)
        {
            _customer = customer;
            _subscription = subscription;
            _instanceCustomer = customer;
            _instanceSubscription = subscription;

            // Settings are looked up by subscription ID and supply the Salesforce login for the
            // service.
            _settings = (FTPAttachmentsSettings)Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
            // PushTopicAttachmentsStoredProcess checks this service for null before use.
            _service = SFService.GetServiceByLogin(_settings.MigratorSettings.SalesforceUserProfile.Login,
                _settings.MigratorSettings.SalesforceUserProfile.Password);
            IdleTimeInSec = 300;
        }

        #endregion

        public override int BusinessProcess()
        {
            eError Error = new eError();

            ThreadProgressPercent = "5";

            if (StreamingAPIMain.isMigratorStart)
            {
                // An empty queue returns at once and leaves the status fields as they are.
                if (StreamingAPIMain.queuedResult.Count == 0)
                    return 0;

                StreamingRequest queuedResult;
                // TryDequeue returns false once the queue is empty, which ends the loop.
                while (StreamingAPIMain.queuedResult.TryDequeue(out queuedResult))
                {
                    ErrorMessage = "";
                    ThreadStatus = "Record is processing";
                    // PushTopicAttachmentsStoredProcess receives this object and reads the
                    // attachment ID and field name from pushTopicObject, so it must be set before
                    // that call.
                    pushTopicObject = queuedResult;

                    ThreadProgressPercent = "8";

                    Error = PushTopicAttachmentsStoredProcess(this);

                    IXROVIK__MigratorQueue__c update = new IXROVIK__MigratorQueue__c();

                    ThreadProgressPercent = "80";

                    if (!Error.Success)
                    {
                        // SilentError maps to "Excluded" and any other failure maps to "Error".
                        // Success maps to "Completed".
                        if (Error.ErrorCode == ErrorCode.SilentError)
                            update.IXROVIK__Status__c = "Excluded";
                        else
                            update.IXROVIK__Status__c = "Error";
                        update.IXROVIK__Comment__c = Error.ErrorMessage;
                    }
                    else
                    {
                        update.IXROVIK__Status__c = "Completed";
                        update.IXROVIK__Comment__c = "Successfully Migrated";
                    }
                    // The request's record ID selects which queue record receives the status.
                    update.ID = queuedResult.RecordID;
                    
                    ThreadProgressPercent = "90";
                    
                    // Only one object is converted and saved, so result[0] is its save result.
                    sObject[] SFObjects = SFBusiness.GetSFObjects(new eObject[] { update }, SFBusiness.GetObjectModel(_service, "IXROVIK__MigratorQueue__c"), true, false);
                    SaveResult[] result = _service.Service.update(SFObjects);

                    if (result[0].success)
                    {
                        Error.ErrorMessage = "Updated FTP_Migrator_Queue Object";
                        // The ID is removed only when the save succeeds, so after a failed save it
                        // stays in recordIdToUpdate.
                        StreamingAPIMain.recordIdToUpdate.Remove(update.ID);
                    }
                    else
                    {
                        Error.ErrorMessage = "Unable to Update FTP_Migrator_Queue Object";
                        Error.ErrorCode = ErrorCode.Error;
                    }

                    ThreadProgressPercent = "100";

                    // The thread pauses between records and then resumes before it dequeues the
                    // next one.
                    Sleep();
                    Resume();
                }
                // Once the queue is drained, the status fields are reset so the thread reports no
                // current record.
                ErrorMessage = "";
                ThreadStatus = "";
                pushTopicObject = null;
                ThreadProgressPercent = "0";

                return 0;
            }
            else
            {
                // If the migrator has not started, the process stops itself and does not read the
                // queue.
                Stop();
                return 0;
            }
        }

        public eError PushTopicAttachmentsStoredProcess(BackgroundProcess PushTopicObject)
        {
            eError Error = new eError();

            if (_service == null)
            {
                Error.ErrorCode = ErrorCode.Error;
                Error.ErrorMessage = "Unable to get service due to wrong credential while uploading file through Auto Migrator tool";
                return Error;
            }

            
            PushTopicObject.ThreadProgressPercent = "12";

            if (PushTopicObject != null)
            {
                StringBuilder parentIDs = new StringBuilder();

                // The attachment ID is escaped before it goes inside the quoted SOQL literal.
                string strQuery = string.Format("Select Body , Name , ParentId From Attachment where Id = '{0}'", EscapeSoql(PushTopicObject.pushTopicObject.AttachmentID));
                QueryResult queryResult = _service.Service.query(strQuery);

                ArrayList attachmentCollectionLists = new ArrayList();

                // Settings are loaded here from a subscription looked up by the customer's ID,
                // rather than taken from _settings.
                Subscription subscription = Business.GetSubscription(customer.ID, 9);
                FTPAttachmentsSettings ftpSettings = (FTPAttachmentsSettings)Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                
                PushTopicObject.ThreadProgressPercent = "15";
                
                string sFieldName = PushTopicObject.pushTopicObject.FieldName;

                // Results are paged: queryMore fetches the next batch with the locator until the
                // result reports done.
                while (queryResult.size > 0)
                {
                    foreach (sObject queryRow in queryResult.records)
                    {
                        // The query does not select Id, so each row's Id is set from the request's
                        // attachment ID.
                        queryRow.Id = PushTopicObject.pushTopicObject.AttachmentID;
                        parentIDs.Append("'" + SFBusiness.GetValue(queryRow.Any, "Id") + "',");
                        attachmentCollectionLists.Add(new SFAttachment(queryRow,ftpSettings.MigratorSettings.SetServerProfile, sFieldName));
                        PushTopicObject.ThreadProgressPercent = "20";
                    }
                    if (!queryResult.done)
                        queryResult = _service.Service.queryMore(queryResult.queryLocator);

                    else
                        break;
                }
                PushTopicObject.ThreadProgressPercent = "23";

                SFAttachment[] attachmentCollection = (SFAttachment[])attachmentCollectionLists.ToArray(typeof(SFAttachment));
                MigratorData data = new MigratorData();
                data.SetData(_service, _service.OrgID, attachmentCollection, customer, null);
                PushTopicObject.ThreadProgressPercent = "27";
                // An exception becomes an error result, so BusinessProcess marks the queue record
                // "Error" with the exception message.
                try
                {
                    Error = data.StartMigrationProcess( PushTopicObject);
                }
                catch (Exception ex)
                {
                    Error.ErrorCode = ErrorCode.Error;
                    Error.ErrorMessage = ex.Message;
                    PushTopicObject.ThreadProgressPercent = "100 Error";
                }
                // The progress is set to 75 even after the catch block has set "100 Error".
                PushTopicObject.ThreadProgressPercent = "75";
            }
            return Error;
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped, so the backslashes added for quotes
        /// are not doubled again. For example, O'Brien becomes O\'Brien. A null value returns null.
        /// </summary>
        private static string EscapeSoql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
