namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CHANNEL_ORDERS__Partner_Contract_Terms__c : sObject {
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;

        private System.Nullable<bool> cHANNEL_ORDERS__Allow_Auto_Renew_Override__cField;
        
        private bool cHANNEL_ORDERS__Allow_Auto_Renew_Override__cFieldSpecified;
        
        private System.Nullable<bool> cHANNEL_ORDERS__Allow_Cancellation_Terms_Override__cField;
        
        private bool cHANNEL_ORDERS__Allow_Cancellation_Terms_Override__cFieldSpecified;
        
        private System.Nullable<bool> cHANNEL_ORDERS__Allow_Contract_Length_Override__cField;
        
        private bool cHANNEL_ORDERS__Allow_Contract_Length_Override__cFieldSpecified;
        
        private System.Nullable<bool> cHANNEL_ORDERS__Allow_Renewal_Length_Override__cField;
        
        private bool cHANNEL_ORDERS__Allow_Renewal_Length_Override__cFieldSpecified;
        
        private System.Nullable<bool> cHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__cField;
        
        private bool cHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__cFieldSpecified;
        
        private System.Nullable<System.DateTime> cHANNEL_ORDERS__COA_Sync_timestamp__cField;
        
        private bool cHANNEL_ORDERS__COA_Sync_timestamp__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Default_Auto_Renew_Policy__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Default_Billing_Frequency__cField;
        
        private bool cHANNEL_ORDERS__Default_Billing_Frequency__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__Default_Cancellation_Terms__cField;
        
        private bool cHANNEL_ORDERS__Default_Cancellation_Terms__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Default_Contract_Auto_Renew__cField;
        
        private string cHANNEL_ORDERS__Default_Contract_Currency__cField;
        
        private string cHANNEL_ORDERS__Default_Contract_Length_Months__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Default_Contract_Length__cField;
        
        private bool cHANNEL_ORDERS__Default_Contract_Length__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__Default_Renewal_Length__cField;
        
        private bool cHANNEL_ORDERS__Default_Renewal_Length__cFieldSpecified;

        private string cHANNEL_ORDERS__Override_Level__cField;
        
        private string cHANNEL_ORDERS__Partner_API_Key__cField;
        
        private string cHANNEL_ORDERS__Partner_Contract_Term_External_ID__cField;
        
        private QueryResult cHANNEL_ORDERS__Partner_Product_Catalog__rField;
        
        private QueryResult cHANNEL_ORDERS__Service_Order_Detail__rField;
        
        private QueryResult cHANNEL_ORDERS__Service_Orders__rField;
        
        private string cHANNEL_ORDERS__Type__cField;
        
        private QueryResult combinedAttachmentsField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private QueryResult emailsField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult historiesField;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastReferencedDateField;
        
        private bool lastReferencedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastViewedDateField;
        
        private bool lastViewedDateFieldSpecified;
        
        private string nameField;
        
        private QueryResult notesField;
        
        private QueryResult notesAndAttachmentsField;
        
        private Name ownerField;
        
        private string ownerIdField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult topicAssignmentsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public QueryResult AttachedContentDocuments {
            get {
                return this.attachedContentDocumentsField;
            }
            set {
                this.attachedContentDocumentsField = value;
                this.RaisePropertyChanged("AttachedContentDocuments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public QueryResult Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
                this.RaisePropertyChanged("Attachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<bool> CHANNEL_ORDERS__Allow_Auto_Renew_Override__c {
            get {
                return this.cHANNEL_ORDERS__Allow_Auto_Renew_Override__cField;
            }
            set {
                this.cHANNEL_ORDERS__Allow_Auto_Renew_Override__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_Auto_Renew_Override__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Allow_Auto_Renew_Override__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Allow_Auto_Renew_Override__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Allow_Auto_Renew_Override__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_Auto_Renew_Override__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> CHANNEL_ORDERS__Allow_Cancellation_Terms_Override__c {
            get {
                return this.cHANNEL_ORDERS__Allow_Cancellation_Terms_Override__cField;
            }
            set {
                this.cHANNEL_ORDERS__Allow_Cancellation_Terms_Override__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_Cancellation_Terms_Override__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Allow_Cancellation_Terms_Override__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Allow_Cancellation_Terms_Override__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Allow_Cancellation_Terms_Override__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_Cancellation_Terms_Override__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> CHANNEL_ORDERS__Allow_Contract_Length_Override__c {
            get {
                return this.cHANNEL_ORDERS__Allow_Contract_Length_Override__cField;
            }
            set {
                this.cHANNEL_ORDERS__Allow_Contract_Length_Override__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_Contract_Length_Override__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Allow_Contract_Length_Override__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Allow_Contract_Length_Override__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Allow_Contract_Length_Override__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_Contract_Length_Override__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> CHANNEL_ORDERS__Allow_Renewal_Length_Override__c {
            get {
                return this.cHANNEL_ORDERS__Allow_Renewal_Length_Override__cField;
            }
            set {
                this.cHANNEL_ORDERS__Allow_Renewal_Length_Override__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_Renewal_Length_Override__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Allow_Renewal_Length_Override__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Allow_Renewal_Length_Override__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Allow_Renewal_Length_Override__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_Renewal_Length_Override__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> CHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__c {
            get {
                return this.cHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__cField;
            }
            set {
                this.cHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Allow_to_Sell_to_Existing_Org__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> CHANNEL_ORDERS__COA_Sync_timestamp__c {
            get {
                return this.cHANNEL_ORDERS__COA_Sync_timestamp__cField;
            }
            set {
                this.cHANNEL_ORDERS__COA_Sync_timestamp__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__COA_Sync_timestamp__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__COA_Sync_timestamp__cSpecified {
            get {
                return this.cHANNEL_ORDERS__COA_Sync_timestamp__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__COA_Sync_timestamp__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__COA_Sync_timestamp__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string CHANNEL_ORDERS__Default_Auto_Renew_Policy__c {
            get {
                return this.cHANNEL_ORDERS__Default_Auto_Renew_Policy__cField;
            }
            set {
                this.cHANNEL_ORDERS__Default_Auto_Renew_Policy__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Auto_Renew_Policy__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<double> CHANNEL_ORDERS__Default_Billing_Frequency__c {
            get {
                return this.cHANNEL_ORDERS__Default_Billing_Frequency__cField;
            }
            set {
                this.cHANNEL_ORDERS__Default_Billing_Frequency__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Billing_Frequency__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Default_Billing_Frequency__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Default_Billing_Frequency__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Default_Billing_Frequency__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Billing_Frequency__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<double> CHANNEL_ORDERS__Default_Cancellation_Terms__c {
            get {
                return this.cHANNEL_ORDERS__Default_Cancellation_Terms__cField;
            }
            set {
                this.cHANNEL_ORDERS__Default_Cancellation_Terms__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Cancellation_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Default_Cancellation_Terms__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Default_Cancellation_Terms__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Default_Cancellation_Terms__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Cancellation_Terms__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string CHANNEL_ORDERS__Default_Contract_Auto_Renew__c {
            get {
                return this.cHANNEL_ORDERS__Default_Contract_Auto_Renew__cField;
            }
            set {
                this.cHANNEL_ORDERS__Default_Contract_Auto_Renew__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Contract_Auto_Renew__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string CHANNEL_ORDERS__Default_Contract_Currency__c {
            get {
                return this.cHANNEL_ORDERS__Default_Contract_Currency__cField;
            }
            set {
                this.cHANNEL_ORDERS__Default_Contract_Currency__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Contract_Currency__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string CHANNEL_ORDERS__Default_Contract_Length_Months__c {
            get {
                return this.cHANNEL_ORDERS__Default_Contract_Length_Months__cField;
            }
            set {
                this.cHANNEL_ORDERS__Default_Contract_Length_Months__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Contract_Length_Months__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> CHANNEL_ORDERS__Default_Contract_Length__c {
            get {
                return this.cHANNEL_ORDERS__Default_Contract_Length__cField;
            }
            set {
                this.cHANNEL_ORDERS__Default_Contract_Length__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Contract_Length__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Default_Contract_Length__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Default_Contract_Length__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Default_Contract_Length__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Contract_Length__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<double> CHANNEL_ORDERS__Default_Renewal_Length__c {
            get {
                return this.cHANNEL_ORDERS__Default_Renewal_Length__cField;
            }
            set {
                this.cHANNEL_ORDERS__Default_Renewal_Length__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Renewal_Length__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Default_Renewal_Length__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Default_Renewal_Length__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Default_Renewal_Length__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Renewal_Length__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string CHANNEL_ORDERS__Override_Level__c {
            get {
                return this.cHANNEL_ORDERS__Override_Level__cField;
            }
            set {
                this.cHANNEL_ORDERS__Override_Level__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Override_Level__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string CHANNEL_ORDERS__Partner_API_Key__c {
            get {
                return this.cHANNEL_ORDERS__Partner_API_Key__cField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_API_Key__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_API_Key__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string CHANNEL_ORDERS__Partner_Contract_Term_External_ID__c {
            get {
                return this.cHANNEL_ORDERS__Partner_Contract_Term_External_ID__cField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_Contract_Term_External_ID__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Contract_Term_External_ID__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public QueryResult CHANNEL_ORDERS__Partner_Product_Catalog__r {
            get {
                return this.cHANNEL_ORDERS__Partner_Product_Catalog__rField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_Product_Catalog__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Product_Catalog__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public QueryResult CHANNEL_ORDERS__Service_Order_Detail__r {
            get {
                return this.cHANNEL_ORDERS__Service_Order_Detail__rField;
            }
            set {
                this.cHANNEL_ORDERS__Service_Order_Detail__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Service_Order_Detail__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public QueryResult CHANNEL_ORDERS__Service_Orders__r {
            get {
                return this.cHANNEL_ORDERS__Service_Orders__rField;
            }
            set {
                this.cHANNEL_ORDERS__Service_Orders__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Service_Orders__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string CHANNEL_ORDERS__Type__c {
            get {
                return this.cHANNEL_ORDERS__Type__cField;
            }
            set {
                this.cHANNEL_ORDERS__Type__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Type__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
                this.RaisePropertyChanged("CreatedDate");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
                this.RaisePropertyChanged("Emails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
                this.RaisePropertyChanged("Histories");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
                this.RaisePropertyChanged("IsDeleted");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
                this.RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
                this.RaisePropertyChanged("LastModifiedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
                this.RaisePropertyChanged("LastModifiedDate");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<System.DateTime> LastReferencedDate {
            get {
                return this.lastReferencedDateField;
            }
            set {
                this.lastReferencedDateField = value;
                this.RaisePropertyChanged("LastReferencedDate");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<System.DateTime> LastViewedDate {
            get {
                return this.lastViewedDateField;
            }
            set {
                this.lastViewedDateField = value;
                this.RaisePropertyChanged("LastViewedDate");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public Name Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
                this.RaisePropertyChanged("ProcessInstances");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
                this.RaisePropertyChanged("ProcessSteps");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public QueryResult RecordAssociatedGroups {
            get {
                return this.recordAssociatedGroupsField;
            }
            set {
                this.recordAssociatedGroupsField = value;
                this.RaisePropertyChanged("RecordAssociatedGroups");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
                this.RaisePropertyChanged("SystemModstamp");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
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
}
