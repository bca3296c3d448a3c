namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class IXROVIK_ASSETMGMT__Assets__History : sObject {
        
        private Name createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string fieldField;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private object newValueField;
        
        private object oldValueField;
        
        private IXROVIK_ASSETMGMT__Assets__c parentField;
        
        private string parentIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public Name CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
                this.RaisePropertyChanged("Field");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public object NewValue {
            get {
                return this.newValueField;
            }
            set {
                this.newValueField = value;
                this.RaisePropertyChanged("NewValue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public object OldValue {
            get {
                return this.oldValueField;
            }
            set {
                this.oldValueField = value;
                this.RaisePropertyChanged("OldValue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public IXROVIK_ASSETMGMT__Assets__c Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
                this.RaisePropertyChanged("Parent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
                this.RaisePropertyChanged("ParentId");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class IXROVIK_ASSETMGMT__Assets__c : sObject {
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private QueryResult combinedAttachmentsField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private string ixroVik_ASSETMGMT__Asset_Prefix__cField;
        
        private IXROVIK_ASSETMGMT__Asset_Prefix__c ixroVik_ASSETMGMT__Asset_Prefix__rField;
        
        private QueryResult ixroVik_ASSETMGMT__Assets_Invoice_Items__rField;
        
        private QueryResult ixroVik_ASSETMGMT__Assets__rField;
        
        private System.Nullable<System.DateTime> ixroVik_ASSETMGMT__Commencement_Date__cField;
        
        private bool ixroVik_ASSETMGMT__Commencement_Date__cFieldSpecified;
        
        private string ixroVik_ASSETMGMT__Description__cField;
        
        private string ixroVik_ASSETMGMT__Manufacturer__cField;
        
        private Account ixroVik_ASSETMGMT__Manufacturer__rField;
        
        private string ixroVik_ASSETMGMT__ParentAsset__cField;
        
        private IXROVIK_ASSETMGMT__Assets__c ixroVik_ASSETMGMT__ParentAsset__rField;
        
        private System.Nullable<System.DateTime> ixroVik_ASSETMGMT__Purchase_Date__cField;
        
        private bool ixroVik_ASSETMGMT__Purchase_Date__cFieldSpecified;
        
        private string ixroVik_ASSETMGMT__Serial_Number__cField;
        
        private string ixroVik_ASSETMGMT__Status__cField;
        
        private string ixroVik_ASSETMGMT__Type__cField;
        
        private string ixroVik_ASSETMGMT__Unit__cField;
        
        private string ixroVik_ASSETMGMT__Vendor__cField;
        
        private Account ixroVik_ASSETMGMT__Vendor__rField;
        
        private System.Nullable<System.DateTime> ixroVik_ASSETMGMT__Warranty_Commencement_Date__cField;
        
        private bool ixroVik_ASSETMGMT__Warranty_Commencement_Date__cFieldSpecified;
        
        private System.Nullable<System.DateTime> ixroVik_ASSETMGMT__Warranty_Expiry_Date__cField;
        
        private bool ixroVik_ASSETMGMT__Warranty_Expiry_Date__cFieldSpecified;
        
        private System.Nullable<double> ixroVik_ASSETMGMT__Warranty_Period_In_Days__cField;
        
        private bool ixroVik_ASSETMGMT__Warranty_Period_In_Days__cFieldSpecified;
        
        private QueryResult emailsField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult feedsField;
        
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
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string IXROVIK_ASSETMGMT__Asset_Prefix__c {
            get {
                return this.ixroVik_ASSETMGMT__Asset_Prefix__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Asset_Prefix__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Asset_Prefix__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public IXROVIK_ASSETMGMT__Asset_Prefix__c IXROVIK_ASSETMGMT__Asset_Prefix__r {
            get {
                return this.ixroVik_ASSETMGMT__Asset_Prefix__rField;
            }
            set {
                this.ixroVik_ASSETMGMT__Asset_Prefix__rField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Asset_Prefix__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public QueryResult IXROVIK_ASSETMGMT__Assets_Invoice_Items__r {
            get {
                return this.ixroVik_ASSETMGMT__Assets_Invoice_Items__rField;
            }
            set {
                this.ixroVik_ASSETMGMT__Assets_Invoice_Items__rField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Assets_Invoice_Items__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public QueryResult IXROVIK_ASSETMGMT__Assets__r {
            get {
                return this.ixroVik_ASSETMGMT__Assets__rField;
            }
            set {
                this.ixroVik_ASSETMGMT__Assets__rField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Assets__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> IXROVIK_ASSETMGMT__Commencement_Date__c {
            get {
                return this.ixroVik_ASSETMGMT__Commencement_Date__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Commencement_Date__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Commencement_Date__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_ASSETMGMT__Commencement_Date__cSpecified {
            get {
                return this.ixroVik_ASSETMGMT__Commencement_Date__cFieldSpecified;
            }
            set {
                this.ixroVik_ASSETMGMT__Commencement_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Commencement_Date__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string IXROVIK_ASSETMGMT__Description__c {
            get {
                return this.ixroVik_ASSETMGMT__Description__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Description__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Description__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string IXROVIK_ASSETMGMT__Manufacturer__c {
            get {
                return this.ixroVik_ASSETMGMT__Manufacturer__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Manufacturer__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Manufacturer__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public Account IXROVIK_ASSETMGMT__Manufacturer__r {
            get {
                return this.ixroVik_ASSETMGMT__Manufacturer__rField;
            }
            set {
                this.ixroVik_ASSETMGMT__Manufacturer__rField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Manufacturer__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string IXROVIK_ASSETMGMT__ParentAsset__c {
            get {
                return this.ixroVik_ASSETMGMT__ParentAsset__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__ParentAsset__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__ParentAsset__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public IXROVIK_ASSETMGMT__Assets__c IXROVIK_ASSETMGMT__ParentAsset__r {
            get {
                return this.ixroVik_ASSETMGMT__ParentAsset__rField;
            }
            set {
                this.ixroVik_ASSETMGMT__ParentAsset__rField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__ParentAsset__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=18)]
        public System.Nullable<System.DateTime> IXROVIK_ASSETMGMT__Purchase_Date__c {
            get {
                return this.ixroVik_ASSETMGMT__Purchase_Date__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Purchase_Date__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Purchase_Date__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_ASSETMGMT__Purchase_Date__cSpecified {
            get {
                return this.ixroVik_ASSETMGMT__Purchase_Date__cFieldSpecified;
            }
            set {
                this.ixroVik_ASSETMGMT__Purchase_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Purchase_Date__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string IXROVIK_ASSETMGMT__Serial_Number__c {
            get {
                return this.ixroVik_ASSETMGMT__Serial_Number__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Serial_Number__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Serial_Number__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string IXROVIK_ASSETMGMT__Status__c {
            get {
                return this.ixroVik_ASSETMGMT__Status__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Status__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Status__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string IXROVIK_ASSETMGMT__Type__c {
            get {
                return this.ixroVik_ASSETMGMT__Type__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Type__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Type__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string IXROVIK_ASSETMGMT__Unit__c {
            get {
                return this.ixroVik_ASSETMGMT__Unit__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Unit__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Unit__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string IXROVIK_ASSETMGMT__Vendor__c {
            get {
                return this.ixroVik_ASSETMGMT__Vendor__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Vendor__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Vendor__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public Account IXROVIK_ASSETMGMT__Vendor__r {
            get {
                return this.ixroVik_ASSETMGMT__Vendor__rField;
            }
            set {
                this.ixroVik_ASSETMGMT__Vendor__rField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Vendor__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=25)]
        public System.Nullable<System.DateTime> IXROVIK_ASSETMGMT__Warranty_Commencement_Date__c {
            get {
                return this.ixroVik_ASSETMGMT__Warranty_Commencement_Date__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Warranty_Commencement_Date__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Warranty_Commencement_Date__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_ASSETMGMT__Warranty_Commencement_Date__cSpecified {
            get {
                return this.ixroVik_ASSETMGMT__Warranty_Commencement_Date__cFieldSpecified;
            }
            set {
                this.ixroVik_ASSETMGMT__Warranty_Commencement_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Warranty_Commencement_Date__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=26)]
        public System.Nullable<System.DateTime> IXROVIK_ASSETMGMT__Warranty_Expiry_Date__c {
            get {
                return this.ixroVik_ASSETMGMT__Warranty_Expiry_Date__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Warranty_Expiry_Date__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Warranty_Expiry_Date__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_ASSETMGMT__Warranty_Expiry_Date__cSpecified {
            get {
                return this.ixroVik_ASSETMGMT__Warranty_Expiry_Date__cFieldSpecified;
            }
            set {
                this.ixroVik_ASSETMGMT__Warranty_Expiry_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Warranty_Expiry_Date__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<double> IXROVIK_ASSETMGMT__Warranty_Period_In_Days__c {
            get {
                return this.ixroVik_ASSETMGMT__Warranty_Period_In_Days__cField;
            }
            set {
                this.ixroVik_ASSETMGMT__Warranty_Period_In_Days__cField = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Warranty_Period_In_Days__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_ASSETMGMT__Warranty_Period_In_Days__cSpecified {
            get {
                return this.ixroVik_ASSETMGMT__Warranty_Period_In_Days__cFieldSpecified;
            }
            set {
                this.ixroVik_ASSETMGMT__Warranty_Period_In_Days__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_ASSETMGMT__Warranty_Period_In_Days__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
                this.RaisePropertyChanged("Emails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public QueryResult Feeds {
            get {
                return this.feedsField;
            }
            set {
                this.feedsField = value;
                this.RaisePropertyChanged("Feeds");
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
