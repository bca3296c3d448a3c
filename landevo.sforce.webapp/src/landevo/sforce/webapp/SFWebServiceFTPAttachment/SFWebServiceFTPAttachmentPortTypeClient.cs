using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;


namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SFWebServiceFTPAttachmentPortTypeClient : System.ServiceModel.ClientBase<landevo.sforce.webapp.SFWebServiceFTPAttachment.SFWebServiceFTPAttachmentPortType>, landevo.sforce.webapp.SFWebServiceFTPAttachment.SFWebServiceFTPAttachmentPortType {
        
        public SFWebServiceFTPAttachmentPortTypeClient() {
        }

        public SFWebServiceFTPAttachmentPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public SFWebServiceFTPAttachmentPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public SFWebServiceFTPAttachmentPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public SFWebServiceFTPAttachmentPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertAccountResponse SFWebServiceFTPAttachmentPortType.WebUpsertAccount(WebUpsertAccountRequest request) {
            return base.Channel.WebUpsertAccount(request);
        }

        public DebuggingInfo WebUpsertAccount(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, out Error result) {
            WebUpsertAccountRequest inValue = new WebUpsertAccountRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            WebUpsertAccountResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccount(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertAccountResponse> SFWebServiceFTPAttachmentPortType.WebUpsertAccountAsync(WebUpsertAccountRequest request) {
            return base.Channel.WebUpsertAccountAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertAccountResponse> WebUpsertAccountAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account) {
            WebUpsertAccountRequest inValue = new WebUpsertAccountRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertAccountContactResponse SFWebServiceFTPAttachmentPortType.WebUpsertAccountContact(WebUpsertAccountContactRequest request) {
            return base.Channel.WebUpsertAccountContact(request);
        }

        public DebuggingInfo WebUpsertAccountContact(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, Contact contact, out Error result) {
            WebUpsertAccountContactRequest inValue = new WebUpsertAccountContactRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            inValue.contact = contact;
            WebUpsertAccountContactResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountContact(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertAccountContactResponse> SFWebServiceFTPAttachmentPortType.WebUpsertAccountContactAsync(WebUpsertAccountContactRequest request) {
            return base.Channel.WebUpsertAccountContactAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertAccountContactResponse> WebUpsertAccountContactAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, Contact contact) {
            WebUpsertAccountContactRequest inValue = new WebUpsertAccountContactRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            inValue.contact = contact;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountContactAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertAccountContactSubResponse SFWebServiceFTPAttachmentPortType.WebUpsertAccountContactSub(WebUpsertAccountContactSubRequest request) {
            return base.Channel.WebUpsertAccountContactSub(request);
        }

        public DebuggingInfo WebUpsertAccountContactSub(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, Contact contact, Subscription__c subscription, out Error result) {
            WebUpsertAccountContactSubRequest inValue = new WebUpsertAccountContactSubRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            inValue.contact = contact;
            inValue.subscription = subscription;
            WebUpsertAccountContactSubResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountContactSub(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertAccountContactSubResponse> SFWebServiceFTPAttachmentPortType.WebUpsertAccountContactSubAsync(WebUpsertAccountContactSubRequest request) {
            return base.Channel.WebUpsertAccountContactSubAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertAccountContactSubResponse> WebUpsertAccountContactSubAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, Contact contact, Subscription__c subscription) {
            WebUpsertAccountContactSubRequest inValue = new WebUpsertAccountContactSubRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            inValue.contact = contact;
            inValue.subscription = subscription;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountContactSubAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertAccountContactSubOppResponse SFWebServiceFTPAttachmentPortType.WebUpsertAccountContactSubOpp(WebUpsertAccountContactSubOppRequest request) {
            return base.Channel.WebUpsertAccountContactSubOpp(request);
        }

        public DebuggingInfo WebUpsertAccountContactSubOpp(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, Contact contact, Subscription__c subscription, Opportunity opp, out Error result) {
            WebUpsertAccountContactSubOppRequest inValue = new WebUpsertAccountContactSubOppRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            inValue.contact = contact;
            inValue.subscription = subscription;
            inValue.opp = opp;
            WebUpsertAccountContactSubOppResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountContactSubOpp(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertAccountContactSubOppResponse> SFWebServiceFTPAttachmentPortType.WebUpsertAccountContactSubOppAsync(WebUpsertAccountContactSubOppRequest request) {
            return base.Channel.WebUpsertAccountContactSubOppAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertAccountContactSubOppResponse> WebUpsertAccountContactSubOppAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, Contact contact, Subscription__c subscription, Opportunity opp) {
            WebUpsertAccountContactSubOppRequest inValue = new WebUpsertAccountContactSubOppRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            inValue.contact = contact;
            inValue.subscription = subscription;
            inValue.opp = opp;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountContactSubOppAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertAccountContactSubRequestResponse SFWebServiceFTPAttachmentPortType.WebUpsertAccountContactSubRequest(WebUpsertAccountContactSubRequestRequest request) {
            return base.Channel.WebUpsertAccountContactSubRequest(request);
        }

        public DebuggingInfo WebUpsertAccountContactSubRequest(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, Contact contact, Subscription__c subscription, SubscriptionRequest__c subscriptionRequest, out Error result) {
            WebUpsertAccountContactSubRequestRequest inValue = new WebUpsertAccountContactSubRequestRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            inValue.contact = contact;
            inValue.subscription = subscription;
            inValue.subscriptionRequest = subscriptionRequest;
            WebUpsertAccountContactSubRequestResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountContactSubRequest(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertAccountContactSubRequestResponse> SFWebServiceFTPAttachmentPortType.WebUpsertAccountContactSubRequestAsync(WebUpsertAccountContactSubRequestRequest request) {
            return base.Channel.WebUpsertAccountContactSubRequestAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertAccountContactSubRequestResponse> WebUpsertAccountContactSubRequestAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Account account, Contact contact, Subscription__c subscription, SubscriptionRequest__c subscriptionRequest) {
            WebUpsertAccountContactSubRequestRequest inValue = new WebUpsertAccountContactSubRequestRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.account = account;
            inValue.contact = contact;
            inValue.subscription = subscription;
            inValue.subscriptionRequest = subscriptionRequest;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertAccountContactSubRequestAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertContactResponse SFWebServiceFTPAttachmentPortType.WebUpsertContact(WebUpsertContactRequest request) {
            return base.Channel.WebUpsertContact(request);
        }

        public DebuggingInfo WebUpsertContact(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Contact contact, out Error result) {
            WebUpsertContactRequest inValue = new WebUpsertContactRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.contact = contact;
            WebUpsertContactResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertContact(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertContactResponse> SFWebServiceFTPAttachmentPortType.WebUpsertContactAsync(WebUpsertContactRequest request) {
            return base.Channel.WebUpsertContactAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertContactResponse> WebUpsertContactAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Contact contact) {
            WebUpsertContactRequest inValue = new WebUpsertContactRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.contact = contact;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertContactAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertOpportunityResponse SFWebServiceFTPAttachmentPortType.WebUpsertOpportunity(WebUpsertOpportunityRequest request) {
            return base.Channel.WebUpsertOpportunity(request);
        }

        public DebuggingInfo WebUpsertOpportunity(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Opportunity[] opp, out Error result) {
            WebUpsertOpportunityRequest inValue = new WebUpsertOpportunityRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.opp = opp;
            WebUpsertOpportunityResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertOpportunity(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertOpportunityResponse> SFWebServiceFTPAttachmentPortType.WebUpsertOpportunityAsync(WebUpsertOpportunityRequest request) {
            return base.Channel.WebUpsertOpportunityAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertOpportunityResponse> WebUpsertOpportunityAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Opportunity[] opp) {
            WebUpsertOpportunityRequest inValue = new WebUpsertOpportunityRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.opp = opp;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertOpportunityAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertSubscriptionResponse SFWebServiceFTPAttachmentPortType.WebUpsertSubscription(WebUpsertSubscriptionRequest request) {
            return base.Channel.WebUpsertSubscription(request);
        }

        public DebuggingInfo WebUpsertSubscription(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Subscription__c subscription, out Error result) {
            WebUpsertSubscriptionRequest inValue = new WebUpsertSubscriptionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.subscription = subscription;
            WebUpsertSubscriptionResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertSubscription(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertSubscriptionResponse> SFWebServiceFTPAttachmentPortType.WebUpsertSubscriptionAsync(WebUpsertSubscriptionRequest request) {
            return base.Channel.WebUpsertSubscriptionAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertSubscriptionResponse> WebUpsertSubscriptionAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, Subscription__c subscription) {
            WebUpsertSubscriptionRequest inValue = new WebUpsertSubscriptionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.subscription = subscription;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertSubscriptionAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebUpsertSubscriptionRequestResponse SFWebServiceFTPAttachmentPortType.WebUpsertSubscriptionRequest(WebUpsertSubscriptionRequestRequest request) {
            return base.Channel.WebUpsertSubscriptionRequest(request);
        }

        public DebuggingInfo WebUpsertSubscriptionRequest(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, SubscriptionRequest__c[] subscriptionRequest, out Error result) {
            WebUpsertSubscriptionRequestRequest inValue = new WebUpsertSubscriptionRequestRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.subscriptionRequest = subscriptionRequest;
            WebUpsertSubscriptionRequestResponse retVal = ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertSubscriptionRequest(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebUpsertSubscriptionRequestResponse> SFWebServiceFTPAttachmentPortType.WebUpsertSubscriptionRequestAsync(WebUpsertSubscriptionRequestRequest request) {
            return base.Channel.WebUpsertSubscriptionRequestAsync(request);
        }

        public System.Threading.Tasks.Task<WebUpsertSubscriptionRequestResponse> WebUpsertSubscriptionRequestAsync(SessionHeader SessionHeader, CallOptions CallOptions, DebuggingHeader DebuggingHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, SubscriptionRequest__c[] subscriptionRequest) {
            WebUpsertSubscriptionRequestRequest inValue = new WebUpsertSubscriptionRequestRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.subscriptionRequest = subscriptionRequest;
            return ((SFWebServiceFTPAttachmentPortType)(this)).WebUpsertSubscriptionRequestAsync(inValue);
        }
    }
}
