namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CHANNEL_ORDERS__Partner_Product_Catalog__c : sObject {
        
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
        
        private string cHANNEL_ORDERS__Application__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Billing_Frequency__cField;
        
        private bool cHANNEL_ORDERS__Billing_Frequency__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__Cancellation_Terms__cField;
        
        private bool cHANNEL_ORDERS__Cancellation_Terms__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Contract_Auto_Renew__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Contract_Length__cField;
        
        private bool cHANNEL_ORDERS__Contract_Length__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Custom_Unit__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Fixed_Price__cField;
        
        private bool cHANNEL_ORDERS__Fixed_Price__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__Floor_Price__cField;
        
        private bool cHANNEL_ORDERS__Floor_Price__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__PNR__cField;
        
        private bool cHANNEL_ORDERS__PNR__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Partner_Application_Name__cField;
        
        private string cHANNEL_ORDERS__Partner_Contract_Terms__cField;
        
        private CHANNEL_ORDERS__Partner_Contract_Terms__c cHANNEL_ORDERS__Partner_Contract_Terms__rField;
        
        private string cHANNEL_ORDERS__Pricing_Type__cField;
        
        private string cHANNEL_ORDERS__Pricing_Unit__cField;
        
        private string cHANNEL_ORDERS__Product_Description__cField;
        
        private string cHANNEL_ORDERS__Product_ID__cField;
        
        private QueryResult cHANNEL_ORDERS__Product_Name__rField;
        
        private string cHANNEL_ORDERS__Product_Special_Terms__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Renewal_Terms__cField;
        
        private bool cHANNEL_ORDERS__Renewal_Terms__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Special_Instructions__cField;
        
        private string cHANNEL_ORDERS__Status__cField;
        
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
        public string CHANNEL_ORDERS__Application__c {
            get {
                return this.cHANNEL_ORDERS__Application__cField;
            }
            set {
                this.cHANNEL_ORDERS__Application__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Application__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> CHANNEL_ORDERS__Billing_Frequency__c {
            get {
                return this.cHANNEL_ORDERS__Billing_Frequency__cField;
            }
            set {
                this.cHANNEL_ORDERS__Billing_Frequency__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Billing_Frequency__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Billing_Frequency__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Billing_Frequency__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Billing_Frequency__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Billing_Frequency__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<double> CHANNEL_ORDERS__Cancellation_Terms__c {
            get {
                return this.cHANNEL_ORDERS__Cancellation_Terms__cField;
            }
            set {
                this.cHANNEL_ORDERS__Cancellation_Terms__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Cancellation_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Cancellation_Terms__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Cancellation_Terms__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Cancellation_Terms__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Cancellation_Terms__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string CHANNEL_ORDERS__Contract_Auto_Renew__c {
            get {
                return this.cHANNEL_ORDERS__Contract_Auto_Renew__cField;
            }
            set {
                this.cHANNEL_ORDERS__Contract_Auto_Renew__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Contract_Auto_Renew__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<double> CHANNEL_ORDERS__Contract_Length__c {
            get {
                return this.cHANNEL_ORDERS__Contract_Length__cField;
            }
            set {
                this.cHANNEL_ORDERS__Contract_Length__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Contract_Length__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Contract_Length__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Contract_Length__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Contract_Length__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Contract_Length__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string CHANNEL_ORDERS__Custom_Unit__c {
            get {
                return this.cHANNEL_ORDERS__Custom_Unit__cField;
            }
            set {
                this.cHANNEL_ORDERS__Custom_Unit__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Custom_Unit__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<double> CHANNEL_ORDERS__Fixed_Price__c {
            get {
                return this.cHANNEL_ORDERS__Fixed_Price__cField;
            }
            set {
                this.cHANNEL_ORDERS__Fixed_Price__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Fixed_Price__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Fixed_Price__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Fixed_Price__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Fixed_Price__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Fixed_Price__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<double> CHANNEL_ORDERS__Floor_Price__c {
            get {
                return this.cHANNEL_ORDERS__Floor_Price__cField;
            }
            set {
                this.cHANNEL_ORDERS__Floor_Price__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Floor_Price__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Floor_Price__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Floor_Price__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Floor_Price__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Floor_Price__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> CHANNEL_ORDERS__PNR__c {
            get {
                return this.cHANNEL_ORDERS__PNR__cField;
            }
            set {
                this.cHANNEL_ORDERS__PNR__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__PNR__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__PNR__cSpecified {
            get {
                return this.cHANNEL_ORDERS__PNR__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__PNR__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__PNR__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string CHANNEL_ORDERS__Partner_Application_Name__c {
            get {
                return this.cHANNEL_ORDERS__Partner_Application_Name__cField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_Application_Name__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Application_Name__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string CHANNEL_ORDERS__Partner_Contract_Terms__c {
            get {
                return this.cHANNEL_ORDERS__Partner_Contract_Terms__cField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_Contract_Terms__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Contract_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public CHANNEL_ORDERS__Partner_Contract_Terms__c CHANNEL_ORDERS__Partner_Contract_Terms__r {
            get {
                return this.cHANNEL_ORDERS__Partner_Contract_Terms__rField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_Contract_Terms__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Contract_Terms__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string CHANNEL_ORDERS__Pricing_Type__c {
            get {
                return this.cHANNEL_ORDERS__Pricing_Type__cField;
            }
            set {
                this.cHANNEL_ORDERS__Pricing_Type__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Pricing_Type__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string CHANNEL_ORDERS__Pricing_Unit__c {
            get {
                return this.cHANNEL_ORDERS__Pricing_Unit__cField;
            }
            set {
                this.cHANNEL_ORDERS__Pricing_Unit__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Pricing_Unit__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string CHANNEL_ORDERS__Product_Description__c {
            get {
                return this.cHANNEL_ORDERS__Product_Description__cField;
            }
            set {
                this.cHANNEL_ORDERS__Product_Description__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Description__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string CHANNEL_ORDERS__Product_ID__c {
            get {
                return this.cHANNEL_ORDERS__Product_ID__cField;
            }
            set {
                this.cHANNEL_ORDERS__Product_ID__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_ID__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public QueryResult CHANNEL_ORDERS__Product_Name__r {
            get {
                return this.cHANNEL_ORDERS__Product_Name__rField;
            }
            set {
                this.cHANNEL_ORDERS__Product_Name__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Name__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string CHANNEL_ORDERS__Product_Special_Terms__c {
            get {
                return this.cHANNEL_ORDERS__Product_Special_Terms__cField;
            }
            set {
                this.cHANNEL_ORDERS__Product_Special_Terms__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Special_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<double> CHANNEL_ORDERS__Renewal_Terms__c {
            get {
                return this.cHANNEL_ORDERS__Renewal_Terms__cField;
            }
            set {
                this.cHANNEL_ORDERS__Renewal_Terms__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Renewal_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Renewal_Terms__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Renewal_Terms__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Renewal_Terms__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Renewal_Terms__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string CHANNEL_ORDERS__Special_Instructions__c {
            get {
                return this.cHANNEL_ORDERS__Special_Instructions__cField;
            }
            set {
                this.cHANNEL_ORDERS__Special_Instructions__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Special_Instructions__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string CHANNEL_ORDERS__Status__c {
            get {
                return this.cHANNEL_ORDERS__Status__cField;
            }
            set {
                this.cHANNEL_ORDERS__Status__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Status__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
                this.RaisePropertyChanged("Emails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
                this.RaisePropertyChanged("Histories");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
                this.RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
                this.RaisePropertyChanged("LastModifiedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public QueryResult Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("Notes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public QueryResult NotesAndAttachments {
            get {
                return this.notesAndAttachmentsField;
            }
            set {
                this.notesAndAttachmentsField = value;
                this.RaisePropertyChanged("NotesAndAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public Name Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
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
