// The service contract of the package's Apex SOAP class (port type and channel) that
// SFWebServiceFTPAttachmentPortTypeClient implements, written as the generator writes it.
namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", ConfigurationName="SFWebServiceFTPAttachment.SFWebServiceFTPAttachmentPortType")]
    public interface SFWebServiceFTPAttachmentPortType {
        
        // CODEGEN: Generating message contract since the operation WebUpsertAccount is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountResponse WebUpsertAccount(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountResponse> WebUpsertAccountAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountRequest request);
        
        // CODEGEN: Generating message contract since the operation WebUpsertAccountContact is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactResponse WebUpsertAccountContact(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactResponse> WebUpsertAccountContactAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactRequest request);
        
        // CODEGEN: Generating message contract since the operation WebUpsertAccountContactSub is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubResponse WebUpsertAccountContactSub(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubResponse> WebUpsertAccountContactSubAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubRequest request);
        
        // CODEGEN: Generating message contract since the operation WebUpsertAccountContactSubOpp is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubOppResponse WebUpsertAccountContactSubOpp(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubOppRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubOppResponse> WebUpsertAccountContactSubOppAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubOppRequest request);
        
        // CODEGEN: Generating message contract since the operation WebUpsertAccountContactSubRequest is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubRequestResponse WebUpsertAccountContactSubRequest(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubRequestResponse> WebUpsertAccountContactSubRequestAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertAccountContactSubRequestRequest request);
        
        // CODEGEN: Generating message contract since the operation WebUpsertContact is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertContactResponse WebUpsertContact(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertContactResponse> WebUpsertContactAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertContactRequest request);
        
        // CODEGEN: Generating message contract since the operation WebUpsertOpportunity is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertOpportunityResponse WebUpsertOpportunity(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertOpportunityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertOpportunityResponse> WebUpsertOpportunityAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertOpportunityRequest request);
        
        // CODEGEN: Generating message contract since the operation WebUpsertSubscription is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertSubscriptionResponse WebUpsertSubscription(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertSubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertSubscriptionResponse> WebUpsertSubscriptionAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertSubscriptionRequest request);
        
        // CODEGEN: Generating message contract since the operation WebUpsertSubscriptionRequest is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sObject))]
        landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertSubscriptionRequestResponse WebUpsertSubscriptionRequest(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertSubscriptionRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertSubscriptionRequestResponse> WebUpsertSubscriptionRequestAsync(landevo.sforce.webapp.SFWebServiceFTPAttachment.WebUpsertSubscriptionRequestRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface SFWebServiceFTPAttachmentPortTypeChannel : landevo.sforce.webapp.SFWebServiceFTPAttachment.SFWebServiceFTPAttachmentPortType, System.ServiceModel.IClientChannel {
    }
}
