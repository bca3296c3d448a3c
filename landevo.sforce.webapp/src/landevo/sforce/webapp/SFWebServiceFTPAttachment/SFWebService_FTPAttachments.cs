namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class ATT_EXP__Attachment_Version__c : sObject {
        private string aTT_EXP__Attachment__cField;
        
        private ATT_EXP__Attachment__c aTT_EXP__Attachment__rField;
        
        private System.Nullable<double> aTT_EXP__Bytes__cField;
        
        private bool aTT_EXP__Bytes__cFieldSpecified;
        
        private string aTT_EXP__Comments__cField;
        
        private string aTT_EXP__File__cField;
        
        private string aTT_EXP__Size__cField;
        
        private string aTT_EXP__Status__cField;
        
        private System.Nullable<double> aTT_EXP__Version__cField;
        
        private bool aTT_EXP__Version__cFieldSpecified;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private QueryResult combinedAttachmentsField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private QueryResult emailsField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private string nameField;
        
        private QueryResult notesField;
        
        private QueryResult notesAndAttachmentsField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult topicAssignmentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ATT_EXP__Attachment__c {
            get {
                return this.aTT_EXP__Attachment__cField;
            }
            set {
                this.aTT_EXP__Attachment__cField = value;
                this.RaisePropertyChanged("ATT_EXP__Attachment__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public ATT_EXP__Attachment__c ATT_EXP__Attachment__r {
            get {
                return this.aTT_EXP__Attachment__rField;
            }
            set {
                this.aTT_EXP__Attachment__rField = value;
                this.RaisePropertyChanged("ATT_EXP__Attachment__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> ATT_EXP__Bytes__c {
            get {
                return this.aTT_EXP__Bytes__cField;
            }
            set {
                this.aTT_EXP__Bytes__cField = value;
                this.RaisePropertyChanged("ATT_EXP__Bytes__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ATT_EXP__Bytes__cSpecified {
            get {
                return this.aTT_EXP__Bytes__cFieldSpecified;
            }
            set {
                this.aTT_EXP__Bytes__cFieldSpecified = value;
                this.RaisePropertyChanged("ATT_EXP__Bytes__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string ATT_EXP__Comments__c {
            get {
                return this.aTT_EXP__Comments__cField;
            }
            set {
                this.aTT_EXP__Comments__cField = value;
                this.RaisePropertyChanged("ATT_EXP__Comments__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string ATT_EXP__File__c {
            get {
                return this.aTT_EXP__File__cField;
            }
            set {
                this.aTT_EXP__File__cField = value;
                this.RaisePropertyChanged("ATT_EXP__File__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string ATT_EXP__Size__c {
            get {
                return this.aTT_EXP__Size__cField;
            }
            set {
                this.aTT_EXP__Size__cField = value;
                this.RaisePropertyChanged("ATT_EXP__Size__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ATT_EXP__Status__c {
            get {
                return this.aTT_EXP__Status__cField;
            }
            set {
                this.aTT_EXP__Status__cField = value;
                this.RaisePropertyChanged("ATT_EXP__Status__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> ATT_EXP__Version__c {
            get {
                return this.aTT_EXP__Version__cField;
            }
            set {
                this.aTT_EXP__Version__cField = value;
                this.RaisePropertyChanged("ATT_EXP__Version__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ATT_EXP__Version__cSpecified {
            get {
                return this.aTT_EXP__Version__cFieldSpecified;
            }
            set {
                this.aTT_EXP__Version__cFieldSpecified = value;
                this.RaisePropertyChanged("ATT_EXP__Version__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public QueryResult AttachedContentDocuments {
            get {
                return this.attachedContentDocumentsField;
            }
            set {
                this.attachedContentDocumentsField = value;
                this.RaisePropertyChanged("AttachedContentDocuments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public QueryResult Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
                this.RaisePropertyChanged("Attachments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
                this.RaisePropertyChanged("CreatedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
                this.RaisePropertyChanged("CreatedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
                this.RaisePropertyChanged("Emails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
                this.RaisePropertyChanged("IsDeleted");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
                this.RaisePropertyChanged("IsDeletedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
                this.RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
                this.RaisePropertyChanged("LastModifiedById");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
                this.RaisePropertyChanged("LastModifiedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastModifiedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public QueryResult Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("Notes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public QueryResult NotesAndAttachments {
            get {
                return this.notesAndAttachmentsField;
            }
            set {
                this.notesAndAttachmentsField = value;
                this.RaisePropertyChanged("NotesAndAttachments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
                this.RaisePropertyChanged("ProcessInstances");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
                this.RaisePropertyChanged("ProcessSteps");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public QueryResult RecordAssociatedGroups {
            get {
                return this.recordAssociatedGroupsField;
            }
            set {
                this.recordAssociatedGroupsField = value;
                this.RaisePropertyChanged("RecordAssociatedGroups");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
                this.RaisePropertyChanged("SystemModstamp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
                this.RaisePropertyChanged("SystemModstampSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public QueryResult TopicAssignments {
            get {
                return this.topicAssignmentsField;
            }
            set {
                this.topicAssignmentsField = value;
                this.RaisePropertyChanged("TopicAssignments");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class LogInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private LogCategory categoryField;
        
        private LogCategoryLevel levelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LogCategory category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
                this.RaisePropertyChanged("category");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LogCategoryLevel level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
                this.RaisePropertyChanged("level");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class CallOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string clientField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
                this.RaisePropertyChanged("client");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class DebuggingHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private LogInfo[] categoriesField;
        
        private LogType debugLevelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("categories", Order=0)]
        public LogInfo[] categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
                this.RaisePropertyChanged("categories");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LogType debugLevel {
            get {
                return this.debugLevelField;
            }
            set {
                this.debugLevelField = value;
                this.RaisePropertyChanged("debugLevel");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class AllowFieldTruncationHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool allowFieldTruncationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool allowFieldTruncation {
            get {
                return this.allowFieldTruncationField;
            }
            set {
                this.allowFieldTruncationField = value;
                this.RaisePropertyChanged("allowFieldTruncation");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class DebuggingInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string debugLogField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string debugLog {
            get {
                return this.debugLogField;
            }
            set {
                this.debugLogField = value;
                this.RaisePropertyChanged("debugLog");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccount", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public partial class WebUpsertAccountRequest {
        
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
        
        public WebUpsertAccountRequest() {
        }
        
        public WebUpsertAccountRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.Account account) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.account = account;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public partial class WebUpsertAccountResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertAccountResponse() {
        }
        
        public WebUpsertAccountResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountContact", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public partial class WebUpsertAccountContactRequest {
        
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
        
        public WebUpsertAccountContactRequest() {
        }
        
        public WebUpsertAccountContactRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.Account account, SFWebServiceFTPAttachment.Contact contact) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.account = account;
            this.contact = contact;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountContactResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public partial class WebUpsertAccountContactResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertAccountContactResponse() {
        }
        
        public WebUpsertAccountContactResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountContactSub", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public partial class WebUpsertAccountContactSubRequest {
        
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
        
        public WebUpsertAccountContactSubRequest() {
        }
        
        public WebUpsertAccountContactSubRequest(SFWebServiceFTPAttachment.SessionHeader SessionHeader, SFWebServiceFTPAttachment.CallOptions CallOptions, SFWebServiceFTPAttachment.DebuggingHeader DebuggingHeader, SFWebServiceFTPAttachment.AllowFieldTruncationHeader AllowFieldTruncationHeader, SFWebServiceFTPAttachment.Account account, SFWebServiceFTPAttachment.Contact contact, SFWebServiceFTPAttachment.Subscription__c subscription) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.DebuggingHeader = DebuggingHeader;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.account = account;
            this.contact = contact;
            this.subscription = subscription;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WebUpsertAccountContactSubResponse", WrapperNamespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", IsWrapped=true)]
    public partial class WebUpsertAccountContactSubResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
        public SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SFWebServiceFTPAttachment.Error result;
        
        public WebUpsertAccountContactSubResponse() {
        }
        
        public WebUpsertAccountContactSubResponse(SFWebServiceFTPAttachment.DebuggingInfo DebuggingInfo, SFWebServiceFTPAttachment.Error result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
}
