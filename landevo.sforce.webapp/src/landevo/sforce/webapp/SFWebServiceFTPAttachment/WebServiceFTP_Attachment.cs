namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountContactSubOpp", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertAccountContactSubOppRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.SessionHeader SessionHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.CallOptions CallOptions;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Account account;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Contact contact;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Subscription__c subscription;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Opportunity opp;
        
        public WebUpsertAccountContactSubOppRequest() {
        }
        
        public WebUpsertAccountContactSubOppRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.Account account, SFWebServiceFTPAttachment.Contact contact, SFWebServiceFTPAttachment.Subscription__c subscription, SFWebServiceFTPAttachment.Opportunity opp) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.account = account;
            this.contact = contact;
            this.subscription = subscription;
            this.opp = opp;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountContactSubOppResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertAccountContactSubOppResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertAccountContactSubOppResponse() {
        }
        
        public WebUpsertAccountContactSubOppResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountContactSubRequest", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertAccountContactSubRequestRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.SessionHeader SessionHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.CallOptions CallOptions;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Account account;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Contact contact;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Subscription__c subscription;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.SubscriptionRequest__c subscriptionRequest;
        
        public WebUpsertAccountContactSubRequestRequest() {
        }
        
        public WebUpsertAccountContactSubRequestRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.Account account, SFWebServiceFTPAttachment.Contact contact, SFWebServiceFTPAttachment.Subscription__c subscription, SFWebServiceFTPAttachment.SubscriptionRequest__c subscriptionRequest) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.account = account;
            this.contact = contact;
            this.subscription = subscription;
            this.subscriptionRequest = subscriptionRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountContactSubRequestResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertAccountContactSubRequestResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertAccountContactSubRequestResponse() {
        }
        
        public WebUpsertAccountContactSubRequestResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertContact", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertContactRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.SessionHeader SessionHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.CallOptions CallOptions;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Contact contact;
        
        public WebUpsertContactRequest() {
        }
        
        public WebUpsertContactRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.Contact contact) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.contact = contact;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertContactResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertContactResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertContactResponse() {
        }
        
        public WebUpsertContactResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertOpportunity", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertOpportunityRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.SessionHeader SessionHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.CallOptions CallOptions;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("opp", IsNullable=true)]
        public SFWebServiceFTPAttachment.Opportunity[] opp;
        
        public WebUpsertOpportunityRequest() {
        }
        
        public WebUpsertOpportunityRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.Opportunity[] opp) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.opp = opp;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertOpportunityResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertOpportunityResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertOpportunityResponse() {
        }
        
        public WebUpsertOpportunityResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertSubscription", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertSubscriptionRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.SessionHeader SessionHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.CallOptions CallOptions;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Subscription__c subscription;
        
        public WebUpsertSubscriptionRequest() {
        }
        
        public WebUpsertSubscriptionRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.Subscription__c subscription) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.subscription = subscription;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertSubscriptionResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertSubscriptionResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertSubscriptionResponse() {
        }
        
        public WebUpsertSubscriptionResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertSubscriptionRequest", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertSubscriptionRequestRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.SessionHeader SessionHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.CallOptions CallOptions;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("subscriptionRequest", IsNullable=true)]
        public SFWebServiceFTPAttachment.SubscriptionRequest__c[] subscriptionRequest;
        
        public WebUpsertSubscriptionRequestRequest() {
        }
        
        public WebUpsertSubscriptionRequestRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.SubscriptionRequest__c[] subscriptionRequest) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.subscriptionRequest = subscriptionRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertSubscriptionRequestResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public class WebUpsertSubscriptionRequestResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertSubscriptionRequestResponse() {
        }
        
        public WebUpsertSubscriptionRequestResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
}
