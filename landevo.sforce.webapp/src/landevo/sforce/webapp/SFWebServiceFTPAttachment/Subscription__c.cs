namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class Subscription__c : sObject {
        
        private string account__cField;
        
        private Account account__rField;
        
        private System.Nullable<double> activeUsers__cField;
        
        private bool activeUsers__cFieldSpecified;
        
        private QueryResult activityHistoriesField;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private System.Nullable<double> code__cField;
        
        private bool code__cFieldSpecified;
        
        private QueryResult combinedAttachmentsField;
        
        private string comment__cField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyCode__cField;
        
        private string currencyIsoCodeField;
        
        private string customer__cField;
        
        private Contact customer__rField;
        
        private string documentationLink__cField;
        
        private QueryResult emailsField;
        
        private QueryResult eventsField;
        
        private System.Nullable<System.DateTime> expiresOn__cField;
        
        private bool expiresOn__cFieldSpecified;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private string helpLink__cField;
        
        private QueryResult historiesField;
        
        private System.Nullable<System.DateTime> hostingExpiresOn__cField;
        
        private bool hostingExpiresOn__cFieldSpecified;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private System.Nullable<bool> isEval__cField;
        
        private bool isEval__cFieldSpecified;
        
        private System.Nullable<bool> isStandalone__cField;
        
        private bool isStandalone__cFieldSpecified;
        
        private System.Nullable<System.DateTime> lastActivityDateField;
        
        private bool lastActivityDateFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastReferencedDateField;
        
        private bool lastReferencedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastViewedDateField;
        
        private bool lastViewedDateFieldSpecified;
        
        private System.Nullable<double> licensedUsers__cField;
        
        private bool licensedUsers__cFieldSpecified;
        
        private System.Nullable<double> maxBandwidth__cField;
        
        private bool maxBandwidth__cFieldSpecified;
        
        private System.Nullable<double> maxRecords__cField;
        
        private bool maxRecords__cFieldSpecified;
        
        private System.Nullable<double> maxServers__cField;
        
        private bool maxServers__cFieldSpecified;
        
        private string nameField;
        
        private QueryResult notesField;
        
        private QueryResult notesAndAttachmentsField;
        
        private QueryResult openActivitiesField;
        
        private QueryResult opportunities__rField;
        
        private Name ownerField;
        
        private string ownerIdField;
        
        private string portal_Id__cField;
        
        private System.Nullable<double> price__cField;
        
        private bool price__cFieldSpecified;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private string settingPage__cField;
        
        private string setupLink__cField;
        
        private QueryResult subscriptionRequest__rField;
        
        private string subscriptionType__cField;
        
        private System.Nullable<double> subscription_Request_Count__cField;
        
        private bool subscription_Request_Count__cFieldSpecified;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult tasksField;
        
        private QueryResult topicAssignmentsField;
        
        private System.Nullable<double> usedBandwidth__cField;
        
        private bool usedBandwidth__cFieldSpecified;
        
        private System.Nullable<double> usedRecords__cField;
        
        private bool usedRecords__cFieldSpecified;
        
        private System.Nullable<double> usedServers__cField;
        
        private bool usedServers__cFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Account__c {
            get {
                return this.account__cField;
            }
            set {
                this.account__cField = value;
                this.RaisePropertyChanged("Account__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Account Account__r {
            get {
                return this.account__rField;
            }
            set {
                this.account__rField = value;
                this.RaisePropertyChanged("Account__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> ActiveUsers__c {
            get {
                return this.activeUsers__cField;
            }
            set {
                this.activeUsers__cField = value;
                this.RaisePropertyChanged("ActiveUsers__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActiveUsers__cSpecified {
            get {
                return this.activeUsers__cFieldSpecified;
            }
            set {
                this.activeUsers__cFieldSpecified = value;
                this.RaisePropertyChanged("ActiveUsers__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public QueryResult ActivityHistories {
            get {
                return this.activityHistoriesField;
            }
            set {
                this.activityHistoriesField = value;
                this.RaisePropertyChanged("ActivityHistories");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> Code__c {
            get {
                return this.code__cField;
            }
            set {
                this.code__cField = value;
                this.RaisePropertyChanged("Code__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Code__cSpecified {
            get {
                return this.code__cFieldSpecified;
            }
            set {
                this.code__cFieldSpecified = value;
                this.RaisePropertyChanged("Code__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string Comment__c {
            get {
                return this.comment__cField;
            }
            set {
                this.comment__cField = value;
                this.RaisePropertyChanged("Comment__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string CurrencyCode__c {
            get {
                return this.currencyCode__cField;
            }
            set {
                this.currencyCode__cField = value;
                this.RaisePropertyChanged("CurrencyCode__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string Customer__c {
            get {
                return this.customer__cField;
            }
            set {
                this.customer__cField = value;
                this.RaisePropertyChanged("Customer__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public Contact Customer__r {
            get {
                return this.customer__rField;
            }
            set {
                this.customer__rField = value;
                this.RaisePropertyChanged("Customer__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string DocumentationLink__c {
            get {
                return this.documentationLink__cField;
            }
            set {
                this.documentationLink__cField = value;
                this.RaisePropertyChanged("DocumentationLink__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public QueryResult Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
                this.RaisePropertyChanged("Events");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<System.DateTime> ExpiresOn__c {
            get {
                return this.expiresOn__cField;
            }
            set {
                this.expiresOn__cField = value;
                this.RaisePropertyChanged("ExpiresOn__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiresOn__cSpecified {
            get {
                return this.expiresOn__cFieldSpecified;
            }
            set {
                this.expiresOn__cFieldSpecified = value;
                this.RaisePropertyChanged("ExpiresOn__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string HelpLink__c {
            get {
                return this.helpLink__cField;
            }
            set {
                this.helpLink__cField = value;
                this.RaisePropertyChanged("HelpLink__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
                this.RaisePropertyChanged("Histories");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> HostingExpiresOn__c {
            get {
                return this.hostingExpiresOn__cField;
            }
            set {
                this.hostingExpiresOn__cField = value;
                this.RaisePropertyChanged("HostingExpiresOn__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HostingExpiresOn__cSpecified {
            get {
                return this.hostingExpiresOn__cFieldSpecified;
            }
            set {
                this.hostingExpiresOn__cFieldSpecified = value;
                this.RaisePropertyChanged("HostingExpiresOn__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> IsEval__c {
            get {
                return this.isEval__cField;
            }
            set {
                this.isEval__cField = value;
                this.RaisePropertyChanged("IsEval__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEval__cSpecified {
            get {
                return this.isEval__cFieldSpecified;
            }
            set {
                this.isEval__cFieldSpecified = value;
                this.RaisePropertyChanged("IsEval__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> IsStandalone__c {
            get {
                return this.isStandalone__cField;
            }
            set {
                this.isStandalone__cField = value;
                this.RaisePropertyChanged("IsStandalone__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsStandalone__cSpecified {
            get {
                return this.isStandalone__cFieldSpecified;
            }
            set {
                this.isStandalone__cFieldSpecified = value;
                this.RaisePropertyChanged("IsStandalone__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=28)]
        public System.Nullable<System.DateTime> LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
                this.RaisePropertyChanged("LastActivityDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastActivityDateSpecified {
            get {
                return this.lastActivityDateFieldSpecified;
            }
            set {
                this.lastActivityDateFieldSpecified = value;
                this.RaisePropertyChanged("LastActivityDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<System.DateTime> LastReferencedDate {
            get {
                return this.lastReferencedDateField;
            }
            set {
                this.lastReferencedDateField = value;
                this.RaisePropertyChanged("LastReferencedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastReferencedDateSpecified {
            get {
                return this.lastReferencedDateFieldSpecified;
            }
            set {
                this.lastReferencedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastReferencedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<System.DateTime> LastViewedDate {
            get {
                return this.lastViewedDateField;
            }
            set {
                this.lastViewedDateField = value;
                this.RaisePropertyChanged("LastViewedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastViewedDateSpecified {
            get {
                return this.lastViewedDateFieldSpecified;
            }
            set {
                this.lastViewedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastViewedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<double> LicensedUsers__c {
            get {
                return this.licensedUsers__cField;
            }
            set {
                this.licensedUsers__cField = value;
                this.RaisePropertyChanged("LicensedUsers__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicensedUsers__cSpecified {
            get {
                return this.licensedUsers__cFieldSpecified;
            }
            set {
                this.licensedUsers__cFieldSpecified = value;
                this.RaisePropertyChanged("LicensedUsers__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<double> MaxBandwidth__c {
            get {
                return this.maxBandwidth__cField;
            }
            set {
                this.maxBandwidth__cField = value;
                this.RaisePropertyChanged("MaxBandwidth__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxBandwidth__cSpecified {
            get {
                return this.maxBandwidth__cFieldSpecified;
            }
            set {
                this.maxBandwidth__cFieldSpecified = value;
                this.RaisePropertyChanged("MaxBandwidth__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<double> MaxRecords__c {
            get {
                return this.maxRecords__cField;
            }
            set {
                this.maxRecords__cField = value;
                this.RaisePropertyChanged("MaxRecords__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxRecords__cSpecified {
            get {
                return this.maxRecords__cFieldSpecified;
            }
            set {
                this.maxRecords__cFieldSpecified = value;
                this.RaisePropertyChanged("MaxRecords__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<double> MaxServers__c {
            get {
                return this.maxServers__cField;
            }
            set {
                this.maxServers__cField = value;
                this.RaisePropertyChanged("MaxServers__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxServers__cSpecified {
            get {
                return this.maxServers__cFieldSpecified;
            }
            set {
                this.maxServers__cFieldSpecified = value;
                this.RaisePropertyChanged("MaxServers__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public QueryResult OpenActivities {
            get {
                return this.openActivitiesField;
            }
            set {
                this.openActivitiesField = value;
                this.RaisePropertyChanged("OpenActivities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public QueryResult Opportunities__r {
            get {
                return this.opportunities__rField;
            }
            set {
                this.opportunities__rField = value;
                this.RaisePropertyChanged("Opportunities__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public Name Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public string Portal_Id__c {
            get {
                return this.portal_Id__cField;
            }
            set {
                this.portal_Id__cField = value;
                this.RaisePropertyChanged("Portal_Id__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<double> Price__c {
            get {
                return this.price__cField;
            }
            set {
                this.price__cField = value;
                this.RaisePropertyChanged("Price__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price__cSpecified {
            get {
                return this.price__cFieldSpecified;
            }
            set {
                this.price__cFieldSpecified = value;
                this.RaisePropertyChanged("Price__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string SettingPage__c {
            get {
                return this.settingPage__cField;
            }
            set {
                this.settingPage__cField = value;
                this.RaisePropertyChanged("SettingPage__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string SetupLink__c {
            get {
                return this.setupLink__cField;
            }
            set {
                this.setupLink__cField = value;
                this.RaisePropertyChanged("SetupLink__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public QueryResult SubscriptionRequest__r {
            get {
                return this.subscriptionRequest__rField;
            }
            set {
                this.subscriptionRequest__rField = value;
                this.RaisePropertyChanged("SubscriptionRequest__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string SubscriptionType__c {
            get {
                return this.subscriptionType__cField;
            }
            set {
                this.subscriptionType__cField = value;
                this.RaisePropertyChanged("SubscriptionType__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public System.Nullable<double> Subscription_Request_Count__c {
            get {
                return this.subscription_Request_Count__cField;
            }
            set {
                this.subscription_Request_Count__cField = value;
                this.RaisePropertyChanged("Subscription_Request_Count__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Subscription_Request_Count__cSpecified {
            get {
                return this.subscription_Request_Count__cFieldSpecified;
            }
            set {
                this.subscription_Request_Count__cFieldSpecified = value;
                this.RaisePropertyChanged("Subscription_Request_Count__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public QueryResult Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
                this.RaisePropertyChanged("Tasks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public QueryResult TopicAssignments {
            get {
                return this.topicAssignmentsField;
            }
            set {
                this.topicAssignmentsField = value;
                this.RaisePropertyChanged("TopicAssignments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<double> UsedBandwidth__c {
            get {
                return this.usedBandwidth__cField;
            }
            set {
                this.usedBandwidth__cField = value;
                this.RaisePropertyChanged("UsedBandwidth__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedBandwidth__cSpecified {
            get {
                return this.usedBandwidth__cFieldSpecified;
            }
            set {
                this.usedBandwidth__cFieldSpecified = value;
                this.RaisePropertyChanged("UsedBandwidth__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public System.Nullable<double> UsedRecords__c {
            get {
                return this.usedRecords__cField;
            }
            set {
                this.usedRecords__cField = value;
                this.RaisePropertyChanged("UsedRecords__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedRecords__cSpecified {
            get {
                return this.usedRecords__cFieldSpecified;
            }
            set {
                this.usedRecords__cFieldSpecified = value;
                this.RaisePropertyChanged("UsedRecords__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public System.Nullable<double> UsedServers__c {
            get {
                return this.usedServers__cField;
            }
            set {
                this.usedServers__cField = value;
                this.RaisePropertyChanged("UsedServers__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedServers__cSpecified {
            get {
                return this.usedServers__cFieldSpecified;
            }
            set {
                this.usedServers__cFieldSpecified = value;
                this.RaisePropertyChanged("UsedServers__cSpecified");
            }
        }
    }
}
