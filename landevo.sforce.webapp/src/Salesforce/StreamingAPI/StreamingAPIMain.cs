/*
 * Connects a Salesforce user's streaming client to a push topic and turns each pushed queue record
 * into a StreamingRequest for background workers. The constructor copies credentials and settings,
 * StartSalesforceHandshaking handshakes and subscribes, and PushTopicResponseArrived runs once per
 * pushed message. That callback checks the customer's migrator, marks the Salesforce queue record
 * as Processing, drops recently seen record IDs, and pushes the rest onto the static queuedResult.
 * It then starts or resumes StreamingAPIProcessor threads. State is shared through static fields,
 * so every instance in the process sees the same clients, queue and de-duplication set.
 */
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.tools.FTPAttachments;
using landevo.sforce.webapps;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Web;
using CometD.Bayeux.Client;
using CometD.Bayeux;
using System.Collections.Generic;

namespace Salesforce.StreamingAPI
{
    /// <summary>
    /// Holds one customer's credentials and settings; its static members are process-wide and
    /// shared by every instance and user.
    /// </summary>
    public class StreamingAPIMain
    {
        #region global object
        string _token;
        string _UserName;
        string _Password;
        string _PushTopics;
        Customer _customer;
        Subscription _subscription;
        FTPAttachmentsSettings _migratorSettings;

        /// <summary>
        /// Target worker count used when deciding how many StreamingAPIProcessor threads to start
        /// after a message is queued.
        /// </summary>
        public static int noOfThreadToBeProceed;
        public static bool isMigratorStart = false;
        /// <summary>
        /// Overwritten by every constructor call, so it holds the credentials of the most recently
        /// constructed instance.
        /// </summary>
        public static string username = "";
        public static string password = "";
        public static string strStorageServer = "";

        /// <summary>
        /// Record IDs already queued, used by IsRecordValidForProcessing and cleared once it
        /// reaches 200 entries.
        /// </summary>
        public static HashSet<string> hashSet = new HashSet<string>();
        /// <summary>
        /// One streaming client per Salesforce user name, filled by StartSalesforceHandshaking.
        /// </summary>
        static IDictionary<string, IStreamingAPIClient> streamingClients = new Dictionary<string, IStreamingAPIClient>();
        public static HashSet<string> recordIdToUpdate = new HashSet<string>();
        /// <summary>
        /// Thread-safe hand-off from the push callback to the worker threads.
        /// </summary>
        public static ConcurrentQueue<StreamingRequest> queuedResult = new ConcurrentQueue<StreamingRequest>();
        eError errRet = new eError();
        #endregion global object

        #region constructor to Stratup Salesforce Handeshaking
        public StreamingAPIMain()
        {
        }

        /// <summary>1st Function to call
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="settings"></param>
        public StreamingAPIMain(Customer cust, FTPAttachmentsSettings settings)
        {
            // Chained assignment stores the login in both the instance field and the static field.
            _UserName = username = settings.MigratorSettings.SalesforceUserProfile.Login;
            _Password = password = settings.MigratorSettings.SalesforceUserProfile.Password;
            _migratorSettings = settings;
            _customer = cust;
            _subscription = Business.GetSubscription(cust, 9);
            _token = ConfigurationManager.AppSettings["SforceAPIUrl"].Replace(new Uri(ConfigurationManager.AppSettings["SforceAPIUrl"]).AbsolutePath, "/services/oauth2/success");
            _PushTopics = "MigratorQueuePushTopic";
        }
        #endregion constructor to Stratup Salesforce Handeshaking

        #region 2nd Public Function to Strat Handshaking of Salesforce to System
        /// <summary> 2nd call to Startup Salesforce Streaming Initialization and Handeshaking
        /// </summary>               
        public eError StartSalesforceHandshaking()
        {
            eError errRetServer = new eError();
            // Sets the allowed protocols for the whole process, not just this client, enabling TLS
            // 1.0, 1.1 and 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            StreamingAPIClient StreamingClient = new StreamingAPIClient(_UserName, _Password);
            if (_UserName != "" || _Password != "")
            {

                // The subscription and registration below happen only when the handshake returns
                // true.
                if (StreamingClient.Handshake(6000))
                {
                    
                    // The anonymous delegate captures this, so each message is handled with this
                    // instance's customer, subscription and credentials.
                    StreamingClient.SubscribeTopic(_PushTopics, new CallbackMessageListener<IStreamingAPIClient>(delegate(IClientSessionChannel channel, IMessage attachmentObject, IStreamingAPIClient streamingClient)
                    {
                        this.PushTopicResponseArrived(channel, attachmentObject, streamingClient);
                    }, StreamingClient)); //Must be write down (channel, message, StreamingClient) in generic way don't remove
                    // Keyed by user name. A second start for the same user stops the earlier
                    // client and replaces the entry.
                    IStreamingAPIClient oldClient;
                    if (streamingClients.TryGetValue(_UserName, out oldClient) && oldClient != null)
                    {
                        // The finally block disposes the old client even when unsubscribing or
                        // disconnecting throws.
                        try
                        {
                            oldClient.UnsubscribeTopic(_PushTopics, null);
                            oldClient.Disconnect();
                        }
                        finally
                        {
                            ((IDisposable)oldClient).Dispose();
                        }
                    }
                    streamingClients[_UserName] = StreamingClient;
                    errRetServer.ErrorMessage = "FTP Advance Migrator Tool is Started.";
                }
                else
                {
                    errRetServer.ErrorCode = ErrorCode.AuthenticationFailed;
                    errRetServer.ErrorMessage = "Unable to start Advance Migrator Tool.";
                }
            }
            else
            {
                errRetServer.ErrorCode = ErrorCode.AuthenticationFailed;
                errRetServer.ErrorMessage = "Please save your salesforce credential on setting page of FTP Attachments Migrator.";
            }
            return errRetServer;

        }
        #endregion 2nd Public Function to Strat Handshaking of Salesforce to System

        #region on Arrival of new Recories to the spicified topic
        /// <summary> 4th Callback to successfully handshaking
        /// </summary>                    
        private void PushTopicResponseArrived(IClientSessionChannel channel, IMessage attachmentObject, IStreamingAPIClient streamingClient)
        {
            if (attachmentObject != null)
            {
                StreamingRequest recObj = new StreamingRequest();
                // Reads data.sobject from the Bayeux message; a missing "data" key throws, and a
                // value that is not a Dictionary becomes null and fails on the next line.
                Dictionary<string, object> requests1 = ((IDictionary<string, object>)(attachmentObject))["data"] as Dictionary<string, object>;
                Dictionary<string, object> objAttachments = requests1["sobject"] as Dictionary<string, object>;
                // Each field is copied only when its key is present; a missing key or a non-string
                // value leaves the property null.
                if (objAttachments.ContainsKey("Id")) recObj.RecordID = objAttachments["Id"] as string;
                if (objAttachments.ContainsKey("IXROVIK__ParentID__c")) recObj.ParentID = objAttachments["IXROVIK__ParentID__c"] as string;
                if (objAttachments.ContainsKey("IXROVIK__AttachmentID__c")) recObj.AttachmentID = objAttachments["IXROVIK__AttachmentID__c"] as string;
                if (objAttachments.ContainsKey("Name")) recObj.FileName = objAttachments["Name"] as string;
                if (objAttachments.ContainsKey("IXROVIK__ObjectName__c")) recObj.AttachedFileObjectName = objAttachments["IXROVIK__ObjectName__c"] as string;
                if (objAttachments.ContainsKey("IXROVIK__FieldValue__c")) recObj.FieldName = objAttachments["IXROVIK__FieldValue__c"] as string;


                // errRet is an instance field and is overwritten for every message. The listener
                // has no request, so the tool checks the customer it was started for.
                errRet = FTPAutomatedMigratorTool.ValidateAutoAttachmentMigrator(_customer);
                if (!errRet.Success)
                {

                    // When validation fails the listener stops every registered client; if
                    // stopping does not report success, execution continues to the de-duplication
                    // and queuing below.
                    errRet = StopSalesforceHandshaking();
                    if (errRet.Success) return;
                }
                else
                {
                    SFService service = SFService.GetServiceByLogin(_UserName, _Password);
                    IXROVIK__MigratorQueue__c _objMigratorQueue = new IXROVIK__MigratorQueue__c();
                    _objMigratorQueue.ID = recObj.RecordID;
                    // Chained assignment sets the status on both the outgoing queue record and the
                    // local request.
                    _objMigratorQueue.IXROVIK__Status__c = recObj.Status = "Processing";
                    _objMigratorQueue.IXROVIK__Comment__c = recObj.Comment = "The file is being processed";
                    // The queue record is converted with the model of the
                    // IXROVIK__MigratorQueue__c object before the SOAP update.
                    landevo.sforce.webapp.Sforce.sObject[] _sObject = SFBusiness.GetSFObjects(new eObject[] { _objMigratorQueue }, SFBusiness.GetObjectModel(service, "IXROVIK__MigratorQueue__c"), true);
                    landevo.sforce.webapp.Sforce.SaveResult[] sr_all = service.Service.update(_sObject);
                    // Only one object was sent, so only the first SaveResult is inspected.
                    if (sr_all[0].success) errRet.ErrorMessage = "Updated FTP_Migrator_Queue Object"; else { errRet.ErrorMessage = "Unable to Update FTP_Migrator_Queue Object"; errRet.ErrorCode = ErrorCode.AuthenticationFailed; }
                }
                // De-duplication runs after the status update, so a repeated message still
                // rewrites the Salesforce record but is not queued a second time.
                if (!IsRecordValidForProcessing(recObj)) return;
                queuedResult.Enqueue(recObj);
                // The loop bound re-reads lstThread.Count each pass; with noOfThreadToBeProceed 4
                // and 1 thread listed, it runs up to three times if the count stays at 1.
                if (BackgroundProcess.lstThread.Count < noOfThreadToBeProceed)
                    for (int i = 1; i <= noOfThreadToBeProceed - BackgroundProcess.lstThread.Count; i++)
                        new StreamingAPIProcessor(_customer, _subscription).Start();
                // Idle workers are woken so the newly queued request is picked up without waiting
                // for a new thread.
                foreach (var item in BackgroundProcess.lstThread)
                {
                    if (item.ThreadStatus == Status.Idle.ToString())
                    {
                        item.Resume();
                    }

                }
            }
        }
        #endregion 4th Callback to successfully handshaking

        #region


        /// <summary>
        /// Returns true only the first time a record ID is seen since the last reset, and records
        /// it. The lock guards against concurrent callbacks. At 200 entries the whole set is
        /// cleared, so an ID seen before the reset passes again. A null RecordID passes once and is
        /// rejected afterwards.
        /// </summary>
        private static bool IsRecordValidForProcessing(StreamingRequest objRecord)
        {
            lock (hashSet)
            {
                if (hashSet.Count == 200) hashSet.Clear();
                if (!hashSet.Contains(objRecord.RecordID))
                {
                    hashSet.Add(objRecord.RecordID);
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Stop Salesforce communication with system
        /// <summary> Stop Salesforce communication with system
        /// </summary>                    
        public eError StopSalesforceHandshaking()
        {
            return StopHandshaking(streamingClients);
        }
        /// <summary>
        /// Static, so it stops every client in the dictionary it is given, for all users, not just
        /// the caller's. With an empty dictionary it returns a new eError with no message set. Each
        /// client is disposed in a finally block, so a throwing unsubscribe or disconnect still
        /// disposes that client before the exception leaves the loop.
        /// </summary>
        public static eError StopHandshaking(IDictionary<string, IStreamingAPIClient> streamingClients)
        {
            eError errRetServer = new eError();
            if (streamingClients.Count > 0)
            {
                foreach (var streamingClient in streamingClients)
                {
                    try
                    {
                        streamingClient.Value.UnsubscribeTopic("FTPMigraterQueuePushTopic", null);
                        streamingClient.Value.Disconnect();
                    }
                    finally
                    {
                        ((IDisposable)streamingClient.Value).Dispose();
                    }
                }
                errRetServer.ErrorMessage = "FTP Advance Migrator Tool is Stopped.";
            }
            return errRetServer;
        }
        #endregion Stop Salesforce communication with system
    }
    /// <summary>
    /// Flat record built by PushTopicResponseArrived and placed on queuedResult; the JsonProperty
    /// names map the properties to Salesforce field names for Newtonsoft serialization.
    /// </summary>
    public class StreamingRequest
    {
        public StreamingRequest()
        {
        }
        [DataMember]
        [JsonProperty(PropertyName = "Id")]
        public string RecordID { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "IXROVIK__Parent_ID__c")]
        public string ParentID { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "IXROVIK__Attachment_ID__c")]
        public string AttachmentID { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Name")]
        public string FileName { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "IXROVIK__ObjectName__c")]
        public string AttachedFileObjectName { get; set; }

        /// <summary>
        /// Not set by PushTopicResponseArrived, so queued requests from that path carry null here.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "CreatedDate")]
        public string CreatedDate { get; set; }

        /// <summary>
        /// Set to "Processing" only on the path where the migrator validation succeeds.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "IXROVIK__Status__c")]
        public string Status { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "IXROVIK__Comment__c")]
        public string Comment { get; set; }

        /// <summary>
        /// Filled from IXROVIK__FieldValue__c, matching its JSON name.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "IXROVIK__FieldValue__c")]
        public string FieldName { get; set; }
    }
}
